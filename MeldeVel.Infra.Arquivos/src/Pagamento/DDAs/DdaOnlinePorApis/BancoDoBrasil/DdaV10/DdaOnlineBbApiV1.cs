/*
 * Supplies the fixed settings of one online DDA API: its code, bank code "001", country, token and
 * DDA endpoints for production and test, and REST as the transport. It also says which
 * configuration fields to show with their labels, and gives the template for naming the saved
 * file. The retorno class reads CodigoApi and TemplateNomeArquivo to build file names. The three
 * authentication keys labelled here are the ones the communicator uses for the Basic credentials
 * and the application id.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.TiposDeComunicacao;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis.BancoDoBrasil.DdaV10
{
    public class DdaOnlineBbApiV1 : IDdaOnlineApi
    {
        public DdaOnlineBbApiV1()
        {
            // Starts as an empty list so readers need no null check, unless a caller replaces it
            // with null.
            ParametrosApi = new List<IParametroApi>();
        }
        
        public string CodigoApi
        {
            get { return "001_DDA_V1.0"; }
        }
        public string DescricaoApi
        {
            get { return "BB DDA Online V1.0"; }
        }

        public string BancoCodigo
        {
            get { return "001"; }
        }
        public string Pais
        {
            get { return "BR"; }
        }

        public bool ExibirUriToken
        {
            get { return true; }
        }
        public string LabelUriToken
        {
            get { return "URL do Token"; }
        }
        public string UriToken
        {
            get { return "https://oauth.bb.com.br/oauth/token"; }
        }
        public string UriTokenTeste
        {
            get { return "https://oauth.hm.bb.com.br/oauth/token"; }
        }

        public bool ExibirUriRegistro
        {
            get { return true; }
        }
        public string LabelUriRegistro
        {
            get { return "URL de DDA"; }
        }
        public string UriRegistro
        {
            get { return "https://api.bb.com.br/dda/v1"; }
        }
        public string UriRegistroTeste
        {
            get { return "https://api.hm.bb.com.br/dda/v1"; }
        }
        public bool ExibirToken
        {
            get { return true; }
        }
        public string LabelToken
        {
            get { return "Token"; }
        }

        /// <summary>
        /// Keys 1 and 2 (client id and secret) are joined as "id:secret" for the token request's
        /// Basic header. Key 3 replaces the built-in application id on every data request. None of
        /// the three is flagged as a password.
        /// </summary>
        public bool HabilitaChaveAutenticacao1
        {
            get { return true; }
        }
        public bool ChaveAutenticacao1EhSenha
        {
            get { return false; }
        }
        public string LabelChaveAutenticacao1
        {
            get { return "Cliente ID"; }
        }
        public bool HabilitaChaveAutenticacao2
        {
            get { return true; }
        }
        public bool ChaveAutenticacao2EhSenha
        {
            get { return false; }
        }
        public string LabelChaveAutenticacao2
        {
            get { return "Chave Secreta"; }
        }
        public bool HabilitaChaveAutenticacao3
        {
            get { return true; }
        }
        public bool ChaveAutenticacao3EhSenha
        {
            get { return false; }
        }
        public string LabelChaveAutenticacao3
        {
            get { return "Aplicação Id"; }
        }

        public bool ExibirGravarValidadeToken
        {
            get { return true; }
        }

        public bool HabilitaCertificado
        {
            get { return true; }
        }
        public string LabelCertificado
        {
            get { return "Certificado Digital"; }
        }
        public List<IParametroApi> ParametrosApi { get; set; }

        public TipoDeComunicacaoEnum TipoDeComunicacaoEnum
        {
            get { return TipoDeComunicacaoEnum.WebServiceRest; }
        }
        /// <summary>
        /// The braces are literal markers, replaced one by one in ObterNomeDoArquivo: {BancoCodigo}
        /// by the DDA record's bank code, {Layout} by CodigoApi and {VencimentoInicio} by the start
        /// due date as yyyyMMdd. For bank "001" this gives a name of the form
        /// Dda-001-001_DDA_V1.0-yyyyMMdd.json, with the date digits in place.
        /// </summary>
        public string TemplateNomeArquivo 
        { 
            get { return "Dda-{BancoCodigo}-{Layout}-{VencimentoInicio}.json"; }
        }
    }
}
