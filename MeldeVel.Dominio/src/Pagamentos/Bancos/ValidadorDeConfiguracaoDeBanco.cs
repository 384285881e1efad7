/*
 * Validates a bank configuration before it is saved, and only configurations marked as edited are
 * checked. Field rules cover the bank code, the multiple-return-code choice and the default
 * purpose. List rules then reject repeated codes, and each purpose and return code is passed to
 * its own injected validator.
 */
using FluentValidation;
using MeldeVel.Dominio.Bancos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.Bancos
{
    public class ValidadorDeConfiguracaoDeBanco : AbstractValidator<ConfiguracaoDeBanco>
    {
        public ValidadorDeConfiguracaoDeBanco(IValidator<FinalidadeDocOuTed> validadorDeFinalidade, IValidator<OcorrenciaDeRetorno> validadorDeOcorrenciaDeRetorno, ITodosOsBancos todosOsBancos)
        {
            // An unknown bank code yields an empty Banco, so the message shows its default name.
            Func<ConfiguracaoDeBanco, string> nomeDoBanco = c => (todosOsBancos.ObterPor(c.CodigoDoBanco) ?? new Banco()).Nome;

            // Unedited configurations skip every rule.
            When(c => c.FoiEditado, () =>
            {
                // A default purpose is only required when the bank has purposes to choose from.
                RuleFor(c => c.FinalidadeDocOuTed).NotEmpty()
                    .When(c => c.Finalidades.Any())
                    .WithMessage(string.Format("Deve ser selecionado uma finalidade padrão, Banco [{0}]", nomeDoBanco));
                
                RuleFor(c => c.CodigoDoBanco).NotEmpty()
                    .WithMessage(string.Format("Código do Banco não pode ser vazio, Banco [{0}]", nomeDoBanco));

                // NaoSelecionado is the unset value, so the user must pick a real option.
                RuleFor(c => c.MultiplasOcorrencias).NotEqual(TiposDeMultiplasOcorrencias.NaoSelecionado)
                    .WithMessage(string.Format("Valor de multiplas ocorrências não pode ser vazio, Banco [{0}]", nomeDoBanco));

                // Purposes must be unique by code; return codes by code plus layout.
                RuleFor(c => c.Finalidades).Must(BeUnique)
                    .WithMessage(string.Format("Finalidade não pode ter código repetido, Banco [{0}]", nomeDoBanco));
                
                RuleFor(c => c.Ocorrencias).Must(BeUnique)
                    .WithMessage(string.Format("Ocorrências não pode ter código repetido, Banco [{0}] e Layout", nomeDoBanco));

                // Each purpose is checked by the injected validator, so its errors come in
                // addition to the uniqueness rule above.
                RuleForEach(x => x.Finalidades)
                    .SetValidator(validadorDeFinalidade);

                RuleForEach(x => x.Ocorrencias)
                    .SetValidator(validadorDeOcorrenciaDeRetorno);
            });
        }

        /// <summary>
        /// An empty list passes, since no group can have more than one item.
        /// </summary>
        private static bool BeUnique(List<OcorrenciaDeRetorno> ocorrencias)
        {
            // Code and layout are grouped together, so code 02 under layouts A and B forms two
            // groups of one and passes.
            return !ocorrencias.GroupBy(c => new {c.Codigo, c.Layout}).Any(c => c.Count() > 1);
        }

        private static bool BeUnique(List<FinalidadeDocOuTed> finalidades)
        {
            // Layout plays no part here, so two purposes sharing a code fail even if their
            // descriptions differ.
            return !finalidades.GroupBy(c => c.Codigo).Any(c => c.Count() > 1);
        }
    }
}
