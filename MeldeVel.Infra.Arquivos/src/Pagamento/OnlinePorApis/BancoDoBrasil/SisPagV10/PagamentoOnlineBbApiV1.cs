/*
 * Describes one payment API integration as fixed metadata: an identifier, a description, the bank
 * code and country, and production and test endpoints for the token and payment calls. The
 * remaining flags and labels say which connection fields are enabled and how each is labelled.
 * Only ParametrosApi holds state, and it starts empty.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.SisPagV10
{
    public class PagamentoOnlineBbApiV1 : IPagamentoOnlineApi
    {
        public PagamentoOnlineBbApiV1()
        {
            // Starts as an empty list rather than null, so parameters can be added without a null
            // check.
            ParametrosApi = new List<IParametroApi>();
        }

        #region Propriedades
        /// <summary>
        /// The leading segment matches BancoCodigo, so keep both in step if either changes.
        /// </summary>
        public string CodigoApi => "001_PGLT_V1.0";

        public string DescricaoApi => "BB Pagamento Online V1.0";

        public string BancoCodigo => "001";

        public string Pais => "BR";

        public List<IParametroApi> ParametrosApi { get; set; }

        #endregion Propriedades

        #region Parametros

        public bool ExibirUriToken => true;

        public string LabelUriToken => "URL do Token";

        /// <summary>
        /// Each endpoint has a production value and a test value; this class does not choose
        /// between them.
        /// </summary>
        public string UriToken => "https://oauth.bb.com.br/oauth/token";      

        public string UriTokenTeste => "https://oauth.hm.bb.com.br/oauth/token";     

        public bool ExibirUriRegistro => true;

        public string LabelUriRegistro => "URL de Pagamento";

        public string UriRegistro => "https://api-ip.bb.com.br/pagamentos-lote/v1";
        public string UriRegistroTeste => "https://homologa-api-ip.bb.com.br:7144/pagamentos-lote/v1";

        public bool ExibirToken => true;

        public string LabelToken => "Token";

        public bool HabilitaChaveAutenticacao1 => true;

        public bool ChaveAutenticacao1EhSenha => true;

        public string LabelChaveAutenticacao1 => "Cliente ID";

        public bool HabilitaChaveAutenticacao2 => true;

        public bool ChaveAutenticacao2EhSenha => true;

        public string LabelChaveAutenticacao2 => "Chave Secreta";

        /// <summary>
        /// Only keys 1 and 2 are enabled here; the third still carries a label but is switched off.
        /// </summary>
        public bool HabilitaChaveAutenticacao3 => false;

        public bool ChaveAutenticacao3EhSenha => false;

        public string LabelChaveAutenticacao3 => "Aplicação Id";

        public bool ExibirGravarValidadeToken => true;

        public bool HabilitaCertificado => true;

        public string LabelCertificado => "Certificado Digital";

        #endregion Parametros
    }
}
