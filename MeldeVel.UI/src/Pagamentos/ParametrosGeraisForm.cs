/*
 * Loads the single payment parameter record, binds its properties to the checkboxes, text boxes
 * and combos built by the designer, and saves them back through the parameter service. The
 * constructor first reads the enum lists and checks permission. It then gets the stored record, or
 * creates a new one in add mode, and runs FormatarControles, FormatarParametro and FillControls in
 * that order. The binding map built in FormatarParametro is shared: it fills the screen on load
 * and copies control values back into _parametro on save. Form mode drives the OK button: in OK
 * mode it closes, in any other mode it saves and returns to OK mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Comprovante;
using MeldeVel.Dominio.Pagamentos.Enums;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.LogsCadastro;
using MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.PagamentosManual;
using MeldeVel.UI.Pagamentos.Extensoes;
using BoFormMode = Obberel.UI.BoFormMode;

namespace MeldeVel.UI.Pagamentos
{
    public partial class ParametrosGeraisForm : Obberel.UI.Form
    {
        /// <summary>
        /// The one parameter instance shown and saved by this form; the control map and the manual
        /// write-off template editor both write into it.
        /// </summary>
        private readonly Parametro _parametro;
        private IFormulario<Parametro> _formularioParametrosGerais;
        private readonly List<BaseParaEnumerador<ParcelaTipoDeJurosEnum>> _tiposDeJuros;
        private readonly List<BaseParaEnumerador<ConsiderarValorMoedaDocumentoEnum>> _considerarValorMoedaDocumento;
        private readonly List<BaseParaEnumerador<TipoTransferenciaPadraoEnum>> _considerarTipoPadraoDeTransferenciaEmLote;
        private readonly IServicoComprovanteDePagamento _servicoComprovanteDePagamento;
        private readonly IEmpresaLogada _empresaLogada;
        private readonly IServicoDeParametro _servicoDeParametro;
        private readonly IPermissao _permissao;
        private readonly DetalheDaEmpresa _detalheEmpresa;
        private readonly IServicoDePagamento _servicoDePagamento;

        /// <summary>
        /// Fields are assigned before InitializeComponent because FormatarControles, called later,
        /// fills the combos from the three enum lists.
        /// </summary>
        public ParametrosGeraisForm(IServicoComprovanteDePagamento comprovanteDePagamento, IEmpresaLogada empresaLogada, IServicoDeParametro servicoDeParametro, ITodosOsEnumeradores todosOsEnumeradores, IDetalhesDaEmpresa detalhesDaEmpresa, IServicoDePagamento servicoDePagamento)
        {
            _servicoComprovanteDePagamento = comprovanteDePagamento;
            _empresaLogada = empresaLogada;
            _servicoDeParametro = servicoDeParametro;
            _tiposDeJuros = todosOsEnumeradores.ObterTodos<ParcelaTipoDeJurosEnum>();
            _considerarValorMoedaDocumento = todosOsEnumeradores.ObterTodos<ConsiderarValorMoedaDocumentoEnum>();
            _considerarTipoPadraoDeTransferenciaEmLote = todosOsEnumeradores.ObterTodos<TipoTransferenciaPadraoEnum>();
            _servicoDePagamento = servicoDePagamento;

            InitializeComponent();

            _permissao = AppExtentions.Resolve<IPermissao>(this);
            // Checks full permission on the parameters area before any stored data is read.
            _permissao.TemPermisssao(Seguranca.PagamentoParametros, TipoDePermissaoEnum.Total, true);

            // With no stored record, a new one is created and the form enters add mode, so the
            // first OK saves it instead of closing.
            var parametro = servicoDeParametro.Obter();
            if (parametro == null)
            {
                parametro = new Parametro();
                UpdateFormMode(cmdOk, BoFormMode.fm_ADD_MODE);
            }

            _parametro = parametro;
            _detalheEmpresa = detalhesDaEmpresa.Obter((string)null);

            // Order matters: the combos must be filled before FillControls selects their values,
            // and FillControls needs the map that FormatarParametro builds. _parametro is already
            // set here, which CriarEscolhaConsiderarValorMoedaDocumento reads.
            FormatarControles();
            FormatarParametro();
            FillControls();

            // If loading left the form in update mode, it is reset to OK mode so an untouched form
            // closes on OK; add mode is unaffected because AtualizaFormParaUpdate never leaves add
            // mode.
            if (FormMode == BoFormMode.fm_UPDATE_MODE)
                UpdateFormMode(cmdOk, BoFormMode.fm_OK_MODE);

            // The designer does not wire cmdLog's Click, so it is subscribed here.
            cmdLog.Click += cmdLog_Click;
        }

        private void FormatarControles()
        {
            CriarEscolhaTipoDeJurosPadrao();
            CriarEscolhaConsiderarValorMoedaDocumento();
            CriarEscolhaConsiderarTipoPadraoDeTransferenciaEmLote();
            chkDefinirItemDeFormulario.CheckedChanged += chkDefinirItemDeFormulario_CheckedChanged;
            chkHistoricoBaixaManual.CheckedChanged += chkHistoricoBaixaManual_CheckedChanged;
        }

        private void CriarEscolhaTipoDeJurosPadrao()
        {
            cboTipoDeJurosPadrao.Properties.Items.Clear();
            cboTipoDeJurosPadrao.PreencherComboCom(_tiposDeJuros, c => c.ID.To<int>(), c => c.Description);
        }

        private void CriarEscolhaConsiderarValorMoedaDocumento()
        {
            cbConsiderarValorMoedaDocumento.Properties.Items.Clear();
            cbConsiderarValorMoedaDocumento.PreencherComboCom(_considerarValorMoedaDocumento, c => c.ID.To<int>(), c => c.Description);
            // Enabled only when the loaded record has NaoUtilizarFuncionalidadeBoletosSap set; the
            // value is read once at load, and ticking that checkbox afterwards does not change it
            // in this form.
            cbConsiderarValorMoedaDocumento.Enabled = _parametro.NaoUtilizarFuncionalidadeBoletosSap;
        }

        private void CriarEscolhaConsiderarTipoPadraoDeTransferenciaEmLote()
        {
            // The entry with ID 0 is dropped before filling, so it cannot be chosen as the batch
            // transfer default.
            var tipos = _considerarTipoPadraoDeTransferenciaEmLote.Where(c => (int)c.ID != 0).ToList();
            comboMeioPagamentoPadraoTransferenciaLote.Properties.Items.Clear();
            comboMeioPagamentoPadraoTransferenciaLote.PreencherComboCom(tipos, c => c.ID.To<int>(), c => c.Description);
        }

        private void AssinarEventos()
        {
            // Both checkboxes share one handler, because the discount option depends on the pair.
            // Subscription happens before FillControls, so loaded values that change either box
            // also run it.
            chkLancamentoPrevisaoDataPagamento.CheckedChanged += ChkLancamentoPrevisaoDataPagamento_CheckedChanged;
            chkNaoSugerirComoPadraoAgruparParcelas.CheckedChanged += ChkLancamentoPrevisaoDataPagamento_CheckedChanged;
        }

        private void ChkLancamentoPrevisaoDataPagamento_CheckedChanged(object sender, EventArgs e)
        {
            // Example: previsão na data de pagamento checked but agrupar parcelas unchecked gives
            // Enabled false. The box is also cleared below, so a disabled, still-checked value is
            // not saved. The designer starts it disabled.
            chkConsiderarDescontoCondicaoPagamento.Enabled = chkLancamentoPrevisaoDataPagamento.Checked && chkNaoSugerirComoPadraoAgruparParcelas.Checked;

            if (!chkLancamentoPrevisaoDataPagamento.Checked || !chkNaoSugerirComoPadraoAgruparParcelas.Checked)
                chkConsiderarDescontoCondicaoPagamento.Checked = false;
        }

        private void FormatarParametro()
        {
            // Each Para links a Parametro property to one control. A property left out of this
            // chain is neither shown nor saved by the map; TemplateBaixaManualObservacaoDiario is
            // instead written directly in btnHistoricoBaixaManual_Click.
            _formularioParametrosGerais = this.DefinirControlesPara<Parametro>()
                .Para(c => c.PermitirAlterarDiretorioRemessa, chkPermitirAlterarDiretorioRemessa)
                .Para(c => c.FiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento, chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento)
                .Para(c => c.DefinirItemDeFormulario, chkDefinirItemDeFormulario)
                .Para(c => c.PermitirCnpjCpfTerceiro, chkPermitirCnpjCpfTerceiro)
                .Para(c => c.LancamentoPrevisaoDataPagamento, chkLancamentoPrevisaoDataPagamento)
                .Para(c => c.PagamentoParcialDescontoPorInstrucao, chkPagamentoParcialDescontoPorInstrucao)
                .Para(c => c.EnderecoEmail, txtEnderecoEmail)
                .Para(c => c.EnviarComprovanteContatosFornecedor, chkEnviarComprovanteContatosFornecedor)
                .Para(c => c.EnviarConprovanteFornecedor, chkEnviarConprovanteFornecedor)
                .Para(c => c.HabilitarTls, chkHabilitarTLS)
                .Para(c => c.PortaSmtp, txtSMTPPorta)
                .Para(c => c.ServidorSmtp, txtSMTPServidor)
                .Para(c => c.EmailCco, txtCco)
                .Para(c => c.EmailSenha, txtEmailSenha)
                .Para(c => c.EmailTeste, txtEmailTeste)
                .Para(c => c.EmailUsuario, txtEmailUsuario)
                .Para(c => c.NaoSugerirComoPadraoAgruparParcelas, chkNaoSugerirComoPadraoAgruparParcelas)
                .Para(c => c.FiltrarContratosPorProjetoProvisaoPagamento, chkFiltrarContratosPorProjetoProvisaoPagamento)
                .Para(c => c.SugerirDescontoPorInstrucao, chkSugerirDescontoPorInstrucao)
                .Para(c => c.UtilizarNomeDaFilial, chkUtilizarNomeDaFilial)
                .Para(c => c.NaoSugerirPeriodoPagamentoImpostosSemCodDeBarras, chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras)
                .Para(c => c.ConsiderarDescontoCondicaoPagamento, chkConsiderarDescontoCondicaoPagamento)
                .Para(c => c.NaoListaDocumentoComBloqueioPagmento, chkNaoListaDocumentoComBloqueioDePagamento)
                .Para(c => c.SugerirObservacaoDoumentoNaPrevisao, chkSugerirObservacaoDoumentoNaPrevisao)
                .Para(c => c.SugerirHistoricoBaixaManual, chkHistoricoBaixaManual)
                .Para(c => c.EmailAssuntoCustomizadoTemplate, txtEmailAssuntoCustomizadoTemplate)
                .Para(c => c.EmailMensagemCustomizadaTemplate, txtEmailMensagemCustomizadaTemplate)
                .Para(c => c.NaoGerarPagamentoParaFornecedorComCredito, chkNaoGerarPagamentoParaFornecedorComCredito)
                .Para(c => c.ConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto, chkConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto)
                .Para(c => c.NaoPermitirAlterarMultasJuros, chkNaoPermitirAlterarMultasJuros)
                .Para(c => c.TipoDeJurosPadrao, cboTipoDeJurosPadrao)
                .Para(c => c.UsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao, chkUsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao)
                .Para(c => c.PermitirInformarContaPagamentoDocumento, chkPermitirInformarContaPagamentoDocumento)
                .Para(c => c.PermitirInformarPagamentoTerceiroDocumento, chkPermitirInformarPagamentoTerceiroDocumento)
                .Para(c => c.PagarContratoPadraoFilial, chkPagarContratoPadraoFilial)
                .Para(c => c.PagarDataVencimentoParcela, chkPagarDataVencimentoParcela)
                .Para(c => c.DefinirContaProvisorioTransferenciaEntreConta, chkDefinirContaProvisorioTransferenciaEntreConta)
                .Para(c => c.ExecutarValidacaoGeracaoPrevisaoPagamento, chkExecutarValidacaoGeracaoPrevisaoPagamento)
                .Para(c => c.NaoUtilizarFuncionalidadeBoletosSap, chkNaoUtilizarFuncionalidadeBoletosSap)
                .Para(c => c.ConsiderarValorMoedaDocumento, cbConsiderarValorMoedaDocumento)
                .Para(c => c.MeioPagamentoPadraoTransferenciaEmLote, comboMeioPagamentoPadraoTransferenciaLote)
                .Para(c => c.InstrucaoJurosEMultaPadrao, chkIntrucaoJurosEMultaPadrao);

            // Registers the callback that moves the form from OK to update mode when a mapped
            // control changes.
            _formularioParametrosGerais.AdicionarControleDeAlteracao(AlterarFormularioParaAtualizacao);

            // Called here rather than in FormatarControles, so the dependency handler is attached
            // only once the map exists.
            AssinarEventos();
        }

        private void chkDefinirItemDeFormulario_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(sender is Obberel.UI.CheckBox checkBox))
                    return;

                // The fluxo sub-option is shown only while its parent is checked. Unchecking the
                // parent also clears it, so a hidden true value is never saved.
                chkUsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao.Visible = checkBox.Checked;

                if (!checkBox.Checked)
                    chkUsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao.Checked = checkBox.Checked;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void chkHistoricoBaixaManual_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(sender is Obberel.UI.CheckBox checkBox))
                    return;

                // The template button is shown only while the option is checked; the designer
                // starts it hidden.
                btnHistoricoBaixaManual.Visible = checkBox.Checked;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void AlterarFormularioParaAtualizacao(object sender, EventArgs e)
        {
            try
            {
                AtualizaFormParaUpdate();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void FillControls()
        {
            if (_parametro != null)
                _formularioParametrosGerais.PreencherTela(_parametro);
        }

        /// <summary>
        /// In OK mode nothing is pending, so OK just closes. Otherwise it saves and stays open in
        /// OK mode, and the next click closes.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (FormMode == BoFormMode.fm_OK_MODE)
                {
                    Close();
                    return;
                }

                SalvarConfiguracao();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void SalvarConfiguracao()
        {
            // Saving needs the separate update permission, beyond the view permission checked in
            // the constructor.
            _permissao.TemPermisssao(Seguranca.PagamentoParametrosAtualizar, TipoDePermissaoEnum.Total, true);

            switch (FormMode)
            {
                case BoFormMode.fm_UPDATE_MODE:
                case BoFormMode.fm_ADD_MODE:
                case BoFormMode.fm_EDIT_MODE:
                    // Control values are copied into _parametro before the save. Any other mode
                    // skips saving and only falls through to OK mode below.
                    _formularioParametrosGerais.PreencherPropriedades(_parametro);
                    _servicoDeParametro.Salvar(_parametro);
                    UpdateFormMode(cmdOk, BoFormMode.fm_OK_MODE);
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                    return;
            }

            UpdateFormMode(cmdOk, BoFormMode.fm_OK_MODE);
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Closes without calling Salvar; control edits are never copied into _parametro.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void AtualizaFormParaUpdate()
        {
            // A new record stays in add mode, so edits made before the first save are still saved
            // as an add.
            if (FormMode != BoFormMode.fm_ADD_MODE)
                UpdateFormMode(cmdOk, BoFormMode.fm_UPDATE_MODE);
        }

        private void cmdEnviarEmailTeste_Click(object sender, EventArgs e)
        {
            try
            {
                // Permission is checked before saving. SalvarConfiguracao checks it again, so the
                // save path is guarded on its own.
                _permissao.TemPermisssao(Seguranca.PagamentoParametrosAtualizar, TipoDePermissaoEnum.Total, true);
                Cursor.Current = Cursors.WaitCursor;
                // Current screen values are saved before the test is sent. If saving throws, the
                // catch below shows the error and no email is sent.
                SalvarConfiguracao();
                _servicoComprovanteDePagamento.EnviarEmailComprovanteTeste();
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmdLog_Click(object sender, EventArgs e)
        {
            try
            {
                if (_parametro == null)
                    return;

                VisualizarLog(_parametro);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void VisualizarLog(Parametro parametros)
        {
            // Log entries are found by company database, the class name "Parametro", the record Id
            // and the origin label. A record not yet saved is looked up by whatever Id the new
            // instance holds.
            var filtro = new FiltroLogCadastro
            {
                Ambiente = _empresaLogada.CompanyDb,
                Classe = "Parametro",
                Objeto = parametros.Id.ToString(),
                Origem = "Parâmetros Gerais"
            };

            var form = AppExtentions.Resolve<FormLogCadastroList>(this, new KeyValuePair<string, object>("filtroLogCadastro", filtro));
            form.ShowDialog(this);
        }

        private void cmdsubjectEmailTest_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var comprovante = _servicoComprovanteDePagamento.ObterComprovanteParaTeste();
                // The preview renders the unsaved text from the subject memo against a test
                // receipt, so template edits can be checked before saving.
                var assunto = _servicoComprovanteDePagamento.ObterAssunto(comprovante.ComprovantePagamento, txtEmailAssuntoCustomizadoTemplate.Text, true);
                MessageBox(assunto, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void btListaCampos_Click(object sender, EventArgs e)
        {
            try
            {
                var comprovante = _servicoComprovanteDePagamento.ObterComprovanteParaTeste();
                // Builds the field/value pairs from a test receipt and turns them into the
                // placeholder list shown in the dialog.
                var camposEValores = _servicoComprovanteDePagamento.ObterCamposEValoresParaComprovante(comprovante.ComprovantePagamento, true);
                var campos = AppExtentions.Resolve<ITodasAsTemplateDeString>(this).ObterTemplateDoCampos(camposEValores);
                new ListaCamposDisponivelEmailCustomizadoForm(campos, "Lista de campos disponíveis para envio de Comprovante por E-mail").ShowDialog(this);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void btnHistoricoBaixaManual_Click(object sender, EventArgs e)
        {
            try
            {
                // The template is not a mapped control, so the form is marked for update by hand;
                // without this, OK in OK mode would close without saving the new template.
                AtualizaFormParaUpdate();

                // A sample parcel with placeholder values gives the template editor a field/value
                // list to preview against.
                var parcela = new Parcela
                {
                    CodigoFornecedor = "00",
                    NomeFornecedor = "Nome do Parceiro",
                    CodigoDaFilial = 1,
                    Projeto = "Projeto1",
                    NumeroNota = 1234,
                    NumeroManual = 1
                };

                var campos = _servicoDePagamento.ObterCamposDaParcelaEValor(parcela);
                // A missing template opens the editor with an empty string. The result is stored
                // trimmed, and only when the dialog returns OK.
                var form = new CobrancaEletronica.Configuracoes.FormObservacaoDiario(campos, _parametro?.TemplateBaixaManualObservacaoDiario?.Trim() ?? "", "Observação Diário");

                if (form.ShowDialog(this) == DialogResult.OK)
                    _parametro.TemplateBaixaManualObservacaoDiario = form.Template.Trim();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }
    }
}
