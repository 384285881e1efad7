/*
 * Checks an approval setup before it is saved. A company and a signature count must be set, and
 * there must be approver lines, one per user, each with a positive limit. There must also be at
 * least as many lines as required signatures.
 */
using FluentValidation;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao
{
    public class ValidadorAdministracaoAprovacaoCobranca : AbstractValidator<AdministracaoAprovacaoCobranca>
    {
        public ValidadorAdministracaoAprovacaoCobranca()
        {
            RuleFor(c => c.EmpresaId).NotEmpty().WithMessage("Informe uma empresa!");
            RuleFor(c => c.QuantidadeAssinaturas).NotEmpty().WithMessage("Informe a quantidade de assinaturas!");

            // The When condition makes this rule run only when the list has no elements, and in
            // that case NotEmpty fails.
            RuleFor(c => c.Linhas).NotEmpty().When(c => !c.Linhas.Any()).WithMessage("Deve ser Informado ao menos um Aprovador!");
            RuleFor(c => c.Linhas).Must(ValidarUsuariosRepetidos).WithMessage("Não pode haver usuários repetidos para a vigência atual!");
            RuleFor(c => c.Linhas).Must(ValidarUsuariosValorLimiteOrdem).WithMessage("Valor limite não poder ser menor ou igual a zero!");

            // This rule checks the whole object because it compares two properties. For example, 3
            // required signatures with 2 lines fails, while 2 with 2 passes.
            RuleFor(c => c).Must(ValidarQuantidadeDeAprovadores).WithMessage("Número de aprovadores cadastrados menor que o número de aprovações necessárias!");
        }

        private bool ValidarQuantidadeDeAprovadores(AdministracaoAprovacaoCobranca administracao)
        {
            return administracao.QuantidadeAssinaturas <= administracao.Linhas.Count;
        }

        private bool ValidarUsuariosValorLimiteOrdem(List<AdministracaoAprovacaoCobrancaLinha> linhas)
        {
            return !linhas.Any(x => x.ValorLimite <= 0);
        }

        private bool ValidarUsuariosRepetidos(List<AdministracaoAprovacaoCobrancaLinha> linhas)
        {
            // Two lines with the same Usuario fall into one group with a count of 2, which fails
            // the rule.
            return !linhas
                    .GroupBy(c => new { c.Usuario })
                    .Any(c => c.Count() > 1);
        }
    }
}
