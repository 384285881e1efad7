/*
 * Describes the PagSeguro V2.01 payment layout to the card-reconciliation code through
 * ILayoutDeConciliacaoDeCartao. It supplies a fixed layout code, description and operator code, an
 * accounts-receivable default, and the lookup lists. Every list getter forwards to one
 * TabelasDaPagSeguroV201 instance built in the constructor. All web-service and authentication
 * settings are off, and the URI, labels and file-name template are empty, so this layout needs no
 * connection setup.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V201._02Pagamento
{
    public class LayoutPagSeguroV201Pagamento : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once per layout instance and asked again on each Obter call, so whether the
        /// lists are shared or rebuilt is decided by that class.
        /// </summary>
        private readonly TabelasDaPagSeguroV201 _tabelasDaPago;

        public LayoutPagSeguroV201Pagamento()
        {
            // This is only a starting value, because the property has a public setter, unlike
            // TipoDeComunicacao, which is fixed here.
            TipoDeConciliacao = TipoDeConciliacao.ContasAReceber;
            _tabelasDaPago = new TabelasDaPagSeguroV201();
            TipoDeComunicacao = TipoDeComunicacaoGenerico.NaoEhNecessario;
        }

        public string CodigoDoLayout => "02V01";
        public string DescricaoDoLayout => "PagSeguro V2.01 - Pagamento";
        public string OperadoraCodigo => "010";
        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras() => _tabelasDaPago.ObterBandeiras();

        public List<ProdutoDoCartao> ObterProdutos() => _tabelasDaPago.ObterProdutos();

        public List<StatusDoCreditoCartao> ObterStatusDeCredito() => _tabelasDaPago.ObterStatusDoCredito();

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes() => _tabelasDaPago.ObterMotivosDeAjuste();

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste() =>
            _tabelasDaPago.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();

        public List<TipoTransacaoCartao> ObterTipoDeTransacao() => _tabelasDaPago.ObterTipoDeTransacao();

        public List<TipoAjusteCartao> ObterTipoDeAjuste() => _tabelasDaPago.ObterTipoDeAjuste();

        public List<TipoCapturaCartao> ObterTipoDeCaptura() => _tabelasDaPago.ObterTipoDeCaptura();

        public Dictionary<string, string> ObterOperadoras() => _tabelasDaPago.ObterOperadoras();

        /// <summary>
        /// Pairs with HabilitaWsBaseUrl being false, since no endpoint is ever called.
        /// </summary>
        public string ObterWsBaseUri() => string.Empty;

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }

        /// <summary>
        /// All three authentication keys are disabled with empty labels, matching the
        /// NaoEhNecessario communication type.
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
