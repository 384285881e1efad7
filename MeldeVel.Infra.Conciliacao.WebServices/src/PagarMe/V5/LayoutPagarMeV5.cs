/*
 * Describes layout V5.0 for operator "016" to the reconciliation code: identity values, lookup
 * tables, the API base URI and which credential fields apply. Each table method forwards to the
 * one TabelasDaPagarMe instance created in the constructor, which builds a new list on each call.
 * Only the first authentication key is enabled. User, password, authorization request and base-URL
 * inputs are all switched off.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagarMe.V5
{
    /// <summary>
    /// Layout V5.0 for operator "016", reconciled three ways (MeldeVel, operator and accounting)
    /// over REST.
    /// </summary>
    public class LayoutPagarMeV5 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// A single instance serves every call, because TabelasDaPagarMe holds no state.
        /// </summary>
        private readonly TabelasDaPagarMe _tabelasDaPagarMe;
        public LayoutPagarMeV5()
        {
            // TipoDeConciliacao has a public setter, so this is only its starting value.
            // TipoDeComunicacao is get-only and is fixed here to REST.
            TipoDeConciliacao = TipoDeConciliacao.MeldeVel_x_Operadora_x_Contabilidade;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.WebServiceRest;
            _tabelasDaPagarMe = new TabelasDaPagarMe();
        }

        public string CodigoDoLayout => "V5.0";
        public string DescricaoDoLayout => "Venda e Pagamentos Versão V5.0";
        /// <summary>
        /// This is the same "016" that every TabelasDaPagarMe entry carries as Operadora and that
        /// keys ObterOperadoras.
        /// </summary>
        public string OperadoraCodigo => "016";
        public TipoDeConciliacao TipoDeConciliacao { get; set; }
        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaPagarMe.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaPagarMe.ObterProdutos();
        }

        /// <summary>
        /// The name here differs from the one it forwards to, ObterStatusDoCredito. The codes
        /// returned match TipoStatusCreditoPagarMe.
        /// </summary>
        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaPagarMe.ObterStatusDoCredito();
        }

        /// <summary>
        /// Returns the single reason "0". Its counterpart ObterTipoDeAjuste returns the single type
        /// "0", and the pairing method links the two.
        /// </summary>
        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaPagarMe.ObterMotivosDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaPagarMe.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaPagarMe.ObterTipoDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaPagarMe.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaPagarMe.ObterTipoDeCaptura();
        }
        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaPagarMe.ObterOperadoras();
        }

        // Dados das Requisições dos Webservices
        public string ObterWsBaseUri()
        {
            // The trailing slash matters when this value is used as WsBaseUri in
            // ComunicadorWebServicePagarMeV5: Path.Combine then appends WsApi directly after
            // "core/".
            return "https://api.pagar.me/core/";
        }


        [ExcludeFromCodeCoverage]
        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        [ExcludeFromCodeCoverage]
        public bool HabilitaChaveAutenticacao1 => true;
        [ExcludeFromCodeCoverage]
        public bool ChaveAutenticacao1EhSenha => false;
        [ExcludeFromCodeCoverage]
        public string LabelChaveAutenticacao1 => "Chave de Autorização";
        [ExcludeFromCodeCoverage]
        public bool HabilitaChaveAutenticacao2 => false;
        [ExcludeFromCodeCoverage]
        public bool ChaveAutenticacao2EhSenha => false;
        [ExcludeFromCodeCoverage]
        public string LabelChaveAutenticacao2 => "";
        [ExcludeFromCodeCoverage]
        public bool HabilitaChaveAutenticacao3 => false;
        [ExcludeFromCodeCoverage]
        public bool ChaveAutenticacao3EhSenha => false;
        [ExcludeFromCodeCoverage]
        public string LabelChaveAutenticacao3 => "";
        [ExcludeFromCodeCoverage]
        public bool HabilitaWsUsuario => false;
        [ExcludeFromCodeCoverage]
        public bool HabilitaWsSenha => false;
        [ExcludeFromCodeCoverage]
        public bool HabilitaSolicitarAutorizacao => false;
        [ExcludeFromCodeCoverage]
        public bool HabilitaWsBaseUrl => false;
        [ExcludeFromCodeCoverage]
        public string TemplateNomeArquivo => "";
    }
}
