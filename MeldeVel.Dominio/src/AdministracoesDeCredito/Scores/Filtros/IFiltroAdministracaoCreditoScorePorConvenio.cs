/*
 * Score filter carrying one int, ConvenioId, to match scores against.
 */
namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores.Filtros
{
    public interface IFiltroAdministracaoCreditoScorePorConvenio : IFiltroAdministracaoCreditoScore
    {
        int ConvenioId { get; set; }
    }
}
