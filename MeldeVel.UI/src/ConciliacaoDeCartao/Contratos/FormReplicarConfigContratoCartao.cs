/*
 * Copies the settings of one credit card contract to other contracts of the same consolidator,
 * chosen by the user in a grid. On construction it loads the consolidator and its operators, sets
 * up a read-only grid with checkbox multi-selection, fills the header boxes and an operator
 * filter, and lists candidate targets from the contract service. Checking rows switches the OK
 * button into apply mode. Clicking it then asks for confirmation and runs the service's
 * replication on a BackgroundWorker behind a modal progress dialog, and any worker error is
 * rethrown on the UI thread. Listing, clearing and a successful apply all put the button back into
 * close mode, where it only closes the dialog with OK.
 */
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Ninject;
using Obberel.DI.B1;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using static MeldeVel.Infra.Tipos.Extensoes.ConvertExtentions;
using Form = Obberel.UI.Form;
using Button = Obberel.UI.Button;
using DataGrid = Obberel.UI.DataGrid;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoDeCartao.Contratos
{
    public class FormReplicarConfigContratoCartao : Form
    {
        #region Atributos

        /// <summary>
        /// The contract whose settings are the source. It also supplies the consolidator code and
        /// the operator shown in the header, and it is passed to the service both when listing
        /// targets and when replicating.
        /// </summary>
        private readonly ContratoDeCartaoDeCredito _contratoDeCartao;
        /// <summary>
        /// Set once in FormatarControles from the source contract's consolidator code.
        /// FillControls, the operator filter and both service calls read it.
        /// </summary>
        private ConsolidadorDeCartao _consolidador;
        /// <summary>
        /// Holds only the operators of that consolidator. It feeds the grid's operator column
        /// directly and the filter combo through a copy.
        /// </summary>
        private List<OperadoraDeCartao> _todasOperadoras;

        /// <summary>
        /// Resolved once in the constructor and used both to list targets and to replicate.
        /// </summary>
        private readonly IServicoDeContratoDeCartaoDeCredito _servicoDeContratoDeCartaoDeCredito;

        private Button cmdOk;
        private StaticText staticText3;
        private EditText txtContract;
        private EditText txtContractDescription;
        private Button cmdCancel;
        private System.Windows.Forms.GroupBox gbContato;
        private DataGrid grdContrato;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewContrato;
        private StaticText staticText1;
        private EditText txtConsolidador;
        private EditText txtConsolidadorNome;
        private ComboBoxSimple operadoraCombo;
        private StaticText operadoraStatic;
        private Button cmdListar;
        private Button cmdLimpar;
        private EditText txtOperadoraCto;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Construtor

        /// <summary>
        /// Builds the dialog around the contract whose settings are copied; other contracts of its
        /// consolidator are listed as targets.
        /// </summary>
        public FormReplicarConfigContratoCartao(ContratoDeCartaoDeCredito contratoDeCartao)
        {
            // Must come first, because every later step reads or configures the designer controls.
            InitializeComponent();
            // Set before FormatarControles, which reads its consolidator code.
            _contratoDeCartao = contratoDeCartao;

            _servicoDeContratoDeCartaoDeCredito = this.Resolve<IServicoDeContratoDeCartaoDeCredito>();

            // FormatarControles must run before FillControls, because it loads _consolidador and
            // _todasOperadoras, which FillControls reads.
            FormatarControles();
            // Ends with AplicarFiltro, so the grid already holds targets when the dialog opens.
            FillControls();

            // The dialog opens in Ok mode, so the button only closes it until a row is selected.
            UpdateFormMode(cmdOk, BoFormMode.Ok);
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Loads the consolidator and its operators, then sets up the grid columns. Operator,
        /// status, account origin and receipt identifier columns show names through combos instead
        /// of raw codes.
        /// </summary>
        private void FormatarControles()
        {
            _consolidador = this.Resolve<ITodosConsolidadorDeCartao>().ObterPor(_contratoDeCartao.ConsolidadorCodigo);
            _todasOperadoras = this.Resolve<ITodasAsOperadoras>().ObterTodasPor(_consolidador.Codigo);

            var status = this.Resolve<ITodosStatusDoContratoDeCartao>().ObterTodos();
            var listOrigemContaContabilCartao = this.Resolve<ITodasOrigemContaContabilCartao>().ObterTodas();
            var listTipoDeIdenticadorDeComprovante = this.Resolve<ITodosTipoDeIdenticadorDeComprovante>().ObterTodos();

            ViewContrato.DefinirColunasCom<ContratoDeCartaoDeCredito>()
                .IncluirCampo(x => x.Codigo, "Codigo")
                .ComoNumerico()
                .IncluirCampo(x => x.NumeroDoContrato, "N° do Contrato")
                .IncluirCampo(x => x.Descricao, "Descrição")
                .IncluirCampo(x => x.OperadoraCodigo, "Operadora")
                .ComoCombo(_todasOperadoras, c => c.Codigo, c => c.Nome)
                .IncluirCampo(x => x.DataInicio, "Data do Contrato")
                .IncluirCampo(x => x.Status, "Status")
                .ComoCombo(status, c => c.Key, c => c.Value)
                .IncluirCampo(x => x.OrigemConta, "Origem das Contas")
                .ComoCombo(listOrigemContaContabilCartao, c => c.Key, c => c.Value)

                .IncluirCampo(x => x.IdentificarComprovantePor, "Identificar Comprovante por")
                .ComoCombo(listTipoDeIdenticadorDeComprovante, c => c.Key, c => c.Value);

            // Checkbox multi-selection is how targets are chosen, and SetAllEditable(false) keeps
            // the rows themselves read-only.
            ViewContrato.MultiSelecaoComCheckoBox();
            ViewContrato.SetAllEditable(false);
            ViewContrato.CreateMenuExport();

            // Subscribed last, so the grid is fully configured before selection changes start
            // driving the button mode.
            ViewContrato.SelectionChanged += ViewContrato_SelectionChanged;
        }

        /// <summary>
        /// Any selected row switches the button to apply mode. Clearing the selection switches it
        /// back to close mode.
        /// </summary>
        private void ViewContrato_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // SelectedRowsCount covers every checked row, so unchecking the last one returns the
            // button to close mode.
            if (ViewContrato.SelectedRowsCount > 0)
            {
                AtualizarFormModeParaReplicar();
            }
            else
            {
                AtualizarFormModeParaOk();
            }
        }

        private void AtualizarFormModeParaOk()
        {
            UpdateFormMode(cmdOk, BoFormMode.Ok);
        }

        /// <summary>
        /// The "Aplicar" label is set after UpdateFormMode, so it is the label shown while in
        /// update mode.
        /// </summary>
        private void AtualizarFormModeParaReplicar()
        {
            UpdateFormMode(cmdOk, BoFormMode.Update);

            cmdOk.Text = "Aplicar";
        }

        private void FillControls()
        {
            // These boxes are disabled in the designer, so they only display the source contract
            // and its consolidator.
            txtConsolidador.EditValue = _consolidador.Codigo;
            txtConsolidadorNome.EditValue = _consolidador.Nome;

            txtContract.EditValue = _contratoDeCartao.Codigo;
            txtContractDescription.EditValue = _contratoDeCartao.Descricao;

            // Must run before AplicarFiltro, which reads the combo item selected here.
            PreencherOperadoras();
            AplicarFiltro();
        }

        /// <summary>
        /// The "all operators" entry, with code "0", is added at the top only when there is more
        /// than one operator. With a single operator, the combo holds one item and is disabled, so
        /// that operator is the fixed filter.
        /// </summary>
        private void PreencherOperadoras()
        {
            // ToList gives a new list, so inserting the "all" entry leaves _todasOperadoras
            // unchanged, and the grid's operator column also uses that list.
            var todasOperadoras = _todasOperadoras.ToList();
            var operadoraTodas = new OperadoraDeCartao
            {
                Codigo = "0",
                CodigoExterno = "0",
                Nome = "Todas as Operadoras",
                ConsolidadorCodigo = _consolidador.Codigo,
            };

            if (todasOperadoras.Count > 1)
            {
                todasOperadoras.Insert(0, operadoraTodas);
            }

            // Shows the source contract's own operator, looked up by code in the same list.
            var operadoraSelecionada = todasOperadoras.FirstOrDefault(x => x.Codigo == _contratoDeCartao.OperadoraCodigo);
            txtOperadoraCto.EditValue = FormatarDescricaoOperadora(operadoraSelecionada);

            // Each item uses the operator's code as key and the "code - name" text as display.
            operadoraCombo.PreencherComboCom(todasOperadoras, c => c.Codigo, FormatarDescricaoOperadora);

            // Item 0 is the default filter: "all operators" when there are several, otherwise the
            // only operator.
            operadoraCombo.SelectedItem = operadoraCombo.Properties.Items[0];

            // Example: three operators give four items and an enabled combo, while one operator
            // gives one item and a disabled combo.
            operadoraCombo.Enabled = operadoraCombo.Properties.Items.Count > 1;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult before Close lets the caller see Cancel.
                DialogResult = DialogResult.Cancel;

                Close();
            }
            catch (Exception excessao)
            {
                ShowMessageError(excessao);
            }
        }

        /// <summary>
        /// In Ok mode the button closes the dialog with OK. In update mode it copies the settings
        /// to the selected rows after the user confirms.
        /// </summary>
        private void cmdAplicar_Click(object sender, EventArgs e)
        {
            try
            {
                // With no checked row the button is in close mode, and this branch only returns OK
                // to the caller.
                if (FormMode == BoFormMode.Ok)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }

                // Read on the UI thread before the worker starts, so the worker uses this list and
                // never reads the grid.
                var contratos = ObterContratosSelecionados();

                // The exception reaches the outer catch and is shown as an error message. Nothing
                // is replicated.
                if (!contratos.Any())
                    throw new Exception("Não ha contraos selecionados para aplicar as configurações!");

                // Answering No returns without replicating, and the finally block still resets the
                // cursor.
                if (MessageBox("Deseja aplicar as configurações para os contratos selecionados", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

                // Reset to the default cursor in the finally block on every path, errors included.
                Cursor = Cursors.WaitCursor;

                // The copy runs on a worker thread while the modal progress bar keeps the UI
                // responsive.
                var worker = new BackgroundWorker();
                var barra = new FormBarraDeProgresso(worker, 1.To<int>());

                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                // Exceptions cannot leave DoWork on the UI thread. They are stored here and
                // rethrown after the progress dialog returns, so the outer catch reports them.
                Exception excessao = null;

                // Runs on the worker thread, so it must not touch controls. It works only from
                // contratos, the form's fields and the worker.
                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        string mensagem = "Aguarde.. Aplicando as configurações para os contratos";

                        // Checked once, before the first progress report and the service call.
                        worker.ThowIfTherIsCancelationPeding();
                        // The first step reports zero out of the number of selected contracts
                        // before the service begins its own reporting.
                        worker.StepProgress(0, contratos.Count, mensagem);

                        // The service reports each step through this callback as position, total
                        // and message.
                        _servicoDeContratoDeCartaoDeCredito.ReplicarConfiguracoes(_consolidador, _contratoDeCartao, contratos, (posicao, total, mensagem) =>
                        {
                            worker.StepProgress(posicao, total, mensagem);
                        });
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };

                // Started before ShowDialog, so the work is already running while the progress
                // dialog is modal.
                worker.RunWorkerAsync();
                // ShowDialog blocks here, so the code below sees excessao only after the progress
                // dialog has closed.
                barra.ShowDialog(this);

                // Rethrown on the UI thread. The outer catch then shows it, and the mode change
                // and success message below are skipped.
                if (excessao != null)
                    throw excessao;

                // After a successful copy, the button goes back to close mode.
                AtualizarFormModeParaOk();
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception excessao)
            {
                ShowMessageError(excessao);
            }
            finally
            {
                // Runs after a success, an error or an early return.
                Cursor = Cursors.Default;
            }
        }

        private List<ContratoDeCartaoDeCredito> ObterContratosSelecionados()
        {
            // Returns the bound ContratoDeCartaoDeCredito objects of the checked rows, which are
            // the same objects handed to the service.
            return ViewContrato.GetRowsSelected<ContratoDeCartaoDeCredito>();
        }

        private void cmdListar_Click(object sender, EventArgs e)
        {
            try
            {
                // Reloads using whichever operator is currently chosen in the combo. Errors from
                // the service appear as a message.
                AplicarFiltro();
            }
            catch (Exception excessao)
            {
                ShowMessageError(excessao);
            }
        }

        /// <summary>
        /// Reloading the grid replaces its rows, so the button first goes back to close mode.
        /// Targets are the contracts the service returns for the source contract, consolidator and
        /// chosen operator.
        /// </summary>
        private void AplicarFiltro()
        {
            AtualizarFormModeParaOk();

            // The selected item is an OperadoraDeCartao and may be the added "all" entry with code
            // "0". It is passed to the service as is.
            var operadoraSelecionada = operadoraCombo.ObterSelecionadoGenerico<OperadoraDeCartao>();
            var listOtherContracts = _servicoDeContratoDeCartaoDeCredito.ObterContratosParaReplicarConfiguracao(_contratoDeCartao, _consolidador, operadoraSelecionada);
            ViewContrato.GridControl.DataSource = listOtherContracts;

            // Sizes the columns to fit the rows just loaded.
            ViewContrato.BestFitColumns();
        }

        private void cmdLimpar_Click(object sender, EventArgs e)
        {
            try
            {
                // Resets the filter to its default and empties the grid. Listing again is needed
                // to see targets.
                operadoraCombo.SelectedItem = operadoraCombo.Properties.Items[0];
                // With an empty list no row can be checked, which is why the button also goes back
                // to close mode.
                ViewContrato.GridControl.DataSource = new List<ContratoDeCartaoDeCredito>();
                AtualizarFormModeParaOk();
            }
            catch (Exception excessao)
            {
                ShowMessageError(excessao);
            }
        }

        /// <summary>
        /// Used for both the combo items and the read-only operator box. For example, code "3" and
        /// name "Visa" give "3 - Visa ", including the trailing space.
        /// </summary>
        internal static string FormatarDescricaoOperadora(OperadoraDeCartao operadoraDeCartao)
        {
            return $"{operadoraDeCartao.Codigo} - {operadoraDeCartao.Nome} ";
        }

        /// <summary>
        /// The designer container is disposed only when disposing is true. The base form then
        /// releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            cmdOk = new Button();
            staticText3 = new StaticText();
            txtContract = new EditText();
            txtContractDescription = new EditText();
            cmdCancel = new Button();
            gbContato = new System.Windows.Forms.GroupBox();
            grdContrato = new DataGrid();
            ViewContrato = new DevExpress.XtraGrid.Views.Grid.GridView();
            staticText1 = new StaticText();
            txtConsolidador = new EditText();
            txtConsolidadorNome = new EditText();
            operadoraCombo = new ComboBoxSimple();
            operadoraStatic = new StaticText();
            cmdListar = new Button();
            cmdLimpar = new Button();
            txtOperadoraCto = new EditText();

            ((System.ComponentModel.ISupportInitialize)txtContract.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtContractDescription.Properties).BeginInit();
            gbContato.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdContrato).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ViewContrato).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtConsolidador.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtConsolidadorNome.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)operadoraCombo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtOperadoraCto.Properties).BeginInit();
            SuspendLayout();

            cmdOk.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            cmdOk.Location = new System.Drawing.Point(6, 482);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(75, 23);
            cmdOk.TabIndex = 0;
            cmdOk.Text = "OK";
            cmdOk.ToolTip = "Aplicar as configurações para os contratos selecionados";
            cmdOk.Click += cmdAplicar_Click;

            staticText3.LinkedTo = txtContract;
            staticText3.Location = new System.Drawing.Point(11, 12);
            staticText3.Name = "staticText3";
            staticText3.Size = new System.Drawing.Size(117, 17);
            staticText3.TabIndex = 13;
            staticText3.Text = "Contrato de Cartão";

            txtContract.DataSourceInformation = null;
            txtContract.Enabled = false;
            txtContract.Location = new System.Drawing.Point(128, 12);
            txtContract.Name = "txtContract";
            txtContract.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtContract.Properties.Appearance.Options.UseFont = true;
            txtContract.Properties.Appearance.Options.UseTextOptions = true;
            txtContract.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContract.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContract.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtContract.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtContract.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtContract.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtContract.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtContract.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContract.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtContract.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtContract.Properties.AutoHeight = false;
            txtContract.Properties.DisplayFormat.FormatString = "f0";
            txtContract.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContract.Properties.EditFormat.FormatString = "f0";
            txtContract.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContract.Size = new System.Drawing.Size(101, 17);
            txtContract.TabIndex = 14;

            txtContractDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtContractDescription.DataSourceInformation = null;
            txtContractDescription.Enabled = false;
            txtContractDescription.Location = new System.Drawing.Point(232, 12);
            txtContractDescription.Name = "txtContractDescription";
            txtContractDescription.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtContractDescription.Properties.Appearance.Options.UseFont = true;
            txtContractDescription.Properties.Appearance.Options.UseTextOptions = true;
            txtContractDescription.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContractDescription.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContractDescription.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtContractDescription.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtContractDescription.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtContractDescription.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtContractDescription.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtContractDescription.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContractDescription.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtContractDescription.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtContractDescription.Properties.AutoHeight = false;
            txtContractDescription.Properties.DisplayFormat.FormatString = "f0";
            txtContractDescription.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContractDescription.Properties.EditFormat.FormatString = "f0";
            txtContractDescription.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContractDescription.Size = new System.Drawing.Size(308, 17);
            txtContractDescription.TabIndex = 14;

            cmdCancel.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            cmdCancel.Location = new System.Drawing.Point(87, 482);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(75, 23);
            cmdCancel.TabIndex = 0;
            cmdCancel.Text = "Cancelar";
            cmdCancel.Click += cmdCancel_Click;

            gbContato.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            gbContato.Controls.Add(grdContrato);
            gbContato.Location = new System.Drawing.Point(11, 73);
            gbContato.Name = "gbContato";
            gbContato.Size = new System.Drawing.Size(791, 398);
            gbContato.TabIndex = 17;
            gbContato.TabStop = false;
            gbContato.Text = "Contratos de Cartão";

            grdContrato.Dock = System.Windows.Forms.DockStyle.Fill;
            grdContrato.DontSavePosition = false;
            grdContrato.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdContrato.Location = new System.Drawing.Point(3, 16);
            grdContrato.MainView = ViewContrato;
            grdContrato.Name = "grdContrato";
            grdContrato.Size = new System.Drawing.Size(785, 379);
            grdContrato.TabIndex = 16;
            grdContrato.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { ViewContrato });

            ViewContrato.GridControl = grdContrato;
            ViewContrato.Name = "ViewContrato";
            ViewContrato.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            ViewContrato.OptionsBehavior.FocusLeaveOnTab = true;
            ViewContrato.OptionsDetail.EnableMasterViewMode = false;
            ViewContrato.OptionsNavigation.AutoFocusNewRow = true;
            ViewContrato.OptionsNavigation.EnterMoveNextColumn = true;
            ViewContrato.OptionsView.EnableAppearanceOddRow = true;
            ViewContrato.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            ViewContrato.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            ViewContrato.OptionsView.ShowGroupPanel = false;

            staticText1.LinkedTo = txtConsolidador;
            staticText1.Location = new System.Drawing.Point(11, 29);
            staticText1.Name = "staticText1";
            staticText1.Size = new System.Drawing.Size(117, 17);
            staticText1.TabIndex = 13;
            staticText1.Text = "Consolidador";

            txtConsolidador.DataSourceInformation = null;
            txtConsolidador.Enabled = false;
            txtConsolidador.Location = new System.Drawing.Point(128, 29);
            txtConsolidador.Name = "txtConsolidador";
            txtConsolidador.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtConsolidador.Properties.Appearance.Options.UseFont = true;
            txtConsolidador.Properties.Appearance.Options.UseTextOptions = true;
            txtConsolidador.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtConsolidador.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtConsolidador.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtConsolidador.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtConsolidador.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtConsolidador.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtConsolidador.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtConsolidador.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtConsolidador.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtConsolidador.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtConsolidador.Properties.AutoHeight = false;
            txtConsolidador.Properties.DisplayFormat.FormatString = "f0";
            txtConsolidador.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtConsolidador.Properties.EditFormat.FormatString = "f0";
            txtConsolidador.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtConsolidador.Size = new System.Drawing.Size(101, 17);
            txtConsolidador.TabIndex = 14;

            txtConsolidadorNome.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtConsolidadorNome.DataSourceInformation = null;
            txtConsolidadorNome.Enabled = false;
            txtConsolidadorNome.Location = new System.Drawing.Point(232, 29);
            txtConsolidadorNome.Name = "txtConsolidadorNome";
            txtConsolidadorNome.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtConsolidadorNome.Properties.Appearance.Options.UseFont = true;
            txtConsolidadorNome.Properties.Appearance.Options.UseTextOptions = true;
            txtConsolidadorNome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtConsolidadorNome.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtConsolidadorNome.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtConsolidadorNome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtConsolidadorNome.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtConsolidadorNome.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtConsolidadorNome.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtConsolidadorNome.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtConsolidadorNome.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtConsolidadorNome.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtConsolidadorNome.Properties.AutoHeight = false;
            txtConsolidadorNome.Properties.DisplayFormat.FormatString = "f0";
            txtConsolidadorNome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtConsolidadorNome.Properties.EditFormat.FormatString = "f0";
            txtConsolidadorNome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtConsolidadorNome.Size = new System.Drawing.Size(488, 17);
            txtConsolidadorNome.TabIndex = 14;

            operadoraCombo.DataSourceInformation = null;
            operadoraCombo.Location = new System.Drawing.Point(128, 46);
            operadoraCombo.Name = "operadoraCombo";
            operadoraCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            operadoraCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            operadoraCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            operadoraCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            operadoraCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            operadoraCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            operadoraCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            operadoraCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            operadoraCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            operadoraCombo.Properties.AutoHeight = false;
            operadoraCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            operadoraCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            operadoraCombo.Size = new System.Drawing.Size(218, 18);
            operadoraCombo.TabIndex = 19;

            operadoraStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            operadoraStatic.LinkedTo = operadoraCombo;
            operadoraStatic.Location = new System.Drawing.Point(12, 46);
            operadoraStatic.Name = "operadoraStatic";
            operadoraStatic.Size = new System.Drawing.Size(116, 18);
            operadoraStatic.TabIndex = 18;
            operadoraStatic.Text = "Operadora";

            cmdListar.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            cmdListar.Location = new System.Drawing.Point(733, 12);
            cmdListar.Name = "cmdListar";
            cmdListar.Size = new System.Drawing.Size(69, 23);
            cmdListar.TabIndex = 20;
            cmdListar.Text = "Listar";
            cmdListar.Click += cmdListar_Click;

            cmdLimpar.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            cmdLimpar.Location = new System.Drawing.Point(733, 40);
            cmdLimpar.Name = "cmdLimpar";
            cmdLimpar.Size = new System.Drawing.Size(69, 23);
            cmdLimpar.TabIndex = 21;
            cmdLimpar.Text = "Limpar";
            cmdLimpar.Click += cmdLimpar_Click;

            txtOperadoraCto.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtOperadoraCto.DataSourceInformation = null;
            txtOperadoraCto.Enabled = false;
            txtOperadoraCto.Location = new System.Drawing.Point(546, 12);
            txtOperadoraCto.Name = "txtOperadoraCto";
            txtOperadoraCto.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtOperadoraCto.Properties.Appearance.Options.UseFont = true;
            txtOperadoraCto.Properties.Appearance.Options.UseTextOptions = true;
            txtOperadoraCto.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtOperadoraCto.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtOperadoraCto.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtOperadoraCto.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtOperadoraCto.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtOperadoraCto.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtOperadoraCto.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtOperadoraCto.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtOperadoraCto.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtOperadoraCto.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtOperadoraCto.Properties.AutoHeight = false;
            txtOperadoraCto.Properties.DisplayFormat.FormatString = "f0";
            txtOperadoraCto.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtOperadoraCto.Properties.EditFormat.FormatString = "f0";
            txtOperadoraCto.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtOperadoraCto.Size = new System.Drawing.Size(174, 17);
            txtOperadoraCto.TabIndex = 14;

            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(830, 517);
            Controls.Add(cmdLimpar);
            Controls.Add(cmdListar);
            Controls.Add(operadoraCombo);
            Controls.Add(operadoraStatic);
            Controls.Add(gbContato);
            Controls.Add(txtConsolidadorNome);
            Controls.Add(txtContractDescription);
            Controls.Add(txtConsolidador);
            Controls.Add(txtOperadoraCto);
            Controls.Add(txtContract);
            Controls.Add(staticText1);
            Controls.Add(staticText3);
            Controls.Add(cmdCancel);
            Controls.Add(cmdOk);
            Name = "FormReplicarConfigContratoCartao";
            Text = "Replicar Configurações de Contrato de Cartão de Crédito";

            ((System.ComponentModel.ISupportInitialize)txtContract.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtContractDescription.Properties).EndInit();
            gbContato.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdContrato).EndInit();
            ((System.ComponentModel.ISupportInitialize)ViewContrato).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtConsolidador.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtConsolidadorNome.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)operadoraCombo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtOperadoraCto.Properties).EndInit();

            ResumeLayout(false);
        }


        #endregion
    }
}
