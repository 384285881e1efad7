/*
 * Checks an approval configuration with FluentValidation: the constructor registers one rule on
 * each signature count and six rules on the lines, each backed by a private predicate that returns
 * true when valid. The signature-count predicates read the whole object's lines, so a count is
 * only required when some line uses that kind of approval. Ordem and PrevisaoOrdem lines count as
 * order approvers, and Previsao and PrevisaoOrdem lines count as forecast approvers.
 */
using FluentValidation;
using System.Linq;
using MeldeVel.Dominio.Pagamentos.Contratos;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao
{
    public class ValidadorDeAdministracaoAprovacao : AbstractValidator<AdministracaoAprovacao>
    {
        public ValidadorDeAdministracaoAprovacao()
        {
            // Passes when no line has Ordem or PrevisaoOrdem, or when the count is above zero; for
            // example, one PrevisaoOrdem line with a count of 0 fails.
            RuleFor(c => c.QuantidadeAssinaturaOrdem)
                .Must((aprovacao, assinaturaOrdem) => ValidarQuantidadeAssinaturaOrdem(aprovacao, assinaturaOrdem))
                .WithMessage("A quantidade de Assinaturas para Orden não poder ser menor ou igual a Zero!");

            RuleFor(c => c.QuantidadeAssinaturaPrevisao)
                .Must((aprovacao, assinaturaPrevisao) => ValidarQuantidadeAssinaturaPrevisao(aprovacao, assinaturaPrevisao))
                .WithMessage("A quantidade de Assinaturas para Previsão não poder ser menor ou igual a Zero!");

            // The When condition lets NotEmpty run only when the list has no lines, so this rule
            // fails in exactly that case; the other line rules pass on an empty list.
            RuleFor(c => c.Linhas)
                .NotEmpty()
                .When(c => !c.Linhas.Any())
                .WithMessage("Deve ser Informado ao menos um Aprovador!");

            RuleFor(c => c.Linhas)
                .Must(linhas => ValidarUsuariosRepetidos(linhas))
                .WithMessage("Não pode haver usuários repetidos para a vigência atual!");

            RuleFor(c => c.Linhas)
                .Must(linhas => ValidarUsuarios(linhas))
                .WithMessage("Nome de usuários não pode esta vazio!");

            RuleFor(c => c.Linhas)
                .Must(linhas => ValidarTipoDeAprovacao(linhas))
                .WithMessage("Tipo de Aprovação de documento não informado");

            RuleFor(c => c.Linhas)
                .Must(linhas => ValidarUsuariosValorLimiteOrdem(linhas))
                .WithMessage("valor limite para ordem não poder ser menor ou igual a zero!");

            RuleFor(c => c.Linhas)
                .Must(linhas => ValidarValorLimitePrevisao(linhas))
                .WithMessage("valor limite para previsão não poder ser menor ou igual a zero!");
        }

        /// <summary>
        /// Two Ordem lines with a forecast count of 0 pass, since neither line is a forecast
        /// approver; a single Previsao line with the same count fails.
        /// </summary>
        private bool ValidarQuantidadeAssinaturaPrevisao(AdministracaoAprovacao aprovacao, int assinaturaPrevisao)
        {
            var tiposDeAprovacao = new List<TiposDeAprovacoesEnum>
            {
                TiposDeAprovacoesEnum.Previsao,
                TiposDeAprovacoesEnum.PrevisaoOrdem,
            };

            var aprovadoresDePrevisao = aprovacao.Linhas.Where(x => tiposDeAprovacao.Contains(x.TiposDeAprovacoesEnum));

            return aprovadoresDePrevisao.Count() < 1 || assinaturaPrevisao > 0;
        }

        private bool ValidarQuantidadeAssinaturaOrdem(AdministracaoAprovacao aprovacao, int assinaturaOrdem)
        {
            var tiposDeAprovacao = new List<TiposDeAprovacoesEnum>
            {
                TiposDeAprovacoesEnum.Ordem,
                TiposDeAprovacoesEnum.PrevisaoOrdem,
            };

            var aprovadoresDeOrdem = aprovacao.Linhas.Where(x => tiposDeAprovacao.Contains(x.TiposDeAprovacoesEnum));

            return aprovadoresDeOrdem.Count() < 1 || assinaturaOrdem > 0;
        }

        /// <summary>
        /// Rejects any line whose approval type holds the zero enum value.
        /// </summary>
        private bool ValidarTipoDeAprovacao(List<AdministracaoAprovacaoLinha> linhas)
        {
            return linhas.All(x => x.TiposDeAprovacoesEnum != 0);
        }

        /// <summary>
        /// Fails if any forecast approver has a forecast limit of zero or less; the forecast limit
        /// on Ordem lines is not looked at.
        /// </summary>
        private bool ValidarValorLimitePrevisao(List<AdministracaoAprovacaoLinha> linhas)
        {
            var tiposDeAprovacao = new List<TiposDeAprovacoesEnum>
            {
                TiposDeAprovacoesEnum.Previsao,
                TiposDeAprovacoesEnum.PrevisaoOrdem,
            };

            return !linhas.Any(x => x.ValorLimitePrevisao <= 0 && tiposDeAprovacao.Contains(x.TiposDeAprovacoesEnum));
        }

        /// <summary>
        /// Fails if any order approver has an order limit of zero or less; for example, a
        /// PrevisaoOrdem line with an order limit of 0 fails even when its forecast limit is
        /// positive.
        /// </summary>
        private bool ValidarUsuariosValorLimiteOrdem(List<AdministracaoAprovacaoLinha> linhas)
        {
            var tiposDeAprovacao = new List<TiposDeAprovacoesEnum>
            {
                TiposDeAprovacoesEnum.Ordem,
                TiposDeAprovacoesEnum.PrevisaoOrdem
            };

            return !linhas.Any(x => x.ValorLimiteOrdem <= 0 && tiposDeAprovacao.Contains(x.TiposDeAprovacoesEnum));
        }

        /// <summary>
        /// Anonymous-type equality compares the user string by value, so two lines with the same
        /// name form one group of two and fail, while names that differ only in letter case pass.
        /// </summary>
        private bool ValidarUsuariosRepetidos(List<AdministracaoAprovacaoLinha> linhas) =>
        !linhas.GroupBy(c => new { c.Usuario }).Any(c => c.Count() > 1);

        /// <summary>
        /// Only a name exactly equal to the empty string fails this check.
        /// </summary>
        private bool ValidarUsuarios(List<AdministracaoAprovacaoLinha> linhas) => !linhas.Exists(c => c.Usuario == string.Empty);

    }
}
