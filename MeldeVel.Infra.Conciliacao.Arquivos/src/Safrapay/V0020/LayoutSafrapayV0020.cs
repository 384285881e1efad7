/*
 * Describes the Safrapay V002.0 card reconciliation layout for operator 009. It reports its
 * identity and fixed settings, and answers every table query by forwarding to one
 * TabelasDaSafrapay instance made in the constructor. It uses no web service or authentication
 * key, so every related flag is false and the labels, URI and file name template are empty.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay.V0020
{
    public class LayoutSafrapayV0020 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once per layout and shared by all table queries. The transaction-type,
        /// credit-status and operator methods still build a new collection on each call.
        /// </summary>
        private readonly TabelasDaSafrapay _tabelasDaSafrapay;

        public LayoutSafrapayV0020()
        {
            // TipoDeConciliacao keeps a public setter, so this value is only the starting one;
            // TipoDeComunicacao is get-only and set just here.
            TipoDeConciliacao = TipoDeConciliacao.Cartao;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Nenhum;
            _tabelasDaSafrapay = new TabelasDaSafrapay();
        }

        public string CodigoDoLayout => "V002.0";
        public string DescricaoDoLayout => "Extrato Eletrônico Safrapay V002.0";
        /// <summary>
        /// Equals the Operadora value on the table entries and the key returned by ObterOperadoras.
        /// </summary>
        public string OperadoraCodigo => "009";
        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaSafrapay.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaSafrapay.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaSafrapay.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaSafrapay.ObterMotivosDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaSafrapay.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaSafrapay.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaSafrapay.ObterTipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaSafrapay.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaSafrapay.ObterOperadoras();
        }

        /// <summary>
        /// Returns an empty string, consistent with TipoDeComunicacao being Nenhum and
        /// HabilitaWsBaseUrl being false.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        /// <summary>
        /// All three authentication key slots are disabled, none is treated as a password, and none
        /// has a label.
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
