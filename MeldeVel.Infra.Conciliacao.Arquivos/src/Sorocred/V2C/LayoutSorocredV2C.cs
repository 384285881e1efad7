/*
 * Presents the Sorocred V2C statement layout (code "SC2C", operator "014") to the reconciliation
 * framework through ILayoutDeConciliacaoDeCartao. Every table query is forwarded to one
 * TabelasDaSorocred instance built in the constructor. The remaining members report that the
 * layout uses no web-service communication: no base URI, authentication keys, user, password,
 * authorization request or file-name template.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sorocred.V2C
{
    public class LayoutSorocredV2C : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// The tables object is created once per layout, but each query still returns a freshly
        /// built list.
        /// </summary>
        private readonly TabelasDaSorocred _tabelasDaSorocred;
        public LayoutSorocredV2C()
        {
            // TipoDeConciliacao has a public setter, so this value is only the starting default.
            TipoDeConciliacao = TipoDeConciliacao.OperadoraCartao;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Nenhum;
            _tabelasDaSorocred = new TabelasDaSorocred();
        }

        public string CodigoDoLayout => "SC2C";
        public string DescricaoDoLayout => "Extrato Eletrônico Venda e Pagamento V2c - Sorocred";
        /// <summary>
        /// This code matches the Operadora value on every entry that TabelasDaSorocred returns.
        /// </summary>
        public string OperadoraCodigo => "014";
        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaSorocred.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaSorocred.ObterProdutos();
        }

        /// <summary>
        /// The interface name here (StatusDeCredito) differs from the table method it calls
        /// (ObterStatusDoCredito).
        /// </summary>
        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaSorocred.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaSorocred.ObterMotivosDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaSorocred.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaSorocred.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaSorocred.ObterTipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaSorocred.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaSorocred.ObterOperadoras();
        }

        /// <summary>
        /// Returns empty because TipoDeComunicacao is Nenhum and HabilitaWsBaseUrl is false.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        /// <summary>
        /// All three authentication key slots are disabled and have empty labels, matching the
        /// absence of web-service communication.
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
