/*
 * Validates a VisaoFluxo before saving, with FluentValidation rules that all sit in the "SALVAR"
 * rule set. NotEmpty checks the required scalar fields and rejects their default values: 0 for the
 * int codes, the default DateTime for the period bounds, and null or blank for the description.
 * Each boolean filter flag is paired with a helper. The helper passes when the flag is off, and
 * otherwise needs at least one entry in the matching child list. The branch rule also asks the
 * injected IDetalhesDaEmpresa for the company details at validation time.
 */
#region Imports

using FluentValidation;
using FluentValidation.Validators;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Linq;

#endregion Imports

namespace MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo
{
    public class ValidadorDeVisaoFluxo : AbstractValidator<VisaoFluxo>
    {
        #region Propriedades

        /// <summary>
        /// This is queried during each validation that has FiltraFilial set, not at construction,
        /// so the company's current multi-branch setting is the one used.
        /// </summary>
        private readonly IDetalhesDaEmpresa _detalhesDaEmpresa;

        #endregion Propriedades

        #region Construtores

        public ValidadorDeVisaoFluxo(IDetalhesDaEmpresa detalhesDaEmpresa)
        {
            _detalhesDaEmpresa = detalhesDaEmpresa;

            // The rules are registered inside the named rule set, so a Validate call that selects
            // no rule set checks none of them.
            RuleSet("SALVAR", () =>
            {
                RuleFor(c => c.Descricao)
                    .NotEmpty()
                    .WithMessage("A Descrição não foi informada");

                // The same property gets two checks. NotEmpty rejects code 0, and the Must
                // predicate sets its own error message at run time instead of using WithMessage.
                RuleFor(c => c.TipoAnalise)
                    .NotEmpty()
                    .WithMessage("O Tipo de Analise não foi informada")
                    .Must(EhTipoFluxoValidoParaTipoAnalise);

                RuleFor(c => c.TipoIntervalo)
                    .NotEmpty()
                    .WithMessage("O Tipo de Intervalo de Tempo não foi informado");

                RuleFor(c => c.PeriodoInicio)
                    .NotEmpty()
                    .WithMessage("O Período Inicial não foi informado");

                RuleFor(c => c.PeriodoFinal)
                    .NotEmpty()
                    .WithMessage("O Período Final não foi informado");

                RuleFor(c => c.TipoMovimentoFluxo)
                    .NotEmpty()
                    .WithMessage("O Tipo de Movimento do Fluxo não foi informado");

                // The flags are booleans, so NotEmpty is not used on them. Each Must helper
                // receives the whole VisaoFluxo so it can inspect the related list.
                RuleFor(c => c.FiltraFilial)
                    .Must(EhNecessarioFilial)
                    .WithMessage("Nenhuma filial foi informada");

                // ConsideraContaCaixa is an int code, so NotEmpty here rejects 0, not false.
                RuleFor(c => c.ConsideraContaCaixa)
                    .NotEmpty()
                    .WithMessage("O Campo [Considerar saldo da Conta Caixa] não foi informado");

                RuleFor(c => c.AgrupaFluxoPor)
                    .Must(EhNecessarioAgrupamento)
                    .WithMessage("Nenhuma configuração de agrupamento foi informada");

                RuleFor(c => c.RestringirUsuario)
                    .Must(EhNecessarioUsuario)
                    .WithMessage("Nenhuma configuração de usuário foi informada");

                RuleFor(c => c.FiltrarPorContaCaixa)
                    .Must(EhNecessarioContasCaixas)
                    .WithMessage("Nenhuma configuração de contas caixa foi informada");

                RuleFor(c => c.FiltrarPorCategoriaFinanceira)
                    .Must(EhNecessarioCategoriaFianceira)
                    .WithMessage("Nenhuma configuração de categorias financeira foi informada");

                RuleFor(c => c.FiltrarPorItensFluxoDeCaixa)
                    .Must(EhNecessarioItemsDeFluxo)
                    .WithMessage("Nenhuma configuração de Item de Fluxo foi informada");

                RuleFor(c => c.FiltrarPorStatusDoBoleto)
                    .Must(EhNecessarioStatusBoleto)
                    .WithMessage("Nenhuma configuração de Status de Boleto foi informada");

                RuleFor(c => c.FiltrarPorSituacaoBoleto)
                    .Must(EhNecessarioSituacaoBoleto)
                    .WithMessage("Nenhuma configuração de Situação de Boleto foi informada");

                RuleFor(c => c.FiltrarPorProjeto)
                    .Must(EhNecessarioProjetos)
                    .WithMessage("Nenhuma configuração de Projetos foi informada");

                RuleFor(c => c.FiltrarPorContasParaDesconsiderar)
                    .Must(EhNecessarioContasParaDesconsiderar)
                    .WithMessage("Nenhuma configuração de Contas para Desconsiderar foi informada");

                RuleFor(c => c.FiltrarPorTipoDeDocumento)
                    .Must(EhNecessarioTiposDeDocumentos)
                    .WithMessage("Nenhuma configuração de tipos de documento foi informada");
            });
        }

        #endregion Construtores

        #region Métodos Auxiliares

        /// <summary>
        /// This follows the same pattern as the other EhNecessario helpers: a false flag passes,
        /// and a true flag needs TipoDeDocumentos to hold at least one item. Any() expects the list
        /// to be non-null, which is how the VisaoFluxo constructor leaves it.
        /// </summary>
        private bool EhNecessarioTiposDeDocumentos(VisaoFluxo visaoFluxo, bool filtrarPorTipoDeDocumento) => !filtrarPorTipoDeDocumento || visaoFluxo.TipoDeDocumentos.Any();

        private bool EhNecessarioContasParaDesconsiderar(VisaoFluxo visaoFluxo, bool contasDesconsideradas) => !contasDesconsideradas || visaoFluxo.ContasParaDesconsiderar.Any();

        /// <summary>
        /// The failure text is built from the two enum descriptions before the decision, so the
        /// message names the actual pair. It is written into the current validator's options on
        /// every call.
        /// </summary>
        private bool EhTipoFluxoValidoParaTipoAnalise(VisaoFluxo visaoFluxo, int tipoAnalise, PropertyValidatorContext contexto)
        {
            contexto.Rule.CurrentValidator.Options.ErrorMessageSource = new FluentValidation.Resources.StaticStringSource($"Tipo de Fluxo [{visaoFluxo.TipoFluxoEnum.GetDescription()}] não permitido para o tipo de analise [{visaoFluxo.TipoAnaliseEnum.GetDescription()}]!");

            // This is the only rejected pair: analysis type AnaliseAgrupado with flow type Ambos.
            // Every other combination passes, including int codes that match no enum member.
            if (visaoFluxo.TipoAnaliseEnum == Enums.TipoAnaliseFluxoFinanceiroEnum.AnaliseAgrupado
                    && visaoFluxo.TipoFluxoEnum == Enums.TipoFluxoFinanceiroEnum.Ambos)
                return false;

            return true;
        }

        /// <summary>
        /// Example: FiltrarPorProjeto true with an empty Projetos list returns false, and the rule
        /// reports the Projetos message. With the flag false, the list is never read.
        /// </summary>
        private bool EhNecessarioProjetos(VisaoFluxo visaoFluxo, bool filtrarPorProjeto) => !filtrarPorProjeto || visaoFluxo.Projetos.Any();

        private bool EhNecessarioSituacaoBoleto(VisaoFluxo visaoFluxo, bool filtarPorSituacaoBoleto) => !filtarPorSituacaoBoleto || visaoFluxo.SituacoesBoleto.Any();

        private bool EhNecessarioStatusBoleto(VisaoFluxo visaoFluxo, bool filtrarPorStatusDoBoleto) => !filtrarPorStatusDoBoleto || visaoFluxo.StatusBoleto.Any();

        private bool EhNecessarioItemsDeFluxo(VisaoFluxo visaoFluxo, bool filtrarPorItensFluxoDeCaixa) => !filtrarPorItensFluxoDeCaixa || visaoFluxo.ItemsFluxo.Any();

        private bool EhNecessarioCategoriaFianceira(VisaoFluxo visaoFluxo, bool filtrarPorCategoriaFinanceira) => !filtrarPorCategoriaFinanceira || visaoFluxo.CategoriasFinanceira.Any();

        private bool EhNecessarioUsuario(VisaoFluxo visaoFluxo, bool restringirUsuario) => !restringirUsuario || visaoFluxo.Usuarios.Any();

        private bool EhNecessarioAgrupamento(VisaoFluxo visaoFluxo, bool agrupadoPor) => !agrupadoPor || visaoFluxo.Agrupamentos.Any();

        private bool EhNecessarioContasCaixas(VisaoFluxo visaoFluxo, bool filtrarPorContaCaixa) => !filtrarPorContaCaixa || visaoFluxo.ContasCaixa.Any();

        /// <summary>
        /// When the flag is off, this returns true without consulting the company details.
        /// </summary>
        private bool EhNecessarioFilial(VisaoFluxo visaoFluxo, bool filtraFilial)
        {
            if (!filtraFilial)
                return true;

            // Obter is called with null. The details it returns decide whether a branch list is
            // required at all.
            var detalhesEmpresae = _detalhesDaEmpresa.Obter(null);
            // If multiple branches are not enabled, the flag is accepted even with an empty
            // Filiais list. Otherwise at least one branch entry is needed.
            return !detalhesEmpresae.MultiplasFiliaisAtivada || visaoFluxo.Filiais.Any();
        }

        #endregion Métodos Auxiliares
    }
}
