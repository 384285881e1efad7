/*
 * Describes one card-reconciliation layout ("V2", operator code "004") as a fixed set of settings
 * behind ILayoutDeConciliacaoDeCartao. Each lookup list, such as brands, products, credit statuses
 * and adjustment reasons, comes from one tables object built in the constructor. Communication is
 * fixed to SFTP, and only the first authentication key is enabled.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Stone.Versao2
{
    public class LayoutStoneV2 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Built once per layout in the constructor, so every Obter method reads from this one
        /// instance.
        /// </summary>
        private readonly TabelasDaStone _tabelasDaStone;

        /// <summary>
        /// TipoDeConciliacao starts as COMPLETO but has a public setter, so callers may change it
        /// later. TipoDeComunicacao is getter-only, so the value set here can't change afterwards.
        /// </summary>
        public LayoutStoneV2()
        {
            TipoDeConciliacao = TipoDeConciliacao.COMPLETO;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.SFTP;

            _tabelasDaStone = new TabelasDaStone();
        }

        public string CodigoDoLayout { get => "V2"; }
        public string DescricaoDoLayout { get => "Vendas e Pagamentos Versão V2"; }
        public string OperadoraCodigo { get => "004"; }
        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaStone.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaStone.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaStone.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaStone.ObterMotivosDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaStone.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaStone.ObterTipoDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaStone.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaStone.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaStone.ObterOperadoras();
        }

        public string ObterWsBaseUri()
        {
            return "https://conciliation.stone.com.br/conciliation-file";
        }

        /// <summary>
        /// Getter-only with no initializer, so it is always the SFTP value assigned in the
        /// constructor.
        /// </summary>
        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        /// <summary>
        /// Only key 1 is shown, labelled and masked as a password. Keys 2 and 3 are disabled with
        /// empty labels.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 { get => true; }
        public bool ChaveAutenticacao1EhSenha { get => true; }
        public string LabelChaveAutenticacao1 { get => "Chave de Autorização"; }
        public bool HabilitaChaveAutenticacao2 { get => false; }
        public bool ChaveAutenticacao2EhSenha { get => false; }
        public string LabelChaveAutenticacao2 { get => ""; }
        public bool HabilitaChaveAutenticacao3 { get => false; }
        public bool ChaveAutenticacao3EhSenha { get => false; }
        public string LabelChaveAutenticacao3 { get => ""; }
        public bool HabilitaWsUsuario { get => false; }
        public bool HabilitaWsSenha { get => false; }
        public bool HabilitaSolicitarAutorizacao { get => false; }
        /// <summary>
        /// Base URL entry is disabled, so the URI comes only from the fixed value in
        /// ObterWsBaseUri.
        /// </summary>
        public bool HabilitaWsBaseUrl { get => false; }
        /// <summary>
        /// The file name uses two brace placeholders, ContratoAdquirente and DataOperacao, with an
        /// .xml extension.
        /// </summary>
        public string TemplateNomeArquivo { get => "Conciliation-{ContratoAdquirente}-{DataOperacao}.xml"; }
    }
}
