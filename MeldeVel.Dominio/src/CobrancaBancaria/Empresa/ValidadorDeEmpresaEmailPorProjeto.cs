/*
 * Validates EmpresaEmailPorProjeto entries, requiring a non-empty contact and a non-empty,
 * well-formed e-mail, with its own message for each failure.
 */
using FluentValidation;

namespace MeldeVel.Dominio.CobrancaBancaria.Empresa
{
    public class ValidadorDeEmpresaEmailPorProjeto : AbstractValidator<EmpresaEmailPorProjeto>
    {
        public ValidadorDeEmpresaEmailPorProjeto()
        {
            // These rules run only when a caller selects the SALVAR rule set, and a default
            // validation runs none of them.
            RuleSet("SALVAR", () =>
            {
                RuleFor(x => x.Contato).NotEmpty()
                    .WithMessage("Contato não informado!");

                RuleFor(x => x.Email).NotEmpty()
                    .WithMessage("E-mail não informado!")
                    .EmailAddress()
                    .WithMessage("E-mail invalido!");
            });
        }
    }
}
