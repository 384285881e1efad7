/*
 * Validates a MeioDePagamentoOrdemDePagamentoADisposicao with FluentValidation. It requires a set
 * payment date that is not before today unless the contract allows retroactive payment, a contract
 * code, a non-zero total and a set bank payment form.
 */
using FluentValidation;
using MeldeVel.Dominio.Pagamentos.Contratos;
using System;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.OrdensDePagamentoADisposicao
{
    public class ValidadorDeMeioDePagamentoOrdemDePagamentoADisposicao : AbstractValidator<MeioDePagamentoOrdemDePagamentoADisposicao>
    {
        public ValidadorDeMeioDePagamentoOrdemDePagamentoADisposicao(ITodosOsContratos todosOsContratos)
        {
            // The helper's bool is checked with NotEmpty, so false fails; a contract that cannot
            // be found also fails with this date message.
            RuleFor(c => ValidouADataDePagamento(todosOsContratos, c)).NotEmpty().WithMessage("A data de Pagamento não pode ser menor que a data atual.");
            RuleFor(c => c.DataDePagamento).NotEmpty().WithMessage("Data de Pagamento é obrigatório.");
			RuleFor(c => c.CodigoDoContrato).NotEmpty().WithMessage("Contrato não informado!");
			RuleFor(c => c.TotalDoPagamento).NotEmpty().WithMessage("Valor do Pagamento não informado!");
			RuleFor(c => c.FormaDePagamentoBanco).Must(EhValidaFormaDePagamentoBanco).WithMessage("A forma de pagamento no Banco não pode ser vazia.");
		}
        private bool EhValidaFormaDePagamentoBanco(TiposDeFormaDePagamentoBancoEnum formaDePagamentoBanco)
        {
            // Zero is the default of an unset enum, so an unassigned form fails.
            return formaDePagamentoBanco != 0;
        }
        /// <summary>
        /// Example: DataDePagamento yesterday with PermitirPagamentoRetroativo false gives false;
        /// any time today is on or after DateTime.Today and passes.
        /// </summary>
        private bool ValidouADataDePagamento(ITodosOsContratos todosOsContratos, MeioDePagamentoOrdemDePagamentoADisposicao meioDePagamentoOp)
        {
            var contrato = meioDePagamentoOp.Contrato ??
                todosOsContratos.ObterPor(meioDePagamentoOp.CodigoDoContrato);

            if (contrato == null) return false;

            if (contrato.PermitirPagamentoRetroativo) return true;

            return meioDePagamentoOp.DataDePagamento >= DateTime.Today;
        }
    }
}
