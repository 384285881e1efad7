/*
 * FluentValidation rules for FilialDoContrato that require a contract code, a branch id and a
 * branch name.
 */
using FluentValidation;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.FiliaisDoContrato
{
    public class ValidadorDeFilialDoContrato : AbstractValidator<FilialDoContrato>
    {
        public ValidadorDeFilialDoContrato()
        {
            // NotEmpty on an int fails on the default 0, so a contract code or branch id of 0 is
            // rejected. For FilialNome, null, empty and whitespace-only values fail.
            RuleFor(c => c.ContratoCodigo)
                .NotEmpty()
                .WithMessage("O campo ContratoId não foi informado no cadastro de filiais do contrato.");

            RuleFor(c => c.FilialId)
                .NotEmpty()
                .WithMessage("O campo codigo da Filial não foi informado no cadastro de filiais do contrato.");

            RuleFor(c => c.FilialNome)
                .NotEmpty()
                .WithMessage("O campo nome da Filial não foi informado no cadastro de filiais do contrato.");
        }
    }
}
