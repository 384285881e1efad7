/*
 * Describes the settings screen for an online credit-score API and sends its HTTP calls through
 * RestSharp. The first class only exposes fixed labels, URIs and flags. The second gets WsBaseUri,
 * the keys and Token from its caller. Token must hold a value before ExecutarRequisicao runs,
 * because that method copies it into the Authorization header. Both methods build their client
 * from WsBaseUri, so it must point at the token endpoint for ObterToken and at the API base for
 * ExecutarRequisicao.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.TiposDeComunicacao;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Deserializers;
using RestSharp.Serializers;
using System.Text;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.OnlineApis.Assertiva.V30
{
    
    /// <summary>
    /// Read-only descriptor whose values are fixed at construction; the test and production URIs
    /// are the same for both the token and the score endpoint.
    /// </summary>
    public class IntegracaoAdminCreditoOnlineAssertivaApiV3 : IIntegracaoAdminCreditoOnlineApi
    {
        public string CodigoApi { get; } = "SCORE_Assertiva_V3.0";

        public string DescricaoApi { get; } = "Assertiva SCORE Online V3.0";

        public string BancoCodigo { get; } = "90000";
        public string Pais { get; } = "BR";
        public bool ExibirUriToken { get; } = true;
        public string LabelUriToken { get; } = "URL do Token";
        public string UriToken { get; } = "https://api.assertivasolucoes.com.br/oauth2/v3/token";
        public string UriTokenTeste { get; } = "https://api.assertivasolucoes.com.br/oauth2/v3/token";

        public bool ExibirUriRegistro { get; } = true;
        public string LabelUriRegistro { get; } = "URL da Score Online";
        public string UriRegistro { get; } = "https://api.assertivasolucoes.com.br";
        public string UriRegistroTeste { get; } = "https://api.assertivasolucoes.com.br";

        public bool ExibirToken { get; } = true;
        public string LabelToken { get; } = "Token";

        /// <summary>
        /// Keys 1 and 2 are shown as plain-text fields and supply the Basic credentials in
        /// ObterToken; key 3 keeps a label but is disabled.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 { get; } = true;
        public bool ChaveAutenticacao1EhSenha { get; } = false;
        public string LabelChaveAutenticacao1 { get; } = "Client ID";

        public bool HabilitaChaveAutenticacao2 { get; } = true;
        public bool ChaveAutenticacao2EhSenha { get; } = false;
        public string LabelChaveAutenticacao2 { get; } = "Client Secret:";

        public bool HabilitaChaveAutenticacao3 { get; } = false;
        public bool ChaveAutenticacao3EhSenha { get; } = false;
        public string LabelChaveAutenticacao3 { get; } = "Id Finalidade";

        public bool ExibirGravarValidadeToken { get; } = true;

        public bool HabilitaCertificado { get; } = false;
        public string LabelCertificado { get; } = "Certificado Digital";

        public TipoDeComunicacaoEnum TipoDeComunicacao { get; } = TipoDeComunicacaoEnum.Json;
    }

    /// <summary>
    /// Holds per-call connection state; each call creates a new RestClient, so nothing is cached
    /// between requests.
    /// </summary>
    public class IntegracaoAdminCreditoOnlineAssertivaComunicadorV3 : IIntegracaoAdminCreditoOnlineComunicador
    {
        public string WsBaseUri { get; set; }
        public string ChaveAutenticacao1 { get; set; }
        public string ChaveAutenticacao2 { get; set; }
        public string ChaveAutenticacao3 { get; set; }
        public DataFormat WsFormat { get; } = DataFormat.Json;

        public string Token { get; set; }
        public string Identificador { get; set; }
        public X509Certificate2 Certificado { get; set; }
        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }

        /// <summary>
        /// The obj argument is ignored. Client ID and secret are joined with a colon, encoded as
        /// UTF-8 and then as Base64: ID abc and secret xyz give abc:xyz and the header Basic
        /// YWJjOnh5eg==.
        /// </summary>
        public object ObterToken(object obj = null)
        {
            var client = new RestClient(WsBaseUri);

            var request = new RestRequest(Method.POST);

            var ids = ChaveAutenticacao1;
            var secret = ChaveAutenticacao2;
            var encoding = System.Text.Encoding.UTF8;
            var to_encode = ids + ":" + secret;
            var to_encode_as_bytes = encoding.GetBytes(to_encode);
            var id_with_secret = System.Convert.ToBase64String(to_encode_as_bytes);
            request.AddHeader("Authorization", "Basic " + id_with_secret);
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            // grant_type goes in as a request parameter rather than a JSON body, which matches the
            // form-urlencoded content type set above.
            request.AddObject(new { grant_type = "client_credentials" });

            request.RequestFormat = WsFormat;
         
            var response = client.Execute(request);
            
            object retorno;

            // Any status other than 200 returns a string instead of a token object, so callers
            // must check the returned type. The message holds the numeric status and the body
            // after NoSimbols, with double quotes turned into spaces.
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                retorno = string.Format("Erro: na tentativa de obtenção do Token [{0} - {1}]",
                    response.StatusCode.To<int>(),
                    response.Content.NoSimbols().Replace("\"", " "));
            }
            else
            {
                //deserializacao SPECIFIC METHOD                
                TokenAssertivaV3 objDeserializar = new JsonDeserializer().Deserialize<TokenAssertivaV3>(response);                

                retorno = objDeserializar;
                
            }
            
            return retorno;
        }

        /// <summary>
        /// complementoUrl is appended by plain concatenation with no separator, so base a and
        /// complement /b give a/b. A null or empty complement uses the base alone. The raw response
        /// comes back without any status check.
        /// </summary>
        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            var urlCompleta = string.IsNullOrEmpty(complementoUrl)
                ? WsBaseUri
                : (WsBaseUri + complementoUrl);

            var client = new RestClient(urlCompleta);

            var request = new RestRequest
            {
                Method = method,
                RequestFormat = WsFormat
            };

            // Token is sent exactly as stored, so any scheme prefix has to be part of it already.
            request.AddHeader("Authorization", Token);
            // With a null corpo no body is attached.
            if (corpo != null)
            {
                request.AddJsonBody(corpo);
            }
            request.RequestFormat = WsFormat;

            var response = client.Execute(request);

            return response;
        }
    }
}
