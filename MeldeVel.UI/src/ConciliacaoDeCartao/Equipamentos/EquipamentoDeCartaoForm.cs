/*
 * Shows one card terminal in a dialog, edits it, saves it, inactivates it, and records when it is
 * taken out and returned. The constructor builds a single property-to-control mapping, and both
 * directions of transfer use it: PreencherControles loads the entity from the service and fills
 * the screen, while PreencherPropriedades reads the screen back into the entity. FormMode drives
 * the behaviour. The change handlers move it from Ok to Update, each reload resets it, and Salvar
 * persists only in New or Update. Taking out and returning a terminal go through
 * EquipamentoDeCartaoRetiradaForm, which runs as a modal child. The screen is reloaded only when
 * that child returns OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Equipamentos;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
using DialogResult = System.Windows.Forms.DialogResult;


namespace MeldeVel.UI.ConciliacaoDeCartao.Equipamentos
{
    public class EquipamentoDeCartaoForm : Form
    {
        /// <summary>
        /// The entity being edited. PreencherControles replaces it with the object returned by
        /// ObterPor, so after any reload it is no longer the instance passed to the constructor.
        /// </summary>
        private EquipamentoDeCartao _equipamentoSelecionado;
        private readonly ITodosConsolidadorDeCartao _todosConsolidadorDeCartao;
        private readonly ITodosOsEnumeradores _todosOsEnumeradores;
        private readonly IServicoDeEquipamentoDeCartao _servicoDeEquipamentoDeCartao;
        /// <summary>
        /// The mapping between entity properties and controls. It is null until FormatarControles
        /// assigns it.
        /// </summary>
        private Pagamentos.Extensoes.IFormulario<EquipamentoDeCartao> _equipamentoDeCartaoForm;
        private readonly IPermissao _permissao;
        private TabControl tblContract;
        private DevExpress.XtraTab.XtraTabPage tabGeral;
        private Button cmdInativar;
        private Button cmdOK;
        private EditText descricaoEdit;
        private EditText nrSerieEdit;
        private StaticText nrSerieLb;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private StaticText descriptionStatic;
        private ComboBoxSimple statusCombo;
        private StaticText staticText2;
        private GroupBox gbHistoricos;
        private DataGrid grdHistorico;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewHistorico;
        private Button cmdDevolver;
        private Button cmdRetirar;
        private ComboBoxSimple adquirenteCombo;
        private StaticText staticText1;
        /// <summary>
        /// The Cancel button. InitializeComponent wires it to cmdCancel_Click.
        /// </summary>
        private Button button1;
        private EditText parceiroNomeEdit;
        private EditText parceiroEdit;
        private StaticText staticText3;
        private EditText projetoEdit;
        private StaticText staticText4;
        private LinkedButton lkbParceiro;
        private LinkedButton lkbProjeto;
        private EditText projetoNomeEdit;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The formMode argument is applied before the first fill. PreencherControles branches on
        /// it: New with an empty Codigo keeps the passed entity, and any other case loads the
        /// record by Codigo.
        /// </summary>
        public EquipamentoDeCartaoForm(
          EquipamentoDeCartao equipamentoDeCartao,
          BoFormMode formMode,
          ITodosConsolidadorDeCartao todosConsolidadorDeCartao,
          ITodosOsEnumeradores todosOsEnumeradores,
          IServicoDeEquipamentoDeCartao servicoDeEquipamentoDeCartao)
        {
            _equipamentoSelecionado = equipamentoDeCartao;
            _todosConsolidadorDeCartao = todosConsolidadorDeCartao;
            _todosOsEnumeradores = todosOsEnumeradores;
            _servicoDeEquipamentoDeCartao = servicoDeEquipamentoDeCartao;
            InitializeComponent();
            // Resolved after InitializeComponent. The handlers and Salvar use this instance for
            // their permission checks.
            _permissao = this.Resolve<IPermissao>();
            _permissao.TemPermisssao(Seguranca.ConciliacaoDeCartaoContrato, TipoDePermissaoEnum.Atualizar);
            UpdateFormMode(cmdOK, formMode);
            // FormatarControles builds _equipamentoDeCartaoForm. It must run before
            // SetEventChangeValueBindsControls and PreencherControles, since both read that
            // mapping.
            FormatarControles();
            // The change handlers are wired before the first fill. PreencherControles restores the
            // mode at its end, so the first fill does not leave the form in Update.
            SetEventChangeValueBindsControls();
            PreencherControles();
            // Retirar, Devolver and Inativar are wired here, after the first fill. OK and Cancel
            // are wired in InitializeComponent.
            cmdRetirar.Click += new EventHandler(CmdRetirar_Click);
            cmdDevolver.Click += new EventHandler(CmdDevolver_Click);
            cmdInativar.Click += new EventHandler(CmdInativar_Click);
        }

        private void CmdInativar_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ConciliacaoDeCartaoEquipamentoAdd, TipoDePermissaoEnum.Atualizar);
                // Screen values are pushed into the entity before the confirmation prompt.
                // Answering No leaves the entity changed, but nothing is persisted.
                PreencherPropriedades(_equipamentoSelecionado);

                // Any answer other than Yes returns without calling the service or reloading.
                if (MessageBox("Deseja inativar permanentimente o Equipamento selecionado?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                    return;

                // After inactivation the reload reads the stored status again, so the Inativar
                // button follows the persisted state.
                _servicoDeEquipamentoDeCartao.Inativar(_equipamentoSelecionado);
                PreencherControles();
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (System.Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void CmdDevolver_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ConciliacaoDeCartaoEquipamentoAdd, TipoDePermissaoEnum.Atualizar);
                // Edits on screen are copied into the entity before the dialog opens.
                // PreencherControles then reloads from the service once the dialog returns OK.
                PreencherPropriedades(_equipamentoSelecionado);

                // With no history row focused this throws before the dialog opens, and the catch
                // below shows the message.
                var equipamentoDeCartaoHistorico = ObterHistoricoSelecionado();
                // For a return, the selected history row is opened in Update mode, whereas Retirar
                // creates a new row in New mode.
                EquipamentoDeCartaoRetiradaForm equipamentoDeCartaoRetiradaForm = this.Resolve<EquipamentoDeCartaoRetiradaForm>(new KeyValuePair<string, object>("equipamentoDeCartaoHistorico", equipamentoDeCartaoHistorico), new KeyValuePair<string, object>("formMode", BoFormMode.Update));

                // On Cancel nothing is reloaded, so the entity keeps the screen values copied in
                // above.
                if (equipamentoDeCartaoRetiradaForm.ShowDialog(this) != DialogResult.OK)
                    return;

                // A worked case: the user edits the description, so Ok becomes Update, then
                // returns a terminal. After OK in the dialog this reload replaces the entity, the
                // unsaved description is lost, and the mode goes back to Ok.
                PreencherControles();
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (System.Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void CmdRetirar_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ConciliacaoDeCartaoEquipamentoUpdate, TipoDePermissaoEnum.Atualizar);
                PreencherPropriedades(_equipamentoSelecionado);
                // The terminal is saved first so that it has a persisted Codigo before a history
                // row refers to it. New mode saves with the Add permission, and Update mode with
                // the Update permission.
                Salvar();

                // The record is now persisted, so the mode becomes Ok. Pressing OK afterwards
                // closes the form without saving again.
                AtualizarStatusFormularioParaOk();
                // The new history row carries only the terminal's Codigo. The child form fills in
                // the rest.
                var equipamentoDeCartaoHistorico = new EquipamentoDeCartaoHistorico()
                {
                    EquipamentoCodigo = _equipamentoSelecionado.Codigo
                };
                EquipamentoDeCartaoRetiradaForm equipamentoDeCartaoRetiradaForm = this.Resolve<EquipamentoDeCartaoRetiradaForm>(new KeyValuePair<string, object>("equipamentoDeCartaoHistorico", equipamentoDeCartaoHistorico), new KeyValuePair<string, object>("formMode", BoFormMode.New));

                // If the child dialog is cancelled, the terminal stays saved and the form stays in
                // Ok.
                if (equipamentoDeCartaoRetiradaForm.ShowDialog(this) != DialogResult.OK)
                    return;

                // FormMode is Ok at this point, so the reload takes the default branch and makes
                // the serial number read-only, even for a terminal that started in New.
                PreencherControles();
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (System.Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void AtualizarStatusFormularioParaOk()
        {
            // Only the mode and the OK button change. No data is reloaded.
            UpdateFormMode(cmdOK, BoFormMode.Ok);
        }

        private EquipamentoDeCartaoHistorico ObterHistoricoSelecionado()
        {
            // If the focus is on the grid's new-item row or on no row at all, the cast yields
            // null, and the user is told to pick a history row.
            var historico = ViewHistorico.GetRow(ViewHistorico.FocusedRowHandle) as EquipamentoDeCartaoHistorico;

            if (historico is null)
                throw new System.Exception("Selecione um Histórico");

            return historico;
        }

        private void PreencherControles()
        {
            // FormMode is the value last set through UpdateFormMode, either by the constructor or
            // by an action such as Retirar.
            switch (FormMode)
            {
                // In New mode the status is forced to Ativo. A serial number that is already
                // filled in means the record exists, so it is reloaded from the service, and the
                // reloaded object replaces the local one.
                case BoFormMode.New:
                    _equipamentoSelecionado.StatusEnum = StatusEquipamentoDeCartaoEnum.Ativo;
                    if (!string.IsNullOrEmpty(_equipamentoSelecionado.Codigo))
                    {
                        // The entity is replaced with the stored record. The Ativo status set
                        // above applies only when Codigo is empty.
                        _equipamentoSelecionado = _servicoDeEquipamentoDeCartao.ObterPor(_equipamentoSelecionado.Codigo);
                    }
                    break;
                // Every other mode reloads by Codigo, which discards unsaved edits. The serial
                // number becomes read-only because it is the key that ObterPor looks up.
                default:
                    _equipamentoSelecionado = _servicoDeEquipamentoDeCartao.ObterPor(_equipamentoSelecionado.Codigo);
                    nrSerieEdit.Properties.ReadOnly = true;
                    break;
            }

            // Inativar is offered only while the terminal is Ativo. After inactivation the reload
            // hides the button.
            cmdInativar.Visible = _equipamentoSelecionado.StatusEnum == StatusEquipamentoDeCartaoEnum.Ativo;
            // The link arrows appear only when there is a code to open.
            lkbParceiro.Visible = !string.IsNullOrEmpty(_equipamentoSelecionado.ParceiroCodigo);
            lkbProjeto.Visible = !string.IsNullOrEmpty(_equipamentoSelecionado.Projeto);

            // Controls are filled after the reload, so they show the stored values and not any
            // earlier screen edits.
            _equipamentoDeCartaoForm.PreencherTela(_equipamentoSelecionado);
            // Called without arguments, so the grid shows the Historicos that the reloaded entity
            // already holds.
            PreecherGridHistoricos();
            // Filling the controls raises EditValueChanged, because those handlers were wired
            // earlier in the constructor. That would switch the form to Update, so the mode is
            // reset here, to Ok for an existing record or New otherwise.
            UpdateFormMode(cmdOK, FormMode != BoFormMode.New ? BoFormMode.Ok : BoFormMode.New);
        }

        private void PreecherGridHistoricos(bool atualizarHistorico = false)
        {
            // By default the grid shows the histories that came with the loaded entity. Pass true
            // to fetch them again by Codigo.
            if(atualizarHistorico)
                _equipamentoSelecionado.Historicos = _servicoDeEquipamentoDeCartao.ObterHistoricoPor(_equipamentoSelecionado.Codigo);

            // The grid is bound directly to the entity's list, so edits made in the grid change
            // that list.
            grdHistorico.DataSource = _equipamentoSelecionado.Historicos;
            ViewHistorico.BestFitColumns();
        }

        private void SetEventChangeValueBindsControls()
        {
            // Controls is copied with ToList before it is iterated. Only the four control types
            // checked below get a handler, so a change in any other mapped control does not move
            // the form to Update.
            foreach (var form in _equipamentoDeCartaoForm.Controles.ToList())
            {
                if (form.ControleDaTela is EditText)
                {
                    ((EditText)form.ControleDaTela).EditValueChanged += Binds_Controls_EditValueChanged;
                }

                if (form.ControleDaTela is DevExpress.XtraEditors.ComboBoxEdit)
                {
                    ((DevExpress.XtraEditors.ComboBoxEdit)form.ControleDaTela).EditValueChanged += Binds_Controls_EditValueChanged;
                }

                if (form.ControleDaTela is EditMemo)
                {
                    ((EditMemo)form.ControleDaTela).EditValueChanged += Binds_Controls_EditValueChanged;
                }

                // A CheckBox raises CheckedChanged instead of EditValueChanged, but it goes to the
                // same handler.
                if (form.ControleDaTela is CheckBox)
                {
                    ((CheckBox)form.ControleDaTela).CheckedChanged += Binds_Controls_EditValueChanged;
                }
            }
        }


        private void Binds_Controls_EditValueChanged(object sender, EventArgs e)
        {
            // A new record stays in New while it is edited, so Salvar takes the Add path. Only an
            // existing record moves to Update.
            if (!(FormMode == BoFormMode.New))
                UpdateFormMode(cmdOK, BoFormMode.Update);
        }

        /// <summary>
        /// The combos are filled here, before PreencherControles sets their values in the
        /// constructor.
        /// </summary>
        private void FormatarControles()
        {
            FormatarComboAdquirente();
            FormatarComboStatus();
            // Each entity property is bound to one control. PreencherTela and
            // PreencherPropriedades both use this same mapping.
            _equipamentoDeCartaoForm = this.DefinirControlesPara<EquipamentoDeCartao>()
                .Para(c => c.Codigo, nrSerieEdit)
                .Para(c => c.ConsolidadorCodigo, adquirenteCombo)
                .Para(c => c.Descricao, descricaoEdit)
                .Para(c => c.Status, statusCombo)
                .Para(c => c.ParceiroCodigo, parceiroEdit)
                .Para(c => c.ParceiroNome, parceiroNomeEdit)
                .Para(c => c.Projeto, projetoEdit)
                .Para(c => c.ProjetoNome, projetoNomeEdit);

            FormataGrids();
        }

        private void FormataGrids()
        {
            // PermitirEdicao and ComSetaLaranja follow each IncluirCampo call, so they apply to
            // the column just added, here the partner code and the project.
            ViewHistorico.DefinirColunasCom<EquipamentoDeCartaoHistorico>()
                .IncluirCampo(c => c.Codigo, "Nº")
                .IncluirCampo(c => c.DataInicio, "Data da Retirada")
                .IncluirCampo(c => c.DataTermino, "Data da Devolução")
                .IncluirCampo(c => c.ParceiroCodigo, "Código do PN")
                .ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .PermitirEdicao()
                .IncluirCampo(c => c.ParceiroNome, "Nome do Parceiro")
                .IncluirCampo(c => c.Projeto, "Projeto")
                .PermitirEdicao()
                .ComSetaLaranja(BoLinkedObject.lf_Project)
                .IncluirCampo(c => c.ProjetoNome, "Projeto Descrição")
                .IncluirCampo(c => c.Observacao, "Observações");

            // These calls add export and delete menus to the history grid view.
            ViewHistorico.CreateMenuExport();
            ViewHistorico.IncluirMenuDeExclusao();
        }

        private void FormatarComboStatus()
        {
            // Each status item puts its ID, converted to int, into the combo as the value and its
            // Description as the text. The mapping binds statusCombo to the Status property.
            var statusEquipamento1 = _todosOsEnumeradores.ObterTodos<StatusEquipamentoDeCartaoEnum>();
            statusCombo.PreencherComboCom(statusEquipamento1, (c => c.ID.To<int>()), (c => c.Description));
        }

        private void FormatarComboAdquirente()
        {
            // The acquirer combo stores each consolidator's Codigo as the value and shows its
            // Nome. The mapping binds it to ConsolidadorCodigo.
            var consolidadorDeCartaoList = _todosConsolidadorDeCartao.ObterTodos();

            adquirenteCombo.PreencherComboCom(consolidadorDeCartaoList, (s => s.Codigo), (s => s.Nome));
        }

        private void Salvar()
        {
            // This runs even when the caller has already copied the screen into the entity, as
            // CmdRetirar does. Copying twice gives the same values.
            PreencherPropriedades(_equipamentoSelecionado);
            // Only New and Update persist anything. In Ok or any other mode, Salvar fills the
            // entity but saves nothing.
            switch (FormMode)
            {
                // Add and Update each check their own permission before the same service call.
                case BoFormMode.New:
                    _permissao.TemPermisssao(Seguranca.ConciliacaoDeCartaoEquipamentoAdd, TipoDePermissaoEnum.Atualizar);
                    _servicoDeEquipamentoDeCartao.Salvar(_equipamentoSelecionado);
                    break;
                case BoFormMode.Update:
                    _permissao.TemPermisssao(Seguranca.ConciliacaoDeCartaoEquipamentoUpdate, TipoDePermissaoEnum.Atualizar);
                    _servicoDeEquipamentoDeCartao.Salvar(_equipamentoSelecionado);
                    break;
            }
        }

        private void PreencherPropriedades(EquipamentoDeCartao equipamento)
        {
            // The mapped controls are always read into _equipamentoSelecionado, whatever equipment
            // is passed in. Only Historicos is assigned to the parameter.
            _equipamentoDeCartaoForm.PreencherPropriedades(_equipamentoSelecionado);
            // The cast assumes that the grid's source is a List of history rows. A null source
            // leaves Historicos untouched, and otherwise Historicos receives a copy of the list.
            var list = (List<EquipamentoDeCartaoHistorico>)ViewHistorico.DataSource;
            // The copy keeps the entity's list separate from the grid's list after this point.
            if (list != null)
                equipamento.Historicos = list.ToList();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // In Ok mode nothing changed since the last load or save, so the form only closes.
                // If Salvar throws, the form stays open and shows the error.
                if (FormMode != BoFormMode.Ok)
                    Salvar();

                // DialogResult is set before Close, so the caller of ShowDialog receives OK only
                // after a save succeeded or when nothing needed saving.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (System.Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel saves nothing. Edits already copied into the entity by an action handler
                // stay in that object.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (System.Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void ContratoDeCartaoForm_Shown(object sender, EventArgs e)
        {
            // The serial number field gets focus when the form first appears.
            nrSerieEdit.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // Only components created through the container are released here. The base class
            // disposes the controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout is built in code. The history view allows new rows and puts the new-item row
        /// at the bottom, which is why ObterHistoricoSelecionado can find a focused row that is not
        /// a history object. The serial number, partner and project fields, and the status combo,
        /// are created read-only or become read-only here or in PreencherControles.
        /// </summary>
        private void InitializeComponent()
        {
            this.descricaoEdit = new Obberel.UI.EditText();
            this.tblContract = new Obberel.UI.TabControl();
            this.tabGeral = new DevExpress.XtraTab.XtraTabPage();
            this.lkbProjeto = new Obberel.UI.LinkedButton();
            this.projetoEdit = new Obberel.UI.EditText();
            this.lkbParceiro = new Obberel.UI.LinkedButton();
            this.parceiroEdit = new Obberel.UI.EditText();
            this.gbHistoricos = new Obberel.UI.GroupBox();
            this.grdHistorico = new Obberel.UI.DataGrid();
            this.ViewHistorico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdDevolver = new Obberel.UI.Button();
            this.cmdRetirar = new Obberel.UI.Button();
            this.adquirenteCombo = new Obberel.UI.ComboBoxSimple();
            this.statusCombo = new Obberel.UI.ComboBoxSimple();
            this.staticText1 = new Obberel.UI.StaticText();
            this.staticText2 = new Obberel.UI.StaticText();
            this.descriptionStatic = new Obberel.UI.StaticText();
            this.parceiroNomeEdit = new Obberel.UI.EditText();
            this.nrSerieEdit = new Obberel.UI.EditText();
            this.staticText4 = new Obberel.UI.StaticText();
            this.staticText3 = new Obberel.UI.StaticText();
            this.nrSerieLb = new Obberel.UI.StaticText();
            this.cmdOK = new Obberel.UI.Button();
            this.cmdInativar = new Obberel.UI.Button();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.button1 = new Obberel.UI.Button();
            this.projetoNomeEdit = new Obberel.UI.EditText();
            ((System.ComponentModel.ISupportInitialize)(this.descricaoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblContract)).BeginInit();
            this.tblContract.SuspendLayout();
            this.tabGeral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projetoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parceiroEdit.Properties)).BeginInit();
            this.gbHistoricos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdHistorico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewHistorico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adquirenteCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parceiroNomeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrSerieEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.projetoNomeEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // descricaoEdit
            // 
            this.descricaoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.descricaoEdit.DataSourceInformation = null;
            this.descricaoEdit.Location = new System.Drawing.Point(179, 52);
            this.descricaoEdit.Name = "descricaoEdit";
            this.descricaoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.descricaoEdit.Properties.Appearance.Options.UseFont = true;
            this.descricaoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.descricaoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.descricaoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.descricaoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.descricaoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.descricaoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.descricaoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.descricaoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.descricaoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.descricaoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.descricaoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.descricaoEdit.Properties.AutoHeight = false;
            this.descricaoEdit.Properties.DisplayFormat.FormatString = "n0";
            this.descricaoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.descricaoEdit.Properties.EditFormat.FormatString = "n0";
            this.descricaoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.descricaoEdit.Size = new System.Drawing.Size(639, 17);
            this.descricaoEdit.TabIndex = 5;
            // 
            // tblContract
            // 
            this.tblContract.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblContract.AppearancePage.Header.Options.UseTextOptions = true;
            this.tblContract.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tblContract.Location = new System.Drawing.Point(1, 2);
            this.tblContract.Name = "tblContract";
            this.tblContract.SelectedTabPage = this.tabGeral;
            this.tblContract.Size = new System.Drawing.Size(833, 523);
            this.tblContract.TabIndex = 0;
            this.tblContract.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGeral});
            this.tblContract.TabPageWidth = 100;
            // 
            // tabGeral
            // 
            this.tabGeral.Appearance.PageClient.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tabGeral.Appearance.PageClient.Options.UseBackColor = true;
            this.tabGeral.Controls.Add(this.lkbProjeto);
            this.tabGeral.Controls.Add(this.lkbParceiro);
            this.tabGeral.Controls.Add(this.gbHistoricos);
            this.tabGeral.Controls.Add(this.adquirenteCombo);
            this.tabGeral.Controls.Add(this.statusCombo);
            this.tabGeral.Controls.Add(this.staticText1);
            this.tabGeral.Controls.Add(this.staticText2);
            this.tabGeral.Controls.Add(this.descriptionStatic);
            this.tabGeral.Controls.Add(this.descricaoEdit);
            this.tabGeral.Controls.Add(this.projetoNomeEdit);
            this.tabGeral.Controls.Add(this.parceiroNomeEdit);
            this.tabGeral.Controls.Add(this.projetoEdit);
            this.tabGeral.Controls.Add(this.parceiroEdit);
            this.tabGeral.Controls.Add(this.nrSerieEdit);
            this.tabGeral.Controls.Add(this.staticText4);
            this.tabGeral.Controls.Add(this.staticText3);
            this.tabGeral.Controls.Add(this.nrSerieLb);
            this.tabGeral.Name = "tabGeral";
            this.tabGeral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeral.Size = new System.Drawing.Size(826, 496);
            this.tabGeral.TabPageWidth = 70;
            this.tabGeral.Text = "Geral";
            // 
            // lkbProjeto
            // 
            this.lkbProjeto.LinkedObjectType = Obberel.UI.BoLinkedObject.lf_Project;
            this.lkbProjeto.LinkedTo = this.projetoEdit;
            this.lkbProjeto.Location = new System.Drawing.Point(153, 115);
            this.lkbProjeto.Name = "lkbProjeto";
            this.lkbProjeto.Size = new System.Drawing.Size(20, 14);
            this.lkbProjeto.TabIndex = 13;
            this.lkbProjeto.Text = "Projetos";
            // 
            // projetoEdit
            // 
            this.projetoEdit.DataSourceInformation = null;
            this.projetoEdit.Location = new System.Drawing.Point(179, 115);
            this.projetoEdit.Name = "projetoEdit";
            this.projetoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.projetoEdit.Properties.Appearance.Options.UseFont = true;
            this.projetoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.projetoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projetoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projetoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.projetoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.projetoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.projetoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.projetoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.projetoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projetoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.projetoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.projetoEdit.Properties.AutoHeight = false;
            this.projetoEdit.Properties.DisplayFormat.FormatString = "n0";
            this.projetoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projetoEdit.Properties.EditFormat.FormatString = "n0";
            this.projetoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projetoEdit.Properties.ReadOnly = true;
            this.projetoEdit.Size = new System.Drawing.Size(124, 17);
            this.projetoEdit.TabIndex = 14;
            // 
            // lkbParceiro
            // 
            this.lkbParceiro.LinkedObjectType = Obberel.UI.BoLinkedObject.lf_BusinessPartner;
            this.lkbParceiro.LinkedTo = this.parceiroEdit;
            this.lkbParceiro.Location = new System.Drawing.Point(153, 92);
            this.lkbParceiro.Name = "lkbParceiro";
            this.lkbParceiro.Size = new System.Drawing.Size(20, 14);
            this.lkbParceiro.TabIndex = 9;
            this.lkbParceiro.Text = "Parceiro de Negócio";
            // 
            // parceiroEdit
            // 
            this.parceiroEdit.DataSourceInformation = null;
            this.parceiroEdit.Location = new System.Drawing.Point(179, 92);
            this.parceiroEdit.Name = "parceiroEdit";
            this.parceiroEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.parceiroEdit.Properties.Appearance.Options.UseFont = true;
            this.parceiroEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.parceiroEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.parceiroEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.parceiroEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.parceiroEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.parceiroEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.parceiroEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.parceiroEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.parceiroEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.parceiroEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.parceiroEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.parceiroEdit.Properties.AutoHeight = false;
            this.parceiroEdit.Properties.DisplayFormat.FormatString = "n0";
            this.parceiroEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.parceiroEdit.Properties.EditFormat.FormatString = "n0";
            this.parceiroEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.parceiroEdit.Properties.ReadOnly = true;
            this.parceiroEdit.Size = new System.Drawing.Size(124, 17);
            this.parceiroEdit.TabIndex = 10;
            // 
            // gbHistoricos
            // 
            this.gbHistoricos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbHistoricos.Controls.Add(this.grdHistorico);
            this.gbHistoricos.Controls.Add(this.cmdDevolver);
            this.gbHistoricos.Controls.Add(this.cmdRetirar);
            this.gbHistoricos.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbHistoricos.Location = new System.Drawing.Point(6, 138);
            this.gbHistoricos.Name = "gbHistoricos";
            this.gbHistoricos.Size = new System.Drawing.Size(812, 352);
            this.gbHistoricos.TabIndex = 16;
            this.gbHistoricos.TabStop = false;
            this.gbHistoricos.Text = "Históricos";
            // 
            // grdHistorico
            // 
            this.grdHistorico.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdHistorico.DontSavePosition = false;
            this.grdHistorico.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdHistorico.Location = new System.Drawing.Point(3, 16);
            this.grdHistorico.MainView = this.ViewHistorico;
            this.grdHistorico.Name = "grdHistorico";
            this.grdHistorico.Size = new System.Drawing.Size(806, 281);
            this.grdHistorico.TabIndex = 0;
            this.grdHistorico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewHistorico});
            // 
            // ViewHistorico
            // 
            this.ViewHistorico.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewHistorico.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewHistorico.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewHistorico.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewHistorico.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewHistorico.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewHistorico.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewHistorico.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewHistorico.GridControl = this.grdHistorico;
            this.ViewHistorico.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewHistorico.Name = "ViewHistorico";
            this.ViewHistorico.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.ViewHistorico.OptionsView.ColumnAutoWidth = false;
            this.ViewHistorico.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.ViewHistorico.OptionsView.ShowGroupPanel = false;
            // 
            // cmdDevolver
            // 
            this.cmdDevolver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdDevolver.Location = new System.Drawing.Point(723, 313);
            this.cmdDevolver.Name = "cmdDevolver";
            this.cmdDevolver.Size = new System.Drawing.Size(75, 23);
            this.cmdDevolver.TabIndex = 2;
            this.cmdDevolver.Text = "Devolver";
            // 
            // cmdRetirar
            // 
            this.cmdRetirar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdRetirar.Location = new System.Drawing.Point(642, 313);
            this.cmdRetirar.Name = "cmdRetirar";
            this.cmdRetirar.Size = new System.Drawing.Size(75, 23);
            this.cmdRetirar.TabIndex = 1;
            this.cmdRetirar.Text = "Retirar";
            // 
            // adquirenteCombo
            // 
            this.adquirenteCombo.DataSourceInformation = null;
            this.adquirenteCombo.Location = new System.Drawing.Point(179, 32);
            this.adquirenteCombo.Name = "adquirenteCombo";
            this.adquirenteCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.adquirenteCombo.Properties.Appearance.Options.UseFont = true;
            this.adquirenteCombo.Properties.AutoHeight = false;
            this.adquirenteCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.adquirenteCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.adquirenteCombo.Size = new System.Drawing.Size(263, 17);
            this.adquirenteCombo.TabIndex = 3;
            // 
            // statusCombo
            // 
            this.statusCombo.DataSourceInformation = null;
            this.statusCombo.Location = new System.Drawing.Point(179, 72);
            this.statusCombo.Name = "statusCombo";
            this.statusCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.statusCombo.Properties.Appearance.Options.UseFont = true;
            this.statusCombo.Properties.AutoHeight = false;
            this.statusCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.statusCombo.Properties.ReadOnly = true;
            this.statusCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.statusCombo.Size = new System.Drawing.Size(140, 17);
            this.statusCombo.TabIndex = 7;
            // 
            // staticText1
            // 
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = this.adquirenteCombo;
            this.staticText1.Location = new System.Drawing.Point(9, 32);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(170, 17);
            this.staticText1.TabIndex = 2;
            this.staticText1.Text = "Adquirente";
            // 
            // staticText2
            // 
            this.staticText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText2.LinkedTo = this.statusCombo;
            this.staticText2.Location = new System.Drawing.Point(9, 72);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(170, 17);
            this.staticText2.TabIndex = 6;
            this.staticText2.Text = "Status";
            // 
            // descriptionStatic
            // 
            this.descriptionStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.descriptionStatic.LinkedTo = this.descricaoEdit;
            this.descriptionStatic.Location = new System.Drawing.Point(9, 52);
            this.descriptionStatic.Name = "descriptionStatic";
            this.descriptionStatic.Size = new System.Drawing.Size(170, 17);
            this.descriptionStatic.TabIndex = 4;
            this.descriptionStatic.Text = "Descrição";
            // 
            // parceiroNomeEdit
            // 
            this.parceiroNomeEdit.DataSourceInformation = null;
            this.parceiroNomeEdit.Location = new System.Drawing.Point(309, 92);
            this.parceiroNomeEdit.Name = "parceiroNomeEdit";
            this.parceiroNomeEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.parceiroNomeEdit.Properties.Appearance.Options.UseFont = true;
            this.parceiroNomeEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.parceiroNomeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.parceiroNomeEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.parceiroNomeEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.parceiroNomeEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.parceiroNomeEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.parceiroNomeEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.parceiroNomeEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.parceiroNomeEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.parceiroNomeEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.parceiroNomeEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.parceiroNomeEdit.Properties.AutoHeight = false;
            this.parceiroNomeEdit.Properties.DisplayFormat.FormatString = "n0";
            this.parceiroNomeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.parceiroNomeEdit.Properties.EditFormat.FormatString = "n0";
            this.parceiroNomeEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.parceiroNomeEdit.Properties.ReadOnly = true;
            this.parceiroNomeEdit.Size = new System.Drawing.Size(509, 17);
            this.parceiroNomeEdit.TabIndex = 11;
            // 
            // nrSerieEdit
            // 
            this.nrSerieEdit.DataSourceInformation = null;
            this.nrSerieEdit.Location = new System.Drawing.Point(179, 12);
            this.nrSerieEdit.Name = "nrSerieEdit";
            this.nrSerieEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.nrSerieEdit.Properties.Appearance.Options.UseFont = true;
            this.nrSerieEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.nrSerieEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nrSerieEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nrSerieEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nrSerieEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nrSerieEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.nrSerieEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nrSerieEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nrSerieEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nrSerieEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nrSerieEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nrSerieEdit.Properties.AutoHeight = false;
            this.nrSerieEdit.Properties.DisplayFormat.FormatString = "n0";
            this.nrSerieEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nrSerieEdit.Properties.EditFormat.FormatString = "n0";
            this.nrSerieEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nrSerieEdit.Size = new System.Drawing.Size(124, 17);
            this.nrSerieEdit.TabIndex = 1;
            // 
            // staticText4
            // 
            this.staticText4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText4.LinkedTo = this.projetoEdit;
            this.staticText4.Location = new System.Drawing.Point(9, 115);
            this.staticText4.Name = "staticText4";
            this.staticText4.Size = new System.Drawing.Size(170, 17);
            this.staticText4.TabIndex = 12;
            this.staticText4.Text = "Projeto";
            // 
            // staticText3
            // 
            this.staticText3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText3.LinkedTo = this.parceiroEdit;
            this.staticText3.Location = new System.Drawing.Point(9, 92);
            this.staticText3.Name = "staticText3";
            this.staticText3.Size = new System.Drawing.Size(170, 17);
            this.staticText3.TabIndex = 8;
            this.staticText3.Text = "Parceiro";
            // 
            // nrSerieLb
            // 
            this.nrSerieLb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.nrSerieLb.LinkedTo = this.nrSerieEdit;
            this.nrSerieLb.Location = new System.Drawing.Point(9, 12);
            this.nrSerieLb.Name = "nrSerieLb";
            this.nrSerieLb.Size = new System.Drawing.Size(170, 17);
            this.nrSerieLb.TabIndex = 0;
            this.nrSerieLb.Text = "Nº de Série";
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Location = new System.Drawing.Point(10, 531);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 0;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdInativar
            // 
            this.cmdInativar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdInativar.Location = new System.Drawing.Point(172, 531);
            this.cmdInativar.Name = "cmdInativar";
            this.cmdInativar.Size = new System.Drawing.Size(75, 23);
            this.cmdInativar.TabIndex = 2;
            this.cmdInativar.Text = "Inativar";
            // 
            // gridView1
            // 
            this.gridView1.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.gridView1.Name = "gridView1";
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Location = new System.Drawing.Point(91, 531);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Cancelar";
            this.button1.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // projetoNomeEdit
            // 
            this.projetoNomeEdit.DataSourceInformation = null;
            this.projetoNomeEdit.Location = new System.Drawing.Point(309, 115);
            this.projetoNomeEdit.Name = "projetoNomeEdit";
            this.projetoNomeEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.projetoNomeEdit.Properties.Appearance.Options.UseFont = true;
            this.projetoNomeEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.projetoNomeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projetoNomeEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projetoNomeEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.projetoNomeEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.projetoNomeEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.projetoNomeEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.projetoNomeEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.projetoNomeEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projetoNomeEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.projetoNomeEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.projetoNomeEdit.Properties.AutoHeight = false;
            this.projetoNomeEdit.Properties.DisplayFormat.FormatString = "n0";
            this.projetoNomeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projetoNomeEdit.Properties.EditFormat.FormatString = "n0";
            this.projetoNomeEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projetoNomeEdit.Properties.ReadOnly = true;
            this.projetoNomeEdit.Size = new System.Drawing.Size(509, 17);
            this.projetoNomeEdit.TabIndex = 15;
            // 
            // EquipamentoDeCartaoForm
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 561);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cmdInativar);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.tblContract);
            this.MaximizeBox = false;
            this.Name = "EquipamentoDeCartaoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cadastro de Equipamento de Cartão de Crédito";
            this.Shown += new System.EventHandler(this.ContratoDeCartaoForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.descricaoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblContract)).EndInit();
            this.tblContract.ResumeLayout(false);
            this.tabGeral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.projetoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parceiroEdit.Properties)).EndInit();
            this.gbHistoricos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdHistorico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewHistorico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adquirenteCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parceiroNomeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrSerieEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.projetoNomeEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
