/*
 * Checks a BoletoDeCobrancaSituacao before saving: the SALVAR rule set rejects an empty Descricao,
 * and runs only when that rule set is requested.
 */
using FluentValidation;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public class ValidadorBoletoDeCobrancaSituacao : AbstractValidator<BoletoDeCobrancaSituacao>
    {
        public ValidadorBoletoDeCobrancaSituacao()
        {
            RuleSet("SALVAR", () =>
            {
                RuleFor(d => d.Descricao)
                .NotEmpty()
                .WithMessage("Descrição da situação Obrigatória!");
            });
        }
    }
}
