/*
 * A variant of the RemessaEExtrato filter that carries a settable FilialId for its predicate.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros
{
    public interface IFiltroRemessaEExtratoPorFilial : IFiltroRemessaEExtrato
    {
        int FilialId { get; set; }
    }
}
