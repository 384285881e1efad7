/*
 * Holds the fixed settings for the Itau PIX webhook integration: bank code 341, the labels and
 * visibility flags for configuration screens, and the production and test endpoints. Only the
 * registration URL is exposed. Token, authentication keys and certificate are disabled, and the
 * boleto modality is Pix.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.WebHook.Enums;

namespace MeldeVel.Infra.Arquivos.WebHook.Cobrancas.Itau
{
    public class IntegracaoWebHookPixItauApiV1 : IIntegracaoWebHookApi
    {
        public IntegracaoWebHookPixItauApiV1()
        {
            // The list starts empty and has no setter, so entries can be added but the list itself
            // can't be replaced.
            ParametrosApi = new List<IParametroApi>();
        }
        public string CodigoApi => "341_PIX_V1.0";
        public string DescricaoApi => "WebHook PIX Itau";
        public string BancoCodigo => "341";
        public string Pais => "BR";
        public bool ExibirUriToken => false;
        public string LabelUriToken => "URL do Token";
        public string UriToken => "https://webhook.servico.example/api";
        public string UriTokenTeste => "https://webhook-stg.servico.example/api";
        public bool ExibirUriRegistro => true;
        public string LabelUriRegistro => "URL WebHook Cobrança Itau";
        /// <summary>
        /// This is the same address as UriToken; the Teste variant points to a separate host.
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
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => ModalidadeDeBoletoEnum.Pix;
        public List<IParametroApi> ParametrosApi { get; }
        /// <summary>
        /// Marks this integration as a Cobranca webhook, the same kind as the FitBank descriptor.
        /// </summary>
        public TipoWebHookEnum TipoWebHookEnum => TipoWebHookEnum.Cobranca;
    }
}
