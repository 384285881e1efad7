/*
 * Describes a Banco do Brasil Pix charge-registration integration for a settings screen. It holds
 * fixed codes, the production and test endpoints for the OAuth token and the Pix API, and the
 * flags and labels that decide which credential fields, certificate and extra parameters the user
 * is shown. It has no behaviour of its own. The credential fields it labels line up with
 * ChaveAutenticacao1 to 3 on the communicator.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.PixV10
{
    public class RegistroOnlinePixBancoDoBrasilApiV10 : IRegistroOnlineCobrancaApi {
        public RegistroOnlinePixBancoDoBrasilApiV10()
        {
            // Built in the constructor so each instance owns its own list, and its single entry is
            // the extra parameter shown because HabilitaParametros is true.
            ParametrosApi = new System.Collections.Generic.List<IParametroApi>() {
                new ParametroApi { Nome = "ID DO WEBHOOK" }
            };
        }
        public string CodigoApi  => "001_PIX_V1.0";
        public string DescricaoApi  => "Banco do Brasil CyroNor V1.0 Com Pix - JSON";
        public string BancoCodigo  => "001";
        public string Pais => "BR";
        public bool ExibirUriToken => true;
        public string LabelUriToken => "URL do Token";
        public string UriToken => "https://oauth.bb.com.br/oauth/token";
        public string UriTokenTeste { get; } = "https://oauth.hm.bb.com.br/oauth/token";
        public bool ExibirUriRegistro => true;
        public string LabelUriRegistro => "URL de Emissão";
        public string UriRegistro => "https://api.bb.com.br/pix/v1/";
        public string UriRegistroTeste { get; } = "https://api.hm.bb.com.br/pix/v1/";
        public bool ExibirToken => true;
        public string LabelToken => "Token";
        /// <summary>
        /// Keys 1 and 2 hold the OAuth client id and secret and are masked as passwords, and the
        /// communicator joins them for Basic authentication when it requests a token.
        /// </summary>
        public bool HabilitaChaveAutenticacao1  => true;
        public bool ChaveAutenticacao1EhSenha => true;
        public string LabelChaveAutenticacao1 => "Cliente Id";
        public bool HabilitaChaveAutenticacao2 => true;
        public bool ChaveAutenticacao2EhSenha  => true;
        public string LabelChaveAutenticacao2 => "Cliente Secret";
        /// <summary>
        /// Key 3 is not enabled for input, though the communicator sends ChaveAutenticacao3 as the
        /// token scope.
        /// </summary>
        public bool HabilitaChaveAutenticacao3 => false;
        public bool ChaveAutenticacao3EhSenha => false;
        public string LabelChaveAutenticacao3 => "API Key";
        public  bool ExibirGravarValidadeToken => true;
        public bool HabilitaCertificado => false;
        public string LabelCertificado => "Certificado Digital";
        public bool HabilitaAtualizarCodigoDeBarras => true;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => ModalidadeDeBoletoEnum.Pix;
        public bool HabilitaParametros => true;
        public System.Collections.Generic.List<IParametroApi> ParametrosApi { get; }
    }
}
