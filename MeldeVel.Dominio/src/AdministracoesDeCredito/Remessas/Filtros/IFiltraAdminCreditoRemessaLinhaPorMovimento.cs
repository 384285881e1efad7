/*
 * Adds to the remessa line filter contract one int, MovimentoId, to match lines by.
 */
namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros
{
    public interface IFiltraAdminCreditoRemessaLinhaPorMovimento : IFiltraAdminCreditoRemessaLinha
    {
        int MovimentoId { get; set; }
    }
}
