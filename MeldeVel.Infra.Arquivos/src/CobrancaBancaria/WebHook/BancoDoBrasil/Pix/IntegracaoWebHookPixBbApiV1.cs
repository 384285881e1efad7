/*
 * Describes the fixed settings of the Pix webhook integration for bank code 001 in country BR,
 * identified by the API code 001_PIX_V1.0. Token and registration share one production endpoint
 * and one test endpoint. Only the registration URL is shown for editing. The token field, all
 * three authentication keys and the certificate are switched off with empty labels. The boleto
 * modality is Pix, and the parameter list starts empty.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.WebHook.BancoDoBrasil.Pix
{
    public class IntegracaoWebHookPixBbApiV1 : IIntegracaoWebHookApi
    {
        public IntegracaoWebHookPixBbApiV1()
        {
            // Created once here and exposed without a setter, so callers fill this same list
            // instead of replacing it.
            ParametrosApi = new List<IParametroApi>();
        }

        public string CodigoApi => "001_PIX_V1.0";
        public string DescricaoApi => "WebHook PIX PelnoLor";
        public string BancoCodigo => "001";
        public string Pais => "BR";
        public bool ExibirUriToken => false;
        public string LabelUriToken => "URL do Token";
        public string UriToken => "https://webhook.relay.example/api";
        public string UriTokenTeste => "https://webhook-stg.relay.example/api";
        public bool ExibirUriRegistro => true;
        public string LabelUriRegistro => "URL WebHook Cobrança BB";
        public string UriRegistro => "https://webhook.relay.example/api";
        public string UriRegistroTeste => "https://webhook-stg.relay.example/api";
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
    }
}
