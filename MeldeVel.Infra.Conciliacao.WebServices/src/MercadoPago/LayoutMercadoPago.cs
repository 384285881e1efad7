/*
 * Describes one card reconciliation layout: its fixed codes and descriptions, its reconciliation
 * and communication types, and which credential fields a setup screen should enable. Every lookup
 * list is passed through from a TabelasDaMercadoPago instance created in the constructor. Of the
 * authentication inputs, only key 1 is enabled, and it is marked as a password.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.MercadoPago
{
    public class LayoutMercadoPago : ILayoutDeConciliacaoDeCartao
    {
        public LayoutMercadoPago()
        {
            // DEBIT_CREDIT is the layout-level type, while RetornoMercadoPago tags each
            // transaction it builds as CREDIT.
            TipoDeConciliacao = TipoDeConciliacao.DEBIT_CREDIT;
            // TipoDeComunicacao is get-only, so it can be set only here.
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Get;
            _tabelasDaMercadoPago = new TabelasDaMercadoPago();
        }
        public string CodigoDoLayout => "API_V1.0";
        public string DescricaoDoLayout => "Venda e Pagamentos Versão V1.0";
        /// <summary>
        /// The same "323" is written as Operadora on every transaction that RetornoMercadoPago
        /// builds.
        /// </summary>
        public string OperadoraCodigo => "323";
        public TipoDeConciliacao TipoDeConciliacao { get; set; }
        private readonly TabelasDaMercadoPago _tabelasDaMercadoPago;

        /// <summary>
        /// RetornoMercadoPago matches the trimmed CodigoExterno of these brands against a payment's
        /// type code.
        /// </summary>
        public List<BandeiraCartao> ObterBandeiras() => _tabelasDaMercadoPago.ObterBandeiras();
        public List<ProdutoDoCartao> ObterProdutos() => _tabelasDaMercadoPago.ObterProdutos();
        public List<StatusDoCreditoCartao> ObterStatusDeCredito() => _tabelasDaMercadoPago.ObterStatusDoCredito();
        public List<MotivoAjusteCartao> ObterMotivosDeAjustes() => _tabelasDaMercadoPago.ObterMotivosDeAjuste();
        public List<TipoTransacaoCartao> ObterTipoDeTransacao() => _tabelasDaMercadoPago.ObterTipoDeTransacao();
        public List<TipoAjusteCartao> ObterTipoDeAjuste() => _tabelasDaMercadoPago.ObterTipoDeAjuste();
        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste() => _tabelasDaMercadoPago.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        /// <summary>
        /// RetornoMercadoPago uses only the Codigo of the first capture type in this list.
        /// </summary>
        public List<TipoCapturaCartao> ObterTipoDeCaptura() => _tabelasDaMercadoPago.ObterTipoDeCaptura();
        public Dictionary<string, string> ObterOperadoras() => _tabelasDaMercadoPago.ObterOperadoras();

        /// <summary>
        /// This fixed address stands apart from the base URI that RetornoMercadoPago actually sends
        /// requests to, which it reads from ConciliacaoDeCartao.WsUrl.
        /// </summary>
        public string ObterWsBaseUri() => "https://api.mercadopago.com/";
        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }

        /// <summary>
        /// Key 1 is the only credential field enabled, and its input is masked because
        /// ChaveAutenticacao1EhSenha is true.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 => true;
        public bool ChaveAutenticacao1EhSenha => true;
        public string LabelChaveAutenticacao1 => "Chave de Autorização";

        /// <summary>
        /// Keys 2 and 3 are disabled, and their labels are empty.
        /// </summary>
        public bool HabilitaChaveAutenticacao2 => false;
        public bool ChaveAutenticacao2EhSenha => false;
        public string LabelChaveAutenticacao2 => "";

        public bool HabilitaChaveAutenticacao3 => false;
        public bool ChaveAutenticacao3EhSenha => false;
        public string LabelChaveAutenticacao3 => "";

        /// <summary>
        /// The user, password, authorization-request and base-URL inputs are all turned off, and no
        /// file-name template is given.
        /// </summary>
        public bool HabilitaWsUsuario => false;
        public bool HabilitaWsSenha => false;
        public bool HabilitaSolicitarAutorizacao => false;
        public bool HabilitaWsBaseUrl => false;
        public string TemplateNomeArquivo => "";
    }
}
