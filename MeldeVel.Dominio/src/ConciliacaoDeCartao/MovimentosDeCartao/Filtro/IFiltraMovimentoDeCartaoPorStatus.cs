/*
 * A movement filter variant that carries two independent flags, Aberto and Processado.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro
{
    public interface IFiltraMovimentoDeCartaoPorStatus : IFiltraMovimentoDeCartao
    {
        bool Aberto { get; set; }
        bool Processado { get; set; }
    }
}
