/*
 * Describes a card reconciliation layout for one card operator that communicates over REST. It
 * supplies fixed identifying codes, the base URI of the sales endpoint, and which authentication
 * fields are enabled and how they are labeled. Every lookup-table method forwards to one
 * TabelasYapay instance created in the constructor, so the layout keeps no table data of its own.
 * All settings are getters returning constants, except TipoDeConciliacao, which also has a setter.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Yapay.V30
{
    public class LayoutYapayV30 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Backs every Obter method. It is created once in the constructor and, being readonly, is
        /// never replaced.
        /// </summary>
        private readonly TabelasYapay _tabelasYapay;

        public LayoutYapayV30()
        {
            // These are the defaults. TipoDeConciliacao can be changed later through its public
            // setter, but TipoDeComunicacao is get-only and stays Rest.
            TipoDeConciliacao = TipoDeConciliacao.CartaoAvulso;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Rest;
            
            _tabelasYapay = new TabelasYapay();
        }

        public string CodigoDoLayout { get => "V3.0"; }
        public string DescricaoDoLayout { get => "Venda e Pagamentos Versão V3.0"; }
        public string OperadoraCodigo { get => "023"; }
        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasYapay.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasYapay.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasYapay.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasYapay.ObterMotivosDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasYapay.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasYapay.ObterTipoDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasYapay.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }
        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasYapay.ObterTipoDeCaptura();
        }
        /// <summary>
        /// Returns the dictionary TabelasYapay builds, unchanged.
        /// </summary>
        public Dictionary<string, string> ObterOperadoras() { return _tabelasYapay.ObterOperadoras(); }

        #region [ Funcoes WebService ]

        /// <summary>
        /// A constant URI; this method appends no path or query parameters.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return "https://api.intermediador.yapay.com.br/api/v3/sales";
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        /// <summary>
        /// Only the first authentication key is enabled, treated as a password and given a label.
        /// Keys 2 and 3 are disabled and have empty labels.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 { get => true; }
        public bool ChaveAutenticacao1EhSenha { get => true; }
        public string LabelChaveAutenticacao1 { get => "Código Autorização"; }
        public bool HabilitaChaveAutenticacao2 { get => false; }
        public bool ChaveAutenticacao2EhSenha { get => false; }
        public string LabelChaveAutenticacao2 { get => ""; }
        public bool HabilitaChaveAutenticacao3 { get => false; }
        public bool ChaveAutenticacao3EhSenha { get => false; }
        public string LabelChaveAutenticacao3 { get => ""; }
        public bool HabilitaWsUsuario { get => true; }
        public bool HabilitaWsSenha { get => true; }
        public bool HabilitaSolicitarAutorizacao { get => true; }
        public bool HabilitaWsBaseUrl { get => true; }

        #endregion

        #region [ Templates ]

        /// <summary>
        /// An empty string, so this layout defines no file-name pattern.
        /// </summary>
        public string TemplateNomeArquivo { get { return ""; } }

        #endregion
    }
}
