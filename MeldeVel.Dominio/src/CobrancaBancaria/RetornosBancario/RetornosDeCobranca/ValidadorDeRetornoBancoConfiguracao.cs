/*
 * FluentValidation rules for saving a RetornoBancoConfiguracao, all in the "SALVAR" rule set. Two
 * custom checks group the configuration's Motivos and fail when a MotivoCodigo or a Prioridade
 * appears more than once. A third check asks the injected repository whether a matching
 * configuration already exists. BancoId and OcorrenciaNome must not be empty. Each custom
 * predicate writes its own error message, with the occurrence code and name, into the validation
 * context before it returns.
 */
using FluentValidation;
using FluentValidation.Validators;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
    public class ValidadorDeRetornoBancoConfiguracao : AbstractValidator<RetornoBancoConfiguracao>
    {
        /// <summary>
        /// Repository that EhJaExisteConfiguracaoCadastrada queries to detect duplicates; it is set
        /// once by the constructor.
        /// </summary>
        private readonly ITodosOsRetornoBancoConfiguracao _todosOsRetornoBancoConfiguracao;

        public ValidadorDeRetornoBancoConfiguracao(ITodosOsRetornoBancoConfiguracao todosOsRetornoBancoConfiguracao)
        {
            _todosOsRetornoBancoConfiguracao = todosOsRetornoBancoConfiguracao;
            // Rules inside a rule set run only when the caller asks for "SALVAR"; a plain Validate
            // call without a rule set skips them all.
            RuleSet("SALVAR", () =>
            {
                // Codigo only serves as a hook for this rule. The predicate ignores the code's
                // value and checks that no two Motivos share a priority.
                RuleFor(c => c.Codigo)
                    .Must(EhSaoValidaAsPrioridades);

                RuleFor(c => c.Motivos)
                    .Must(EhSaoValidoOsMotivos);

                RuleFor(c => c.BancoId)
                    .NotEmpty().WithMessage("O campo [Banco] não pode ficar em branco");

                RuleFor(c => c.OcorrenciaNome)
                    .NotEmpty().WithMessage("O campo [Descrição] não pode ficar em branco");

                RuleFor(c => c.OcorrenciaCodigo)
                    .Must(EhJaExisteConfiguracaoCadastrada);
            });
        }

        private bool EhJaExisteConfiguracaoCadastrada(RetornoBancoConfiguracao retornoConfiguracao, string codigoNaoUsado, PropertyValidatorContext contexto)
        {
            var retornocoBancoConfiguracaoCopy = retornoConfiguracao.Copy();
            // Sets the message before the repository call so that it is ready if the predicate
            // returns false. The copy is used only to build this text.
            contexto.Rule.CurrentValidator.Options.ErrorMessageSource = new FluentValidation.Resources.StaticStringSource($"Já existe essa configuração cadastrada para a ocorrência [{retornocoBancoConfiguracaoCopy.OcorrenciaCodigo} - {retornocoBancoConfiguracaoCopy.OcorrenciaNome}]");
            // Passes only when the repository reports no configuration already saved that matches
            // this one.
            return !_todosOsRetornoBancoConfiguracao.ValidaSeExisteConfiguracaoCadastrada(retornoConfiguracao);
        }

        private bool EhSaoValidoOsMotivos(RetornoBancoConfiguracao retornocoConfiguracao, System.Collections.Generic.List<RetornoBancoConfiguracaoMotivo> motivos, PropertyValidatorContext contexto)
        {
            var retornocoBancoConfiguracaoCopy = retornocoConfiguracao.Copy();
            var deuErro = false;
            // An empty list passes. The list must not be null, because Any() throws on null.
            if (!motivos.Any())
                return true;

            // Groups the motives by code and counts each group. For example, codes 02, 02 and 06
            // give a group 02 with a count of 2, so deuErro becomes true.
            var grupos = from m in motivos
                         group m by m.MotivoCodigo into g
                         select new { key = g.Key, total = g.Count() };

            foreach (var grupo in grupos)
            {
                if (grupo.total > 1)
                {
                    deuErro = true;
                }
            }

            // The message is set whatever the outcome, but FluentValidation shows it only when the
            // predicate returns false.
            contexto.Rule.CurrentValidator.Options.ErrorMessageSource = new FluentValidation.Resources.StaticStringSource($"Deve haver somente um N° de Motivo para cada linha da ocorrência [{retornocoBancoConfiguracaoCopy.OcorrenciaCodigo} - {retornocoBancoConfiguracaoCopy.OcorrenciaNome}]");
            return !deuErro;
        }

        private bool EhSaoValidaAsPrioridades(RetornoBancoConfiguracao retornocoConfiguracao, int codido, PropertyValidatorContext contexto)
        {
            var retornocoBancoConfiguracaoCopy = retornocoConfiguracao.Copy();
            var deuErro = false;
            if (!retornocoConfiguracao.Motivos.Any())
                return true;

            // Same counting as for motive codes, but keyed on Prioridade. For example, priorities
            // 1, 2 and 2 fail and 1, 2 and 3 pass.
            var grupos = from m in retornocoConfiguracao.Motivos
                         group m by m.Prioridade into g
                         select new { key = g.Key, total = g.Count() };

            foreach (var grupo in grupos)
            {
                if (grupo.total > 1)
                {
                    deuErro = true;
                }
            }

            contexto.Rule.CurrentValidator.Options.ErrorMessageSource = new FluentValidation.Resources.StaticStringSource($"Deve haver somente uma prioridade para cada motivo da ocorrência [{retornocoBancoConfiguracaoCopy.OcorrenciaCodigo} - {retornocoBancoConfiguracaoCopy.OcorrenciaNome}]");
            return !deuErro;
        }

    }
}
