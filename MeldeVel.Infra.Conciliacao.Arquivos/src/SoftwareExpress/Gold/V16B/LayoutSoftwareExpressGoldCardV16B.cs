/*
 * Describes one card-reconciliation layout through ILayoutDeConciliacaoDeCartao, made of fixed
 * identity strings, a reconciliation type and communication type set in the constructor, and
 * lookup tables. Each table method forwards to the one TabelasDaSoftwareExpress instance built at
 * construction, so it returns exactly what that object returns. All authentication keys,
 * web-service user, password, authorization and base-URL options are disabled, and their labels,
 * base URI and file-name template are empty strings.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.Gold.V16B
{

    public class LayoutSoftwareExpressGoldCardV16B : ILayoutDeConciliacaoDeCartao
    {
        #region Métodos públicos

        /// <summary>
        /// TipoDeConciliacao has a public setter and can be changed after this point.
        /// TipoDeComunicacao is get-only, so this is its only assignment.
        /// </summary>
        public LayoutSoftwareExpressGoldCardV16B()
        {
            TipoDeConciliacao = TipoDeConciliacao.ConciliacaoDeCartaoPeloArquivoEnviadoPelaOperadora;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.ArquivoBaixadoPelaDATAviaFTP;
            _tabelasDaSoftwareExpress = new TabelasDaSoftwareExpress();
        }

        /// <summary>
        /// Code and description both come from TipoOpcaoExtratoSoftwareExpress, so they stay paired
        /// with that class's constants.
        /// </summary>
        public string CodigoDoLayout => TipoOpcaoExtratoSoftwareExpress.ExtratoEletronicoSoftwareExpress16BGoldCard;

        public string DescricaoDoLayout => TipoOpcaoExtratoSoftwareExpress.DescricaoExtratoEletronicoSoftwareExpress16BGoldCard;

        /// <summary>
        /// A fixed literal, the same for every instance.
        /// </summary>
        public string OperadoraCodigo => "011";

        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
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

        /// <summary>
        /// Always empty, matching HabilitaWsBaseUrl being false.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }

        #endregion

        #region Propriedades

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }

        /// <summary>
        /// All three key slots follow the same pattern: disabled, not marked as a password, and
        /// with an empty label.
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

        #endregion

        #region Atributos

        /// <summary>
        /// Assigned only in the constructor and never reassigned. Every table lookup in this class
        /// reads from it.
        /// </summary>
        private readonly TabelasDaSoftwareExpress _tabelasDaSoftwareExpress;

        #endregion
    }
}
