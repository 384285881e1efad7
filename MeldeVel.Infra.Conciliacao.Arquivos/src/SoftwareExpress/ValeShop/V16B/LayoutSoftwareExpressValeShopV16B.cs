/*
 * Describes the ValeShop 1.6b electronic statement of sales and payments as a file-based card
 * reconciliation layout. Every lookup list the interface asks for is forwarded to one
 * TabelasDaSoftwareExpress instance built in the constructor, so this class adds no table data of
 * its own. The remaining members fix the layout's identity and switch off all web service and
 * authentication options.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.ValeShop.V16B
{
    public class LayoutSoftwareExpressValeShopV16B : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once per layout instance, and each Obter method returns whatever this object
        /// produces.
        /// </summary>
        private readonly TabelasDaSoftwareExpress _tabelasDaSoftwareExpress;

        public LayoutSoftwareExpressValeShopV16B()
        {
            // TipoDeConciliacao has a public setter, so this is only a starting value that a
            // caller may replace; TipoDeComunicacao is get-only and can be set only here.
            TipoDeConciliacao = TipoDeConciliacao.VendasEPagamentos;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Arquivo;
            _tabelasDaSoftwareExpress = new TabelasDaSoftwareExpress();
        }

        /// <summary>
        /// Both values come from the shared constants, so editing them there changes how this
        /// layout is identified.
        /// </summary>
        public string CodigoDoLayout => TipoOpcaoExtratoSoftwareExpress.ExtratoEletronicoSoftwareExpress16BValeShop;
        public string DescricaoDoLayout => TipoOpcaoExtratoSoftwareExpress.DescricaoExtratoEletronicoSoftwareExpress16BValeShop;

        /// <summary>
        /// Kept as a string so the leading zeros stay part of the code.
        /// </summary>
        public string OperadoraCodigo => "011";

        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaSoftwareExpress.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaSoftwareExpress.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaSoftwareExpress.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaSoftwareExpress.ObterMotivosDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaSoftwareExpress.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaSoftwareExpress.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaSoftwareExpress.ObterTipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaSoftwareExpress.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaSoftwareExpress.ObterOperadoras();
        }

        /// <summary>
        /// As communication is by file, no base URI is returned, and every flag below is false with
        /// an empty label, so no credentials or URL are asked for.
        /// </summary>
        public string ObterWsBaseUri() => string.Empty;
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
