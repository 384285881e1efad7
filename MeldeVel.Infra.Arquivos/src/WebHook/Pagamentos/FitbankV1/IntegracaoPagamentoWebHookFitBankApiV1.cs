/*
 * Describes the FitBank payment webhook as fixed values: its code, bank code, production and test
 * URIs and flags showing no token, authentication keys or certificate. Its payment webhook type
 * lets IntegracaoWebHook tell it apart from charge APIs during lookup.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.WebHook.Enums;

namespace MeldeVel.Infra.Arquivos.WebHook.Pagamentos.FitbankV1
{
    public class IntegracaoPagamentoWebHookFitBankApiV1 : IIntegracaoWebHookApi
    {
        public IntegracaoPagamentoWebHookFitBankApiV1()
        {
            ParametrosApi = new List<IParametroApi>();
        }

        /// <summary>
        /// Registry key for ProcessamentoPagamentoWebHookFitBankV1; it must stay unique, since
        /// handlers are registered by this code alone.
        /// </summary>
        public string CodigoApi => "450_PG_V1.0";
        public string DescricaoApi => "WebHook FitBank Pagamento";
        public string BancoCodigo => "450";
        public string Pais => "BR";
        public bool ExibirUriToken => false;
        public string LabelUriToken => "URL do Token";
        public string UriToken => "https://webhook.example/api";
        public string UriTokenTeste => "https://webhook-stg.example/api";  
        public bool ExibirUriRegistro => true;
        public string LabelUriRegistro => "URL WebHook FitBank Pagamento";
        /// <summary>
        /// Used when TipoAmbienteApi is not 1; ConsultarWebHook appends
        /// receive/{id}/messages/nao_lidas to it.
        /// </summary>
        public string UriRegistro => "https://webhook.example/api";
        public string UriRegistroTeste => "https://webhook-stg.example/api";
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
        /// <summary>
        /// Fixed at construction and empty; the poll reads the webhook id from
        /// IntegracaoWebHook.ParametrosApi instead.
        /// </summary>
        public List<IParametroApi> ParametrosApi { get; }
        /// <summary>
        /// The poll sets this value on IntegracaoWebHook, not on this descriptor.
        /// </summary>
        public TipoIdentificadoWebHookTituloEnum TipoIdentificadoWebHookTituloEnum { get; set; }
        public TipoWebHookEnum TipoWebHookEnum => TipoWebHookEnum.Pagamento;
        
    }
}
