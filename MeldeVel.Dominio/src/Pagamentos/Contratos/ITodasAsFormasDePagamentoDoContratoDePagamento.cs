/*
 * Declares storage for the payment forms tied to a payment contract: list all, fetch one by its
 * own code or all of one contract, and include, update or remove them one at a time.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Contratos
{
    public interface ITodasAsFormasDePagamentoDoContratoDePagamento
    {
        IEnumerable<FormaDePagamentoDoContratoDePagamento> ObterTodos();
        FormaDePagamentoDoContratoDePagamento ObterPor(int codigo);
        /// <summary>
        /// The int here is the contract's code, not a payment form's code as in ObterPor.
        /// </summary>
        IEnumerable<FormaDePagamentoDoContratoDePagamento> ObterPorContrato(int codigoDoContrato);
        void Incluir(FormaDePagamentoDoContratoDePagamento formaDePagamento);
        void Atualizar(FormaDePagamentoDoContratoDePagamento formaDePagamento);
        void Remover(int codigo);
    }
}
