/*
 * Describes one card acquirer's sales-movement file layout to the reconciliation code through
 * ILayoutDeConciliacaoDeCartao. The constructor fixes the reconciliation and communication kinds
 * and creates a private TabelasSipag. Every Obter lookup method forwards to that one instance, so
 * all lookups share its tables. The layout identity is fixed text. Every web-service and
 * authentication option is switched off with false flags, empty labels and an empty base URI.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    public class LayoutSipagVendaV704 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Built once per layout instance in the constructor and read by every lookup method, so it
        /// is never null after construction.
        /// </summary>
        private readonly TabelasSipag _tabelasSipag;
        public LayoutSipagVendaV704()
        {
            // Starts as VendaSimples, but the property has a public setter, so a caller may change
            // it later; TipoDeComunicacao has no setter and stays None.
            TipoDeConciliacao = TipoDeConciliacao.VendaSimples;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.None;
            _tabelasSipag = new TabelasSipag();

        }

        public string CodigoDoLayout => "V7.0.4V";
        public string DescricaoDoLayout => "Movimento de Vendas";
        public string OperadoraCodigo => "026";
        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasSipag.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasSipag.ObterProdutos();
        }
        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasSipag.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasSipag.ObterMotivosDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasSipag.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasSipag.ObterTipoDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasSipag.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasSipag.ObterTipoDeCaptura();
        }
        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasSipag.ObterOperadoras();
        }

        #region Ws
        /// <summary>
        /// Returns an empty string because the layout has no web-service communication:
        /// TipoDeComunicacao is None and HabilitaWsBaseUrl is false.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }
        #endregion

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        public bool HabilitaChaveAutenticacao1 => false;
        public bool ChaveAutenticacao1EhSenha => false;
        public string LabelChaveAutenticacao1 => "";
        public bool HabilitaChaveAutenticacao2 => false;
        public bool ChaveAutenticacao2EhSenha => false;
        public string LabelChaveAutenticacao2 => "";
        public bool HabilitaChaveAutenticacao3 => false;
        public bool ChaveAutenticacao3EhSenha => false;
        public string LabelChaveAutenticacao3 => "";
        public bool HabilitaWsUsuario => false;
        public bool HabilitaWsSenha => false;
        public bool HabilitaSolicitarAutorizacao => false;
        public bool HabilitaWsBaseUrl => false;
        public string TemplateNomeArquivo => "";
    }
}
