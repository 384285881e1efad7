/*
 * Describes the LinxPay V4.02 electronic-extract layout to the reconciliation engine through
 * ILayoutDeConciliacaoDeCartao. It declares layout code "004.02" and operator "013", states that
 * reconciliation works from extract files, and states that no web service or credentials are
 * involved. Every lookup-table request is forwarded unchanged to a TabelasLinxPayV402 instance
 * that the constructor creates once, so the layout itself holds no code tables.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V402
{
    public class LayoutLinxPayV402 : ILayoutDeConciliacaoDeCartao
    {
        private readonly TabelasLinxPayV402 _tabelasLinxPay;
        /// <summary>
        /// The constructor is the only place TipoDeComunicacao can be set, because that property
        /// has no setter. TipoDeConciliacao starts as Extrato but remains settable by callers.
        /// </summary>
        public LayoutLinxPayV402()
        {
            TipoDeConciliacao = TipoDeConciliacao.Extrato;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.NaoPossui;
            _tabelasLinxPay = new TabelasLinxPayV402();
        }

        #region [ Características da Conciliação ]

        /// <summary>
        /// The operator code "013" matches the Operadora value used throughout the V40 LinxPay
        /// tables.
        /// </summary>
        public string CodigoDoLayout => "004.02";
        public string DescricaoDoLayout => "Extrato Eletrônico LinxPay V4.02";
        public string OperadoraCodigo => "013";
        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
            => _tabelasLinxPay.ObterBandeiras();

        public List<ProdutoDoCartao> ObterProdutos()
            => _tabelasLinxPay.ObterProdutos();

        /// <summary>
        /// The interface method names differ slightly from the table methods they forward to:
        /// ObterStatusDeCredito calls ObterStatusDoCredito, and ObterMotivosDeAjustes calls
        /// ObterMotivosDeAjuste.
        /// </summary>
        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
            => _tabelasLinxPay.ObterStatusDoCredito();

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
            => _tabelasLinxPay.ObterMotivosDeAjuste();

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
            => _tabelasLinxPay.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
            => _tabelasLinxPay.ObterTipoDeTransacao();

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
            => _tabelasLinxPay.ObterTipoDeAjuste();

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
            => _tabelasLinxPay.ObterTipoDeCaptura();

        public Dictionary<string, string> ObterOperadoras()
            => _tabelasLinxPay.ObterOperadoras();

        #endregion

        /// <summary>
        /// Returns an empty base URI, in line with TipoDeComunicacao being NaoPossui and
        /// HabilitaWsBaseUrl being false.
        /// </summary>
        public string ObterWsBaseUri() => string.Empty;

        #region [ Detalhes de Comunicação ]

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }

        /// <summary>
        /// All three authentication keys are disabled and have empty labels, and the web-service
        /// user, password and authorization flags below are false as well.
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

        #endregion

        #region [ Personalizações ]

        public bool HabilitaWsBaseUrl => false;

        public string TemplateNomeArquivo => "";

        #endregion

    }
}
