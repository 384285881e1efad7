/*
 * A variant of the RemessaEExtrato filter that carries a settable integer Status for its
 * predicate.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros
{
    public interface IFiltroRemessaEExtratoPorStatus : IFiltroRemessaEExtrato
    {
        int Status { get; set; }
    }
}
