/*
 * Shared constants for online processing: two parameter keys for the certificate and its password,
 * proxy endpoints for production, staging and local runs, a proxy authorization value and a fixed
 * CNPJ.
 */
namespace MeldeVel.Infra.Arquivos.ProcessamentoOnline
{
    public class ProcessoOnlineConstanteParametro
    {
        public const string ParametroCertificado = "CERTIFICADO";
        public const string ParametroCertificadoSenha = "CERTIFICADOSENHA";
        public const string ParametroUrlProxy = "https://webhook.example/api/proxy/proxy";
        public const string ParametroUrlProxyStg = "https://webhook-stg.example/api/proxy/proxy";
        public const string ParametroUrlProxyLocal = "https://localhost:5008/api/proxy/proxy";
        public const string ParametroAuthorizationProxy = "<PROXY_AUTHORIZATION_KEY>";
        public const string CnpjWeldavio = "00000000000000";
    }
}
