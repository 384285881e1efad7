/*
 * Return filter carrying an int, VinculadoRemessa, to match returns by their remessa link value.
 */
namespace MeldeVel.Dominio.AdministracoesDeCredito.Retornos.Filtros
{
    public interface IFiltraAdminCreditoRetornoPorVinculoRemessa : IFiltraAdminCreditoRetorno
    {
        int VinculadoRemessa { get; set; }
    }
}
