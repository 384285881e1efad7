/*
 * Describes the PagSeguro V2.0C sales (Venda) layout to the card conciliation framework. It fixes
 * the identifiers (layout code 01, operator code 010) and a directory-reading communication type,
 * and supplies lookup tables for brands, products, credit statuses, adjustment reasons and types,
 * transaction and capture types, and operators. Every lookup method forwards to one
 * TabelasDaPagSeguroV200C instance built in the constructor, and all web service and
 * authentication settings are switched off.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V200C._01Venda
{
    public class LayoutPagSeguroV200CVenda : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Single source of every lookup list, created once per layout instance and never replaced,
        /// so all Obter* calls read the same tables.
        /// </summary>
        private readonly TabelasDaPagSeguroV200C _tabelasDaPago;

        public LayoutPagSeguroV200CVenda()
        {
            // TipoDeConciliacao has a public setter, so Venda is only its starting value, while
            // TipoDeComunicacao is get-only and fixed here.
            TipoDeConciliacao = TipoDeConciliacao.Venda;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.LeituraDeDiretorio;
            _tabelasDaPago = new TabelasDaPagSeguroV200C();
        }

        public string CodigoDoLayout => "01";
        public string DescricaoDoLayout => "PagSeguro V2.0C - Venda";
        public string OperadoraCodigo => "010";
        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaPago.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaPago.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaPago.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaPago.ObterMotivosDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaPago.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaPago.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaPago.ObterTipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaPago.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaPago.ObterOperadoras();
        }

        /// <summary>
        /// Empty because this layout reads files from a directory rather than calling a web
        /// service; HabilitaWsBaseUrl below is false to match.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        /// <summary>
        /// None of the three authentication keys, the web user, the password or the authorization
        /// request is enabled, and their labels are empty, so no credential fields apply to this
        /// layout.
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
        public string TemplateNomeArquivo => "";
    }
}
