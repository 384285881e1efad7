/*
 * Requires the contract code, payment form and payment means on a contract's payment-form entry.
 * Each fails with its own message when empty.
 */
using FluentValidation;

namespace MeldeVel.Dominio.Pagamentos.Contratos
{
    public class ValidadorDeFormaDePagamentoDoContratoDePagamento : AbstractValidator<FormaDePagamentoDoContratoDePagamento>
    {
        public ValidadorDeFormaDePagamentoDoContratoDePagamento()
        {
            RuleFor(c => c.CodigoDoContrato).NotEmpty().WithMessage("O Codigo do Contrato é obrigatorio");
            RuleFor(c => c.FormaDePagamento).NotEmpty().WithMessage("A forma de Pagamento é obrigatorio");
            RuleFor(c => c.MeioDePagamento).NotEmpty().WithMessage("O meio de pagamento é obrigatorio");
        }
    }
}
