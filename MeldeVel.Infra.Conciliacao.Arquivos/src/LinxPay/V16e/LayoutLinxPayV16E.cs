namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V16e
{
    using System.Collections.Generic;

    using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
    using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

    public class LayoutLinxPayV16E : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once per layout instance and shared by every Obter method below; the layout
        /// keeps no other mutable state besides TipoDeConciliacao.
        /// </summary>
        private readonly TabelasLinxPay _tabelasLinxPay;

        public LayoutLinxPayV16E()
        {
            TipoDeConciliacao = TipoDeConciliacao.Todos;
            // TipoDeComunicacao is get-only, so this constructor assignment is the only place it
            // can be set.
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Arquivo;
            _tabelasLinxPay = new TabelasLinxPay();
        }

        public string CodigoDoLayout
        {
            get
            {
                return "001.6e";
            }
        }

        public string DescricaoDoLayout
        {
            get
            {
                return "Extrato Eletrônico LinxPay V1.6e";
            }
        }

        public string OperadoraCodigo
        {
            get
            {
                return "013";
            }
        }

        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasLinxPay.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasLinxPay.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasLinxPay.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasLinxPay.ObterMotivosDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasLinxPay.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasLinxPay.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasLinxPay.ObterTipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasLinxPay.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasLinxPay.ObterOperadoras();
        }

        public string ObterWsBaseUri()
        {
            // Empty because this layout is read from files rather than fetched from a web service;
            // HabilitaWsBaseUrl below is false to match.
            return string.Empty;
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        /// <summary>
        /// The three authentication keys, the web-service user and password, the authorization
        /// request and the base URL are all disabled, and their labels are empty, so no credential
        /// fields apply to this file-based layout.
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

        /// <summary>
        /// Empty template, so this layout enforces no file-name pattern.
        /// </summary>
        public string TemplateNomeArquivo => "";
    }
}
