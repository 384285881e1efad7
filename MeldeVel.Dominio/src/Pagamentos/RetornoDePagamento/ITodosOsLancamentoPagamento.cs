/*
 * Declares the store of payment entries from returns. It reads entries by instalment, by code, or
 * by payment number together with return code, and it can add, update and remove them.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.RetornoDePagamento
{
    public interface ITodosOsLancamentoPagamento
    {
        List<LancamentoPagamento> ObterTodos();
        List<LancamentoPagamento> ObterTodosPorCodigoParcela(int codigoParcela);
        LancamentoPagamento ObterPeloCodigo(int codigo);
        /// <summary>
        /// Takes one LancamentoPagamento, while AtualizarLista takes a list.
        /// </summary>
        void IncluirListaDeLancamento(LancamentoPagamento lancamentoPagamento);
        void Remover(int codigo);
        void RemoverTodos(int[] codigoRetornoDePagamento);
        void Atualizar(LancamentoPagamento lancamentoPagamento);
        void AtualizarLista(List<LancamentoPagamento> listaDeLancamentoPagamento);
        List<LancamentoPagamento> ObterTodosNumeroPagamentoECodigoRetorno(int numeroPagamento, int codigoDoRetorno);
    }
}
