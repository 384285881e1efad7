/*
 * Describes the Sipag payment file layout V7.0.4P as an ILayoutDeConciliacaoDeCartao. The
 * constructor fixes the reconciliation type to Pagamento and communication to Arquivo, and it
 * creates the TabelasSipag instance that every lookup method forwards to. The web service and
 * authentication settings are off, their labels are empty and the base URI is empty, because the
 * layout is read from a file.
 */
using System.Collections.Generic;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    public class LayoutSipagPagamentoV704 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once in the constructor. All Obter* methods read through this instance.
        /// </summary>
        private readonly TabelasSipag _tabelasSipag;

        public LayoutSipagPagamentoV704()
        {
            // TipoDeConciliacao has a public setter and can change after construction.
            // TipoDeComunicacao is get-only, so it can be set only here.
            TipoDeConciliacao = TipoDeConciliacao.Pagamento;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Arquivo;

            _tabelasSipag = new TabelasSipag();
        }

        public string CodigoDoLayout => TipoArquivoSipag.CODIGO_LAYOUT_SIPAG_PAGAMENTO;

        public string DescricaoDoLayout => TipoArquivoSipag.TIPO_MOVIMENTACAO_PAGAMENTOS;

        /// <summary>
        /// Matches the "026" operator code used in every TabelasSipag row and as the
        /// ObterOperadoras key.
        /// </summary>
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

        /// <summary>
        /// Returns an empty string because this layout talks through Arquivo, not a web service,
        /// and HabilitaWsBaseUrl is false.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }

        /// <summary>
        /// All three authentication key slots are disabled, none is a password, and each label is
        /// blank.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 => false;
        public bool ChaveAutenticacao1EhSenha => false;
        public string LabelChaveAutenticacao1 => "";


        public bool HabilitaChaveAutenticacao2 => false;        
        public bool ChaveAutenticacao2EhSenha => false;
        public string LabelChaveAutenticacao2 => "";

        public bool HabilitaChaveAutenticacao3 => false;
        public bool ChaveAutenticacao3EhSenha => false;

        public string LabelChaveAutenticacao3 => "";

        /// <summary>
        /// Web service user, password, authorization request and base URL are all disabled for this
        /// file-based layout.
        /// </summary>
        public bool HabilitaWsUsuario => false;

        public bool HabilitaWsSenha => false;

        public bool HabilitaSolicitarAutorizacao => false;

        public bool HabilitaWsBaseUrl => false;

        /// <summary>
        /// The file name template is empty.
        /// </summary>
        public string TemplateNomeArquivo => "";
    }
}
