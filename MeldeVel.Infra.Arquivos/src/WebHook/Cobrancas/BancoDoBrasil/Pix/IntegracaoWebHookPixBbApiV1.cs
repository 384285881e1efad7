/*
 * Describes the Pix webhook integration for bank code 001 in country BR as constant property
 * values: production and staging endpoints, form captions, and flags that show the registration
 * URL while hiding the token, the authentication keys and the certificate. ModalidadeDeBoleto is
 * Pix, yet TipoWebHookEnum stays Cobranca, the same as in IntegracaoWebHookCobrancaBbApiV1.
 * ParametrosApi starts as an empty list created in the constructor.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.WebHook.Enums;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.WebHook.Cobrancas.BancoDoBrasil.Pix
{
    public class IntegracaoWebHookPixBbApiV1 : IIntegracaoWebHookApi, IProcessoOnlineApi
    {
        public IntegracaoWebHookPixBbApiV1()
        {
            ParametrosApi = new List<IParametroApi>();
        }
        /// <summary>
        /// The PIX segment is what separates this code from 001_V1.0; both integrations share bank
        /// code 001 and the same endpoints.
        /// </summary>
        public string CodigoApi => "001_PIX_V1.0";

        public string DescricaoApi => "WebHook PIX PelnoLor";

        public string BancoCodigo => "001";

        public string Pais => "BR";

        public bool ExibirUriToken => false;

        public string LabelUriToken => "URL do Token";

        public string UriToken => "https://webhook-gateway.example/api";

        public string UriTokenTeste => "https://webhook-gateway-stg.example/api";

        public bool ExibirUriRegistro => true;

        public string LabelUriRegistro => "URL WebHook Cobrança BB";

        public string UriRegistro => "https://webhook-gateway.example/api";

        public string UriRegistroTeste => "https://webhook-gateway-stg.example/api";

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
        public TipoWebHookEnum TipoWebHookEnum => TipoWebHookEnum.Cobranca;

    }
}
