/*
 * Describes one bank-statement API as fixed metadata: its identifying code, bank and country,
 * production and test endpoints for the token and statement calls, which credential fields a
 * configuration screen shows and marks as passwords, the transport style, an output file-name
 * pattern and the debit/credit categories. Every member except the two lists returns a constant,
 * so instances differ only in ParametrosApi and ContasApi. ExtratoBancarioOnlineApis collects it
 * through a handler's ProcessoOnlineApi, and ExtratoBancarioOnline picks it by matching CodigoApi.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis.BancoSantander.ExtratoV10.Retorno;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.TiposDeComunicacao;
using static MeldeVel.Infra.Tipos.Extensoes.ConvertExtentions;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis.BancoSantander.ExtratoV10
{
    public class ExtratoBancarioOnlineBancoSantanderApiV1 : IExtratoBancarioOnlineApi
    {
        /// <summary>
        /// Both lists start empty rather than null, so callers can add to them right after
        /// construction.
        /// </summary>
        public ExtratoBancarioOnlineBancoSantanderApiV1()
        {
            ParametrosApi = new List<IParametroApi>();
            ContasApi = new List<ContasApi>();
        }

        #region IProcessoOnlineApi Members

        #region Identificacao do Webservice

        /// <summary>
        /// This is the lookup key: ExtratoBancarioOnline and the handler registry match on this
        /// exact string, so changing it breaks resolution for any CodigoApi already set to the old
        /// value.
        /// </summary>
        public string CodigoApi  { get { return "033_EXTR_V1.0"; } }
        public string DescricaoApi  { get { return "Banco Santander Extrato Online V1.0"; } }
        public string BancoCodigo { get { return "033"; } }
        public string Pais { get { return "BR"; } }
        #endregion

        #region Contratos de Autenticacao
        public bool ExibirUriToken { get { return true; } }
        public string LabelUriToken { get { return "URL do Token"; } }
        public string UriToken { get { return "https://trust-open.api.santander.com.br/auth/oauth/v2/token"; } }
        /// <summary>
        /// This is the test counterpart of UriToken, and the two differ only in host.
        /// </summary>
        public string UriTokenTeste { get { return "https://trust-sandbox.api.santander.com.br/auth/oauth/v2/token"; } }

        public bool ExibirUriRegistro { get { return true; } }
        public string LabelUriRegistro { get { return "URL de Extrato Bancario"; } }
        public string UriRegistro { get { return "https://trust-open.api.santander.com.br/bank_account_information/v1"; } }

        public string UriRegistroTeste { get { return "https://trust-sandbox.api.santander.com.br/bank_account_information/v1"; } }

        public bool ExibirToken { get { return true; } }
        public string LabelToken { get { return "Token"; } }


        public bool HabilitaChaveAutenticacao1 { get { return true; } }
        /// <summary>
        /// The EhSenha flags say whether a field's value is marked as a password: the client id
        /// stays plain, while the client secret below is marked as one.
        /// </summary>
        public bool ChaveAutenticacao1EhSenha { get { return false; } }
        public string LabelChaveAutenticacao1 { get { return "Client Id"; } }

        public bool HabilitaChaveAutenticacao2 { get { return true; } }
        public bool ChaveAutenticacao2EhSenha { get { return true; } }
        public string LabelChaveAutenticacao2 { get { return "Client Secret"; } }

        /// <summary>
        /// The third key is disabled, so its label is still returned but the field is not enabled.
        /// </summary>
        public bool HabilitaChaveAutenticacao3 { get { return false; } }
        public bool ChaveAutenticacao3EhSenha { get { return false; } }
        public string LabelChaveAutenticacao3 { get { return "AppKey"; } }

        public bool ExibirGravarValidadeToken { get { return false; } }

        /// <summary>
        /// A certificate is required, and the communicator attaches it to both the token request
        /// and the data requests.
        /// </summary>
        public bool HabilitaCertificado { get { return true; } }
        public string LabelCertificado { get { return "Certificado Digital"; }}

        #endregion

        #region Dados API

        public TipoDeComunicacaoEnum TipoDeComunicacao { get { return TipoDeComunicacaoEnum.Rest; } }

        /// <summary>
        /// The braced names are placeholders, not literal text, and the .json extension matches the
        /// Rest transport above.
        /// </summary>
        public string TemplateNomeArquivo { get { return "ExtratoBancario-{BancoCodigo}-{Layout}-{DataOperacao}.json"; } }

        public List<CategoriaConciliacao> ObterCategorias()
        {
            // Three categories are built, one per enum member. Codigo and Situacao carry the same
            // enum number, once as text through To<int>().ToString() and once as an int.
            return new List<CategoriaConciliacao>
            {
                new CategoriaConciliacao { Codigo = ((int)ExtratoTipoDebitoCreditoEnum.NaoInformado).To<int>().ToString(),
                    Descricao = "Não Informado", Situacao =  (int) ExtratoTipoDebitoCreditoEnum.NaoInformado },
                new CategoriaConciliacao { Codigo = ((int)ExtratoTipoDebitoCreditoEnum.Credito).To<int>().ToString(),
                    Descricao = "Crédito", Situacao = (int)ExtratoTipoDebitoCreditoEnum.Credito },
                new CategoriaConciliacao { Codigo = ((int)ExtratoTipoDebitoCreditoEnum.Debito).To<int>().ToString(),
                 Descricao = "Debito", Situacao = (int)ExtratoTipoDebitoCreditoEnum.Debito  }
            };
        }

        #endregion

        #region Comunicador
        public List<IParametroApi> ParametrosApi { get; set; }
        public List<ContasApi> ContasApi { get; set; }


        #endregion
        #endregion
    }

}
