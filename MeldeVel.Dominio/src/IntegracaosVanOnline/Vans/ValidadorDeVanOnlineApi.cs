/*
 * Declares the FluentValidation rules for VanOnlineApi in two rule sets, SALVAR and Remover. Most
 * rules use Must predicates that receive the whole van and the validator context. Each predicate
 * sets the rule's error message just before returning, so the text can include the API's field
 * labels or the repository's reason. Several checks depend on IntegracaoVanOnlineApi, which is not
 * persisted and must be filled before validation.
 */
using FluentValidation;
using FluentValidation.Validators;
using MeldeVel.Dominio.Comum.Validacoes;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.VansOnlinePorApi;

namespace MeldeVel.Dominio.IntegracaosVanOnline.Vans
{
    public class ValidadorDeVanOnlineApi : AbstractValidator<VanOnlineApi>
    {
        readonly ITodasAsVanOnlineApi _todasAsVanOnlineApi;
        public ValidadorDeVanOnlineApi(ITodasAsVanOnlineApi todasAsVanOnlineApi)
        {
            _todasAsVanOnlineApi = todasAsVanOnlineApi;
            RuleSet("SALVAR", () =>
            {
                // A VersaoApi that resolved to no integration fails here, with the API name in the
                // message.
                RuleFor(v => v.VersaoApi).NotEmpty().WithMessage("A Versão da API não foi informada").Must(EhApiValida);
                // Inativo is checked only when it is true: a van may be deactivated only if it is
                // not linked to any process.
                RuleFor(v => v.Inativo).Must(EhVanVinculadaNosProcesso);
                RuleFor(v => v.DescricaoApi).NotEmpty().WithMessage("A Descrição da API não foi informada");
                RuleFor(v => v.TipoAmbienteApi).NotEmpty().WithMessage("O Tipo de ambiente da API não foi informado");
                // Each key is required only when the integration enables it. With no integration
                // these rules pass, leaving the error to the VersaoApi rule.
                RuleFor(v => v.ChaveAutenticacao1Api).Must(EhChaveAutenticacao1Valida);
                RuleFor(v => v.ChaveAutenticacao2Api).Must(EhChaveAutenticacao2Valida);
                RuleFor(v => v.ChaveAutenticacao3Api).Must(EhChaveAutenticacao3Valida);
                RuleFor(v => v.CertificadoApi).Must(EhChaveCertificadoValida);
            });
            RuleSet("Remover", () =>
            {
                // Removal is checked against process links whatever the value of Inativo.
                RuleFor(v => v.Inativo).Must(EhVanVinculadaNosProcessoParaRemover);
            });
        }

        bool EhVanVinculadaNosProcessoParaRemover(VanOnlineApi vanOnlineApi, bool inativo,
    PropertyValidatorContext contexto)
        {
            var mensagemPadrao = "Exclusão não permitida!";
            return ValidaVinculoNoProcesso(vanOnlineApi, contexto, mensagemPadrao);
        }

        bool EhVanVinculadaNosProcesso(VanOnlineApi vanOnlineApi, bool inativo, PropertyValidatorContext contexto)
        {
            var mensagemPadrao = "Inativação não permtida!";
            if (!inativo) return true;
            return ValidaVinculoNoProcesso(vanOnlineApi, contexto, mensagemPadrao);
        }

        /// <summary>
        /// The repository returns a reason text; null, empty or blank text means no link, and the
        /// rule passes. Otherwise the message is the default text, a space and the reason, e.g.
        /// "Exclusão não permitida! " followed by what the repository returned.
        /// </summary>
        bool ValidaVinculoNoProcesso(VanOnlineApi vanOnlineApi, PropertyValidatorContext contexto, string mensagemPadrao)
        {
            var mensagemRetorno = _todasAsVanOnlineApi.ValidaVanVinculadaProcesso(vanOnlineApi.Id);
            contexto.Rule.CurrentValidator.Options.ErrorMessageSource =
                new FluentValidation.Resources.StaticStringSource(mensagemPadrao + " " + mensagemRetorno);
            return string.IsNullOrEmpty(mensagemRetorno?.Trim());
        }

        /// <summary>
        /// Passes when the integration is missing or does not enable certificates; otherwise it
        /// requires a positive certificate id, so 0 fails.
        /// </summary>
        bool EhChaveCertificadoValida(VanOnlineApi vanApi, int certificadoId, PropertyValidatorContext contexto)
        {
            if (vanApi.IntegracaoVanOnlineApi == null || !vanApi.IntegracaoVanOnlineApi.HabilitaCertificado) return true;
            contexto.Rule.CurrentValidator.Options.ErrorMessageSource =
                new FluentValidation.Resources.StaticStringSource("O campo [" + vanApi.IntegracaoVanOnlineApi.LabelCertificado + "] obrigatório não foi prenchido!");
            return vanApi.CertificadoApi > 0;
        }

        bool EhApiValida(VanOnlineApi vanApi, string versaoApi, PropertyValidatorContext contexto)
        {
            contexto.Rule.CurrentValidator.Options.ErrorMessageSource =
                new FluentValidation.Resources.StaticStringSource("A Api [" + vanApi.VersaoApi + "] não foi encontrada!");
            return vanApi.IntegracaoVanOnlineApi != null;
        }
        /// <summary>
        /// Keys made only of whitespace count as empty: "  " trims to "" and fails when the key is
        /// enabled.
        /// </summary>
        bool EhChaveAutenticacao1Valida(VanOnlineApi vanApi, string chaveAutenticacao1, PropertyValidatorContext contexto)
        {
            if (vanApi.IntegracaoVanOnlineApi == null || !vanApi.IntegracaoVanOnlineApi.HabilitaChaveAutenticacao1) return true;
            contexto.Rule.CurrentValidator.Options.ErrorMessageSource =
                new FluentValidation.Resources.StaticStringSource("O campo [" + vanApi.IntegracaoVanOnlineApi.LabelChaveAutenticacao1 + "] obrigatório não foi prenchido!");
            return !string.IsNullOrEmpty(chaveAutenticacao1?.Trim());
        }
        bool EhChaveAutenticacao2Valida(VanOnlineApi vanApi, string chaveAutenticacao2, PropertyValidatorContext contexto)
        {
            if (vanApi.IntegracaoVanOnlineApi == null || !vanApi.IntegracaoVanOnlineApi.HabilitaChaveAutenticacao2) return true;
            contexto.Rule.CurrentValidator.Options.ErrorMessageSource =
                new FluentValidation.Resources.StaticStringSource("O campo [" + vanApi.IntegracaoVanOnlineApi.LabelChaveAutenticacao2 + "] obrigatório não foi prenchido!");
            return !string.IsNullOrEmpty(chaveAutenticacao2?.Trim());
        }
        bool EhChaveAutenticacao3Valida(VanOnlineApi vanApi, string chaveAutenticacao3, PropertyValidatorContext contexto)
        {
            if (vanApi.IntegracaoVanOnlineApi == null || !vanApi.IntegracaoVanOnlineApi.HabilitaChaveAutenticacao3) return true;
            contexto.Rule.CurrentValidator.Options.ErrorMessageSource =
                new FluentValidation.Resources.StaticStringSource("O campo [" + vanApi.IntegracaoVanOnlineApi.LabelChaveAutenticacao3 + "] obrigatório não foi prenchido!");
            return !string.IsNullOrEmpty(chaveAutenticacao3?.Trim());
        }
       
    }
}
