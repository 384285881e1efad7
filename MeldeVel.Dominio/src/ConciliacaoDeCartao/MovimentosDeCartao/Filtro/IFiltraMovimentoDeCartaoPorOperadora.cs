/*
 * A movement filter variant that carries one operator code as a string.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro
{
    public interface IFiltraMovimentoDeCartaoPorOperadora : IFiltraMovimentoDeCartao
    {
        string Operadora { get; set; }
    }
}
