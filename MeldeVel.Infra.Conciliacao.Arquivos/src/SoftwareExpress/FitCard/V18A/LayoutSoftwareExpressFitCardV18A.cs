/*
 * Describes one card-reconciliation layout through ILayoutDeConciliacaoDeCartao: fixed
 * identifiers, a reconciliation type, a communication type and access to lookup tables. The
 * constructor sets both types and builds one TabelasDaSoftwareExpress. Every support-data method
 * forwards to that single instance, so the layout keeps no tables of its own. All web-service and
 * authentication switches are off and their labels are blank, which matches the file-service
 * communication type.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.FitCard.V18A
{
    public class LayoutSoftwareExpressFitCardV18A : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once in the constructor and never reassigned, so all the Obter methods read from
        /// the same object.
        /// </summary>
        private readonly TabelasDaSoftwareExpress _tabelasDaSoftwareExpress;

        public LayoutSoftwareExpressFitCardV18A()
        {
            // TipoDeConciliacao has a public setter, so this is only its starting value.
            // TipoDeComunicacao is get-only and can be assigned only here.
            TipoDeConciliacao = TipoDeConciliacao.Interno;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.ServicoDeArquivos;
            _tabelasDaSoftwareExpress = new TabelasDaSoftwareExpress();
        }

        public string CodigoDoLayout => TipoOpcaoExtratoSoftwareExpress.ExtratoEletronicoSoftwareExpress18AFitCard;
        public string DescricaoDoLayout => TipoOpcaoExtratoSoftwareExpress.DescricaoExtratoEletronicoSoftwareExpress18AFitCard;
        /// <summary>
        /// A fixed code returned as text, which keeps its leading zeros.
        /// </summary>
        public string OperadoraCodigo => "011";
        public TipoDeConciliacao TipoDeConciliacao { get; set; }
        
        //Dados de apoio
        public List<BandeiraCartao> ObterBandeiras()
        {
            // Returns whatever the tables object returns, with no copying or filtering here; the
            // other Obter methods below behave the same way.
            return _tabelasDaSoftwareExpress.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaSoftwareExpress.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaSoftwareExpress.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaSoftwareExpress.ObterMotivosDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaSoftwareExpress.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaSoftwareExpress.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaSoftwareExpress.ObterTipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaSoftwareExpress.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaSoftwareExpress.ObterOperadoras();
        }

        //Via WebService
        public string ObterWsBaseUri()
        {
            // Returns an empty string rather than null, so callers can concatenate or check its
            // length directly. HabilitaWsBaseUrl below is false to match.
            return string.Empty;
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        /// <summary>
        /// Every flag in this block is false and every label is empty, so no authentication key,
        /// user, password, authorization request or base URL is offered for this layout.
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
