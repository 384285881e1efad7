/*
 * Fixed, read-only settings for the registration API of bank code 422 in the BR country, exchanged
 * as JSON. They give separate production and test addresses for the token request and the slip
 * registration, plus the screen labels for each field. Three credential fields are switched on and
 * all are shown masked, while the certificate and extra parameters are switched off. The
 * communicator in this document sends the three credentials as client_id, username and password
 * when it asks for a token.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSafra.ApiV20
{
    public class RegistroCyroNorBancoSafraApiV2 : IRegistroOnlineCobrancaApi
    {
        public RegistroCyroNorBancoSafraApiV2()
        {
            // The list starts empty and nothing here adds to it, so callers can enumerate it
            // without a null check; HabilitaParametros is false to match.
            ParametrosApi = new List<IParametroApi>();
        }



        public string CodigoApi => "422_V2.0";
        public string DescricaoApi => "Safra CyroNor V2.0 - JSON";
        public string BancoCodigo => "422";
        public string Pais => "BR";

        public bool ExibirUriToken => true;
        public string LabelUriToken => "URL do Token";
        public string UriToken => "https://api.safranegocios.com.br/gateway/v1/oauth2/token";
        public string UriTokenTeste => "https://api-hml.safranegocios.com.br/gateway/v1/oauth2/token";

        public bool ExibirUriRegistro => true;
        public string LabelUriRegistro => "URL de Emissão";
        public string UriRegistro => "https://api.safranegocios.com.br/gateway/cobrancas/v1/boletos";
        public string UriRegistroTeste => "https://api-hml.safranegocios.com.br/gateway/cobrancas/v1/boletos";

        public bool ExibirToken => true;
        public string LabelToken => "Token";

        /// <summary>
        /// Chave 1, 2 and 3 are the client id, user and password that ObterToken reads from
        /// ChaveAutenticacao1, 2 and 3.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 => true;
        public bool ChaveAutenticacao1EhSenha => true;
        public string LabelChaveAutenticacao1 => "Cliente Id";

        public bool HabilitaChaveAutenticacao2 => true;
        public bool ChaveAutenticacao2EhSenha => true;
        public string LabelChaveAutenticacao2 => "Usuário";

        public bool HabilitaChaveAutenticacao3 => true;
        public bool ChaveAutenticacao3EhSenha => true;
        public string LabelChaveAutenticacao3 => "Senha";

        public bool ExibirGravarValidadeToken => true;

        public bool HabilitaCertificado => false;
        public string LabelCertificado => "Certificado Digital";
        public bool HabilitaAtualizarCodigoDeBarras => false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => ModalidadeDeBoletoEnum.NaoDefinido;

        public bool HabilitaParametros => false;
        public List<IParametroApi> ParametrosApi { get; }
    }
}
