/*
 * A movement filter variant that carries one consolidator code as a string.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro
{
    public interface IFiltraMovimentoDeCartaoPorConsolidador : IFiltraMovimentoDeCartao
    {
        string ConsolidadorCodigo { get; set; }
    }
}
