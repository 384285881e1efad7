/*
 * Declares a write-off status update for a transaction, returning an int.
 */
namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento.ContasAPagar
{
    public interface ITodasAsTransacoesDeStatusDeBaixa
    {
        int AtualizarStatus(TransacaoDeStatusDeBaixa transacao);
    }

}
