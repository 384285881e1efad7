/*
 * Supplies fixed settings for one online slip-registration API for bank code 756: identifiers,
 * token and issue addresses, screen labels and which credential, certificate and token-validity
 * fields are enabled. Every member except ParametrosApi returns a constant. That list is created
 * empty by the constructor and nothing here fills it.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoTornevio.ApiV20
{
    /// <summary>
    /// Describes the Tornevio API settings: addresses, labels and which credential fields are shown,
    /// with no behaviour of its own.
    /// </summary>
    public class RegistroCyroNorTornevioApiV20 : IRegistroOnlineCobrancaApi
    {
        /// <summary>
        /// Creating the list here means ParametrosApi is never null; with HabilitaParametros false
        /// it simply stays empty.
        /// </summary>
        public RegistroCyroNorTornevioApiV20()
        {
            this.ParametrosApi = new List<IParametroApi>();
        }

        /// <summary>
        /// Joins BancoCodigo, 756, with the suffix "_V2.0".
        /// </summary>
        public string CodigoApi => "756_V2.0";

        public string DescricaoApi => "Tornevio CyroNor V2.0 - JSON";

        public string BancoCodigo => "756";

        public string Pais => "BR";

        public bool ExibirUriToken => true;

        public string LabelUriToken => "URL do Token";

        public string UriToken => "https://auth.tornevio.com.br/auth/realms/cooperado/protocol/openid-connect/token";

        /// <summary>
        /// The test address equals the production one, so choosing the test environment still calls
        /// the same server; the same holds for UriRegistroTeste.
        /// </summary>
        public string UriTokenTeste => "https://auth.tornevio.com.br/auth/realms/cooperado/protocol/openid-connect/token";

        public bool ExibirUriRegistro => true;

        public string LabelUriRegistro => "URL de Emissão";

        public string UriRegistro => "https://api.tornevio.com.br/cobranca-bancaria/v2";

        public string UriRegistroTeste => "https://api.tornevio.com.br/cobranca-bancaria/v2";

        public bool ExibirToken => true;

        public string LabelToken => "Token";

        public bool HabilitaChaveAutenticacao1 => true;

        /// <summary>
        /// Both enabled keys are marked as secret even though one is labelled Client ID and the
        /// other Contrato.
        /// </summary>
        public bool ChaveAutenticacao1EhSenha => true;

        public string LabelChaveAutenticacao1 => "Client ID";

        public bool HabilitaChaveAutenticacao2 => true;

        public bool ChaveAutenticacao2EhSenha => true;

        public string LabelChaveAutenticacao2 => "Contrato";

        public bool HabilitaChaveAutenticacao3 => false;

        public bool ChaveAutenticacao3EhSenha => false;

        /// <summary>
        /// The third key is disabled, and its label merely repeats the property name.
        /// </summary>
        public string LabelChaveAutenticacao3 => "ChaveAutenticacao3";

        public bool ExibirGravarValidadeToken => true;

        public bool HabilitaCertificado => true;

        public string LabelCertificado => "Certificado Digital";

        public bool HabilitaAtualizarCodigoDeBarras => false;

        /// <summary>
        /// No slip modality is fixed here, and barcode updating is switched off above.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => ModalidadeDeBoletoEnum.NaoDefinido;
        public bool HabilitaParametros => false;

        /// <summary>
        /// Getter only: the list instance cannot be replaced, though items can still be added to
        /// it.
        /// </summary>
        public List<IParametroApi> ParametrosApi { get; }
    }
}
