/*
 * Describes the Safrapay V001.7 electronic statement layout to the card reconciliation code
 * through ILayoutDeConciliacaoDeCartao. Identification values and the authentication and web
 * service settings are constants. Every lookup table (brands, products, credit statuses,
 * adjustment reasons and types, transaction and capture types, operators) is forwarded to one
 * TabelasDaSafrapay instance created in the constructor. The layout is set up for file-based
 * communication, which is why no web service address, credentials or file name template are
 * supplied.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay.V0017
{
    using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
    using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
    using System.Collections.Generic;

    public class LayoutSafrapayV0017 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once per layout instance and reused by every Obter method, so all tables are
        /// served by the same object.
        /// </summary>
        private readonly TabelasDaSafrapay _tabelasDaSafrapay;

        public LayoutSafrapayV0017()
        {
            // Defaults to operation summary reconciliation; unlike TipoDeComunicacao this property
            // has a public setter, so callers can change it after construction.
            TipoDeConciliacao = TipoDeConciliacao.ResumoOperacao;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Arquivo;
            _tabelasDaSafrapay = new TabelasDaSafrapay();
        }

        public string CodigoDoLayout { get => "V001.7"; }
        public string DescricaoDoLayout { get => "Extrato Eletrônico Safrapay V001.7"; }
        public string OperadoraCodigo { get => "009"; }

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
        /// Returns an empty string because communication is by file, consistent with
        /// HabilitaWsBaseUrl being false.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }

        /// <summary>
        /// All credential, web service and authorization switches are off and all labels are empty,
        /// so this layout enables no authentication inputs.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 { get => false; }
        public bool ChaveAutenticacao1EhSenha { get => false; }
        public string LabelChaveAutenticacao1 { get => ""; }
        public bool HabilitaChaveAutenticacao2 { get => false; }
        public bool ChaveAutenticacao2EhSenha { get => false; }
        public string LabelChaveAutenticacao2 { get => ""; }
        public bool HabilitaChaveAutenticacao3 { get => false; }
        public bool ChaveAutenticacao3EhSenha { get => false; }
        public string LabelChaveAutenticacao3 { get => ""; }
        public bool HabilitaWsUsuario { get => false; }
        public bool HabilitaWsSenha { get => false; }
        public bool HabilitaSolicitarAutorizacao { get => false; }
        public bool HabilitaWsBaseUrl { get => false; }
        public string TemplateNomeArquivo { get => ""; }
    }
}
