/*
 * Score filter carrying one string, CpfCnpj, to match scores against.
 */
namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores.Filtros
{
    public interface IFiltroAdministracaoCreditoScorePorCnpj : IFiltroAdministracaoCreditoScore
    {
        string CpfCnpj { get; set; }
    }
}
