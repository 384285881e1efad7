/*
 * Adds to the remessa line filter contract a single string, MeioDePagamento, to match lines by.
 */
namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros
{
    public interface IFiltraAdminCreditoRemessaLinhaPorMeioDePagamento : IFiltraAdminCreditoRemessaLinha
    {
        string MeioDePagamento { get; set; }
    }
}
