/*
 * Checks a PagamentoManual against the needs of its TipoDePagamentoManualEnum. Each rule takes the
 * whole object and returns true for any type it does not cover, so only the rules for the chosen
 * type can fail. Cheque payments split on EhGeracaoDeCheques: generating needs a DataPagamento, a
 * ContaCorrenteCheque and its ContaContabil, otherwise at least one entry in Cheques. Dinheiro and
 * Transferencia each need their own accounting account.
 */
using FluentValidation;
using MeldeVel.Dominio.Comum.Enumeradores;
using System;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.PagamentosManual
{
    public class ValidadorPagamentoManual : AbstractValidator<PagamentoManual>
    {
        public ValidadorPagamentoManual()
        {

            RuleFor(c => c).Must(ValidaPagamentoCheque).WithMessage("Não foi configurado nenhum parâmetro para pagamento com cheque!");
            RuleFor(c => c).Must(ValidaPagamentoDinheiro).WithMessage("Conta contábil de dinheiro não informada!");
            RuleFor(c => c).Must(ValidaPagamentoTransferencia).WithMessage("Conta contábil de transferência não informada!");
            RuleFor(c => c).Must(ValidaPagamentoGeracaoChequeDataVencimento).WithMessage("Data vencimento não informada!");
            RuleFor(c => c).Must(ValidaPagamentoGeracaoChequeContaCorrente).WithMessage("Conta corrente não informada!");
            RuleFor(c => c).Must(ValidaPagamentoGeracaoChequeContaContabil).WithMessage("Conta Contábil cheque não informada!");
        }
        private bool ValidaPagamentoGeracaoChequeContaContabil(PagamentoManual pagamentoManual)
        {
            // Example: a generating cheque payment with ContaCorrenteCheque null fails here as
            // well as in the conta corrente rule, so both messages are reported.
            if(pagamentoManual.TipoDePagamentoManualEnum is TipoDePagamentoManualEnum.Cheque)
                if(pagamentoManual.EhGeracaoDeCheques)
                    return !String.IsNullOrEmpty(pagamentoManual?.ContaCorrenteCheque?.ContaContabil);

            return true;
        }
        private bool ValidaPagamentoGeracaoChequeContaCorrente(PagamentoManual pagamentoManual)
        {
            if (pagamentoManual.TipoDePagamentoManualEnum is TipoDePagamentoManualEnum.Cheque)
                if (pagamentoManual.EhGeracaoDeCheques)
                    return pagamentoManual.ContaCorrenteCheque != null;

            return true;
        }
        private bool ValidaPagamentoGeracaoChequeDataVencimento(PagamentoManual pagamentoManual)
        {
            if (pagamentoManual.TipoDePagamentoManualEnum is TipoDePagamentoManualEnum.Cheque)
                if(pagamentoManual.EhGeracaoDeCheques)
                    return pagamentoManual.DataPagamento != DateTime.MinValue;

            return true;
        }
        private bool ValidaPagamentoDinheiro(PagamentoManual pagamentoManual)
        {
            if (pagamentoManual.TipoDePagamentoManualEnum is TipoDePagamentoManualEnum.Dinheiro)
                return !string.IsNullOrEmpty(pagamentoManual.ContaContabilDinheiro);

            return true;
        }
        private bool ValidaPagamentoTransferencia(PagamentoManual pagamentoManual)
        {
            if (pagamentoManual.TipoDePagamentoManualEnum is TipoDePagamentoManualEnum.Transferencia)
                return !string.IsNullOrEmpty(pagamentoManual.ContaContabilTransf);

            return true;
        }
        private bool ValidaPagamentoCheque(PagamentoManual pagamentoManual)
        {
            if (pagamentoManual.TipoDePagamentoManualEnum is TipoDePagamentoManualEnum.Cheque)
                if (pagamentoManual.EhGeracaoDeCheques)
                    return true;
                else
                    return pagamentoManual.Cheques != null && pagamentoManual.Cheques.Any();

            return true;
        }
    }
}
