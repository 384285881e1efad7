/*
 * Describes the Vindi charge webhook as fixed values: its code, bank code, production and test
 * URIs, and flags showing that no token, authentication keys or certificate are used.
 * IntegracaoWebHook picks this descriptor by matching both CodigoApi and TipoWebHookEnum.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.WebHook.Enums;

namespace MeldeVel.Infra.Arquivos.WebHook.Cobrancas.VindiV1
{
    public class IntegracaoWebHookVindiApiV1 : IIntegracaoWebHookApi
    {
        public IntegracaoWebHookVindiApiV1()
        {
            ParametrosApi = new List<IParametroApi>();
        }

        /// <summary>
        /// Must not repeat another webhook API's code, because the handler registry is keyed by
        /// this value alone and throws on a duplicate.
        /// </summary>
        public string CodigoApi => "10005_V1.0";
        public string DescricaoApi => "WebHook Vindi";
        public string BancoCodigo => "10005";
        public string Pais => "BR";
        public bool ExibirUriToken => false;
        public string LabelUriToken => "URL do Token";
        /// <summary>
        /// IntegracaoWebHook uses the Teste URIs when TipoAmbienteApi is 1 and these otherwise.
        /// </summary>
        public string UriToken => "https://webhook.example/api";
        public string UriTokenTeste => "https://webhook-stg.example/api";  
        public bool ExibirUriRegistro => true;
        public string LabelUriRegistro => "URL WebHook Vindi";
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
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => ModalidadeDeBoletoEnum.Link;
        /// <summary>
        /// Starts empty and has no setter, so the list instance is fixed at construction.
        /// </summary>
        public List<IParametroApi> ParametrosApi { get; }       
        public TipoWebHookEnum TipoWebHookEnum => TipoWebHookEnum.Cobranca;
        
    }
}
