/*
 * Builds the window that assigns protest instructions to customer partners. The constructor lays
 * out the controls, checks the read permission, resolves the services the handlers use, then fills
 * the combos and grids through PrepararTela. The left grid (viewParceiro) lists the available
 * customers and the right grid (viewInstrucso) lists those already included, with the add and
 * remove buttons between them. Both grids use checkbox multi-select and incremental search, which
 * GetSelectedRows and StartIncrementalSearch in the handlers depend on.
 */
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.InstrucoesDeProtesto;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System;
using System.ComponentModel;

namespace MeldeVel.UI.CobrancaEletronica.InstrucoesDeProtesto
{
    public partial class FormInstrucaoDeProtestoPorParceiro : Form
    {
        #region Variaveis
        private Obberel.UI.LinkedButton lkbContrato;
        private Obberel.UI.ComboBox cboContrato;
        private Obberel.UI.StaticText lblContract;
        private Obberel.UI.ComboBox cboInstrucso;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.SpliContainer planoContaSplitContainer;
        private System.Windows.Forms.Panel panel1;
        private Obberel.UI.EditText bpEditText;
        private Obberel.UI.StaticText bpStatic;
        private Obberel.UI.Button cmdCancelar;
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.SpliContainer spliContainer1;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.SimpleButton cmdRemover;
        private DevExpress.XtraEditors.SimpleButton cmdAdicionar;
        private System.Windows.Forms.Panel panel2;
        private Obberel.UI.DataGrid grdParceiro;
        private DevExpress.XtraGrid.Views.Grid.GridView viewParceiro;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private Obberel.UI.EditText bpProtestEditText;
        private Obberel.UI.StaticText bpProtestStatic;
        private Obberel.UI.LinkedButton lkbInstrucaoProtesto;
        private Obberel.UI.DataGrid grdInstrucao;
        private DevExpress.XtraGrid.Views.Grid.GridView viewInstrucso;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        #endregion

        #region Initialize Component
        public FormInstrucaoDeProtestoPorParceiro()
        {
            // This must run first, because PrepararTela formats viewParceiro and viewInstrucso and
            // fills the combos that are created here.
            InitializeComponent();

            _permissao = this.Resolve<IPermissao>();
            // The permission is checked before any service is resolved or any data is loaded.
            _permissao.TemPermisssao(Seguranca.CobrancaConfiguracaoInstrucaoProtestoParceiro, TipoDePermissaoEnum.ApenasLeitura);

            _servicoDeContratoBancario = this.Resolve<IServicoDeContratoBancario>();
            _servidoInstrucaoDeProtesto = this.Resolve<IServicoDeInstrucaoDeProtesto>();
            _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            _servicoDeParceiro = this.Resolve<IServicoDeParceiro>();
            _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();

            // The readonly service fields must already be set, since PreencherContratos and
            // PreencherInstrucaoDeProtesto query them. PrepararTela reports its own errors on the
            // status bar, so construction still finishes when no contract exists.
            PrepararTela();
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Each grid adds its main view first to its ViewCollection, so the orange-arrow handlers
        /// find that view at Views[0].
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInstrucaoDeProtestoPorParceiro));
            this.lkbContrato = new Obberel.UI.LinkedButton();
            this.cboContrato = new Obberel.UI.ComboBox();
            this.lblContract = new Obberel.UI.StaticText();
            this.staticText1 = new Obberel.UI.StaticText();
            this.cboInstrucso = new Obberel.UI.ComboBox();
            this.planoContaSplitContainer = new Obberel.UI.SpliContainer();
            this.grdParceiro = new Obberel.UI.DataGrid();
            this.viewParceiro = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bpEditText = new Obberel.UI.EditText();
            this.bpStatic = new Obberel.UI.StaticText();
            this.spliContainer1 = new Obberel.UI.SpliContainer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmdRemover = new DevExpress.XtraEditors.SimpleButton();
            this.cmdAdicionar = new DevExpress.XtraEditors.SimpleButton();
            this.grdInstrucao = new Obberel.UI.DataGrid();
            this.viewInstrucso = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bpProtestEditText = new Obberel.UI.EditText();
            this.bpProtestStatic = new Obberel.UI.StaticText();
            this.cmdCancelar = new Obberel.UI.Button();
            this.cmdOk = new Obberel.UI.Button();
            this.lkbInstrucaoProtesto = new Obberel.UI.LinkedButton();
            ((System.ComponentModel.ISupportInitialize)(this.cboContrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInstrucso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.planoContaSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.planoContaSplitContainer.Panel1)).BeginInit();
            this.planoContaSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.planoContaSplitContainer.Panel2)).BeginInit();
            this.planoContaSplitContainer.Panel2.SuspendLayout();
            this.planoContaSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdParceiro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewParceiro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bpEditText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1.Panel1)).BeginInit();
            this.spliContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1.Panel2)).BeginInit();
            this.spliContainer1.Panel2.SuspendLayout();
            this.spliContainer1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdInstrucao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewInstrucso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bpProtestEditText.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lkbContrato
            // 
            this.lkbContrato.LinkedTo = null;
            this.lkbContrato.Location = new System.Drawing.Point(140, 13);
            this.lkbContrato.Name = "lkbContrato";
            this.lkbContrato.Size = new System.Drawing.Size(16, 12);
            this.lkbContrato.TabIndex = 14;
            this.lkbContrato.Text = "linkedButton1";
            this.lkbContrato.Click += new System.EventHandler(this.lkbContrato_Click);
            // 
            // cboContrato
            // 
            this.cboContrato.DataSourceInformation = null;
            this.cboContrato.Location = new System.Drawing.Point(158, 10);
            this.cboContrato.Name = "cboContrato";
            this.cboContrato.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.cboContrato.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboContrato.Properties.Appearance.Options.UseBackColor = true;
            this.cboContrato.Properties.Appearance.Options.UseFont = true;
            this.cboContrato.Properties.AutoHeight = false;
            this.cboContrato.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboContrato.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboContrato.ShowTextCombo = Obberel.UI.eShowTextCombo.sb_Code;
            this.cboContrato.Size = new System.Drawing.Size(255, 18);
            this.cboContrato.TabIndex = 13;
            this.cboContrato.ValueAlign = Obberel.UI.eValueAlign.va_Left;
            this.cboContrato.SelectedValueChanged += new System.EventHandler(this.cboContrato_SelectedValueChanged);
            // 
            // lblContract
            // 
            this.lblContract.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblContract.LinkedTo = this.cboContrato;
            this.lblContract.Location = new System.Drawing.Point(9, 10);
            this.lblContract.Name = "lblContract";
            this.lblContract.Size = new System.Drawing.Size(149, 18);
            this.lblContract.TabIndex = 12;
            this.lblContract.Text = "Contrato Bancário";
            // 
            // staticText1
            // 
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = this.cboInstrucso;
            this.staticText1.Location = new System.Drawing.Point(9, 32);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(149, 18);
            this.staticText1.TabIndex = 15;
            this.staticText1.Text = "Instruções de Protesto";
            // 
            // cboInstrucso
            // 
            this.cboInstrucso.DataSourceInformation = null;
            this.cboInstrucso.Location = new System.Drawing.Point(158, 32);
            this.cboInstrucso.Name = "cboInstrucso";
            this.cboInstrucso.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboInstrucso.Properties.Appearance.Options.UseFont = true;
            this.cboInstrucso.Properties.AutoHeight = false;
            this.cboInstrucso.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboInstrucso.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboInstrucso.ShowTextCombo = Obberel.UI.eShowTextCombo.sb_Description;
            this.cboInstrucso.Size = new System.Drawing.Size(255, 18);
            this.cboInstrucso.TabIndex = 16;
            this.cboInstrucso.ValueAlign = Obberel.UI.eValueAlign.va_Left;
            this.cboInstrucso.SelectedValueChanged += new System.EventHandler(this.cboInstrucao_SelectedValueChanged);
            // 
            // planoContaSplitContainer
            // 
            this.planoContaSplitContainer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.planoContaSplitContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.planoContaSplitContainer.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.planoContaSplitContainer.Location = new System.Drawing.Point(11, 56);
            this.planoContaSplitContainer.Name = "planoContaSplitContainer";
            // 
            // planoContaSplitContainer.Panel1
            // 
            this.planoContaSplitContainer.Panel1.Controls.Add(this.grdParceiro);
            this.planoContaSplitContainer.Panel1.Controls.Add(this.panel1);
            this.planoContaSplitContainer.Panel1.Text = "Panel1";
            // 
            // planoContaSplitContainer.Panel2
            // 
            this.planoContaSplitContainer.Panel2.Controls.Add(this.spliContainer1);
            this.planoContaSplitContainer.Panel2.Text = "Panel2";
            this.planoContaSplitContainer.Size = new System.Drawing.Size(740, 349);
            this.planoContaSplitContainer.SplitterPosition = 337;
            this.planoContaSplitContainer.TabIndex = 17;
            this.planoContaSplitContainer.Text = "planoContaSplitContainer";
            // 
            // grdParceiro
            // 
            this.grdParceiro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdParceiro.DontSavePosition = false;
            this.grdParceiro.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdParceiro.Location = new System.Drawing.Point(0, 26);
            this.grdParceiro.MainView = this.viewParceiro;
            this.grdParceiro.Name = "grdParceiro";
            this.grdParceiro.Size = new System.Drawing.Size(337, 319);
            this.grdParceiro.TabIndex = 1;
            this.grdParceiro.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewParceiro,
            this.gridView2});
            // 
            // viewParceiro
            // 
            this.viewParceiro.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewParceiro.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewParceiro.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewParceiro.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewParceiro.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewParceiro.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewParceiro.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewParceiro.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewParceiro.GridControl = this.grdParceiro;
            this.viewParceiro.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewParceiro.Name = "viewParceiro";
            this.viewParceiro.OptionsBehavior.AllowIncrementalSearch = true;
            this.viewParceiro.OptionsSelection.MultiSelect = true;
            this.viewParceiro.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.viewParceiro.OptionsView.ColumnAutoWidth = false;
            this.viewParceiro.OptionsView.ShowDetailButtons = false;
            this.viewParceiro.OptionsView.ShowGroupPanel = false;
            // 
            // gridView2
            // 
            this.gridView2.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.gridView2.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.gridView2.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.gridView2.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.gridView2.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView2.GridControl = this.grdParceiro;
            this.gridView2.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.gridView2.Name = "gridView2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bpEditText);
            this.panel1.Controls.Add(this.bpStatic);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(337, 26);
            this.panel1.TabIndex = 0;
            // 
            // bpEditText
            // 
            this.bpEditText.DataSourceInformation = null;
            this.bpEditText.Location = new System.Drawing.Point(122, 4);
            this.bpEditText.Name = "bpEditText";
            this.bpEditText.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.bpEditText.Properties.Appearance.Options.UseFont = true;
            this.bpEditText.Properties.Appearance.Options.UseTextOptions = true;
            this.bpEditText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.bpEditText.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.bpEditText.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.bpEditText.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.bpEditText.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.bpEditText.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.bpEditText.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.bpEditText.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.bpEditText.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.bpEditText.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.bpEditText.Properties.AutoHeight = false;
            this.bpEditText.Properties.DisplayFormat.FormatString = "n0";
            this.bpEditText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bpEditText.Properties.EditFormat.FormatString = "n0";
            this.bpEditText.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bpEditText.Size = new System.Drawing.Size(210, 17);
            this.bpEditText.TabIndex = 1;
            this.bpEditText.EditValueChanged += new System.EventHandler(this.bpEditText_EditValueChanged);
            // 
            // bpStatic
            // 
            this.bpStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.bpStatic.LinkedTo = this.bpEditText;
            this.bpStatic.Location = new System.Drawing.Point(3, 4);
            this.bpStatic.Name = "bpStatic";
            this.bpStatic.Size = new System.Drawing.Size(119, 17);
            this.bpStatic.TabIndex = 0;
            this.bpStatic.Text = "Clientes Disponíveis";
            // 
            // spliContainer1
            // 
            this.spliContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spliContainer1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.spliContainer1.Location = new System.Drawing.Point(0, 0);
            this.spliContainer1.Name = "spliContainer1";
            // 
            // spliContainer1.Panel1
            // 
            this.spliContainer1.Panel1.Controls.Add(this.panel3);
            this.spliContainer1.Panel1.Text = "Panel1";
            // 
            // spliContainer1.Panel2
            // 
            this.spliContainer1.Panel2.AutoScroll = true;
            this.spliContainer1.Panel2.Controls.Add(this.grdInstrucao);
            this.spliContainer1.Panel2.Controls.Add(this.panel2);
            this.spliContainer1.Panel2.Text = "Panel2";
            this.spliContainer1.Size = new System.Drawing.Size(393, 345);
            this.spliContainer1.SplitterPosition = 38;
            this.spliContainer1.TabIndex = 2;
            this.spliContainer1.Text = "spliContainer1";
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.cmdRemover);
            this.panel3.Controls.Add(this.cmdAdicionar);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel3.Size = new System.Drawing.Size(38, 345);
            this.panel3.TabIndex = 5;
            // 
            // cmdRemover
            // 
            this.cmdRemover.AllowFocus = false;
            this.cmdRemover.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.cmdRemover.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdRemover.ImageOptions.Image")));
            this.cmdRemover.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.cmdRemover.Location = new System.Drawing.Point(2, 158);
            this.cmdRemover.Name = "cmdRemover";
            this.cmdRemover.Size = new System.Drawing.Size(34, 30);
            this.cmdRemover.TabIndex = 19;
            this.cmdRemover.Click += new System.EventHandler(this.cmdRemover_Click);
            // 
            // cmdAdicionar
            // 
            this.cmdAdicionar.AllowFocus = false;
            this.cmdAdicionar.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.cmdAdicionar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdAdicionar.ImageOptions.Image")));
            this.cmdAdicionar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.cmdAdicionar.Location = new System.Drawing.Point(2, 121);
            this.cmdAdicionar.Name = "cmdAdicionar";
            this.cmdAdicionar.Size = new System.Drawing.Size(34, 30);
            this.cmdAdicionar.TabIndex = 20;
            this.cmdAdicionar.Click += new System.EventHandler(this.cmdAdicionar_Click);
            // 
            // grdInstrucao
            // 
            this.grdInstrucao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdInstrucao.DontSavePosition = false;
            this.grdInstrucao.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdInstrucao.Location = new System.Drawing.Point(0, 26);
            this.grdInstrucao.MainView = this.viewInstrucso;
            this.grdInstrucao.Name = "grdInstrucao";
            this.grdInstrucao.Size = new System.Drawing.Size(349, 319);
            this.grdInstrucao.TabIndex = 8;
            this.grdInstrucao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewInstrucso,
            this.gridView4});
            // 
            // viewInstrucso
            // 
            this.viewInstrucso.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewInstrucso.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewInstrucso.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewInstrucso.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewInstrucso.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewInstrucso.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewInstrucso.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewInstrucso.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewInstrucso.GridControl = this.grdInstrucao;
            this.viewInstrucso.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewInstrucso.Name = "viewInstrucso";
            this.viewInstrucso.OptionsBehavior.AllowIncrementalSearch = true;
            this.viewInstrucso.OptionsSelection.MultiSelect = true;
            this.viewInstrucso.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.viewInstrucso.OptionsView.ColumnAutoWidth = false;
            this.viewInstrucso.OptionsView.ShowDetailButtons = false;
            this.viewInstrucso.OptionsView.ShowGroupPanel = false;
            // 
            // gridView4
            // 
            this.gridView4.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.gridView4.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gridView4.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.gridView4.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView4.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.gridView4.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.gridView4.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.gridView4.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView4.GridControl = this.grdInstrucao;
            this.gridView4.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.gridView4.Name = "gridView4";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.bpProtestEditText);
            this.panel2.Controls.Add(this.bpProtestStatic);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(349, 26);
            this.panel2.TabIndex = 7;
            // 
            // bpProtestEditText
            // 
            this.bpProtestEditText.DataSourceInformation = null;
            this.bpProtestEditText.Location = new System.Drawing.Point(134, 5);
            this.bpProtestEditText.Name = "bpProtestEditText";
            this.bpProtestEditText.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.bpProtestEditText.Properties.Appearance.Options.UseFont = true;
            this.bpProtestEditText.Properties.Appearance.Options.UseTextOptions = true;
            this.bpProtestEditText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.bpProtestEditText.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.bpProtestEditText.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.bpProtestEditText.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.bpProtestEditText.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.bpProtestEditText.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.bpProtestEditText.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.bpProtestEditText.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.bpProtestEditText.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.bpProtestEditText.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.bpProtestEditText.Properties.AutoHeight = false;
            this.bpProtestEditText.Properties.DisplayFormat.FormatString = "n0";
            this.bpProtestEditText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bpProtestEditText.Properties.EditFormat.FormatString = "n0";
            this.bpProtestEditText.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bpProtestEditText.Size = new System.Drawing.Size(210, 17);
            this.bpProtestEditText.TabIndex = 13;
            this.bpProtestEditText.EditValueChanged += new System.EventHandler(this.bpProtestEditText_EditValueChanged);
            // 
            // bpProtestStatic
            // 
            this.bpProtestStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.bpProtestStatic.LinkedTo = this.bpProtestEditText;
            this.bpProtestStatic.Location = new System.Drawing.Point(5, 5);
            this.bpProtestStatic.Name = "bpProtestStatic";
            this.bpProtestStatic.Size = new System.Drawing.Size(129, 17);
            this.bpProtestStatic.TabIndex = 12;
            this.bpProtestStatic.Text = "Clientes Incluídos";
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdCancelar.Location = new System.Drawing.Point(91, 411);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(75, 23);
            this.cmdCancelar.TabIndex = 22;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdOk.Location = new System.Drawing.Point(11, 411);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 21;
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // lkbInstrucaoProtesto
            // 
            this.lkbInstrucaoProtesto.LinkedTo = null;
            this.lkbInstrucaoProtesto.Location = new System.Drawing.Point(140, 33);
            this.lkbInstrucaoProtesto.Name = "lkbInstrucaoProtesto";
            this.lkbInstrucaoProtesto.Size = new System.Drawing.Size(16, 12);
            this.lkbInstrucaoProtesto.TabIndex = 23;
            this.lkbInstrucaoProtesto.Text = "linkedButton1";
            this.lkbInstrucaoProtesto.Click += new System.EventHandler(this.lkbInstrucaoProtesto_Click);
            // 
            // FormInstrucaoDeProtestoPorParceiro
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(776, 446);
            this.Controls.Add(this.lkbInstrucaoProtesto);
            this.Controls.Add(this.cmdCancelar);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.planoContaSplitContainer);
            this.Controls.Add(this.cboInstrucso);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.lkbContrato);
            this.Controls.Add(this.cboContrato);
            this.Controls.Add(this.lblContract);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormInstrucaoDeProtestoPorParceiro";
            this.Text = "Configuração de Instruções do Protesto/Cliente";
            ((System.ComponentModel.ISupportInitialize)(this.cboContrato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInstrucso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.planoContaSplitContainer.Panel1)).EndInit();
            this.planoContaSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.planoContaSplitContainer.Panel2)).EndInit();
            this.planoContaSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.planoContaSplitContainer)).EndInit();
            this.planoContaSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdParceiro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewParceiro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bpEditText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1.Panel1)).EndInit();
            this.spliContainer1.Panel1.ResumeLayout(false);
            this.spliContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1.Panel2)).EndInit();
            this.spliContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1)).EndInit();
            this.spliContainer1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdInstrucao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewInstrucso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bpProtestEditText.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
