/*
 * Describes the EExtrato V9.03 layout to the card-conciliation framework. It gives fixed
 * identifiers, API/EDI conciliation over a REST service, a fixed base URL, the credential fields
 * the layout enables and a file-name template. Every lookup list and the operator dictionary come
 * from one TabelasDaEExtrato instance built in the constructor.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.EExtrato.Versao93
{
    /// <summary>
    /// Classe com informações referente ao layout da EExtrato V9.03
    /// </summary>
    public class LayoutEExtratoV93 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once per layout instance, and every Obter* lookup method delegates to it.
        /// </summary>
        private readonly TabelasDaEExtrato _tabelasDaEExtrato;

        public LayoutEExtratoV93()
        {
            // TipoDeConciliacao keeps a public setter, so it can be changed after construction.
            // TipoDeComunicacao is getter-only and stays RestService.
            TipoDeConciliacao = TipoDeConciliacao.ApiEDI;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.RestService;
            _tabelasDaEExtrato = new TabelasDaEExtrato();
        }

        /// <summary>
        /// Código da versão
        /// </summary>
        public string CodigoDoLayout => "V9.03";

        /// <summary>
        /// Nome do layout
        /// </summary>
        public string DescricaoDoLayout => "Movimentação Financeira V9.03";

        /// <summary>
        /// Código da Operadora
        /// </summary>
        public string OperadoraCodigo => "024";

        /// <summary>
        /// Tipo de Conciliaçaõ
        /// </summary>
        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaEExtrato.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaEExtrato.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaEExtrato.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaEExtrato.ObterMotivosDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaEExtrato.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaEExtrato.ObterTipoDeAjuste();
        }

        /// <summary>
        /// Returns the pairing of adjustment motives with adjustment types, as the tables object
        /// supplies it.
        /// </summary>
        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaEExtrato.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaEExtrato.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaEExtrato.ObterOperadoras();
        }

        /// <summary>
        /// The URL is hard-coded, and HabilitaWsBaseUrl returns false to go with it.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return "https://www.eextrato.com.br/conciliador/rest/retorno/v9/";
        }

        /// <summary>
        /// The first two authentication keys are enabled and flagged as secret values, labelled as
        /// access key and secret key. The third key is disabled and has an empty label.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 { get => true; }

        public bool ChaveAutenticacao1EhSenha { get => true; }

        public string LabelChaveAutenticacao1 => "Chave de Acesso";

        public bool HabilitaChaveAutenticacao2 { get => true; }

        public bool ChaveAutenticacao2EhSenha { get => true; }

        public string LabelChaveAutenticacao2 => "Chave Secreta";

        public bool HabilitaChaveAutenticacao3 { get => false; }

        public bool ChaveAutenticacao3EhSenha { get => false; }

        public string LabelChaveAutenticacao3 => "";

        /// <summary>
        /// User, password, authorization request and base URL are all disabled. Among these
        /// settings, only the two keys are enabled.
        /// </summary>
        public bool HabilitaWsUsuario { get => false; }

        public bool HabilitaWsSenha { get => false; }

        public bool HabilitaSolicitarAutorizacao { get => false; }

        public bool HabilitaWsBaseUrl { get => false; }

        /// <summary>
        /// The braced names ContratoAdquirente and DataOperacao are placeholders inside the name,
        /// and the extension is fixed as .json.
        /// </summary>
        public string TemplateNomeArquivo { get => "EExtratoV9.03-{ContratoAdquirente}-{DataOperacao}.json"; }

        /// <summary>
        /// Assigned only in the constructor.
        /// </summary>
        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
    }
}
