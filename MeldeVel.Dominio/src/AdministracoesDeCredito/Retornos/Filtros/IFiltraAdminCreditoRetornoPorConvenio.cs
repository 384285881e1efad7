/*
 * Return filter that carries one int, ConvenioId, to match returns against.
 */
namespace MeldeVel.Dominio.AdministracoesDeCredito.Retornos.Filtros
{
    public interface IFiltraAdminCreditoRetornoPorConvenio : IFiltraAdminCreditoRetorno
    {
        int ConvenioId { get; set; }
    }
}
