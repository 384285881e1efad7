/*
 * Score filter carrying one partner code as a string, ParceiroCodigo.
 */
namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores.Filtros
{
    public interface IFiltroAdministracaoCreditoScorePorParceiro : IFiltroAdministracaoCreditoScore
    {
        string ParceiroCodigo { get; set; }
    }
}
