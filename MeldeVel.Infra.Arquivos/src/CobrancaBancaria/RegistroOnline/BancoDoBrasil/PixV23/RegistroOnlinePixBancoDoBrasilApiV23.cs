/*
 * Describes one online collection integration for bank code 001 that issues PIX charges over JSON.
 * Its read-only values tell callers which settings to show or enable, how to label them, which of
 * them hold secrets, and which token and issuing endpoints apply in production and in test. The
 * only mutable part is the parameter list built in the constructor, which starts with a single
 * webhook-identifier entry.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.PixV23
{
    public class RegistroOnlinePixBancoDoBrasilApiV23 : IRegistroOnlineCobrancaApi
    {
        public RegistroOnlinePixBancoDoBrasilApiV23()
        {
            // The list is created once per instance and the property has no setter, so callers can
            // add or edit entries but cannot replace the list.
            ParametrosApi = new List<ProcessamentoOnline.IParametroApi>()
            {
                new ProcessamentoOnline.ParametroApi()
                {
                    Nome = "ID DO WEBHOOK"
                }
            };
        }
        #region Propiedades
        public string CodigoApi => "001_PIX_V2.3";

        public string DescricaoApi => "Banco do Brasil CyroNor Com PIX V2.3 - JSON ";

        public string BancoCodigo => "001";

        public string Pais => "BR";

        public bool ExibirUriToken => true;

        public string LabelUriToken => "URL do Token";
        /// <summary>
        /// Each endpoint has a production and a test value, and this class only supplies both.
        /// </summary>
        public string UriToken => "https://oauth.bb.com.br/oauth/token";

        public string UriTokenTeste => "https://oauth.hm.bb.com.br/oauth/token";

        public bool ExibirUriRegistro => true;

        public string LabelUriRegistro => "URL de Emissão";

        public string UriRegistro => "https://api-pix.bb.com.br/pix/v2/";

        public string UriRegistroTeste => "https://api-pix.hm.bb.com.br/pix/v2/";

        public bool ExibirToken => true;

        public string LabelToken => "Token";

        /// <summary>
        /// The first two keys are flagged as secrets and enabled.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 => true;

        public bool ChaveAutenticacao1EhSenha => true;

        public string LabelChaveAutenticacao1 => "Cliente Id";

        public bool HabilitaChaveAutenticacao2 => true;

        public bool ChaveAutenticacao2EhSenha => true;

        public string LabelChaveAutenticacao2 => "Cliente Secret";

        /// <summary>
        /// The third key is disabled, although its label is still defined.
        /// </summary>
        public bool HabilitaChaveAutenticacao3 => false;

        public bool ChaveAutenticacao3EhSenha => false;

        public string LabelChaveAutenticacao3 => "API Key";

        public bool ExibirGravarValidadeToken => true;

        public bool HabilitaCertificado => true;

        public string LabelCertificado => "Certificado Digital";

        public bool HabilitaAtualizarCodigoDeBarras => true;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => ModalidadeDeBoletoEnum.Pix;

        /// <summary>
        /// Enabling parameters is what makes the webhook entry in ParametrosApi relevant to
        /// callers.
        /// </summary>
        public bool HabilitaParametros => true;

        public List<ProcessamentoOnline.IParametroApi> ParametrosApi { get; }
        #endregion
    }
}
