using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros
{
    /// <summary>
    /// Period filter; the bounds come from IFiltroPorPeriodo and either may be null.
    /// </summary>
    public interface IFiltroMovimentoDeVendaEExtratoPorDataVencimento : IFiltroMovimentoDeVendaEExtrato, IFiltroPorPeriodo
    {
    }
}
