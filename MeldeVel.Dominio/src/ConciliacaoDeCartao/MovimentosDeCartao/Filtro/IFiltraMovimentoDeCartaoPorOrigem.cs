/*
 * A movement filter variant that carries a single integer Origem value.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro
{
    public interface IFiltraMovimentoDeCartaoPorOrigem : IFiltraMovimentoDeCartao
    {
        int Origem { get; set; }

    }
}
