/*
 * Describes the Stripe V1.0 reconciliation layout: its code, description, operator code "025", and
 * the conciliation and communication types. Table lookups are delegated to one TabelasStripe
 * instance created in the constructor, and the base URI comes from TipoOpcaoExtratoStripe. One
 * authentication key, labelled Token and treated as a password, is enabled. The second and third
 * keys, user, password, authorization and base URL flags are all disabled.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Stripe.V10
{
    public class LayoutStripeV10 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once per layout, yet each of its methods still builds a fresh list on every
        /// call.
        /// </summary>
        private readonly TabelasStripe _tabelasStripe;

        public LayoutStripeV10()
        {
            // TipoDeConciliacao has a public setter and can be changed after construction, while
            // TipoDeComunicacao is get-only and fixed here.
            TipoDeConciliacao = TipoDeConciliacao.ConciliacaoDeCartaoComApi;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Wsapi;
            _tabelasStripe = new TabelasStripe();
        }

        public string CodigoDoLayout => TipoOpcaoExtratoStripe.ExtratoV1VendaEPagamento;
        public string DescricaoDoLayout => TipoOpcaoExtratoStripe.DescricaoExtratoV1VendaEPagamento;
        /// <summary>
        /// Must match the Operadora value on every TabelasStripe entry and the key returned by
        /// ObterOperadoras.
        /// </summary>
        public string OperadoraCodigo => "025";
        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasStripe.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasStripe.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasStripe.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasStripe.ObterMotivosDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasStripe.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasStripe.ObterTipoDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasStripe.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasStripe.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasStripe.ObterOperadoras();
        }

        /// <summary>
        /// Returns the constant base URL rather than any stored value; HabilitaWsBaseUrl is false
        /// alongside it.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return TipoOpcaoExtratoStripe.WsBaseUrl;
        }
        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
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
        /// Left empty, in line with the Wsapi communication type set in the constructor.
        /// </summary>
        public string TemplateNomeArquivo => "";

    }
}
