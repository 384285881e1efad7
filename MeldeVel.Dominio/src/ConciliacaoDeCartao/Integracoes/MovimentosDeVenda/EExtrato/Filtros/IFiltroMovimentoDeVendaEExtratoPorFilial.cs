/*
 * A variant of the sale-movement filter that carries a settable FilialId for its predicate.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros
{
    public interface IFiltroMovimentoDeVendaEExtratoPorFilial : IFiltroMovimentoDeVendaEExtrato
    {
        int FilialId { get; set; }
    }
}
