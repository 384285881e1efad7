/*
 * Defines the sales counterpart of LayoutAccesstage003Pagamento. It uses the same operator code
 * 003 and forwards its lookup lists to a private TabelasDaAccesstage in the same way, but with
 * code ACC_003V and TipoDeConciliacao Venda.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Accesstage
{
    /// <summary>
    /// Declares no record classes of its own, and like the payment layout it turns off all
    /// web-service and credential flags.
    /// </summary>
    public class LayoutAccesstage003Venda : ILayoutDeConciliacaoDeCartao
    {
        private readonly TabelasDaAccesstage _tabelasDaAccesstage;

        /// <summary>
        /// TipoDeComunicacao is get-only and set only here; TipoDeConciliacao starts as Venda, but
        /// its public setter lets callers change it.
        /// </summary>
        public LayoutAccesstage003Venda()
        {
            TipoDeConciliacao = TipoDeConciliacao.Venda;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Nenhum;
            _tabelasDaAccesstage = new TabelasDaAccesstage();
        }

        public string CodigoDoLayout => "ACC_003V";
        public string DescricaoDoLayout => "Vendas Conciliadas";
        public string OperadoraCodigo => "003";
        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        /// <summary>
        /// Each lookup forwards to this instance's TabelasDaAccesstage and returns its result
        /// unchanged.
        /// </summary>
        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaAccesstage.ObterBandeiras();
        }
        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaAccesstage.ObterProdutos();
        }
        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaAccesstage.ObterStatusDoCredito();
        }
        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaAccesstage.ObterMotivosDeAjuste();
        }
        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaAccesstage.ObterTipoDeTransacao();
        }
        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaAccesstage.ObterTipoDeAjuste();
        }
        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaAccesstage.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }
        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaAccesstage.ObterTipoDeCaptura();
        }
        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaAccesstage.ObterOperadoras();
        }

        /// <summary>
        /// Returns an empty string, not null; no base URL goes with communication type Nenhum.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }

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
