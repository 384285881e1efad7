/*
 * Declares cheque-deposit reads (all records, by code, or open ones), a batch deposit that takes a
 * list, and a cancel for one record.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.DepositosCheque
{
    public interface ITodosOsDepositoChequeSap
    {
        List<DepositoChequeSap> ObterTodosPor(string bancoDeDados = null);
        DepositoChequeSap ObterPor(int codigo);
        List<DepositoChequeSap> ObterTodosEmAberto(string bancoDeDados = null);
        void Depositar(List<DepositoChequeSap> depositoChequesSap);

        void Cancelar(DepositoChequeSap depositoChequeSap);
    }
}
