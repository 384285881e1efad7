/*
 * Describes the Pago V1.07 electronic statement layout to the reconciliation framework through
 * ILayoutDeConciliacaoDeCartao: identity strings, file-based reconciliation and communication, and
 * the code tables. Every table method forwards to one TabelasDaPago instance built in the
 * constructor, so the layout adds no data of its own. Web-service and authentication settings are
 * fixed off. All three key switches and the user, password, authorization and base-URL switches
 * return false, and their labels, the base URI and the file-name template are empty.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Pago.V107
{
    public class LayoutPagoV107 : ILayoutDeConciliacaoDeCartao
    {
        private readonly TabelasDaPago _tabelasDaPago;

        /// <summary>
        /// TipoDeComunicacao has only a getter, so this constructor is the one place it can be set,
        /// while TipoDeConciliacao stays settable afterwards. _tabelasDaPago must be built here
        /// because every Obter method dereferences it.
        /// </summary>
        public LayoutPagoV107()
        {
            TipoDeConciliacao = TipoDeConciliacao.Arquivo;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Arquivo;
            _tabelasDaPago = new TabelasDaPago();
        }

        public string CodigoDoLayout { get => "V1.07"; }

        public string DescricaoDoLayout { get => "Extrato Eletrônico Pago V1.07"; }

        public string OperadoraCodigo { get => "008"; }

        public TipoDeConciliacao TipoDeConciliacao { get ; set ; }
        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaPago.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaPago.ObterProdutos();
        }

        /// <summary>
        /// The interface names differ from the table names here and in ObterMotivosDeAjustes
        /// (StatusDe against StatusDo, plural Ajustes), so a rename on either side must keep this
        /// mapping.
        /// </summary>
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

        public string ObterWsBaseUri() => string.Empty;

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }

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
