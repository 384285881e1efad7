using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Obberel.UI;
using Button = Obberel.UI.Button;
using CheckBox = Obberel.UI.CheckBox;
using DataGrid = Obberel.UI.DataGrid;
using TabControl = Obberel.UI.TabControl;

namespace MeldeVel.UI.ConciliacaoDeCartao.Contratos
{
    partial class ConsolidadorDeCartaoForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            cmdOk = new Button();
            staticText3 = new StaticText();
            txtContract = new EditText();
            txtContractDescription = new EditText();
            cmdCancel = new Button();
            chkNaoImportarDetalheDeVenda = new CheckBox();
            chkPermitirAlterarMovimentoCartao = new CheckBox();
            chkImportacaoPeloServico = new CheckBox();
            cmdSelecDir = new ChooseButton();
            diretorioRetornoEdit = new EditText();
            directorioRetornoStatic = new StaticText();
            accountDeterminationTabControl = new TabControl();
            tabOperadoras = new DevExpress.XtraTab.XtraTabPage();
            grdOperadora = new DataGrid();
            viewOperadora = new GridView();
            tabBandeiras = new DevExpress.XtraTab.XtraTabPage();
            grdBandeira = new DataGrid();
            viewBandeira = new GridView();
            tabMotivoAjuste = new DevExpress.XtraTab.XtraTabPage();
            grdMotivos = new DataGrid();
            viewMotivos = new GridView();
            gridView1 = new GridView();
            cmdLog = new Button();
            chkConciliarPeloServico = new CheckBox();
            diasParaConciliacaoAutomaticaEdit = new EditText();
            diasParaConciliacaoAutomaticaLabel = new StaticText();
            chkNaoValidarDataNaConciliacao = new CheckBox();
            chkUsarContaContabilMotivoAjuste = new CheckBox();
            chkAgruparParcelaLiquidada = new CheckBox();
            chkEstornarTarifaNoAjusteDebito = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)txtContract.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtContractDescription.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)diretorioRetornoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)accountDeterminationTabControl).BeginInit();
            accountDeterminationTabControl.SuspendLayout();
            tabOperadoras.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdOperadora).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewOperadora).BeginInit();
            tabBandeiras.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdBandeira).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewBandeira).BeginInit();
            tabMotivoAjuste.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdMotivos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewMotivos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)diasParaConciliacaoAutomaticaEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // cmdOk
            // 
            cmdOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdOk.Location = new System.Drawing.Point(6, 479);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(75, 23);
            cmdOk.TabIndex = 0;
            cmdOk.Text = "Ok";
            cmdOk.Click += cmdOk_Click;
            // 
            // staticText3
            // 
            staticText3.LinkedTo = txtContract;
            staticText3.Location = new System.Drawing.Point(11, 12);
            staticText3.Name = "staticText3";
            staticText3.Size = new System.Drawing.Size(117, 17);
            staticText3.TabIndex = 13;
            staticText3.Text = "Consolidador";
            // 
            // txtContract
            // 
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
            txtContract.Properties.ReadOnly = true;
            txtContract.Size = new System.Drawing.Size(101, 17);
            txtContract.TabIndex = 14;
            // 
            // txtContractDescription
            // 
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
            txtContractDescription.Properties.ReadOnly = true;
            txtContractDescription.Size = new System.Drawing.Size(376, 17);
            txtContractDescription.TabIndex = 14;
            // 
            // cmdCancel
            // 
            cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdCancel.Location = new System.Drawing.Point(87, 479);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(75, 23);
            cmdCancel.TabIndex = 0;
            cmdCancel.Text = "Cancelar";
            cmdCancel.Click += cmdCancel_Click;
            // 
            // chkNaoImportarDetalheDeVenda
            // 
            chkNaoImportarDetalheDeVenda.AutoSize = true;
            chkNaoImportarDetalheDeVenda.Cursor = System.Windows.Forms.Cursors.Default;
            chkNaoImportarDetalheDeVenda.DataSourceInformation = null;
            chkNaoImportarDetalheDeVenda.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkNaoImportarDetalheDeVenda.Location = new System.Drawing.Point(617, 12);
            chkNaoImportarDetalheDeVenda.Name = "chkNaoImportarDetalheDeVenda";
            chkNaoImportarDetalheDeVenda.Size = new System.Drawing.Size(206, 18);
            chkNaoImportarDetalheDeVenda.TabIndex = 58;
            chkNaoImportarDetalheDeVenda.Text = "Não Importar Detalhe de Vendas";
            chkNaoImportarDetalheDeVenda.UseVisualStyleBackColor = true;
            // 
            // chkPermitirAlterarMovimentoCartao
            // 
            chkPermitirAlterarMovimentoCartao.AutoSize = true;
            chkPermitirAlterarMovimentoCartao.Cursor = System.Windows.Forms.Cursors.Default;
            chkPermitirAlterarMovimentoCartao.DataSourceInformation = null;
            chkPermitirAlterarMovimentoCartao.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkPermitirAlterarMovimentoCartao.Location = new System.Drawing.Point(128, 36);
            chkPermitirAlterarMovimentoCartao.Name = "chkPermitirAlterarMovimentoCartao";
            chkPermitirAlterarMovimentoCartao.Size = new System.Drawing.Size(280, 18);
            chkPermitirAlterarMovimentoCartao.TabIndex = 58;
            chkPermitirAlterarMovimentoCartao.Text = "Permitir alterar dados de movimento de cartão";
            chkPermitirAlterarMovimentoCartao.UseVisualStyleBackColor = true;
            // 
            // chkImportacaoPeloServico
            // 
            chkImportacaoPeloServico.AutoSize = true;
            chkImportacaoPeloServico.Cursor = System.Windows.Forms.Cursors.Default;
            chkImportacaoPeloServico.DataSourceInformation = null;
            chkImportacaoPeloServico.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkImportacaoPeloServico.Location = new System.Drawing.Point(426, 35);
            chkImportacaoPeloServico.Name = "chkImportacaoPeloServico";
            chkImportacaoPeloServico.Size = new System.Drawing.Size(287, 18);
            chkImportacaoPeloServico.TabIndex = 58;
            chkImportacaoPeloServico.Text = "Importação de Arquivo Automática pelo Serviço";
            chkImportacaoPeloServico.UseVisualStyleBackColor = true;
            // 
            // cmdSelecDir
            // 
            cmdSelecDir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdSelecDir.Location = new System.Drawing.Point(617, 60);
            cmdSelecDir.Name = "cmdSelecDir";
            cmdSelecDir.Size = new System.Drawing.Size(17, 16);
            cmdSelecDir.TabIndex = 61;
            cmdSelecDir.Click += SelecionarDiretorioEdit_Click;
            // 
            // diretorioRetornoEdit
            // 
            diretorioRetornoEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            diretorioRetornoEdit.DataSourceInformation = null;
            diretorioRetornoEdit.Location = new System.Drawing.Point(128, 60);
            diretorioRetornoEdit.Name = "diretorioRetornoEdit";
            diretorioRetornoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            diretorioRetornoEdit.Properties.Appearance.Options.UseFont = true;
            diretorioRetornoEdit.Properties.Appearance.Options.UseTextOptions = true;
            diretorioRetornoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            diretorioRetornoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            diretorioRetornoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            diretorioRetornoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            diretorioRetornoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            diretorioRetornoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            diretorioRetornoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            diretorioRetornoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            diretorioRetornoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            diretorioRetornoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            diretorioRetornoEdit.Properties.AutoHeight = false;
            diretorioRetornoEdit.Properties.DisplayFormat.FormatString = "n0";
            diretorioRetornoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            diretorioRetornoEdit.Properties.EditFormat.FormatString = "n0";
            diretorioRetornoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            diretorioRetornoEdit.Size = new System.Drawing.Size(483, 17);
            diretorioRetornoEdit.TabIndex = 60;
            // 
            // directorioRetornoStatic
            // 
            directorioRetornoStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            directorioRetornoStatic.LinkedTo = diretorioRetornoEdit;
            directorioRetornoStatic.Location = new System.Drawing.Point(12, 60);
            directorioRetornoStatic.Name = "directorioRetornoStatic";
            directorioRetornoStatic.Size = new System.Drawing.Size(116, 17);
            directorioRetornoStatic.TabIndex = 59;
            directorioRetornoStatic.Text = "Diretório de Retorno";
            // 
            // accountDeterminationTabControl
            // 
            accountDeterminationTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            accountDeterminationTabControl.AppearancePage.Header.Options.UseTextOptions = true;
            accountDeterminationTabControl.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            accountDeterminationTabControl.Location = new System.Drawing.Point(6, 161);
            accountDeterminationTabControl.Name = "accountDeterminationTabControl";
            accountDeterminationTabControl.SelectedTabPage = tabOperadoras;
            accountDeterminationTabControl.Size = new System.Drawing.Size(833, 312);
            accountDeterminationTabControl.TabIndex = 114;
            accountDeterminationTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabOperadoras, tabBandeiras, tabMotivoAjuste });
            accountDeterminationTabControl.TabPageWidth = 100;
            // 
            // tabOperadoras
            // 
            tabOperadoras.Controls.Add(grdOperadora);
            tabOperadoras.Name = "tabOperadoras";
            tabOperadoras.Size = new System.Drawing.Size(826, 285);
            tabOperadoras.TabPageWidth = 110;
            tabOperadoras.Text = "Operadoras";
            // 
            // grdOperadora
            // 
            grdOperadora.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdOperadora.DontSavePosition = false;
            grdOperadora.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdOperadora.Location = new System.Drawing.Point(7, 13);
            grdOperadora.MainView = viewOperadora;
            grdOperadora.Name = "grdOperadora";
            grdOperadora.Size = new System.Drawing.Size(812, 259);
            grdOperadora.TabIndex = 18;
            grdOperadora.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewOperadora });
            // 
            // viewOperadora
            // 
            viewOperadora.GridControl = grdOperadora;
            viewOperadora.Name = "viewOperadora";
            viewOperadora.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            viewOperadora.OptionsBehavior.FocusLeaveOnTab = true;
            viewOperadora.OptionsDetail.EnableMasterViewMode = false;
            viewOperadora.OptionsNavigation.AutoFocusNewRow = true;
            viewOperadora.OptionsNavigation.EnterMoveNextColumn = true;
            viewOperadora.OptionsView.ColumnAutoWidth = false;
            viewOperadora.OptionsView.EnableAppearanceOddRow = true;
            viewOperadora.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            viewOperadora.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            viewOperadora.OptionsView.ShowGroupPanel = false;
            // 
            // tabBandeiras
            // 
            tabBandeiras.Controls.Add(grdBandeira);
            tabBandeiras.Name = "tabBandeiras";
            tabBandeiras.Size = new System.Drawing.Size(826, 285);
            tabBandeiras.TabPageWidth = 110;
            tabBandeiras.Text = "Bandeiras";
            // 
            // grdBandeira
            // 
            grdBandeira.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdBandeira.DontSavePosition = false;
            grdBandeira.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdBandeira.Location = new System.Drawing.Point(7, 13);
            grdBandeira.MainView = viewBandeira;
            grdBandeira.Name = "grdBandeira";
            grdBandeira.Size = new System.Drawing.Size(812, 254);
            grdBandeira.TabIndex = 18;
            grdBandeira.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewBandeira });
            // 
            // viewBandeira
            // 
            viewBandeira.GridControl = grdBandeira;
            viewBandeira.Name = "viewBandeira";
            viewBandeira.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            viewBandeira.OptionsBehavior.FocusLeaveOnTab = true;
            viewBandeira.OptionsDetail.EnableMasterViewMode = false;
            viewBandeira.OptionsNavigation.AutoFocusNewRow = true;
            viewBandeira.OptionsNavigation.EnterMoveNextColumn = true;
            viewBandeira.OptionsView.ColumnAutoWidth = false;
            viewBandeira.OptionsView.EnableAppearanceOddRow = true;
            viewBandeira.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            viewBandeira.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            viewBandeira.OptionsView.ShowGroupPanel = false;
            // 
            // tabMotivoAjuste
            // 
            tabMotivoAjuste.Controls.Add(grdMotivos);
            tabMotivoAjuste.Name = "tabMotivoAjuste";
            tabMotivoAjuste.Size = new System.Drawing.Size(826, 285);
            tabMotivoAjuste.TabPageWidth = 110;
            tabMotivoAjuste.Text = "Motivos de Ajuste";
            // 
            // grdMotivos
            // 
            grdMotivos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdMotivos.DontSavePosition = false;
            grdMotivos.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdMotivos.Location = new System.Drawing.Point(3, 14);
            grdMotivos.MainView = viewMotivos;
            grdMotivos.Name = "grdMotivos";
            grdMotivos.Size = new System.Drawing.Size(812, 254);
            grdMotivos.TabIndex = 17;
            grdMotivos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewMotivos });
            // 
            // viewMotivos
            // 
            viewMotivos.GridControl = grdMotivos;
            viewMotivos.Name = "viewMotivos";
            viewMotivos.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            viewMotivos.OptionsBehavior.FocusLeaveOnTab = true;
            viewMotivos.OptionsDetail.EnableMasterViewMode = false;
            viewMotivos.OptionsNavigation.AutoFocusNewRow = true;
            viewMotivos.OptionsNavigation.EnterMoveNextColumn = true;
            viewMotivos.OptionsView.ColumnAutoWidth = false;
            viewMotivos.OptionsView.EnableAppearanceOddRow = true;
            viewMotivos.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            viewMotivos.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            viewMotivos.OptionsView.ShowGroupPanel = false;
            // 
            // gridView1
            // 
            gridView1.Name = "gridView1";
            // 
            // cmdLog
            // 
            cmdLog.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdLog.Location = new System.Drawing.Point(168, 479);
            cmdLog.Name = "cmdLog";
            cmdLog.Size = new System.Drawing.Size(75, 23);
            cmdLog.TabIndex = 115;
            cmdLog.Text = "Log";
            // 
            // chkConciliarPeloServico
            // 
            chkConciliarPeloServico.AutoSize = true;
            chkConciliarPeloServico.Cursor = System.Windows.Forms.Cursors.Default;
            chkConciliarPeloServico.DataSourceInformation = null;
            chkConciliarPeloServico.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkConciliarPeloServico.Location = new System.Drawing.Point(128, 86);
            chkConciliarPeloServico.Name = "chkConciliarPeloServico";
            chkConciliarPeloServico.Size = new System.Drawing.Size(193, 18);
            chkConciliarPeloServico.TabIndex = 58;
            chkConciliarPeloServico.Text = "Conciliação Automática Serviço";
            chkConciliarPeloServico.UseVisualStyleBackColor = true;
            // 
            // diasParaConciliacaoAutomaticaEdit
            // 
            diasParaConciliacaoAutomaticaEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            diasParaConciliacaoAutomaticaEdit.DataSourceInformation = null;
            diasParaConciliacaoAutomaticaEdit.DataType = Obberel.UI.BoDataType.dt_LONG_NUMBER;
            diasParaConciliacaoAutomaticaEdit.Location = new System.Drawing.Point(426, 85);
            diasParaConciliacaoAutomaticaEdit.Name = "diasParaConciliacaoAutomaticaEdit";
            diasParaConciliacaoAutomaticaEdit.Properties.AllowMouseWheel = false;
            diasParaConciliacaoAutomaticaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            diasParaConciliacaoAutomaticaEdit.Properties.Appearance.Options.UseFont = true;
            diasParaConciliacaoAutomaticaEdit.Properties.Appearance.Options.UseTextOptions = true;
            diasParaConciliacaoAutomaticaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            diasParaConciliacaoAutomaticaEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            diasParaConciliacaoAutomaticaEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            diasParaConciliacaoAutomaticaEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            diasParaConciliacaoAutomaticaEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            diasParaConciliacaoAutomaticaEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            diasParaConciliacaoAutomaticaEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            diasParaConciliacaoAutomaticaEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            diasParaConciliacaoAutomaticaEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            diasParaConciliacaoAutomaticaEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            diasParaConciliacaoAutomaticaEdit.Properties.AutoHeight = false;
            diasParaConciliacaoAutomaticaEdit.Properties.DisplayFormat.FormatString = "f0";
            diasParaConciliacaoAutomaticaEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            diasParaConciliacaoAutomaticaEdit.Properties.EditFormat.FormatString = "f0";
            diasParaConciliacaoAutomaticaEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            diasParaConciliacaoAutomaticaEdit.Properties.Mask.EditMask = "f0";
            diasParaConciliacaoAutomaticaEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            diasParaConciliacaoAutomaticaEdit.Size = new System.Drawing.Size(57, 17);
            diasParaConciliacaoAutomaticaEdit.TabIndex = 60;
            diasParaConciliacaoAutomaticaEdit.Visible = false;
            // 
            // diasParaConciliacaoAutomaticaLabel
            // 
            diasParaConciliacaoAutomaticaLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            diasParaConciliacaoAutomaticaLabel.LinkedTo = null;
            diasParaConciliacaoAutomaticaLabel.Location = new System.Drawing.Point(486, 86);
            diasParaConciliacaoAutomaticaLabel.Name = "diasParaConciliacaoAutomaticaLabel";
            diasParaConciliacaoAutomaticaLabel.Size = new System.Drawing.Size(269, 14);
            diasParaConciliacaoAutomaticaLabel.TabIndex = 116;
            diasParaConciliacaoAutomaticaLabel.Text = "Dias para concilição automática";
            diasParaConciliacaoAutomaticaLabel.Visible = false;
            // 
            // chkNaoValidarDataNaConciliacao
            // 
            chkNaoValidarDataNaConciliacao.AutoSize = true;
            chkNaoValidarDataNaConciliacao.Cursor = System.Windows.Forms.Cursors.Default;
            chkNaoValidarDataNaConciliacao.DataSourceInformation = null;
            chkNaoValidarDataNaConciliacao.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkNaoValidarDataNaConciliacao.Location = new System.Drawing.Point(428, 111);
            chkNaoValidarDataNaConciliacao.Name = "chkNaoValidarDataNaConciliacao";
            chkNaoValidarDataNaConciliacao.Size = new System.Drawing.Size(190, 18);
            chkNaoValidarDataNaConciliacao.TabIndex = 117;
            chkNaoValidarDataNaConciliacao.Text = "Não validar data na conciliação";
            chkNaoValidarDataNaConciliacao.UseVisualStyleBackColor = true;
            // 
            // chkUsarContaContabilMotivoAjuste
            // 
            chkUsarContaContabilMotivoAjuste.AutoSize = true;
            chkUsarContaContabilMotivoAjuste.Cursor = System.Windows.Forms.Cursors.Default;
            chkUsarContaContabilMotivoAjuste.DataSourceInformation = null;
            chkUsarContaContabilMotivoAjuste.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkUsarContaContabilMotivoAjuste.Location = new System.Drawing.Point(128, 111);
            chkUsarContaContabilMotivoAjuste.Name = "chkUsarContaContabilMotivoAjuste";
            chkUsarContaContabilMotivoAjuste.Size = new System.Drawing.Size(244, 18);
            chkUsarContaContabilMotivoAjuste.TabIndex = 118;
            chkUsarContaContabilMotivoAjuste.Text = "Usar conta contábil do motivo de ajuste";
            chkUsarContaContabilMotivoAjuste.UseVisualStyleBackColor = true;
            // 
            // chkAgruparParcelaLiquidada
            // 
            chkAgruparParcelaLiquidada.AutoSize = true;
            chkAgruparParcelaLiquidada.Cursor = System.Windows.Forms.Cursors.Default;
            chkAgruparParcelaLiquidada.DataSourceInformation = null;
            chkAgruparParcelaLiquidada.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkAgruparParcelaLiquidada.Location = new System.Drawing.Point(624, 111);
            chkAgruparParcelaLiquidada.Name = "chkAgruparParcelaLiquidada";
            chkAgruparParcelaLiquidada.Size = new System.Drawing.Size(171, 18);
            chkAgruparParcelaLiquidada.TabIndex = 117;
            chkAgruparParcelaLiquidada.Text = "Agrupar parcelas liquidadas";
            chkAgruparParcelaLiquidada.UseVisualStyleBackColor = true;
            // 
            // chkEstornarTarifaNoAjusteDebito
            // 
            chkEstornarTarifaNoAjusteDebito.AutoSize = true;
            chkEstornarTarifaNoAjusteDebito.Cursor = System.Windows.Forms.Cursors.Default;
            chkEstornarTarifaNoAjusteDebito.DataSourceInformation = null;
            chkEstornarTarifaNoAjusteDebito.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkEstornarTarifaNoAjusteDebito.Location = new System.Drawing.Point(128, 135);
            chkEstornarTarifaNoAjusteDebito.Name = "chkEstornarTarifaNoAjusteDebito";
            chkEstornarTarifaNoAjusteDebito.Size = new System.Drawing.Size(301, 18);
            chkEstornarTarifaNoAjusteDebito.TabIndex = 117;
            chkEstornarTarifaNoAjusteDebito.Text = "Estornar tarifa na contabilização do ajuste a debito";
            chkEstornarTarifaNoAjusteDebito.UseVisualStyleBackColor = true;
            // 
            // ConsolidadorDeCartaoForm
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(851, 507);
            Controls.Add(chkEstornarTarifaNoAjusteDebito);
            Controls.Add(chkAgruparParcelaLiquidada);
            Controls.Add(chkNaoValidarDataNaConciliacao);
            Controls.Add(chkUsarContaContabilMotivoAjuste);
            Controls.Add(diasParaConciliacaoAutomaticaLabel);
            Controls.Add(cmdLog);
            Controls.Add(accountDeterminationTabControl);
            Controls.Add(cmdSelecDir);
            Controls.Add(diasParaConciliacaoAutomaticaEdit);
            Controls.Add(diretorioRetornoEdit);
            Controls.Add(directorioRetornoStatic);
            Controls.Add(chkConciliarPeloServico);
            Controls.Add(chkImportacaoPeloServico);
            Controls.Add(chkPermitirAlterarMovimentoCartao);
            Controls.Add(chkNaoImportarDetalheDeVenda);
            Controls.Add(txtContractDescription);
            Controls.Add(txtContract);
            Controls.Add(staticText3);
            Controls.Add(cmdCancel);
            Controls.Add(cmdOk);
            IconOptions.ShowIcon = false;
            Name = "ConsolidadorDeCartaoForm";
            Text = "Configurações do Consolidador";
            ((System.ComponentModel.ISupportInitialize)txtContract.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtContractDescription.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)diretorioRetornoEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)accountDeterminationTabControl).EndInit();
            accountDeterminationTabControl.ResumeLayout(false);
            tabOperadoras.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdOperadora).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewOperadora).EndInit();
            tabBandeiras.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdBandeira).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewBandeira).EndInit();
            tabMotivoAjuste.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdMotivos).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewMotivos).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)diasParaConciliacaoAutomaticaEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
