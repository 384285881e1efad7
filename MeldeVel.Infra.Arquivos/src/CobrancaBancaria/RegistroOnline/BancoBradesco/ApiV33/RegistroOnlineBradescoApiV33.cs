/*
 * Describes one online charge-registration API entirely as fixed values: its code, description and
 * bank code, a production and a test endpoint for the token and for issuance, which authentication
 * inputs are enabled with their labels and masking, and the modality, parameter and country
 * settings. Every member except ParametrosApi is an expression-bodied constant.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using System.Collections.Generic;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco.ApiV33
{
    public class RegistroOnlineBradescoApiV33 : IRegistroOnlineCobrancaApi
    {
        /// <summary>
        /// ParametrosApi is get-only and assigned only here, so it starts empty and this class
        /// never adds to it; HabilitaParametros stays false to match.
        /// </summary>
        public RegistroOnlineBradescoApiV33()
        {
            //Podemos ter parametros definidos após o cadastro dos parametros aqui
            this.ParametrosApi = new List<IParametroApi>();
        }

        #region API
        public string CodigoApi => "237_API_V3.3.2";
        public string DescricaoApi => "Bradesco CyroNor V3.3.2 - JSON";
        public string BancoCodigo => "237";
        #endregion

        #region Token
        public bool ExibirUriToken => true;
        public string LabelUriToken => "URL do Token";
        /// <summary>
        /// Each endpoint has a production and a test form; which one is used is decided outside
        /// this class.
        /// </summary>
        public string UriToken => "https://openapi.bradesco.com.br/auth/server/v1.1/token";
        public string UriTokenTeste => "https://proxy.api.prebanco.com.br/auth/server/v1.2/token";
        #endregion

        #region Emissão
        public bool ExibirUriRegistro => true;
        public string LabelUriRegistro => "URL de Emissão";
        public string UriRegistro => "https://openapi.bradesco.com.br/v1";
        public string UriRegistroTeste => "https://proxy.api.prebanco.com.br/v1";
        #endregion

        #region Autenticação
        public bool ExibirToken => true;
        public string LabelToken => "Token";

        /// <summary>
        /// Keys 1 and 2 are both enabled and flagged as secret inputs, while key 3 is disabled and
        /// carries an empty label.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 => true;
        public string LabelChaveAutenticacao1 => "Cliente Id / Client Key";
        public bool ChaveAutenticacao1EhSenha => true;

        public bool HabilitaChaveAutenticacao2 => true;
        public string LabelChaveAutenticacao2 => "Cliente Secret";
        public bool ChaveAutenticacao2EhSenha => true;

        public bool HabilitaChaveAutenticacao3 => false;
        public string LabelChaveAutenticacao3 => "";
        public bool ChaveAutenticacao3EhSenha => false;

        public bool ExibirGravarValidadeToken => true;

        public bool HabilitaCertificado => true;
        public string LabelCertificado => "Certificado Digital";
        #endregion

        #region Geral
        public bool HabilitaAtualizarCodigoDeBarras => true;
        #endregion

        #region Modalidade de boleto
        /// <summary>
        /// NaoDefinido leaves the boleto modality unset for this API.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => ModalidadeDeBoletoEnum.NaoDefinido;
        #endregion

        #region Parâmetros
        public bool HabilitaParametros => false;
        public List<IParametroApi> ParametrosApi { get; }
        #endregion

        #region País
        public string Pais => "BR";
        #endregion
    }
}
