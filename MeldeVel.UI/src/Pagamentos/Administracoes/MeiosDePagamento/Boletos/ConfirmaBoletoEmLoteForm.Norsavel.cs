/*
 * Lets the user confirm a batch of forecast boletos one at a time: the selected boleto's barcode
 * or digitable line is typed in, parsed, and used to fill the bank, due date, payment date and
 * value. The grid lists the batch and starts focused on the first boleto. Barcode entry,
 * digitable-line entry and the Atualizar button all share one LinhaDigitavelDoBoleto parser, so
 * the last text parsed decides what the update step sees. Atualizar copies the form into the
 * selected boleto and its MeioDePagamentoBoleto, runs the payment-service and meio validations,
 * and writes BoletoEhValido and LogValidacao back for the grid. Errors never leave a handler; they
 * become a row log or an error message.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Dominio.Pagamentos.Contratos;
using System;
using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;
using Microsoft.Extensions.DependencyInjection;
using Obberel.DI;
using MeldeVel.Dominio.Parceiros;
using System.Security.Cryptography;
using log4net;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
// ReSharper disable UseIndexFromEndExpression
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using MeldeVel.Dominio.Pagamentos.Parametros;
using Obberel.DI.B1;
using Obberel.UI;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using Keys = System.Windows.Forms.Keys;
using FormWindowState = System.Windows.Forms.FormWindowState;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Boletos
{
    public partial class ConfirmaBoletoEmLoteForm : Obberel.UI.Form
    {
        private readonly ITodosOsBancos _todosOsBancos;
        private readonly ITodosOsTiposDeFormasDePagamentoBanco _todosOsTiposDeFormasDePagamentoBanco;
        private readonly ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento;
        /// <summary>
        /// The forecast boletos shown in the grid; the constructor takes its first element as the
        /// initial selection.
        /// </summary>
        private readonly List<Boleto> _listaDePrevisao;
        private readonly ParametroParaBoletoEmLote _parametroParaBoletoEmLote;
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly ITodosOsSboItensDeFormulario _todosOsSboItensDeFormulario;
        private readonly ITodosTipoSegmentoDeBoleto _todosTipoSegmentoDeBoleto;
        private readonly ITodosOsTiposDeBoleto _todosOsTiposDeBoleto;
        private readonly IServicoDePagamento _servicoDePagamento;
        private readonly ITodosOsParceiroContato _todosOsParceiroContato;
        /// <summary>
        /// The boleto that Atualizar writes into and that the line handler marks as having or
        /// lacking a value; null when the list is empty or null.
        /// </summary>
        private Boleto _boletoSelecionado;
        private IFormulario<Boleto> _formularioControle;
        private readonly Parametro _parametro;
        /// <summary>
        /// Parser shared by the barcode, digitable-line and update handlers; each assignment of
        /// LinhaDigitavel or CodigoDeBarras replaces what the others read through BoletoTemValor,
        /// LinhaEhValida and the like.
        /// </summary>
        private LinhaDigitavelDoBoleto _linhaDigitavelDoBoleto = new LinhaDigitavelDoBoleto();
        /// <summary>
        /// Set by the last key pressed in the digitable-line field; starts true so the first
        /// Validating runs its check.
        /// </summary>
        private bool _ehParaValidar;

        private Obberel.UI.GroupBox groupBox1;
        private Obberel.UI.DataGrid gridBoletos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBoletos;
        private Obberel.UI.Button buttonCancel;
        private Obberel.UI.Button buttonOK;
        private Obberel.UI.GroupBox groupBox2;
        private Obberel.UI.Button cmdAtualizar;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.EditTextCalc totalSelecionadoEdit;
        private Obberel.UI.StaticText itemDeFormulariotxt;
        private Obberel.UI.ComboBoxSimple ItemFormularioCombo;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.EditMemo observacoesEdit;
        private Obberel.UI.ComboBoxSimple contratoCombo;
        private Obberel.UI.CheckBox ckbBarras;
        private Obberel.UI.CheckBox ckbDescontoPorInstrucao;
        private Obberel.UI.CheckBox ckbLinha;
        private Obberel.UI.ComboBoxSimple formaDePagamentoBancoCombo;
        private Obberel.UI.ComboBoxSimple segmentoBoletoCombo;
        private Obberel.UI.StaticText contratoStatic;
        private Obberel.UI.EditText identificadorFgtsEdit;
        private Obberel.UI.EditText codigoDaReceitaEdit;
        private Obberel.UI.EditText valorDoBoletoEdit;
        private Obberel.UI.StaticText identificadorFgtsStatic;
        private Obberel.UI.StaticText codigoDaReceitaStatic;
        private Obberel.UI.StaticText valorBoletoLabel;
        private Obberel.UI.StaticText dataPagamentoLavel;
        private Obberel.UI.EditDateTime dataDoPagamentoEdit;
        private Obberel.UI.StaticText formaDePagamentoBancoStatic;
        private Obberel.UI.StaticText vencimentoStatic;
        private Obberel.UI.OptionBtn boletoConcessionariaOption;
        private Obberel.UI.OptionBtn boletoBancarioOption;
        private Obberel.UI.StaticText obervacoesLabel;
        private Obberel.UI.ComboBox bancosCombo;
        private Obberel.UI.StaticText bancoLabel;
        private Obberel.UI.EditText linhaDigitavalEdit;
        private Obberel.UI.StaticText linhaDigitavelLabel;
        private Obberel.UI.EditText codigoDeBarrasEdit;
        private Obberel.UI.StaticText codigoDeBarrasLabel;
        private Obberel.UI.StaticText lbBeneficiario;
        private Obberel.UI.ComboBoxSimple cbBeneficiario;
        private Obberel.UI.CheckBox chkPermitirPagaBoletoMultaJuros;
        private Obberel.UI.CheckBox chkNaoValidarCredito;
        private Obberel.UI.EditDateTime vencimentoEdit;
        private System.ComponentModel.IContainer components = null;

        public ConfirmaBoletoEmLoteForm(
            ITodosOsBancos todosOsBancos,
            ITodosOsTiposDeFormasDePagamentoBanco todosOsTiposDeFormasDePagamentoBanco,
            ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento,
            List<Boleto> listaDePrevisao,
            ParametroParaBoletoEmLote parametroParaBoletoEmLote,
            IServicoDoContrato servicoDoContrato,
            ITodosOsSboItensDeFormulario todosOsSboItensDeFormulario,
            ITodosOsParametros todosOsParametros,
            ITodosTipoSegmentoDeBoleto todosTipoSegmentoDeBoleto,
            ITodosOsTiposDeBoleto todosOsTiposDeBoleto,
            IServicoDePagamento servicoDePagamento,
            ITodosOsParceiroContato todosOsParceiroContato)
        {
            // Runs first so every control exists before the fields, handlers and set-up calls
            // below touch them.
            InitializeComponent();
            _todosOsBancos = todosOsBancos;
            _todosOsTiposDeFormasDePagamentoBanco = todosOsTiposDeFormasDePagamentoBanco;
            _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento = todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento;
            _listaDePrevisao = listaDePrevisao;
            _parametroParaBoletoEmLote = parametroParaBoletoEmLote;
            _servicoDoContrato = servicoDoContrato;
            _todosOsSboItensDeFormulario = todosOsSboItensDeFormulario;
            _todosTipoSegmentoDeBoleto = todosTipoSegmentoDeBoleto;
            _todosOsTiposDeBoleto = todosOsTiposDeBoleto;
            _servicoDePagamento = servicoDePagamento;
            // The null-conditional keeps a null list from throwing here; the selection is then
            // null.
            _boletoSelecionado = listaDePrevisao?.FirstOrDefault();
            // Falling back to a default Parametro lets later reads of its flags skip null checks.
            _parametro = todosOsParametros.Obter() ?? new Parametro();
            _todosOsParceiroContato = todosOsParceiroContato;
            _ehParaValidar = true;

            // Screen set-up and data filling run before the click and check handlers below are
            // attached.
            PrepararTela();
            PreencherDaddos();
            buttonOK.Click += ButtonOK_Click;
            buttonCancel.Click += ButtonCancel_Click;
            cmdAtualizar.Click += CmdAtualizar_Click;
            ckbBarras.CheckedChanged += ckbBarras_CheckedChanged;
            ckbLinha.CheckedChanged += ckbLinha_CheckedChanged;
            chkPermitirPagaBoletoMultaJuros.CheckedChanged +=  ChkPermitirPagaBoletoMultaJuros_CheckedChanged;
            WindowState = FormWindowState.Maximized;
            // Runs after the window is maximised and every handler is attached, as the last
            // constructor step.
            SetarDataDeVencimentoComTributosGnre();
        }

        /// <summary>
        /// Only unlocks the value field, and only when the parameter forbids changing fines and
        /// interest; unchecking the box does not lock the field again.
        /// </summary>
        private void ChkPermitirPagaBoletoMultaJuros_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sender is CheckBox checkEdit)) return;
            if (_parametro.NaoPermitirAlterarMultasJuros && checkEdit.Checked) 
            {
                valorDoBoletoEdit.Properties.ReadOnly = false;
            }
        }

        /// <summary>
        /// ckbLinha and ckbBarras act as a pair: checking one enables its editor, makes the other
        /// editor read-only, and sets the other box to the opposite state, which runs that box's
        /// handler in turn.
        /// </summary>
        private void ckbLinha_CheckedChanged(object sender, EventArgs e)
        {
            var ckb = (CheckBox) sender;
            linhaDigitavalEdit.Enabled = ckb.Checked;
            codigoDeBarrasEdit.Enabled = !ckb.Checked;
            linhaDigitavalEdit.Properties.ReadOnly = !ckb.Checked;
            codigoDeBarrasEdit.Properties.ReadOnly = ckb.Checked;
            // For example, checking ckbLinha sets ckbBarras to false; ckbBarras_CheckedChanged
            // then sets ckbLinha to true, the value it already has, so the pair ends opposite.
            ckbBarras.Checked = !ckb.Checked;
            if (ckb.Checked) linhaDigitavalEdit.Focus();
            SetaDataVencimentoCasoBoletosTributosGnre();
        }

        /// <summary>
        /// Mirror of ckbLinha_CheckedChanged with the roles of the barcode and digitable-line
        /// editors swapped.
        /// </summary>
        private void ckbBarras_CheckedChanged(object sender, EventArgs e)
        {
            var ckb = (CheckBox) sender;
            linhaDigitavalEdit.Enabled = !ckb.Checked;
            codigoDeBarrasEdit.Enabled = ckb.Checked;
            linhaDigitavalEdit.Properties.ReadOnly = ckb.Checked;
            codigoDeBarrasEdit.Properties.ReadOnly = !ckb.Checked;
            ckbLinha.Checked = !ckb.Checked;
            if (ckb.Checked) codigoDeBarrasEdit.Focus();
            SetaDataVencimentoCasoBoletosTributosGnre();
        }

        /// <summary>
        /// Applies the form to the selected boleto, validates it and records the result on the
        /// boleto, so the grid can show which rows are ready. Validity and log are set on both the
        /// success and failure paths.
        /// </summary>
        private void CmdAtualizar_Click(object sender, EventArgs e)
        {
            // Saved before any change because RefreshData can move focus; it is restored on both
            // paths so the user stays on the same row.
            var focusedRowHandle = gridViewBoletos.FocusedRowHandle;
            try
            {
                // Both fields must be non-empty, whichever one was typed; an empty one goes to the
                // catch block, which marks the boleto invalid with this message.
                if(string.IsNullOrEmpty(codigoDeBarrasEdit.EditValue?.ToString()) ||
                   string.IsNullOrEmpty(linhaDigitavalEdit.EditValue?.ToString())
                  ) throw new Exception("Código de Barras Inválido!");
                
                
                _formularioControle.PreencherPropriedades(_boletoSelecionado);
                
                // A boleto whose payment is not a MeioDePagamentoBoleto is left as is: no
                // validation, no log change and no grid refresh.
                if (!(_boletoSelecionado.MeioDePagamento is MeioDePagamentoBoleto meioDePagamentoBoleto)) return;
                 // When fines and interest may be paid, the boleto total is recomputed as the sum
                 // of its installments' TotalDoPagamento instead of keeping the value from the
                 // form.
                 if (_boletoSelecionado.PermitirPagaBoletoMultaJuros)
                     _boletoSelecionado.BoeSum = _boletoSelecionado.Parcelas.Sum(c => c.TotalDoPagamento);
                 
                meioDePagamentoBoleto.CodigoDoBanco = _boletoSelecionado.BPBankCod;
                meioDePagamentoBoleto.CodigoBarras = _boletoSelecionado.CodigoBarras;
                meioDePagamentoBoleto.LinhaDigitavel = _boletoSelecionado.LinhaDigitavel;
                meioDePagamentoBoleto.Vencimento = _boletoSelecionado.DueDate;
                meioDePagamentoBoleto.DataDePagamento = _boletoSelecionado.PmntDate;
                meioDePagamentoBoleto.SegmentoDoBoleto = (TipoSegmentoDeBoletoEnum) _boletoSelecionado.SegmentoDoBoleto;
                meioDePagamentoBoleto.FormaDePagamentoBanco = (TiposDeFormaDePagamentoBancoEnum) _boletoSelecionado.FormaDePagamentoBanco;
                meioDePagamentoBoleto.CodigoDoContrato = _boletoSelecionado.CodigoDoContrato;
                meioDePagamentoBoleto.CodigoDaReceita = _boletoSelecionado.CodigoDaReceita;
                meioDePagamentoBoleto.IdentificadorFgts = _boletoSelecionado.IdentificadorFgts;
                meioDePagamentoBoleto.DescontoPorInstrucao = _boletoSelecionado.DescontoPorInstrucao;
                meioDePagamentoBoleto.ItemDeFormulario = _boletoSelecionado.ItemDeFormulario;
                meioDePagamentoBoleto.TipoDoBoleto = _boletoSelecionado.TipoBoleto.To<int>();
                meioDePagamentoBoleto.Observacao = _boletoSelecionado.Observacao;
                meioDePagamentoBoleto.TipoDePagamento = _boletoSelecionado.TipoMeioPagamentoEnum;
                // Reads the shared parser, so this reflects the last barcode or line parsed, not
                // necessarily this boleto's stored code.
                meioDePagamentoBoleto.BoletoSemValor = !_linhaDigitavelDoBoleto.BoletoTemValor;
                meioDePagamentoBoleto.TotalDoPagamento = _boletoSelecionado.BoeSum;
                meioDePagamentoBoleto.BeneficiarioDePagamento = _boletoSelecionado.BeneficiarioDePagamento;
                meioDePagamentoBoleto.PermitirPagaBoletoMultaJuros = _boletoSelecionado.PermitirPagaBoletoMultaJuros;
                
                // Any segment other than Empresa is treated as a tax payment. For example, a
                // non-Empresa segment sets both the meio and the boleto to Tributo; Empresa sets
                // both to Boleto.
                if (meioDePagamentoBoleto.SegmentoDoBoleto != TipoSegmentoDeBoletoEnum.Empresa)
                {
                    meioDePagamentoBoleto.TipoDePagamento = TiposDeMeioPagamento.Tributo;
                    _boletoSelecionado.TipoMeioPagamentoEnum = TiposDeMeioPagamento.Tributo;
                }
                else
                {
                    meioDePagamentoBoleto.TipoDePagamento = TiposDeMeioPagamento.Boleto;
                    _boletoSelecionado.TipoMeioPagamentoEnum = TiposDeMeioPagamento.Boleto;
                }
                
                // Installment values are checked against the meio before the meio's own rules; a
                // failure in either jumps to the catch block with that message.
                _servicoDePagamento.ValidarValorDasParcelasDoBoleto(_boletoSelecionado.Parcelas, meioDePagamentoBoleto);
                
                meioDePagamentoBoleto.ValidateAndThrow();
                
                // Reached only when both validations pass; the log is cleared so earlier failure
                // text does not stay on the row.
                _boletoSelecionado.BoletoEhValido = true;
                _boletoSelecionado.LogValidacao = "";
                
                // A partner with credit makes the boleto invalid even after passing validation,
                // unless the user chose not to validate credit.
                if (_boletoSelecionado.ParceiroTemCredito && !_boletoSelecionado.NaoValidarCredito)
                {
                    _boletoSelecionado.BoletoEhValido = false;
                    _boletoSelecionado.LogValidacao = _boletoSelecionado.ParceiroTemCreditoMensagem;
                }

                // With the branch default contract enabled and no contract code on the boleto (0),
                // the service adds its own checks and log; the same call is made in the catch
                // block so it runs whatever the outcome.
                if (_parametroParaBoletoEmLote.PagarNoContratoPadraoDaFilial && _boletoSelecionado.CodigoDoContrato == 0)
                {
                    _servicoDePagamento.ValidarEPreencherLogParaContratoPadraoFilial
                    (
                        _parametroParaBoletoEmLote.PagarNoContratoPadraoDaFilial,
                        _boletoSelecionado
                    );
                }
                
                gridViewBoletos.RefreshData();
                gridViewBoletos.FocusedRowHandle = focusedRowHandle;
            }
            catch (Exception exception)
            {
                // Any failure above, including the empty-code check, marks the row invalid.
                _boletoSelecionado.BoletoEhValido = false;
                // Turns the exception text into one grid line. For example "Validation failed: \n
                // -- Valor" becomes "  -- Valor": the prefix is removed and each newline or
                // carriage return becomes a space.
                _boletoSelecionado.LogValidacao = exception.Message.Replace("Validation failed: ","").Replace("\n"," ").Replace("\r"," ");

                if (_boletoSelecionado.ParceiroTemCredito && !_boletoSelecionado.NaoValidarCredito)
                {
                    // On failure the credit message is appended after ", " instead of replacing
                    // the validation text.
                    _boletoSelecionado.LogValidacao = _boletoSelecionado.LogValidacao + ", " + _boletoSelecionado.ParceiroTemCreditoMensagem;
                }

                if (_parametroParaBoletoEmLote.PagarNoContratoPadraoDaFilial && _boletoSelecionado.CodigoDoContrato == 0)
                {
                    _servicoDePagamento.ValidarEPreencherLogParaContratoPadraoFilial
                    (
                        _parametroParaBoletoEmLote.PagarNoContratoPadraoDaFilial,
                        _boletoSelecionado
                    );
                }
                
                gridViewBoletos.RefreshData();
                gridViewBoletos.FocusedRowHandle = focusedRowHandle;
                // The error is also shown to the user after the row has been updated and
                // refocused.
                ShowMessageError(
                    exception, false);
            }
        }

        #region Montar Formulario
        
        /// <summary>
        /// Attaches the digitable-line and barcode handlers, locks the fields derived from parsing,
        /// and starts in barcode mode. It then fills the form-item list and applies control
        /// formatting.
        /// </summary>
        private void PrepararTela()
        {
            linhaDigitavalEdit.EditValueChanging += EditorDeLinhaDigitacalDoBoleto_EditValueChanging;
            linhaDigitavalEdit.Validating += LinhaDigitavalEdit_Validating;
            linhaDigitavalEdit.KeyDown += LinhaDigitavalEdit_KeyDown;
            codigoDeBarrasEdit.KeyDown += CodigoDeBarrasEdit_KeyDown;
            
            // The bank and boleto-type controls are filled only from the parsed code, so the user
            // cannot edit them directly.
            bancosCombo.Properties.ReadOnly = true;
            boletoBancarioOption.Enabled = false;
            boletoConcessionariaOption.Enabled = false;
            // The skip-credit-check option is offered only when the parameter blocks payments to
            // suppliers with credit.
            chkNaoValidarCredito.Visible = _parametro.NaoGerarPagamentoParaFornecedorComCredito;
            // A simple mask with blanks not ignored and no placeholders shown keeps the typed line
            // text free of mask characters before it is normalised.
            linhaDigitavalEdit.Properties.Mask.MaskType = MaskType.Simple;
            linhaDigitavalEdit.Properties.Mask.IgnoreMaskBlank = false;
            linhaDigitavalEdit.Properties.Mask.ShowPlaceHolders = false;
            formaDePagamentoBancoCombo.EditValueChanged += FormaDePagamentoBancoCombo_EditValueChanged;
            ckbBarras.Checked = true;
            PreencherItensDeFormulario();
            FormatarControlesDoFormulario();
        }

        /// <summary>
        /// Only Tab leaves validation on; any other key turns it off until the next key, so
        /// Validating checks the line only when the last key pressed in the field was Tab.
        /// </summary>
        private void LinhaDigitavalEdit_KeyDown(object sender, KeyEventArgs e)
        {
            _ehParaValidar = e.KeyCode == Keys.Tab;
        }

        /// <summary>
        /// Keeps focus in the digitable-line field while its text is not a valid line. Empty text
        /// and non-Tab exits are let through unchecked.
        /// </summary>
        private void LinhaDigitavalEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!_ehParaValidar) return;
            if (!(sender is EditText emitraTexto)) return;
            if (string.IsNullOrEmpty(emitraTexto.EditValue?.ToString())) return;
            // Spaces and symbols are removed so formatted and unformatted input parse the same
            // way.
            _linhaDigitavelDoBoleto.LinhaDigitavel =
                emitraTexto.EditValue.ToString().Trim().RemovaEspacos().RemovaSimbolos();
            if (_linhaDigitavelDoBoleto.LinhaEhValida) return;
            e.Cancel = !_linhaDigitavelDoBoleto.LinhaEhValida;
        }

        /// <summary>
        /// On Enter, turns a scanned or typed barcode into its digitable line. Fields derived from
        /// the old code are cleared first so stale bank, dates or value are not left behind.
        /// </summary>
        private void CodigoDeBarrasEdit_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Enter) return;
                // Read before the empty check; any exception from here on is shown as a message
                // instead of leaving the handler.
                var codigoBarras = ((EditText) sender).EditValue.ToString();
                if (string.IsNullOrEmpty(codigoBarras)) return;
                _linhaDigitavelDoBoleto.CodigoDeBarras = codigoBarras;
                boletoBancarioOption.Checked = false;
                boletoConcessionariaOption.Checked = false;
                bancosCombo.EditValue = string.Empty;
                observacoesEdit.EditValue = string.Empty;
                vencimentoEdit.EditValue = null;
                dataDoPagamentoEdit.EditValue = null;
                valorDoBoletoEdit.EditValue = null;
                _linhaDigitavelDoBoleto.GeraLinhaDigitavel();
                // The generated line is written into the line editor so both fields show the same
                // boleto.
                linhaDigitavalEdit.EditValue = _linhaDigitavelDoBoleto.LinhaDigitavel;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        /// <summary>
        /// Shows the extra tax fields that match the chosen bank payment form. A null or 0 code
        /// leaves visibility as it is.
        /// </summary>
        private void FormaDePagamentoBancoCombo_EditValueChanged(object sender, EventArgs e)
        {
            int? codigoFpBanco = (sender as ComboBoxSimple)?.ObterCodigoGenerico<int>(0);
            if (codigoFpBanco == null || codigoFpBanco == 0) return;
            // ArrecadacaoGuia shows only the revenue code, limited to 6 characters.
            // ArrecadacaoFGTS shows both the FGTS identifier and the revenue code. Any other form
            // hides both.
            if (codigoFpBanco == ((int) TiposDeFormaDePagamentoBancoEnum.ArrecadacaoGuia))
            {
                codigoDaReceitaEdit.Properties.MaxLength = 6;
                codigoDaReceitaEdit.Visible = codigoDaReceitaStatic.Visible = true;
                identificadorFgtsEdit.Visible = identificadorFgtsStatic.Visible = false;
            }
            else
            {
                identificadorFgtsEdit.Visible = identificadorFgtsStatic.Visible = codigoFpBanco == ((int) TiposDeFormaDePagamentoBancoEnum.ArrecadacaoFGTS);
                codigoDaReceitaEdit.Visible = codigoDaReceitaStatic.Visible = identificadorFgtsEdit.Visible;
            }
        }

        #endregion

        #region Logica De Montar Linha Digitavel

        /// <summary>
        /// Reparses the digitable line on every change, clears everything derived from the previous
        /// code, and fills bank, dates and value from the new line when it is valid.
        /// </summary>
        private void EditorDeLinhaDigitacalDoBoleto_EditValueChanging(object sender, ChangingEventArgs e)
        {
            try
            {
                // A null new value leaves the current fields untouched.
                if (e.NewValue == null) return;
                _linhaDigitavelDoBoleto.LinhaDigitavel = e.NewValue.ToString().Trim().RemovaEspacos().RemovaSimbolos();
                boletoBancarioOption.Checked = false;
                boletoConcessionariaOption.Checked = false;
                codigoDeBarrasEdit.EditValue = string.Empty;
                bancosCombo.EditValue = null;
                observacoesEdit.EditValue = string.Empty;
                vencimentoEdit.EditValue = null;
                vencimentoEdit.EditValue = null;
                dataDoPagamentoEdit.EditValue = null;
                valorDoBoletoEdit.EditValue = null;
                // Called with the raw new text, not the normalised one held by the parser.
                DefinirFormatacaoDaLinha(e.NewValue.ToString());
                // The barcode stays locked while the line is valid, so the line is the source for
                // both fields.
                codigoDeBarrasEdit.Properties.ReadOnly = _linhaDigitavelDoBoleto.LinhaEhValida;

                // An invalid or still incomplete line hides the boleto controls and stops here,
                // leaving the derived fields cleared.
                if (!_linhaDigitavelDoBoleto.LinhaEhValida)
                {
                    OcultarControlesDeBoleto();
                    return;
                }

                // Each option is both checked and visible only when it matches the parsed type;
                // normal boletos and concessionaire payments are exclusive.
                boletoBancarioOption.Checked = boletoBancarioOption.Visible = _linhaDigitavelDoBoleto.TipoDeBoleto == TiposDeMeioDePagamentoBoleto.Normal;
                boletoConcessionariaOption.Checked = boletoConcessionariaOption.Visible = _linhaDigitavelDoBoleto.TipoDeBoleto == TiposDeMeioDePagamentoBoleto.Concessionaria;

                PreparaControlesBoleto();
                PreparaControlesBoletoArrecadacao();

                var contratoBancario = _parametroParaBoletoEmLote.Contrato;

                // The due date is editable when the line carries no due date, or when the contract
                // allows paying overdue boletos.
                vencimentoEdit.Properties.ReadOnly = _linhaDigitavelDoBoleto.BoletoTemVencimento && !contratoBancario.NaoBloquearBoletoVencido;
                bancosCombo.EditValue = _linhaDigitavelDoBoleto.CodigoDoBanco;
                
                if (_linhaDigitavelDoBoleto.BoletoTemVencimento)
                {
                    vencimentoEdit.EditValue = _linhaDigitavelDoBoleto.DataDeVencimento;
                    // The payment date is either the due date itself or the batch's fixed payment
                    // date, chosen by the batch parameter; with no due date in the line both stay
                    // empty.
                    dataDoPagamentoEdit.EditValue = _parametroParaBoletoEmLote.SugerirVencimentoComoDataDePagamento
                        ? _linhaDigitavelDoBoleto.DataDeVencimento
                        : _parametroParaBoletoEmLote.DataDoPagamento;
                }

                // A value encoded in the line locks the field; a line without a value leaves it
                // open so the user can type the amount.
                valorDoBoletoEdit.Properties.ReadOnly = _linhaDigitavelDoBoleto.BoletoTemValor;
                ((MeioDePagamentoBoleto) _boletoSelecionado.MeioDePagamento).BoletoSemValor = !_linhaDigitavelDoBoleto.BoletoTemValor;
                if (_linhaDigitavelDoBoleto.BoletoTemValor)
                {
                    valorDoBoletoEdit.EditValue = _linhaDigitavelDoBoleto.ValorDoBoleto;
                }

                // Same unlock rule as ChkPermitirPagaBoletoMultaJuros_CheckedChanged, applied
                // after the value lock above so it wins.
                if (_parametro.NaoPermitirAlterarMultasJuros && chkPermitirPagaBoletoMultaJuros.Checked)
                {
                    valorDoBoletoEdit.Properties.ReadOnly = false;
                }

                // The barcode derived from the line is shown last, after the field was cleared at
                // the start of this handler.
                codigoDeBarrasEdit.EditValue = _linhaDigitavelDoBoleto.CodigoDeBarras;
                ExibirControlesDoBoleto();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception,false);
            }
        }
        #endregion
        
    }
}
