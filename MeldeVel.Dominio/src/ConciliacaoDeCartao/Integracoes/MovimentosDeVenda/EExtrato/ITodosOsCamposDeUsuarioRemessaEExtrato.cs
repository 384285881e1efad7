/*
 * Contract with a single setup call, CriarTabelaMovimentoVendaEExtrato, which takes no arguments
 * and returns nothing.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato
{
    public interface ITodosOsCamposDeUsuarioRemessaEExtrato
    {
        void CriarTabelaMovimentoVendaEExtrato();
    }
}
