using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.SiTef.V43
{
    /// <summary>
    /// File-based reconciliation layout. Every web-service and credential field is turned off, and
    /// the lookup tables come from TabelasDaSoftwareExpress.
    /// </summary>
    public class LayoutSoftwareExpressSiTefV43 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Consultas nas fontes de dados da SoftwareExpress.
        /// </summary>
        private readonly TabelasDaSoftwareExpress _tabelasDaSoftwareExpress;

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public LayoutSoftwareExpressSiTefV43()
        {
            // Files are exchanged offline, so the layout never calls the operator directly.
            TipoDeConciliacao = TipoDeConciliacao.OfflineComArquivos;
            // No web-service protocol is set, which matches the empty base URI and the hidden
            // credential fields.
            TipoDeComunicacao = TipoDeComunicacaoGenerico.NaoDefinido;
            // A new table instance is created per layout and is the only source for every lookup
            // method below.
            _tabelasDaSoftwareExpress = new TabelasDaSoftwareExpress();
        }

        /// <summary>
        /// Código do layout.
        /// </summary>
        public string CodigoDoLayout => TipoOpcaoExtratoSoftwareExpress.ExtratoEletronicoSoftwareExpress43SiTef;

        /// <summary>
        /// Descrição do layout.
        /// </summary>
        public string DescricaoDoLayout => TipoOpcaoExtratoSoftwareExpress.DescricaoExtratoEletronicoSoftwareExpress43SiTef;

        /// <summary>
        /// Código da operadora.
        /// </summary>
        public string OperadoraCodigo => "011";

        /// <summary>
        /// Tipo de conciliação.
        /// </summary>
        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        #region ObterBandeiras
        /// <summary>
        /// Obtem as bandeiras de cartão.
        /// </summary>
        /// <returns></returns>
        public List<BandeiraCartao> ObterBandeiras()
        {
            // The lookups pass the table's result straight through, and the layout adds no caching
            // or filtering of its own.
            return this._tabelasDaSoftwareExpress.ObterBandeiras();
        }

        /// <summary>
        /// Obtém os designadores de pagamento de crédito.
        /// </summary>
        /// <returns></returns>
        public List<ProdutoDoCartao> ObterProdutos()
        {
            return this._tabelasDaSoftwareExpress.ObterProdutos();
        }

        /// <summary>
        /// Obtem os status de pagamentos de crédito.
        /// </summary>
        /// <returns></returns>
        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            // The underlying method is named ObterStatusDoCredito, which differs from this
            // method's name.
            return this._tabelasDaSoftwareExpress.ObterStatusDoCredito();
        }

        /// <summary>
        /// Obtém os motivos de ajutes.
        /// </summary>
        /// <returns></returns>
        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            // Same passthrough. The underlying name is singular (ObterMotivosDeAjuste).
            return this._tabelasDaSoftwareExpress.ObterMotivosDeAjuste();
        }

        /// <summary>
        /// Relacao de motivo de ajustes e tipos de ajustes.
        /// </summary>
        /// <returns></returns>
        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return this._tabelasDaSoftwareExpress.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        /// <summary>
        /// Obtém os tipos de transações.
        /// </summary>
        /// <returns></returns>
        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return this._tabelasDaSoftwareExpress.ObterTipoDeTransacao();
        }

        /// <summary>
        /// Obtem os tipos de ajustes.
        /// </summary>
        /// <returns></returns>
        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return this._tabelasDaSoftwareExpress.ObterTipoDeAjuste();
        }

        /// <summary>
        /// Obtem os tipos de capturas.
        /// </summary>
        /// <returns></returns>
        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return this._tabelasDaSoftwareExpress.ObterTipoDeCaptura();
        }
        #endregion

        #region ObterOperadoras
        /// <summary>
        /// Obtem as operadoras.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> ObterOperadoras()
        {
            // Operators are returned as a dictionary mapping code to name, apparently keyed like
            // OperadoraCodigo.
            return this._tabelasDaSoftwareExpress.ObterOperadoras();
        }
        #endregion

        /// <summary>
        /// Obtem a url base padrão da operadora.
        /// </summary>
        /// <returns></returns>
        public string ObterWsBaseUri()
        {
            // Empty, because there is no web service in offline file reconciliation.
            return string.Empty;
        }

        /// <summary>
        /// Tipo de comunicação via webservice que será enviado para a operadora.
        /// </summary>
        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }

        /// <summary>
        /// Habilita a exibição da Chave de Autenticação 1 na interface.
        /// false: esconde o campo
        /// </summary>
        public bool HabilitaChaveAutenticacao1 => false;

        /// <summary>
        /// Define se a Chave de Autenticação 1 será exibida em modo texto (falso) ou senha (verdadeiro).
        /// </summary>
        public bool ChaveAutenticacao1EhSenha => false;

        /// <summary>
        /// Label da Chave de Autenticação 1.
        /// </summary>
        public string LabelChaveAutenticacao1 => "";

        /// <summary>
        /// Habilita o campo Chave de Autenticação 2.
        /// false: esconde o campo
        /// </summary>
        public bool HabilitaChaveAutenticacao2 => false;

        /// <summary>
        /// Define se a Chave de Autenticação 2 será exibida em modo texto (falso) ou senha (verdadeiro).
        /// </summary>
        public bool ChaveAutenticacao2EhSenha => false;

        /// <summary>
        /// Label do campo Chave de Autenticação 2.
        /// </summary>
        public string LabelChaveAutenticacao2 => "";

        /// <summary>
        /// Habilita o campo Cahve de Autenticação 3.
        /// false: esconde o campo
        /// </summary>
        public bool HabilitaChaveAutenticacao3 => false;

        /// <summary>
        /// Defini se a Chave de Autenticação 3 será exibida em modo texto (falso) ou senha (verdadeiro).
        /// </summary>
        public bool ChaveAutenticacao3EhSenha => false;

        /// <summary>
        /// Label da Chave de Autenticação 3.
        /// </summary>
        public string LabelChaveAutenticacao3 => "";

        /// <summary>
        /// Habilita o campo usuário.
        /// false: esconde o campo.
        /// </summary>
        public bool HabilitaWsUsuario => false;

        /// <summary>
        /// Habilita o campo senha.
        /// false: esconde o campo.
        /// </summary>
        public bool HabilitaWsSenha => false;

        /// <summary>
        /// Remove o botão "Solicitar autorização ao emissor".
        /// false: remove o botão
        /// </summary>
        public bool HabilitaSolicitarAutorizacao => false;

        /// <summary>
        /// Habilita o campo Url Base do Webservice.
        /// false: remove o campo.
        /// </summary>
        public bool HabilitaWsBaseUrl => false;

        /// <summary>
        /// Template do nome do arquivo que deverá ser gerado conforme layout padrão da operadora.
        /// </summary>
        public string TemplateNomeArquivo => "";
    }
}
