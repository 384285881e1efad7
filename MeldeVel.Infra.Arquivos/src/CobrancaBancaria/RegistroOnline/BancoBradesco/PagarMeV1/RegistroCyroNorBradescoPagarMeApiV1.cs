/*
 * Describes one online boleto-registration layout for bank code 237 through fixed, read-only
 * values that tell callers which fields to show and which endpoints to use. It needs no separate
 * token step. It sends registrations to one endpoint, the same for production and test. It asks
 * for three secret keys instead of a token or certificate. Only ParametrosApi holds state, and it
 * starts empty.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco.PagarMeV1
{
    public class RegistroCyroNorBradescoPagarMeApiV1 : IRegistroOnlineCobrancaApi
    {
        public RegistroCyroNorBradescoPagarMeApiV1()
        {
            // The list is created here so callers never see null; with HabilitaParametros false,
            // nothing in this class adds entries.
            ParametrosApi = new List<IParametroApi>();
        }

        #region Propriedades Obrigatórias

        public string CodigoApi => "237_PagarMe_V1.0";

        public string DescricaoApi => "Bradesco CyroNor PagarMe V1.0 - JSON";

        public string BancoCodigo => "237";

        public string Pais => "BR";

        #region Token

        public bool ExibirUriToken => false;

        public string LabelUriToken => "URL do Token";

        /// <summary>
        /// Both token URLs are empty and hidden, which matches the communicator, whose ObterToken
        /// always throws.
        /// </summary>
        public string UriToken => "";

        public string UriTokenTeste => "";

        #endregion Token

        #region Registro

        public bool ExibirUriRegistro => true;

        public string LabelUriRegistro => "URL de Emissão";

        public string UriRegistro => "https://api.pagar.me/1/transactions";

        /// <summary>
        /// Test and production share the same endpoint, so the chosen environment does not change
        /// where requests go.
        /// </summary>
        public string UriRegistroTeste => "https://api.pagar.me/1/transactions";

        #endregion Registro

        #region Parametrização Autenticação

        public bool ExibirToken => false;

        public string LabelToken => "Token";

        public bool HabilitaChaveAutenticacao1 => true;

        /// <summary>
        /// All three keys are flagged as passwords, and each label names what that key holds.
        /// </summary>
        public bool ChaveAutenticacao1EhSenha => true;

        public string LabelChaveAutenticacao1 => "Api Key";

        public bool HabilitaChaveAutenticacao2 => true;

        public bool ChaveAutenticacao2EhSenha => true;

        public string LabelChaveAutenticacao2 => "Recebedor Taxa";

        public bool HabilitaChaveAutenticacao3 => true;

        public bool ChaveAutenticacao3EhSenha => true;

        public string LabelChaveAutenticacao3 => "Recebedor Boleto";

        public bool ExibirGravarValidadeToken => false;

        public bool HabilitaCertificado => false;

        public string LabelCertificado => "Certificado Digital";

        #endregion Parametrização Autenticação

        #region Outras Parametriazações

        public bool HabilitaAtualizarCodigoDeBarras => true;

        /// <summary>
        /// No specific boleto modality is fixed for this layout.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => ModalidadeDeBoletoEnum.NaoDefinido;

        #endregion Outras Parametriazações

        #region Parametros API

        public bool HabilitaParametros => false;

        public List<IParametroApi> ParametrosApi { get; }

        #endregion Parametros API

        #endregion Propriedades Obrigatórias
    }
}
