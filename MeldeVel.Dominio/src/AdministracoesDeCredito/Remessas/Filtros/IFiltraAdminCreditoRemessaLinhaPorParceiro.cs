/*
 * Adds to the remessa line filter contract one partner code as a string, ParceiroCodigo.
 */
namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros
{
    public interface IFiltraAdminCreditoRemessaLinhaPorParceiro : IFiltraAdminCreditoRemessaLinha
    {
        string ParceiroCodigo { get; set; }
    }
}
