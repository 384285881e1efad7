/*
 * Describes the file-based payment reconciliation layout "04" for operator code "002". The
 * constructor fixes the reconciliation type to Pagamento and the communication type to Arquivo.
 * Every table lookup passes through to one TabelasDaRalnodex object that lives as long as the
 * layout does. All the web-service and authentication-key switches return false, and the labels,
 * base URI and file-name template come back empty.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V12._04Pagamento
{
    public class LayoutRalnodex04Pagamento : ILayoutDeConciliacaoDeCartao
    {
        private readonly TabelasDaRalnodex _tabelasDaRalnodex;

        public LayoutRalnodex04Pagamento()
        {
            // TipoDeConciliacao has a public setter, so Pagamento is only a starting value that
            // callers can overwrite. TipoDeComunicacao is get-only and can only be assigned in
            // this constructor.
            TipoDeConciliacao = TipoDeConciliacao.Pagamento;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Arquivo;
            // A single TabelasDaRalnodex instance serves every lookup call made through this layout.
            _tabelasDaRalnodex = new TabelasDaRalnodex();
        }

        public string CodigoDoLayout
        {
            get { return "04"; }
        }

        public string DescricaoDoLayout
        {
            get { return "Pagamentos V12"; }
        }

        public string OperadoraCodigo
        {
            get { return "002"; }
        }

        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        /// <summary>
        /// Each Obter method returns whatever the shared table object returns, with no filtering or
        /// copying at this level.
        /// </summary>
        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaRalnodex.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaRalnodex.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            // Passes through to ObterStatusDoCredito, whose name differs from this interface
            // method's.
            return _tabelasDaRalnodex.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaRalnodex.ObterMotivosDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaRalnodex.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaRalnodex.ObterTipoDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaRalnodex.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaRalnodex.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaRalnodex.ObterOperadoras();
        }

        /// <summary>
        /// Returns an empty string, which matches HabilitaWsBaseUrl returning false: this layout
        /// does not supply any web-service address.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return String.Empty;
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }

        /// <summary>
        /// The three key switches and their EhSenha flags are all false, so none of the three Label
        /// properties has any text to show.
        /// </summary>
        public bool HabilitaChaveAutenticacao1
        {
            get { return false; }
        }

        public bool ChaveAutenticacao1EhSenha
        {
            get { return false; }
        }

        public string LabelChaveAutenticacao1
        {
            get { return ""; }
        }

        public bool HabilitaChaveAutenticacao2
        {
            get { return false; }
        }

        public bool ChaveAutenticacao2EhSenha
        {
            get { return false; }
        }

        public string LabelChaveAutenticacao2
        {
            get { return ""; }
        }

        public bool HabilitaChaveAutenticacao3
        {
            get { return false; }
        }

        public bool ChaveAutenticacao3EhSenha
        {
            get { return false; }
        }

        public string LabelChaveAutenticacao3
        {
            get { return ""; }
        }

        public bool HabilitaWsUsuario
        {
            get { return false; }
        }

        public bool HabilitaWsSenha
        {
            get { return false; }
        }

        public bool HabilitaSolicitarAutorizacao
        {
            get { return false; }
        }

        public bool HabilitaWsBaseUrl
        {
            get { return false; }
        }

        /// <summary>
        /// An empty template means this layout supplies no file-name pattern to the code that picks
        /// up its files.
        /// </summary>
        public string TemplateNomeArquivo
        {
            get { return ""; }
        }
    }
}
