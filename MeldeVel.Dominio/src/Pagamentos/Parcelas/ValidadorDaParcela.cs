/*
 * Checks a Parcela with FluentValidation: required identifiers, texts and dates must be set,
 * amounts must fall in range, and two derived amounts must match their formulas exactly. Every
 * rule is registered in the constructor. The branch code is required only while the injected SAP
 * configuration service reports multi-branch enabled, and that check is made each time validation
 * runs, not once at construction.
 */
using System;
using FluentValidation;
using MeldeVel.Dominio.Sbo;

namespace MeldeVel.Dominio.Pagamentos.Parcelas
{
    public class ValidadorDaParcela : AbstractValidator<Parcela>
    {
        private readonly IServicoDeConfiguracoesDoSap _servicoDeConfiguracoesDoSap;

        public ValidadorDaParcela(IServicoDeConfiguracoesDoSap servicoDeConfiguracoesDoSap)
        {
            _servicoDeConfiguracoesDoSap = servicoDeConfiguracoesDoSap;
            // NotEmpty on a numeric field fails when the value is 0, its default, so zero counts
            // as not informed.
            RuleFor(c => c.NumeroInterno).NotEmpty().WithMessage("O Número interno da parcela não foi informado");
            RuleFor(c => c.NumeroManual).NotEmpty().WithMessage("O Número manual da parcela não foi informado");
            RuleFor(c => c.NumeroNota).NotEmpty().WithMessage("O Número da Nota Fiscal da parcela não foi informado");
            RuleFor(c => c.TipoDeDocumento).NotEqual(TiposDeDocumentosDaParcelaEnum.Nenhum).WithMessage("O Tipo de Documento da parcela não foi informado");
            RuleFor(c => c.DescricaoTipoDeDocumento).NotEmpty().WithMessage("A descrição do tipo de documento da parcela não foi informado");
            RuleFor(c => c.CodigoFornecedor).NotEmpty().WithMessage("O código do fornecedor da parcela não foi informado");
            RuleFor(c => c.NomeFornecedor).NotEmpty().WithMessage("O nome do fornecedor da parcela não foi informado");
            // An unset DateTime holds DateTime.MinValue, so comparing against it detects a date
            // that was never assigned.
            RuleFor(c => c.DataVencimento).NotEqual(DateTime.MinValue).WithMessage("A data de vencimento da parcela não foi informado");
            RuleFor(c => c.DataLancamento).NotEqual(DateTime.MinValue).WithMessage("A data de lançamento da parcela não foi informado");
            RuleFor(c => c.DataPagamento).NotEqual(DateTime.MinValue).WithMessage("A data de pagamento da parcela não foi informado");
            RuleFor(c => c.TotalNota).GreaterThan(0).WithMessage("O total da nota não foi informado ou é menor que zero");
            RuleFor(c => c.NumeroDaParcela).NotEqual((short) 0).WithMessage("O número da parcela não foi informado");
            // Both bounds are inclusive: 0.01 and 100 pass, while 0 or 0.005 fails.
            RuleFor(c => c.PercentualDaParcela).InclusiveBetween(0.01m, 100.00m).WithMessage("O percentual da parcela deve ser maior que zero e menor ou igual a 100");
            RuleFor(c => c.ValorParcela).GreaterThan(0).WithMessage("O valor da parcela não foi informado ou é menor que zero");
            // Both checks apply: with ValorParcela 100, a ValorPago of -1 fails the first and 120
            // fails the second.
            RuleFor(c => c.ValorPago).GreaterThanOrEqualTo(0).WithMessage("O valor pago não deve menor que zero").LessThanOrEqualTo(c => c.ValorParcela).WithMessage("O valor pago não deve ser maior que o valor da parcela");
            // The balance must equal the difference exactly: ValorParcela 100 and ValorPago 30
            // require SaldoParcela 70, and 69.99 fails.
            RuleFor(c => c.SaldoParcela).Equal(c => c.ValorParcela - c.ValorPago).WithMessage("O saldo da parcela é a diferença entre o valor da parcela e o valor pago");
            // TotalAPagar must lie above zero and at most the balance: with SaldoParcela 70, both
            // 0 and 70.01 fail, while 70 passes.
            RuleFor(c => c.TotalAPagar).GreaterThan(0).WithMessage("O Total A Pagar da Parcela deve ser sempre maior que zero e menor do que o saldo da parcela").LessThanOrEqualTo(c => c.SaldoParcela).WithMessage("O Total A Pagar da Parcela deve ser sempre maior que zero e menor do que o saldo da parcela");
            RuleFor(c => c.ValorDoDesconto).GreaterThanOrEqualTo(0).WithMessage("O valor do desconto deve ser um valor igual ou maior que zero e menor que o total à pagar da parcela").LessThanOrEqualTo(c => c.TotalAPagar).WithMessage("O valor do desconto deve ser um valor igual ou maior que zero e menor que o total à pagar da parcela");
            RuleFor(c => c.PorcentagemDesconto).InclusiveBetween(0.00m, 100.00m).WithMessage("O percentual do desconto deve ser um valor entre 0 até 100");
            RuleFor(c => c.ValorMulta).GreaterThanOrEqualTo(0).WithMessage("O valor da multa deve ser sempre um número igual ou maior que zero");
            RuleFor(c => c.ValorDoJurosMora).GreaterThanOrEqualTo(0).WithMessage("O valor de juros de mora deve ser sempre um número igual ou maior que zero");
            RuleFor(c => c.TotalDoPagamento).GreaterThan(0).WithMessage("O valor total do pagamento da parcela deve se um número maior que zero");
            // Example: TotalAPagar 70, ValorDoDesconto 5, ValorMulta 2 and ValorDoJurosMora 1
            // require TotalDoPagamento 68. The rule above additionally rejects a result of zero or
            // less.
            RuleFor(c => c.TotalDoPagamento).Equal(c => (c.TotalAPagar - c.ValorDoDesconto + c.ValorMulta + c.ValorDoJurosMora)).WithMessage("O valor total do pagamento da parcela é o Total A Pagar - Valor do Desconto + Valor do Juros de Mora + Valor da Multa");

            // The outer condition and the inner one each call the service whenever the validator
            // runs, so a configuration change takes effect on the next validation.
            When(c => _servicoDeConfiguracoesDoSap.MultiFilialEstaHabilitado(), () => 
            {
                RuleFor(c => c.CodigoDaFilial).NotEmpty().
                WithMessage("O codigo da filial não deve estar em branco quando o recurso multifiial do SAP estiver habilitado.").
                When(MultiFilialEstaHabilitado);
            });
        }
        
        /// <summary>
        /// The Parcela argument is ignored; the parameter exists only to match the predicate form
        /// that When accepts.
        /// </summary>
        private bool MultiFilialEstaHabilitado(Parcela c)
        {
            return _servicoDeConfiguracoesDoSap.MultiFilialEstaHabilitado();
        }
    }
}
