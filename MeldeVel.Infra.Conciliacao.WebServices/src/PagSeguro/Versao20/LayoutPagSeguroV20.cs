/*
 * Describes the PagSeguro financial-movement card reconciliation layout, version 2.01, which is
 * exchanged over a web service. Every lookup list (brands, products, credit statuses, adjustment
 * reasons and types, transaction and capture types, operators) is delegated to one
 * TabelasDaPagSeguro instance built in the constructor. The other members return fixed values:
 * layout and operator codes, the base URI, which authentication fields are enabled, and a
 * file-name template.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagSeguro.Versao20
{
    public class LayoutPagSeguroV20 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once per layout instance, and each Obter method reads from it.
        /// </summary>
        private readonly TabelasDaPagSeguro _tabelasDaPagSeguro;

        public LayoutPagSeguroV20()
        {
            // TipoDeConciliacao keeps a public setter, so callers may replace this default after
            // construction. TipoDeComunicacao is get-only and is fixed here.
            TipoDeConciliacao = TipoDeConciliacao.MovimentacaoFinanceira;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.WebService;
            _tabelasDaPagSeguro = new TabelasDaPagSeguro();
        }

        public string CodigoDoLayout
        {
            get { return "V2.01"; }
        }

        public string DescricaoDoLayout
        {
            get { return "Movimentação Financeira V2.01"; }
        }

        public string OperadoraCodigo
        {
            get { return "022"; }
        }

        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaPagSeguro.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaPagSeguro.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaPagSeguro.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaPagSeguro.ObterMotivosDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaPagSeguro.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaPagSeguro.ObterTipoDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaPagSeguro.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaPagSeguro.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaPagSeguro.ObterOperadoras();
        }

        public string ObterWsBaseUri()
        {
            // The version segment "2.01" in this path matches CodigoDoLayout, so the two need to
            // change together.
            return "https://edi.api.pagseguro.com.br/edi/v1/2.01/";
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }

        /// <summary>
        /// Only the first key is enabled, and it is labelled "Token" and masked as a password. The
        /// second and third keys, the user, password, authorization request and base-URL fields are
        /// all disabled.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 => true;

        public bool ChaveAutenticacao1EhSenha => true;

        public string LabelChaveAutenticacao1 => "Token";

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
        /// The braces are returned unexpanded, because this class fills in neither
        /// ContratoAdquirente nor DataOperacao.
        /// </summary>
        public string TemplateNomeArquivo => "PagSeguroV2.01-{ContratoAdquirente}-{DataOperacao}.json";
    }
}
