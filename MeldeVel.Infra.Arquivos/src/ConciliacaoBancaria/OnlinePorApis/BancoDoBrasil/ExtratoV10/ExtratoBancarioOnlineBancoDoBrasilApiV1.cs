/*
 * Describes the Banco do Brasil online bank-statement API, version 1.0, as fixed configuration. It
 * sets the API code, bank code, country, and the token and statement endpoints for production and
 * test. It also sets which credential fields are shown or masked and their labels, the certificate
 * requirement, the communication type and the output file-name template. Parameters and accounts
 * are the only settable state, and both start as empty lists. ObterCategorias supplies the debit
 * and credit categories used for reconciliation.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.TiposDeComunicacao;
using RestSharp;
using RestSharp.Deserializers;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis.BancoDoBrasil.ExtratoV10
{
    public class ExtratoBancarioOnlineBancoDoBrasilApiV1 : IExtratoBancarioOnlineApi
    {
        /// <summary>
        /// Both lists start empty rather than null, so callers can add to them or enumerate them
        /// right away.
        /// </summary>
        public ExtratoBancarioOnlineBancoDoBrasilApiV1()
        {
            ParametrosApi = new List<IParametroApi>();
            ContasApi = new List<ContasApi>();
        }

        public string CodigoApi => "001_EXTR_V1.0";
        public string DescricaoApi => "Banco do Brasil Extrato Online V1.0";
        public string BancoCodigo => "001";
        public string Pais => "BR";
        public bool ExibirUriToken => true;
        public string LabelUriToken => "URL do Token";
        public string UriToken => "https://oauth.bb.com.br/oauth/token";
        public string UriTokenTeste => "https://oauth.hm.bb.com.br/oauth/token";
        public bool ExibirUriRegistro => true;
        public string LabelUriRegistro => "URL de Extrato Bancário";
        public string UriRegistro => "https://api-extratos.bb.com.br/extratos/v1";
        public string UriRegistroTeste => "https://api.hm.bb.com.br/extratos/v1";
        public bool ExibirToken => true;
        public string LabelToken => "Token";
        /// <summary>
        /// Keys 1 and 2 are enabled and masked as passwords and hold the client id and secret. Key
        /// 3 keeps a label but is disabled, so it is not collected for this API.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 => true;
        public bool ChaveAutenticacao1EhSenha => true;
        public string LabelChaveAutenticacao1 => "Client Id";
        public bool HabilitaChaveAutenticacao2 => true;
        public bool ChaveAutenticacao2EhSenha => true;
        public string LabelChaveAutenticacao2 => "Client Secret";
        public bool HabilitaChaveAutenticacao3 => false;
        public bool ChaveAutenticacao3EhSenha => false;
        public string LabelChaveAutenticacao3 => "AppKey";
        public bool ExibirGravarValidadeToken => false;
        public bool HabilitaCertificado => true;
        public string LabelCertificado => "Certificado Digital";
        public TipoDeComunicacaoEnum TipoDeComunicacao => TipoDeComunicacaoEnum.WebApiClient;
        /// <summary>
        /// The braced placeholders are literal text. A processor replaces them with string Replace
        /// calls, so any placeholder it does not replace stays in the name.
        /// </summary>
        public string TemplateNomeArquivo => "ExtratoBancario-{BancoCodigo}-{Layout}-{DataOperacao}.json";
        public List<IParametroApi> ParametrosApi { get; set; }

        public List<ContasApi> ContasApi { get; set; }

        /// <summary>
        /// Each call builds a new list. Codigo is the enum's integer value as text, and Situacao is
        /// that same integer, so each pair always matches.
        /// </summary>
        public List<CategoriaConciliacao> ObterCategorias() => new List<CategoriaConciliacao>()
        {
            new CategoriaConciliacao() { Codigo = ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>().ToString(), Descricao = "Não Informado", Situacao = ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>()},
            new CategoriaConciliacao() { Codigo = ExtratoTipoDebitoCreditoEnum.Credito.To<int>().ToString(), Descricao = "Crédito", Situacao = ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
            new CategoriaConciliacao() { Codigo = ExtratoTipoDebitoCreditoEnum.Debito.To<int>().ToString(), Descricao = "Debito", Situacao = ExtratoTipoDebitoCreditoEnum.Debito.To<int>()}
        };
    }
}
