/*
 * Describes one webhook integration for bank code 001 in country BR entirely through fixed,
 * read-only property values. These cover production and staging endpoints, captions and visibility
 * flags for a configuration form, and the webhook type Cobranca. Only the registration URL is
 * marked for display; the token URL, token, all three authentication keys, token validity and
 * certificate are switched off. The only state that can change is the contents of ParametrosApi.
 * It differs from IntegracaoWebHookPixBbApiV1 only in CodigoApi, DescricaoApi and
 * ModalidadeDeBoleto.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.WebHook.Enums;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.WebHook.Cobrancas.BancoDoBrasil.Cobranca
{
    public class IntegracaoWebHookCobrancaBbApiV1 : IIntegracaoWebHookApi, IProcessoOnlineApi
    {
        public IntegracaoWebHookCobrancaBbApiV1()
        {
            // ParametrosApi has no setter, so this empty list is the one instance for the object's
            // lifetime, though holders of the reference can still add entries to it.
            ParametrosApi = new List<IParametroApi>();
        }
        public string CodigoApi => "001_V1.0";

        public string DescricaoApi => "WebHook Cobrança PelnoLor";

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

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => ModalidadeDeBoletoEnum.NaoDefinido;

        public List<IParametroApi> ParametrosApi { get; }
        public TipoWebHookEnum TipoWebHookEnum => TipoWebHookEnum.Cobranca;

    }
}
