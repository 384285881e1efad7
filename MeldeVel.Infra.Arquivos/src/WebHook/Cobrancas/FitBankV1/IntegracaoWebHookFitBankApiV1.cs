/*
 * Describes a FitBank webhook integration entirely as fixed values: the bank code, the display
 * labels, which configuration fields are shown, and the production and test endpoints. Only the
 * registration URL is offered for editing. Token, the three authentication keys and the
 * certificate are all switched off.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.WebHook.Enums;

namespace MeldeVel.Infra.Arquivos.WebHook.Cobrancas.FitBankV1
{
    public class IntegracaoWebHookFitBankApiV1 : IIntegracaoWebHookApi
    {
        public IntegracaoWebHookFitBankApiV1()
        {
            // The list starts empty and the property has no setter, so entries can be added to
            // this instance's list but the list itself is never replaced.
            ParametrosApi = new List<IParametroApi>();
        }
        public string CodigoApi => "450_V1.0";
        public string DescricaoApi => "WebHook FitBank";
        public string BancoCodigo => "450";
        public string Pais => "BR";
        public bool ExibirUriToken => false;
        public string LabelUriToken => "URL do Token";
        public string UriToken => "https://webhook.servico.example/api";
        public string UriTokenTeste => "https://webhook-stg.servico.example/api";
        public bool ExibirUriRegistro => true;
        public string LabelUriRegistro => "URL WebHook FitBank";
        /// <summary>
        /// Token and registration endpoints share the same address, and each has a Teste
        /// counterpart on a different host.
        /// </summary>
        public string UriRegistro => "https://webhook.servico.example/api";
        public string UriRegistroTeste => "https://webhook-stg.servico.example/api";
        public bool ExibirToken => false;
        public string LabelToken => "Token";
        public bool HabilitaChaveAutenticacao1 => false;
        public bool ChaveAutenticacao1EhSenha => false;
        public string LabelChaveAutenticacao1 => "";
        public bool HabilitaChaveAutenticacao2 => false;
        public bool ChaveAutenticacao2EhSenha => false;
        public string LabelChaveAutenticacao2 => "";
        public bool HabilitaChaveAutenticacao3 => false;
        public bool ChaveAutenticacao3EhSenha => false;
        public string LabelChaveAutenticacao3 => "";
        public bool ExibirGravarValidadeToken => false;
        public bool HabilitaCertificado => false;
        public string LabelCertificado => "";
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => ModalidadeDeBoletoEnum.NaoDefinido;
        public List<IParametroApi> ParametrosApi { get; }
        /// <summary>
        /// Unlike the other members this one is settable, so callers can record which identifier
        /// links webhook messages to titles.
        /// </summary>
        public TipoIdentificadoWebHookTituloEnum TipoIdentificadoWebHookTituloEnum { get; set; }
        public TipoWebHookEnum TipoWebHookEnum => TipoWebHookEnum.Cobranca;
    }
}
