/*
 * Return filter carrying one int, TipoMovimento, to match returns against.
 */
namespace MeldeVel.Dominio.AdministracoesDeCredito.Retornos.Filtros
{
    public interface IFiltraAdminCreditoRetornoPorTipoMovimento : IFiltraAdminCreditoRetorno
    {
        int TipoMovimento { get; set; }
    }
}
