/*
 * Implements ILayoutDeConciliacaoDeCartao with constant values, so callers can read the layout's
 * metadata and lookup lists without parsing a file. TipoDeConciliacao can be changed after
 * construction through its public setter. TipoDeComunicacao is fixed in the constructor, and every
 * lookup method forwards to the same table instance and returns whatever list it builds.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V13._03VendaV13
{
    /// <summary>
    /// Describes the sales file layout "03V13" for operator "002". Its lookup tables are delegated
    /// to TabelasDaRalnodex. It is a manual, file-based layout: no web service URL, no authentication
    /// keys and no file name template.
    /// </summary>
    public class LayoutRalnodex03VendaV13 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once per layout instance and shared by all the Obter methods, so their results
        /// depend only on TabelasDaRalnodex.
        /// </summary>
        private readonly TabelasDaRalnodex _tabelasDaRalnodex;

        public LayoutRalnodex03VendaV13()
        {
            // Only a default: the property has a public setter, so callers may replace it after
            // construction.
            this.TipoDeConciliacao = TipoDeConciliacao.Conciliacao;
            // TipoDeComunicacao is getter-only, so the constructor is the only place it can be
            // assigned.
            this.TipoDeComunicacao = TipoDeComunicacaoGenerico.Manual;
            _tabelasDaRalnodex = new TabelasDaRalnodex();
        }

        public string CodigoDoLayout => "03V13";
        public string DescricaoDoLayout => "Vendas com Plano Parcelado V13";
        public string OperadoraCodigo => "002";
        public TipoDeConciliacao TipoDeConciliacao { get; set; }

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
            // The interface name ObterStatusDeCredito maps to the table's ObterStatusDoCredito;
            // the two names differ.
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
        /// Returns an empty string rather than null, which agrees with HabilitaWsBaseUrl being
        /// false.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        /// <summary>
        /// All three authentication key slots are disabled and have empty labels, so no key fields
        /// are offered for this layout.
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
        public bool HabilitaWsUsuario => false;
        public bool HabilitaWsSenha => false;
        public bool HabilitaSolicitarAutorizacao => false;
        public bool HabilitaWsBaseUrl => false;
        /// <summary>
        /// An empty template means this layout gives no expected file-name pattern.
        /// </summary>
        public string TemplateNomeArquivo => "";
    }
}
