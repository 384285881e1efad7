/*
 * Validates a BaixarContaAReceber with FluentValidation. Rules outside any RuleSet form the
 * default set: a defined payment type, at least one installment, the three dates, and checks that
 * compare installment balances with the amounts to pay and with partners. Each named RuleSet holds
 * the extra checks for one payment mode (cheque, transfer, cash, or cheque plus cash) and runs
 * only when the caller names it. Most custom checks pass the whole object through RuleFor(c =>
 * c).Must to one of the private predicates below.
 */
using FluentValidation;
using System;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.BaixarContasARebers
{
    public class ValidadorBaixaContaAReceber : AbstractValidator<BaixarContaAReceber>
    {
        public ValidadorBaixaContaAReceber()
        {
            // Fails only when the type is NaoDefinido; any other enum value passes.
            RuleFor(c => c).Must(ValidaTipoDoMeioPagamento).WithMessage("Tipo do meio de pagamento não informado!");

            RuleSet("CONTAS_A_RECEBER_CHEQUE", () =>
            {
                // Runs first in the cheque set because the later cheque rules only run when
                // Cheques is set.
                RuleFor(c => c).Must(ValidaMeioPagamentoCheque).WithMessage("Não foi configurado nenhum parâmetro para pagamento com cheque!");
                RuleFor(c => c).Must(ValidaMeioDePagamentoChequeDataVencimento).WithMessage("Data vencimento do cheque não informada!").When(c => c.Cheques != null);
                RuleFor(c => c).Must(ValidaMeioDePagamentoChequeContaBancaria).WithMessage("Conta Bancária do cheque não informada!").When(c => c.Cheques != null);
                // Needs exact equality: cheques of 100 and 50 pass against a total of 150 but fail
                // against 150.01.
                RuleFor(c => c).Must(ValidaMeioDePagamentoChequeValorTotalPagamento).WithMessage("Valor(es) do(s) cheque(s) não corresponde com total do pagamento!").When(c => c.Cheques != null);
                RuleFor(c => c.ContaContabilCheque).NotEmpty().WithMessage("Conta contábil cheque não informada!");
            });

            RuleSet("CONTAS_A_RECEBER_TRANSF", () =>
            {
                RuleFor(c => c.ContaContabilTransf).NotEmpty().WithMessage("Conta contábil de transferência não informada!");
                RuleFor(c => c.DataTransferencia).NotEmpty().WithMessage("Data da transferência não informada!");
            });

            RuleSet("CONTAS_A_RECEBER_DINHEIRO", () =>
            {
                RuleFor(c => c.ContaContabilDinheiro).NotEmpty().WithMessage("Conta contábil de dinheiro não informada!");
            });

            // A null Cheques list fails validation here and the cheque rules are then skipped.
            RuleSet("CONTAS_A_RECEBER_CHEQUE_DINHEIRO", () =>
            {
                RuleFor(c => c.ContaContabilDinheiro).NotEmpty().WithMessage("Conta contábil de dinheiro não informada!");
                RuleFor(c => c.ValorTotalDinheiro).NotEmpty().WithMessage("Valor Total de dinheiro não informada!");
                RuleFor(c => c.Cheques).NotNull().WithMessage("Não foi configurado nenhum parâmetro para pagamento com cheque!");
                RuleFor(c => c).Must(ValidaMeioDePagamentoChequeDataVencimento).WithMessage("Data vencimento do cheque não informada!").When(c => c.Cheques != null);
                RuleFor(c => c).Must(ValidaMeioDePagamentoChequeContaBancaria).WithMessage("Conta Bancária do cheque não informada!").When(c => c.Cheques != null);
                RuleFor(c => c).Must(ValidaMeioDePagamentoChequeDataVencimento).WithMessage("Data vencimento do cheque não informada!").When(c => c.Cheques != null);
                // Cheques and cash together must match the total exactly; for example, cheques of
                // 300 plus 200 in cash pass against a total of 500.
                RuleFor(c => c).Must(ValidaMeioDePagamentoChequeDinheiroValorTotalPagamento).WithMessage("Valor(es) do(s) cheque(s) + total em dinheiro não corresponde com total do pagamento!").When(c => c.Cheques != null);
            });

            // The custom rules below call Sum and Exists on Parcelas and are skipped if it is null.
            RuleFor(c => c.Parcelas).NotEmpty().WithMessage("Deve ser incluído ao menos uma parcela.");
            // NotEmpty rejects a null or default value for each of these dates.
            RuleFor(c => c.DataDocumento).NotEmpty().WithMessage("Data do documento não informada!");
            RuleFor(c => c.DataVencimento).NotEmpty().WithMessage("Data de vencimento não informada!");
            RuleFor(c => c.DataLancamento).NotEmpty().WithMessage("Data de lançamento não informada!");
            // Compares totals, not single installments: amounts to pay of 80 and 50 (130) against
            // balances of 100 and 40 (140) pass.
            RuleFor(c => c).Must(ValidaValorDoPagamento).WithMessage("Valor do pagament(o)s maior que o sald(o)s d(a)s parcel(a)s").When(c => c.Parcelas != null);
            RuleFor(c => c).Must(ValidaValorDaParcelas).WithMessage("Saldos das parcelas não pode ser menor ou igual a zero, para baixa agrupada do mesmo parceiro!").When(c => c.Parcelas != null);
            RuleFor(c => c).Must(ValidaValorDaParcelasAgrupadaParceiro).WithMessage("Não é permitido baixar parcelas agrupada com parceiros diferentes!").When(c => c.Parcelas != null);
        }

        /// <summary>
        /// Applies only when some installment has a balance of zero or less. In that case every
        /// installment must share one CodigoParceiro and the balances must still add up to more
        /// than zero. For example, balances of 100 and -20 for one partner total 80 and pass, while
        /// the same balances split across two partners fail. When every balance is positive, the
        /// rule passes whatever the partners are.
        /// </summary>
        private bool ValidaValorDaParcelasAgrupadaParceiro(BaixarContaAReceber contaAReceber)
        {
            if (contaAReceber.Parcelas.Exists(c => c.SaldoParcela <= 0))
            {
                // A single group from GroupBy means every installment has the same partner code.
                if (contaAReceber.Parcelas.GroupBy(c => c.CodigoParceiro).ToList().Count() == 1)
                    return ( contaAReceber.Parcelas.Sum(c => c.SaldoParcela) > 0);
                return false;
            }
            return true;
        }


        /// <summary>
        /// The sum of all balances must be positive; for example, balances of 50 and -50 total 0
        /// and fail.
        /// </summary>
        private bool ValidaValorDaParcelas(BaixarContaAReceber contaAReceber)
        {
            return (contaAReceber.Parcelas.Sum(c => c.SaldoParcela) > 0);
        }

        private bool ValidaMeioDePagamentoChequeDinheiroValorTotalPagamento(BaixarContaAReceber baixarContaAReceber)
        {
            return (baixarContaAReceber.Cheques.Sum(c => c.Valor) + baixarContaAReceber.ValorTotalDinheiro == baixarContaAReceber.ValorTotalDoPagamento);
        }

        private bool ValidaValorDoPagamento(BaixarContaAReceber contaAReceber)
        {
            return (contaAReceber.Parcelas.Sum(c => c.TotalAPagar) <= contaAReceber.Parcelas.Sum(c => c.SaldoParcela));
        }

        private bool ValidaTipoDoMeioPagamento(BaixarContaAReceber baixarContaAReceber)
        {
            return baixarContaAReceber.TipoDeBaixaContaAReceberEnum != TipoDeBaixarContaAReceberEnum.NaoDefinido;
        }

        private bool ValidaMeioDePagamentoChequeValorTotalPagamento(BaixarContaAReceber baixarContaAReceber)
        {
            return (baixarContaAReceber.Cheques.Sum(c => c.Valor) == baixarContaAReceber.ValorTotalDoPagamento);
        }

        /// <summary>
        /// A cheque whose DataVencimento equals DateTime.MinValue, the unset value, counts as
        /// missing; an empty list passes.
        /// </summary>
        private bool ValidaMeioDePagamentoChequeDataVencimento(BaixarContaAReceber baixarContaAReceber)
        {
            return !baixarContaAReceber.Cheques.Exists(c => c.DataVencimento == DateTime.MinValue);
        }

        /// <summary>
        /// Any cheque with a null or empty ContaCorrente fails the rule; an empty list passes.
        /// </summary>
        private bool ValidaMeioDePagamentoChequeContaBancaria(BaixarContaAReceber baixarContaAReceber)
        {
            return !baixarContaAReceber.Cheques.Exists(c => string.IsNullOrEmpty(c.ContaCorrente));
        }

        /// <summary>
        /// Fails on a null Cheques list and on an empty one.
        /// </summary>
        private bool ValidaMeioPagamentoCheque(BaixarContaAReceber baixarContaAReceber)
        {
            return baixarContaAReceber.Cheques != null && baixarContaAReceber.Cheques.Any();
        }

    }
}
