using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro
{
    /// <summary>
    /// Period filter; the bounds come from IFiltroPorPeriodo and either may be null.
    /// </summary>
    public interface IFiltraMovimentoDeCartaoPorDataDeVencimento : IFiltraMovimentoDeCartao, IFiltroPorPeriodo
    {
    }
}
