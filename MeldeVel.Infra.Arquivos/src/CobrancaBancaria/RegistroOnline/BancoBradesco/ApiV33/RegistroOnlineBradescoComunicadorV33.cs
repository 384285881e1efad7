using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco.ApiV33.Retornos;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using RestSharp;
using ProcessamentoOnline = MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco.ApiV33
{
    /// <summary>
    /// Talks to the bank API. It gets a token with a certificate-signed JWT, then sends requests
    /// signed with the same certificate.
    /// </summary>
    public class RegistroOnlineBradescoComunicadorV33 : IRegistroOnlineCobrancaComunicador
    {
        #region Chaves Essenciais
        public string WsBaseUri { get; set; }
        public string ChaveAutenticacao1 { get; set; }
        public string ChaveAutenticacao2 { get; set; }
        public string ChaveAutenticacao3 { get; set; }
        public DataFormat WsFormat => DataFormat.Json;
        #endregion

        #region Token
        public string Token { get; set; }
        #endregion

        #region Identificador
        public string Identificador { get; set; }
        #endregion

        public X509Certificate2 Certificado { get; set; }

        public ProcessamentoOnline.EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }

        public List<ProcessamentoOnline.IParametroApi> ParametrosApi { get; set; }


        /// <summary>
        /// Returns either an ErroBradescoApiV33 or a token object, so callers must check the
        /// runtime type.
        /// </summary>
        public object ObterToken(object obj = null)
        {
            string jwt = ObterJwt();
            // This sets TLS 1.2 for the whole process through ServicePointManager, not just for
            // this client.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            RestClient client = new RestClient(this.WsBaseUri)
            {
                ClientCertificates = new X509Certificate2Collection()
            };
            // The certificate must include its private key, because the JWT signing also reads it.
            client.ClientCertificates.Add(Certificado);
            RestRequest request = new RestRequest
            {
                RequestFormat = this.WsFormat,
                Method = Method.POST
            };

            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");

            request.AddObject(new
            {
                grant_type = "urn:ietf:params:oauth:grant-type:jwt-bearer"
            });

            request.AddObject(new
            {
                assertion = jwt ?? ""
            });

            IRestResponse response = client.Execute(request);

            object token;

            // Every status other than 200 is read as an error body.
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
                token = new RestSharp.Deserializers.JsonDeserializer().Deserialize<ErroBradescoApiV33>(response);
            else
                token = new RestSharp.Deserializers.JsonDeserializer().Deserialize<MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco.ApiV22.TokenBradescoApiV10>(response);

            return token;
        }

        /// <summary>
        /// Returns the raw IRestResponse. Status codes are not checked here.
        /// </summary>
        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            //Url
            string uri = string.IsNullOrEmpty(complementoUrl)
                ? this.WsBaseUri
                : this.WsBaseUri + complementoUrl;

            //Remove o 'Bearer' do Token. 
            string authorization = Token.Replace("Bearer ", "");

            // The nonce and timestamp are computed once because the same values must go in the
            // headers and in the signed text.
            var nonceMilliseconds = DateTimeExtentions.ConverteDataEmMilesegundosUtcZona(DateTime.Now).ToString();

            // Local time is formatted with a literal "-00:00" offset.
            var timestamp = DateTime.Now.ConverteDataParaString("yyyy-MM-ddTHH:mm:ss-00:00");

            // The signed text is method, "/v1"+path, Identificador, body, token without "Bearer ",
            // nonce, timestamp and algorithm, joined by "\n" in that order. The server rebuilds
            // this text, so every part must match what is sent. The body enters through its
            // ToString().
            var algoritmoHash = "SHA256";

            //Vamos formar aqui os dados que serão assinado com nosso certificado digital e formar a Requisição.
            var requestFormadaParaAssinar = $"{method}\n" + //mensagem 'get' tem que vir 'GET'
                                            "/v1" + complementoUrl + "\n" + //API que queremos consumir
                                             Identificador + "\n" + //Depende de que nos é gerado
                                             $"{corpo}\n" + //Corpo da API
                                             authorization + "\n" + //Token sem o 'Bearer'
                                             nonceMilliseconds + "\n" + //A data atual em milissegundos
                                             timestamp + "\n" + //Data formatada
                                             algoritmoHash; // Codigo utilizado para fazer o Hash

            //A partir da requisição montada, vamos assina-la a fim de garantir "segurança na transação.
            var requestAssinadaparaSerUtilizadaNoHeader = AssinarRequest(requestFormadaParaAssinar);

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            RestClient client = new RestClient(uri);

            RestRequest request = new RestRequest(method)
            {
                RequestFormat = DataFormat.Json
            };
            // The header carries the full token, while the signed text has "Bearer " removed.
            request.AddHeader("Authorization", this.Token);
            request.AddHeader("X-Brad-Nonce", nonceMilliseconds);
            request.AddHeader("X-Brad-Timestamp", timestamp);
            request.AddHeader("X-Brad-Algorithm", algoritmoHash);
            request.AddHeader("X-Brad-Signature", requestAssinadaparaSerUtilizadaNoHeader);

            request.AddBody(corpo);

            IRestResponse response = client.Execute(request);

            return response;

        }

        /// <summary>
        /// RSA SHA-256 PKCS#1 v1.5 signature in base64url without padding. For example, a 2048-bit
        /// key gives 256 bytes, which is 344 base64 characters ending in "==", trimmed to 342.
        /// </summary>
        private string AssinarRequest(string request)
        {
            //Parametros          
            var param = Certificado.GetRSAPrivateKey().ExportParameters(true);

            //Chave Privada
            RSA rsa = RSA.Create();
            // ExportParameters(true) throws if the certificate's private key cannot be exported.
            rsa.ImportParameters(param);

            //Algoritmo que retorna os bytes limpos
            byte[] dataToSign = Encoding.UTF8.GetBytes(request);

            //Algoritmo Hash 
            var hashAlgotrigm = HashAlgorithmName.SHA256;

            //Algoritmo do aviso bradesco pagina 4.
            RSASignaturePadding padding = RSASignaturePadding.Pkcs1;

            //Assinatura
            byte[] assinatura = rsa.SignData(dataToSign, hashAlgotrigm, padding);

            //Por estar em byte, temos de converter para string,
            string podeDarMerda = Convert.ToBase64String(assinatura);

            //Substitui caracteres que são especias ou que não são reconhecidos,
            return podeDarMerda.Replace("=", "")
                .Replace("+", "-").Replace("/", "_");
        }

        /// <summary>
        /// Builds an RS256 JWT that is valid for one hour and is used as the token grant assertion.
        /// </summary>
        private string ObterJwt()
        { 
            // Obtenha o timestamp atual em segundos
            long currentTime = DateTimeExtentions.ConverteDataEmSegundosUtcZona(DateTime.Now);

            // Calcule o timestamp de expiração em segundos (1 hora no futuro)
            long expirationTime = DateTimeExtentions.ConverteDataEmSegundosUtcZona(DateTime.Now.AddHours(1));


            // The audience must match the token endpoint for the chosen environment.
            var urlToken = TipoDeAmbiente == ProcessamentoOnline.EnumTipoAmbienteProcessoApi.Teste ? "https://proxy.api.prebanco.com.br/auth/server/v1.1/token" : "https://openapi.bradesco.com.br/auth/server/v1.1/token";

            // The jti comes from the current milliseconds, so two JWTs built in the same
            // millisecond share it.
            var jti = DateTimeExtentions.ConverteDataEmMilesegundosUtcZona(DateTime.Now).ToString().MaxLength(18);

            // Crie o header JWT
            var jwtHeader = new Dictionary<string, object>
             {
                    { "alg", "RS256" },
                    { "typ", "JWT" }
             };
            string jwtHeaderString = JsonConvert.SerializeObject(jwtHeader);

            // Crie o payload JWT com os dados fornecidos
            var jwtPayload = new Dictionary<string, object>
            {
                { "aud", urlToken},
                { "sub", ChaveAutenticacao1 },
                { "iat", currentTime },
                { "exp", expirationTime },
                { "jti", jti },
                { "ver", "1.1" }
            };
            string jwtPayloadString = JsonConvert.SerializeObject(jwtPayload);

            // Codifica o header e o payload em Base64Url
            string jwtHeaderBase64Url = Base64UrlEncode(Encoding.UTF8.GetBytes(jwtHeaderString));
            string jwtPayloadBase64Url = Base64UrlEncode(Encoding.UTF8.GetBytes(jwtPayloadString));

            // Concatenar header e payload para obter a mensagem a ser assinada
            string messageToSign = jwtHeaderBase64Url + "." + jwtPayloadBase64Url;

            // Obter a chave privada a partir do certificado X509Certificate2
            var keyPair = Org.BouncyCastle.Security.DotNetUtilities.GetKeyPair(Certificado.PrivateKey);
            // The cast only works for an RSA key in CRT form. Any other key type throws
            // InvalidCastException.
            var keyParams = (Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters)keyPair.Private;

            // Crie a assinatura usando a chave privada como RSAPrivateCrtKeyParameters do BouncyCastle
            var signer = SignerUtilities.GetSigner("SHA256withRSA");
            signer.Init(true, keyParams);

            // Assinar a mensagem
            signer.BlockUpdate(Encoding.UTF8.GetBytes(messageToSign), 0, messageToSign.Length);

            // Gerar a assinatura e codificar em Base64Url
            byte[] signature = signer.GenerateSignature();
            string signatureBase64Url = Base64UrlEncode(signature);

            // Concatenar header, payload e assinatura para obter o JWT completo
            string jwt = messageToSign + "." + signatureBase64Url;

            // Agora você pode usar o token JWT na sua solicitação
            return jwt;

        }

        /// <summary>
        /// Turns bytes into base64url with no padding. For example, bytes FB FF give "+/8=" in
        /// base64 and "-_8" here.
        /// </summary>
        static string Base64UrlEncode(byte[] data)
        {
            string base64 = Convert.ToBase64String(data);
            string base64Url = base64.TrimEnd('=').Replace('+', '-').Replace('/', '_');
            return base64Url;
        }
    }
}
