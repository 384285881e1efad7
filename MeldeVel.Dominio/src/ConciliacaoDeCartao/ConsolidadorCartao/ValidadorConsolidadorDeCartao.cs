/*
 * FluentValidation rule set for ConsolidadorDeCartao that only checks that the auto-reconciliation
 * day count is not negative.
 */
using FluentValidation;
namespace MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao
{
    public class ValidadorConsolidadorDeCartao : AbstractValidator<ConsolidadorDeCartao>
    {
        public ValidadorConsolidadorDeCartao()
        {
            RuleFor(x => x.DiasParaConciliacaoAutomatica)
                .Must(ValidarDiasParaConsiliacaoAutomatica)
                .WithMessage("Dias para a conciliação automática não pode ser negativo!");
        }

        private bool ValidarDiasParaConsiliacaoAutomatica(int diasParaConciliacaoAutomatica)
        {
            // Zero passes and -1 fails, so disabling the count with 0 stays valid.
            return diasParaConciliacaoAutomatica >= 0;
        }
    }
}
