/*
 * Describes the Sicredi bank API (code 748) to the online registration framework through
 * IRegistroOnlineCobrancaApi: fixed production and sandbox URLs, which setup fields to show and
 * what to call them, and which options are on or off. It holds no state besides an empty parameter
 * list. The three authentication keys it enables are the ones RegistroCyroNorSicrediComunicadorV1
 * sends as username, password and x-api-key, so labels and sending code must stay matched.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSicredi.ApiV10
{
    using CobrancaBancaria.RegistroOnline.BancoSicredi;
    using ProcessamentoOnline;
    using System.Collections.Generic;

    public class RegistroCyroNorSicrediApiV1 : IRegistroOnlineCobrancaApi
    {
        #region PROCESSO ONLINE API
        public RegistroCyroNorSicrediApiV1()
        {
            // ParametrosApi starts empty and stays empty here, which matches HabilitaParametros
            // being false.
            ParametrosApi = new List<IParametroApi>();
        }

        /// <summary>
        /// The identifier starts with the BancoCodigo value "748" followed by the version suffix.
        /// </summary>
        public string CodigoApi => "748_V1.0";

        public string DescricaoApi => "Sicredi CyroNor V1.0 - JSON";

        public string BancoCodigo => "748";
        public string Pais => "BR";

        public bool ExibirUriToken => true;

        public string LabelUriToken => "URL do Token";

        /// <summary>
        /// Holds only the host, because the communicator appends "/auth/openapi/token" to
        /// WsBaseUri; the test value holds the host and the sandbox prefix only.
        /// </summary>
        public string UriToken => "https://api-parceiro.sicredi.com.br";
        public string UriTokenTeste => "https://api-parceiro.sicredi.com.br/sb";

        public bool ExibirUriRegistro => true;
        public string LabelUriRegistro => "URL de Emissão";

        /// <summary>
        /// Unlike the token URLs, the registration URLs are full endpoint paths, and the test one
        /// adds the "/sb" sandbox prefix before the same path.
        /// </summary>
        public string UriRegistro => "https://api-parceiro.sicredi.com.br/cobranca/boleto/v1/boletos";
        public string UriRegistroTeste => "https://api-parceiro.sicredi.com.br/sb/cobranca/boleto/v1/boletos";

        public bool ExibirToken => true;
        public string LabelToken => "Token";

        /// <summary>
        /// Key 1 is sent as the "username" form field when a token is requested.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 => true;
        public bool ChaveAutenticacao1EhSenha => false;

        public string LabelChaveAutenticacao1 => "Usuário";

        /// <summary>
        /// Key 2 is sent as the "password" form field, so it is flagged as a secret input.
        /// </summary>
        public bool HabilitaChaveAutenticacao2 => true;
        public bool ChaveAutenticacao2EhSenha => true;

        public string LabelChaveAutenticacao2 => "Senha";

        /// <summary>
        /// Key 3 goes out as the "x-api-key" header on both the token call and each registration
        /// call.
        /// </summary>
        public bool HabilitaChaveAutenticacao3 => true;
        public bool ChaveAutenticacao3EhSenha => true;

        public string LabelChaveAutenticacao3 => "Api-Key";

        public bool ExibirGravarValidadeToken => true;

        /// <summary>
        /// No certificate is needed; the communicator never reads its Certificado property.
        /// </summary>
        public bool HabilitaCertificado => false;
        public string LabelCertificado { get => "Certificado Digital"; }

        public bool HabilitaAtualizarCodigoDeBarras => false;

        /// <summary>
        /// NaoDefinido leaves the boleto type unset for this API.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => ModalidadeDeBoletoEnum.NaoDefinido;

        public bool HabilitaParametros => false;
        public List<IParametroApi> ParametrosApi { get; }

        #endregion
    }
}
