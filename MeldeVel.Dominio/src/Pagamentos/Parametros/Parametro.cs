/*
 * Holds the payment module's parameter record as plain settable properties. ServicoDeParametro
 * reads and writes it as a whole and keeps a single record. It compares every public property to
 * decide whether to update, then logs each property that differs.
 */
namespace MeldeVel.Dominio.Pagamentos.Parametros
{
    public class Parametro
    {
        /// <summary>
        /// Used as the Objeto of every change-log entry written on update.
        /// </summary>
        public int Id { get; set; }

        public bool PermitirAlterarDiretorioRemessa { get; set; }

        public bool FiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento { get; set; }

        public bool DefinirItemDeFormulario { get; set; }

        public bool PermitirCnpjCpfTerceiro { get; set; }

        public bool LancamentoPrevisaoDataPagamento { get; set; }

        public bool PagamentoParcialDescontoPorInstrucao { get; set; }

        public bool EnviarConprovanteFornecedor { get; set; }

        public bool EnviarComprovanteContatosFornecedor { get; set; }

        public string ServidorSmtp { get; set; }

        public int PortaSmtp { get; set; }

        public string EnderecoEmail { get; set; }

        public bool HabilitarTls { get; set; }

        public string EmailUsuario { get; set; }

        /// <summary>
        /// Plain text while in memory after ServicoDeParametro.Obter. ServicoDeParametro encrypts
        /// it only for the duration of an insert or update and puts the caller's value back
        /// afterwards.
        /// </summary>
        public string EmailSenha { get; set; }

        public string EmailCco { get; set; }

        public string EmailTeste { get; set; }

        public bool NaoSugerirComoPadraoAgruparParcelas { get; set; }

        public bool FiltrarContratosPorProjetoProvisaoPagamento { get; set; }

        public bool SugerirDescontoPorInstrucao { get; set; }

        public bool UtilizarNomeDaFilial { get; set; }

        public bool NaoSugerirPeriodoPagamentoImpostosSemCodDeBarras { get; set; }

        public bool ConsiderarDescontoCondicaoPagamento { get; set; }

        public bool NaoListaDocumentoComBloqueioPagmento { get; set; }
        public bool SugerirObservacaoDoumentoNaPrevisao { get; set; }

        public string EmailAssuntoCustomizadoTemplate { get; set; }

        public string EmailMensagemCustomizadaTemplate { get; set; }

        public bool NaoGerarPagamentoParaFornecedorComCredito { get; set; }

        /// <summary>
        /// When true, each Salvar asks the user-field repository to create its user fields.
        /// </summary>
        public bool ConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto { get; set; }

        public bool NaoPermitirAlterarMultasJuros { get; set; }

        public int TipoDeJurosPadrao { get; set; }

        /// <summary>
        /// When true, each Salvar creates the flow-item field through ICriarCampoItemDeFluxoSbo.
        /// </summary>
        public bool UsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao { get; set; }

        /// <summary>
        /// When true, Salvar also calls the user-field creation, as it does for
        /// ConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto.
        /// </summary>
        public bool PermitirInformarContaPagamentoDocumento { get; set; }

        public bool PermitirInformarPagamentoTerceiroDocumento { get; set; }

        public bool PagarContratoPadraoFilial { get; set; }

        public bool PagarDataVencimentoParcela { get; set; }

        public bool DefinirContaProvisorioTransferenciaEntreConta { get; set; }

        public bool ExecutarValidacaoGeracaoPrevisaoPagamento { get; set; }

        public bool NaoUtilizarFuncionalidadeBoletosSap { get; set; }

        public int ConsiderarValorMoedaDocumento { get; set; }

        public bool SugerirHistoricoBaixaManual { get; set; }

        /// <summary>
        /// Salvar cuts values of 450 characters or more down to their first 449 before storing, so
        /// a 600-character text is stored as 449 characters.
        /// </summary>
        public string TemplateBaixaManualObservacaoDiario { get; set; }

        public int MeioPagamentoPadraoTransferenciaEmLote { get; set; }

        public bool InstrucaoJurosEMultaPadrao { get; set; }
    }
}
