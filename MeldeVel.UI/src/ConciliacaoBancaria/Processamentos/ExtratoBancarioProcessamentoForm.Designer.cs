using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
namespace MeldeVel.UI.ConciliacaoBancaria.Processamentos
{
    partial class ExtratoBancarioProcessamentoForm
    {
        private void InitializeComponent()
        {
            cmdOK = new Obberel.UI.Button();
            tabPage3 = new System.Windows.Forms.TabPage();
            codigoDoBancoEdit = new Obberel.UI.EditTextButton();
            nomeDoContratoEdit = new Obberel.UI.EditTextButton();
            buttonLimparFiltro = new Obberel.UI.Button();
            buttonListar = new Obberel.UI.Button();
            dataDoExtratoAteEdit = new Obberel.UI.EditDateTime();
            dataDoExtratoDeEdit = new Obberel.UI.EditDateTime();
            extratoConfiguracaoLinkedButton = new Obberel.UI.LinkedButton();
            statusDoRetornoCbo = new Obberel.UI.ComboBoxSimple();
            staticText2 = new Obberel.UI.StaticText();
            staticText3 = new Obberel.UI.StaticText();
            staticText1 = new Obberel.UI.StaticText();
            lblContract = new Obberel.UI.StaticText();
            staticText4 = new Obberel.UI.StaticText();
            dataDoProcessamentoDeEdit = new Obberel.UI.EditDateTime();
            staticText5 = new Obberel.UI.StaticText();
            dataDoProcessamentoAteEdit = new Obberel.UI.EditDateTime();
            cmdAtualizar = new Obberel.UI.Button();
            staticText6 = new Obberel.UI.StaticText();
            usuarioEdit = new Obberel.UI.EditTextButton();
            tbcRetornoBancario = new Obberel.UI.TabControl();
            tblAbertos = new DevExpress.XtraTab.XtraTabPage();
            spliContainer2 = new Obberel.UI.SpliContainer();
            grdAbertos = new Obberel.UI.DataGrid();
            ViewAbertas = new DevExpress.XtraGrid.Views.Grid.GridView();
            panel1 = new System.Windows.Forms.Panel();
            cmdProcessar = new Obberel.UI.Button();
            cmdRemover = new Obberel.UI.Button();
            cmdAdicionar = new Obberel.UI.Button();
            grdLinhasAbertas = new Obberel.UI.DataGrid();
            ViewLinhasAbertas = new DevExpress.XtraGrid.Views.Grid.GridView();
            tblProcessados = new DevExpress.XtraTab.XtraTabPage();
            spliContainer1 = new Obberel.UI.SpliContainer();
            grdProcessados = new Obberel.UI.DataGrid();
            ViewProcessadas = new DevExpress.XtraGrid.Views.Grid.GridView();
            panel2 = new System.Windows.Forms.Panel();
            cmdCancelar = new Obberel.UI.Button();
            cmdReconciliar = new Obberel.UI.Button();
            grdLinhasProcessadas = new Obberel.UI.DataGrid();
            ViewLinhasProcessadas = new DevExpress.XtraGrid.Views.Grid.GridView();
            tblConciliados = new DevExpress.XtraTab.XtraTabPage();
            spliContainer3 = new Obberel.UI.SpliContainer();
            grdConciliados = new Obberel.UI.DataGrid();
            ViewConciliadas = new DevExpress.XtraGrid.Views.Grid.GridView();
            panel3 = new System.Windows.Forms.Panel();
            cmdDesfazerReconciliacao = new Obberel.UI.Button();
            grdLinhasConciliadas = new Obberel.UI.DataGrid();
            ViewLinhasConciliadas = new DevExpress.XtraGrid.Views.Grid.GridView();
            staticText7 = new Obberel.UI.StaticText();
            ContaBancariaEdit = new Obberel.UI.EditTextButton();

            ((System.ComponentModel.ISupportInitialize)(this.codigoDoBancoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoContratoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoExtratoAteEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoExtratoAteEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoExtratoDeEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoExtratoDeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusDoRetornoCbo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessamentoDeEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessamentoDeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessamentoAteEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessamentoAteEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usuarioEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcRetornoBancario)).BeginInit();
            this.tbcRetornoBancario.SuspendLayout();
            this.tblAbertos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2.Panel1)).BeginInit();
            this.spliContainer2.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2.Panel2)).BeginInit();
            this.spliContainer2.Panel2.SuspendLayout();
            this.spliContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAbertos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewAbertas)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhasAbertas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLinhasAbertas)).BeginInit();
            this.tblProcessados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1.Panel1)).BeginInit();
            this.spliContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1.Panel2)).BeginInit();
            this.spliContainer1.Panel2.SuspendLayout();
            this.spliContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProcessados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewProcessadas)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhasProcessadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLinhasProcessadas)).BeginInit();
            this.tblConciliados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer3.Panel1)).BeginInit();
            this.spliContainer3.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer3.Panel2)).BeginInit();
            this.spliContainer3.Panel2.SuspendLayout();
            this.spliContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdConciliados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewConciliadas)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhasConciliadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLinhasConciliadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContaBancariaEdit.Properties)).BeginInit();

            this.SuspendLayout();

            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom));
            this.cmdOK.Location = new System.Drawing.Point(10, 550);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "OK";
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(762, 175);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Processados";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // codigoDoBancoEdit
            //             
            this.codigoDoBancoEdit.DataSourceInformation = null;
            this.codigoDoBancoEdit.EditValue = "";
            this.codigoDoBancoEdit.Location = new System.Drawing.Point(161, 9);
            this.codigoDoBancoEdit.Name = "codigoDoBancoEdit";
            this.codigoDoBancoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.codigoDoBancoEdit.Properties.Appearance.Options.UseFont = true;
            this.codigoDoBancoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoDoBancoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoBancoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoDoBancoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.codigoDoBancoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoBancoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.codigoDoBancoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.codigoDoBancoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoBancoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoDoBancoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.codigoDoBancoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoBancoEdit.Properties.AutoHeight = false;
            this.codigoDoBancoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.codigoDoBancoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoDoBancoEdit.Properties.EditFormat.FormatString = "f0";
            this.codigoDoBancoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoDoBancoEdit.Size = new System.Drawing.Size(108, 17);
            this.codigoDoBancoEdit.TabIndex = 14;
            this.codigoDoBancoEdit.Properties.ValidateOnEnterKey = true;
            // 
            // nomeDoContratoEdit
            // 
            this.nomeDoContratoEdit.DataSourceInformation = null;
            this.nomeDoContratoEdit.EditValue = "";
            this.nomeDoContratoEdit.Location = new System.Drawing.Point(270, 9);
            this.nomeDoContratoEdit.Name = "nomeDoContratoEdit";
            this.nomeDoContratoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.nomeDoContratoEdit.Properties.Appearance.Options.UseFont = true;
            this.nomeDoContratoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoEdit.Properties.AutoHeight = false;
            this.nomeDoContratoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.nomeDoContratoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoContratoEdit.Properties.EditFormat.FormatString = "f0";
            this.nomeDoContratoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoContratoEdit.Size = new System.Drawing.Size(211, 17);
            this.nomeDoContratoEdit.TabIndex = 15;
            // 
            // buttonLimparFiltro
            // 
            this.buttonLimparFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLimparFiltro.Location = new System.Drawing.Point(779, 32);
            this.buttonLimparFiltro.Name = "buttonLimparFiltro";
            this.buttonLimparFiltro.Size = new System.Drawing.Size(78, 23);
            this.buttonLimparFiltro.TabIndex = 23;
            this.buttonLimparFiltro.Text = "Limpar Filtro";
            // 
            // buttonListar
            // 
            this.buttonListar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonListar.Location = new System.Drawing.Point(779, 6);
            this.buttonListar.Name = "buttonListar";
            this.buttonListar.Size = new System.Drawing.Size(78, 23);
            this.buttonListar.TabIndex = 22;
            this.buttonListar.Text = "Listar";
            // 
            // dataDoExtratoAteEdit
            // 
            this.dataDoExtratoAteEdit.DataSourceInformation = null;
            this.dataDoExtratoAteEdit.EditValue = null;
            this.dataDoExtratoAteEdit.Location = new System.Drawing.Point(307, 26);
            this.dataDoExtratoAteEdit.Name = "dataDoExtratoAteEdit";
            this.dataDoExtratoAteEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataDoExtratoAteEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoExtratoAteEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataDoExtratoAteEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoExtratoAteEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataDoExtratoAteEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoExtratoAteEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataDoExtratoAteEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoExtratoAteEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dataDoExtratoAteEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dataDoExtratoAteEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataDoExtratoAteEdit.Properties.Mask.MaskType = MaskType.RegEx;
            this.dataDoExtratoAteEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataDoExtratoAteEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataDoExtratoAteEdit.Size = new System.Drawing.Size(108, 20);
            this.dataDoExtratoAteEdit.TabIndex = 19;
            // 
            // dataDoExtratoDeEdit
            // 
            this.dataDoExtratoDeEdit.DataSourceInformation = null;
            this.dataDoExtratoDeEdit.EditValue = null;
            this.dataDoExtratoDeEdit.Location = new System.Drawing.Point(161, 26);
            this.dataDoExtratoDeEdit.Name = "dataDoExtratoDeEdit";
            this.dataDoExtratoDeEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataDoExtratoDeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoExtratoDeEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataDoExtratoDeEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoExtratoDeEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataDoExtratoDeEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoExtratoDeEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataDoExtratoDeEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoExtratoDeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dataDoExtratoDeEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dataDoExtratoDeEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataDoExtratoDeEdit.Properties.Mask.MaskType = MaskType.RegEx;
            this.dataDoExtratoDeEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataDoExtratoDeEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataDoExtratoDeEdit.Size = new System.Drawing.Size(108, 20);
            this.dataDoExtratoDeEdit.TabIndex = 17;
            // 
            // extratoConfiguracaoLinkedButton
            // 
            this.extratoConfiguracaoLinkedButton.LinkedTo = null;
            this.extratoConfiguracaoLinkedButton.Location = new System.Drawing.Point(143, 9);
            this.extratoConfiguracaoLinkedButton.Name = "extratoConfiguracaoLinkedButton";
            this.extratoConfiguracaoLinkedButton.Size = new System.Drawing.Size(20, 14);
            this.extratoConfiguracaoLinkedButton.TabIndex = 13;
            this.extratoConfiguracaoLinkedButton.Text = "linkedButton1";
            this.extratoConfiguracaoLinkedButton.Click += new System.EventHandler(this.ExtratoConfiguracaoLinkedButton_Click);
            // 
            // statusDoRetornoCbo
            // 
            this.statusDoRetornoCbo.DataSourceInformation = null;
            this.statusDoRetornoCbo.Location = new System.Drawing.Point(161, 67);
            this.statusDoRetornoCbo.Name = "statusDoRetornoCbo";
            this.statusDoRetornoCbo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.statusDoRetornoCbo.Properties.Appearance.Options.UseFont = true;
            this.statusDoRetornoCbo.Properties.AutoHeight = false;
            this.statusDoRetornoCbo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.statusDoRetornoCbo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.statusDoRetornoCbo.Size = new System.Drawing.Size(254, 17);
            this.statusDoRetornoCbo.TabIndex = 21;
            // 
            // staticText2
            // 
            this.staticText2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText2.LinkedTo = this.statusDoRetornoCbo;
            this.staticText2.Location = new System.Drawing.Point(12, 67);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(149, 17);
            this.staticText2.TabIndex = 20;
            this.staticText2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText2.Text = "Status";
            // 
            // staticText3
            // 
            this.staticText3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText3.LinkedTo = this.dataDoExtratoAteEdit;
            this.staticText3.Location = new System.Drawing.Point(275, 26);
            this.staticText3.Name = "staticText3";
            this.staticText3.Size = new System.Drawing.Size(32, 20);
            this.staticText3.TabIndex = 18;
            this.staticText3.Text = "Até";
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = this.dataDoExtratoDeEdit;
            this.staticText1.Location = new System.Drawing.Point(12, 26);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(149, 20);
            this.staticText1.TabIndex = 16;
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText1.Text = "Data do Extrato";
            // 
            // lblContract
            // 
            this.lblContract.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContract.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblContract.LinkedTo = this.codigoDoBancoEdit;
            this.lblContract.Location = new System.Drawing.Point(12, 9);
            this.lblContract.Name = "lblContract";
            this.lblContract.Size = new System.Drawing.Size(149, 17);
            this.lblContract.TabIndex = 12;
            this.lblContract.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblContract.Text = "Banco";
            // 
            // staticText4
            // 
            this.staticText4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText4.LinkedTo = this.dataDoProcessamentoDeEdit;
            this.staticText4.Location = new System.Drawing.Point(12, 46);
            this.staticText4.Name = "staticText4";
            this.staticText4.Size = new System.Drawing.Size(149, 20);
            this.staticText4.TabIndex = 16;
            this.staticText4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText4.Text = "Data do Processamento";
            // 
            // dataDoProcessamentoDeEdit
            // 
            this.dataDoProcessamentoDeEdit.DataSourceInformation = null;
            this.dataDoProcessamentoDeEdit.EditValue = null;
            this.dataDoProcessamentoDeEdit.Location = new System.Drawing.Point(161, 46);
            this.dataDoProcessamentoDeEdit.Name = "dataDoProcessamentoDeEdit";
            this.dataDoProcessamentoDeEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataDoProcessamentoDeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoProcessamentoDeEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataDoProcessamentoDeEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoProcessamentoDeEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataDoProcessamentoDeEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoProcessamentoDeEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataDoProcessamentoDeEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoProcessamentoDeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dataDoProcessamentoDeEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dataDoProcessamentoDeEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataDoProcessamentoDeEdit.Properties.Mask.MaskType = MaskType.RegEx;
            this.dataDoProcessamentoDeEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataDoProcessamentoDeEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataDoProcessamentoDeEdit.Size = new System.Drawing.Size(108, 20);
            this.dataDoProcessamentoDeEdit.TabIndex = 17;
            // 
            // staticText5
            // 
            this.staticText5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText5.LinkedTo = this.dataDoProcessamentoAteEdit;
            this.staticText5.Location = new System.Drawing.Point(275, 46);
            this.staticText5.Name = "staticText5";
            this.staticText5.Size = new System.Drawing.Size(32, 20);
            this.staticText5.TabIndex = 18;
            this.staticText5.Text = "Até";
            // 
            // dataDoProcessamentoAteEdit
            // 
            this.dataDoProcessamentoAteEdit.DataSourceInformation = null;
            this.dataDoProcessamentoAteEdit.EditValue = null;
            this.dataDoProcessamentoAteEdit.Location = new System.Drawing.Point(307, 46);
            this.dataDoProcessamentoAteEdit.Name = "dataDoProcessamentoAteEdit";
            this.dataDoProcessamentoAteEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataDoProcessamentoAteEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoProcessamentoAteEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataDoProcessamentoAteEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoProcessamentoAteEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataDoProcessamentoAteEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoProcessamentoAteEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataDoProcessamentoAteEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoProcessamentoAteEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dataDoProcessamentoAteEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dataDoProcessamentoAteEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataDoProcessamentoAteEdit.Properties.Mask.MaskType = MaskType.RegEx;
            this.dataDoProcessamentoAteEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataDoProcessamentoAteEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataDoProcessamentoAteEdit.Size = new System.Drawing.Size(108, 20);
            this.dataDoProcessamentoAteEdit.TabIndex = 19;
            // 
            // cmdAtualizar
            // 
            this.cmdAtualizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAtualizar.Location = new System.Drawing.Point(773, 550);
            this.cmdAtualizar.Name = "cmdAtualizar";
            this.cmdAtualizar.Size = new System.Drawing.Size(75, 23);
            this.cmdAtualizar.TabIndex = 2;
            this.cmdAtualizar.Text = "Atualizar";
            // 
            // staticText6
            // 
            this.staticText6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText6.LinkedTo = this.usuarioEdit;
            this.staticText6.Location = new System.Drawing.Point(12, 87);
            this.staticText6.Name = "staticText6";
            this.staticText6.Size = new System.Drawing.Size(149, 17);
            this.staticText6.TabIndex = 12;
            this.staticText6.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText6.Text = "Usuário Responsável";
            // 
            // usuarioEdit
            // 
            this.usuarioEdit.DataSourceInformation = null;
            this.usuarioEdit.EditValue = "";
            this.usuarioEdit.Location = new System.Drawing.Point(161, 87);
            this.usuarioEdit.Name = "usuarioEdit";
            this.usuarioEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.usuarioEdit.Properties.Appearance.Options.UseFont = true;
            this.usuarioEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.usuarioEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.usuarioEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.usuarioEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.usuarioEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.usuarioEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.usuarioEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.usuarioEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.usuarioEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.usuarioEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.usuarioEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.usuarioEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.usuarioEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.usuarioEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.usuarioEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.usuarioEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.usuarioEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.usuarioEdit.Properties.AutoHeight = false;
            this.usuarioEdit.Properties.DisplayFormat.FormatString = "f0";
            this.usuarioEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.usuarioEdit.Properties.EditFormat.FormatString = "f0";
            this.usuarioEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.usuarioEdit.Size = new System.Drawing.Size(254, 17);
            this.usuarioEdit.TabIndex = 14;
            this.usuarioEdit.Properties.ValidateOnEnterKey = true;
            // 
            // tbcRetornoBancario
            // 
            this.tbcRetornoBancario.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcRetornoBancario.AppearancePage.Header.Options.UseTextOptions = true;
            this.tbcRetornoBancario.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tbcRetornoBancario.Location = new System.Drawing.Point(14, 128);
            this.tbcRetornoBancario.Name = "tbcRetornoBancario";
            this.tbcRetornoBancario.SelectedTabPage = this.tblAbertos;
            this.tbcRetornoBancario.Size = new System.Drawing.Size(847, 415);
            this.tbcRetornoBancario.TabIndex = 28;
            this.tbcRetornoBancario.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.tblAbertos, this.tblProcessados, this.tblConciliados });
            this.tbcRetornoBancario.TabPageWidth = 100;
            // 
            // tblAbertos
            // 
            this.tblAbertos.Controls.Add(this.spliContainer2);
            this.tblAbertos.Name = "tblAbertos";
            this.tblAbertos.Padding = new System.Windows.Forms.Padding(3);
            this.tblAbertos.Size = new System.Drawing.Size(840, 388);
            this.tblAbertos.Text = "Em Aberto";
            // 
            // spliContainer2
            // 
            this.spliContainer2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.spliContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spliContainer2.Horizontal = false;
            this.spliContainer2.Location = new System.Drawing.Point(3, 3);
            this.spliContainer2.Name = "spliContainer2";
            // 
            // spliContainer2.Panel1
            // 
            this.spliContainer2.Panel1.Controls.Add(this.grdAbertos);
            this.spliContainer2.Panel1.Controls.Add(this.panel1);
            this.spliContainer2.Panel1.Text = "Panel1";
            // 
            // spliContainer2.Panel2
            // 
            this.spliContainer2.Panel2.Controls.Add(this.grdLinhasAbertas);
            this.spliContainer2.Panel2.Text = "Panel2";
            this.spliContainer2.Size = new System.Drawing.Size(834, 382);
            this.spliContainer2.SplitterPosition = 161;
            this.spliContainer2.TabIndex = 13;
            this.spliContainer2.Text = "spliContainer2";
            // 
            // grdAbertos
            // 
            this.grdAbertos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdAbertos.DontSavePosition = false;
            this.grdAbertos.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grdAbertos.Location = new System.Drawing.Point(0, 0);
            this.grdAbertos.MainView = this.ViewAbertas;
            this.grdAbertos.Name = "grdAbertos";
            this.grdAbertos.Size = new System.Drawing.Size(834, 130);
            this.grdAbertos.TabIndex = 1;            
            this.grdAbertos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.ViewAbertas });
            // 
            // ViewAbertas
            // 
            this.ViewAbertas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewAbertas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewAbertas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewAbertas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewAbertas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewAbertas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewAbertas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewAbertas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewAbertas.GridControl = this.grdAbertos;
            this.ViewAbertas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewAbertas.Name = "ViewAbertas";
            this.ViewAbertas.OptionsView.ColumnAutoWidth = false;
            this.ViewAbertas.OptionsView.ShowGroupPanel = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdProcessar);
            this.panel1.Controls.Add(this.cmdRemover);
            this.panel1.Controls.Add(this.cmdAdicionar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 130);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(834, 31);
            this.panel1.TabIndex = 0;
            // 
            // cmdProcessar
            // 
            this.cmdProcessar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdProcessar.Location = new System.Drawing.Point(755, 4);
            this.cmdProcessar.Name = "cmdProcessar";
            this.cmdProcessar.Size = new System.Drawing.Size(75, 23);
            this.cmdProcessar.TabIndex = 7;
            this.cmdProcessar.Text = "Processar";
            // 
            // cmdRemover
            // 
            this.cmdRemover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRemover.Location = new System.Drawing.Point(674, 4);
            this.cmdRemover.Name = "cmdRemover";
            this.cmdRemover.Size = new System.Drawing.Size(75, 23);
            this.cmdRemover.TabIndex = 5;
            this.cmdRemover.Text = "Remover";
            // 
            // cmdAdicionar
            // 
            this.cmdAdicionar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAdicionar.Location = new System.Drawing.Point(593, 4);
            this.cmdAdicionar.Name = "cmdAdicionar";
            this.cmdAdicionar.Size = new System.Drawing.Size(75, 23);
            this.cmdAdicionar.TabIndex = 3;
            this.cmdAdicionar.Text = "Novo";
            // 
            // grdLinhasAbertas
            // 
            this.grdLinhasAbertas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdLinhasAbertas.DontSavePosition = false;
            this.grdLinhasAbertas.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grdLinhasAbertas.Location = new System.Drawing.Point(0, 0);
            this.grdLinhasAbertas.MainView = this.ViewLinhasAbertas;
            this.grdLinhasAbertas.Name = "grdLinhasAbertas";
            this.grdLinhasAbertas.Size = new System.Drawing.Size(834, 215);
            this.grdLinhasAbertas.TabIndex = 12;            
            this.grdLinhasAbertas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.ViewLinhasAbertas });
            // 
            // ViewLinhasAbertas
            // 
            this.ViewLinhasAbertas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasAbertas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasAbertas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasAbertas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasAbertas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasAbertas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasAbertas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasAbertas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasAbertas.GridControl = this.grdLinhasAbertas;
            this.ViewLinhasAbertas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewLinhasAbertas.Name = "ViewLinhasAbertas";
            this.ViewLinhasAbertas.OptionsDetail.AllowZoomDetail = false;
            this.ViewLinhasAbertas.OptionsDetail.EnableMasterViewMode = false;
            this.ViewLinhasAbertas.OptionsDetail.ShowDetailTabs = false;
            this.ViewLinhasAbertas.OptionsDetail.SmartDetailExpand = false;
            this.ViewLinhasAbertas.OptionsView.ColumnAutoWidth = false;
            this.ViewLinhasAbertas.OptionsView.ShowDetailButtons = false;
            this.ViewLinhasAbertas.OptionsView.ShowGroupPanel = false;
            // 
            // tblProcessados
            // 
            this.tblProcessados.Controls.Add(this.spliContainer1);
            this.tblProcessados.Name = "tblProcessados";
            this.tblProcessados.Size = new System.Drawing.Size(840, 388);
            this.tblProcessados.Text = "Processados";
            // 
            // spliContainer1
            // 
            this.spliContainer1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.spliContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spliContainer1.Horizontal = false;
            this.spliContainer1.Location = new System.Drawing.Point(0, 0);
            this.spliContainer1.Name = "spliContainer1";
            // 
            // spliContainer1.Panel1
            // 
            this.spliContainer1.Panel1.Controls.Add(this.grdProcessados);
            this.spliContainer1.Panel1.Controls.Add(this.panel2);
            this.spliContainer1.Panel1.Text = "Panel1";
            // 
            // spliContainer1.Panel2
            // 
            this.spliContainer1.Panel2.Controls.Add(this.grdLinhasProcessadas);
            this.spliContainer1.Panel2.Text = "Panel2";
            this.spliContainer1.Size = new System.Drawing.Size(840, 388);
            this.spliContainer1.SplitterPosition = 161;
            this.spliContainer1.TabIndex = 14;
            this.spliContainer1.Text = "spliContainer1";
            // 
            // grdProcessados
            // 
            this.grdProcessados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdProcessados.DontSavePosition = false;
            this.grdProcessados.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grdProcessados.Location = new System.Drawing.Point(0, 0);
            this.grdProcessados.MainView = this.ViewProcessadas;
            this.grdProcessados.Name = "grdProcessados";
            this.grdProcessados.Size = new System.Drawing.Size(840, 130);
            this.grdProcessados.TabIndex = 1;
            
            this.grdProcessados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.ViewProcessadas });
            // 
            // ViewProcessadas
            // 
            this.ViewProcessadas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewProcessadas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewProcessadas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewProcessadas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewProcessadas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewProcessadas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewProcessadas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewProcessadas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewProcessadas.GridControl = this.grdProcessados;
            this.ViewProcessadas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewProcessadas.Name = "ViewProcessadas";
            this.ViewProcessadas.OptionsView.ColumnAutoWidth = false;
            this.ViewProcessadas.OptionsView.ShowGroupPanel = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmdCancelar);
            this.panel2.Controls.Add(this.cmdReconciliar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 130);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(840, 31);
            this.panel2.TabIndex = 0;
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancelar.Location = new System.Drawing.Point(680, 4);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(75, 23);
            this.cmdCancelar.TabIndex = 7;
            this.cmdCancelar.Text = "Cancelar";
            // 
            // cmdReconciliar
            // 
            this.cmdReconciliar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdReconciliar.Location = new System.Drawing.Point(761, 4);
            this.cmdReconciliar.Name = "cmdReconciliar";
            this.cmdReconciliar.Size = new System.Drawing.Size(75, 23);
            this.cmdReconciliar.TabIndex = 7;
            this.cmdReconciliar.Text = "Reconciliar";
            // 
            // grdLinhasProcessadas
            // 
            this.grdLinhasProcessadas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdLinhasProcessadas.DontSavePosition = false;
            this.grdLinhasProcessadas.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grdLinhasProcessadas.Location = new System.Drawing.Point(0, 0);
            this.grdLinhasProcessadas.MainView = this.ViewLinhasProcessadas;
            this.grdLinhasProcessadas.Name = "grdLinhasProcessadas";
            this.grdLinhasProcessadas.Size = new System.Drawing.Size(840, 221);
            this.grdLinhasProcessadas.TabIndex = 12;            
            this.grdLinhasProcessadas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.ViewLinhasProcessadas });
            // 
            // ViewLinhasProcessadas
            // 
            this.ViewLinhasProcessadas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasProcessadas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasProcessadas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasProcessadas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasProcessadas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasProcessadas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasProcessadas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasProcessadas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasProcessadas.GridControl = this.grdLinhasProcessadas;
            this.ViewLinhasProcessadas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewLinhasProcessadas.Name = "ViewLinhasProcessadas";
            this.ViewLinhasProcessadas.OptionsDetail.AllowZoomDetail = false;
            this.ViewLinhasProcessadas.OptionsDetail.EnableMasterViewMode = false;
            this.ViewLinhasProcessadas.OptionsDetail.ShowDetailTabs = false;
            this.ViewLinhasProcessadas.OptionsDetail.SmartDetailExpand = false;
            this.ViewLinhasProcessadas.OptionsView.ColumnAutoWidth = false;
            this.ViewLinhasProcessadas.OptionsView.ShowDetailButtons = false;
            this.ViewLinhasProcessadas.OptionsView.ShowGroupPanel = false;
            // 
            // tblConciliados
            // 
            this.tblConciliados.Controls.Add(this.spliContainer3);
            this.tblConciliados.Name = "tblConciliados";
            this.tblConciliados.Size = new System.Drawing.Size(840, 388);
            this.tblConciliados.Text = "Reconciliados";
            // 
            // spliContainer3
            // 
            this.spliContainer3.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.spliContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spliContainer3.Horizontal = false;
            this.spliContainer3.Location = new System.Drawing.Point(0, 0);
            this.spliContainer3.Name = "spliContainer3";
            // 
            // spliContainer3.Panel1
            // 
            this.spliContainer3.Panel1.Controls.Add(this.grdConciliados);
            this.spliContainer3.Panel1.Controls.Add(this.panel3);
            this.spliContainer3.Panel1.Text = "Panel1";
            // 
            // spliContainer3.Panel2
            // 
            this.spliContainer3.Panel2.Controls.Add(this.grdLinhasConciliadas);
            this.spliContainer3.Panel2.Text = "Panel2";
            this.spliContainer3.Size = new System.Drawing.Size(840, 388);
            this.spliContainer3.SplitterPosition = 161;
            this.spliContainer3.TabIndex = 15;
            this.spliContainer3.Text = "spliContainer3";
            // 
            // grdConciliados
            // 
            this.grdConciliados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdConciliados.DontSavePosition = false;
            this.grdConciliados.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grdConciliados.Location = new System.Drawing.Point(0, 0);
            this.grdConciliados.MainView = this.ViewConciliadas;
            this.grdConciliados.Name = "grdConciliados";
            this.grdConciliados.Size = new System.Drawing.Size(840, 130);
            this.grdConciliados.TabIndex = 1;
            
            this.grdConciliados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.ViewConciliadas });
            // 
            // ViewConciliadas
            // 
            this.ViewConciliadas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewConciliadas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewConciliadas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewConciliadas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewConciliadas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewConciliadas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewConciliadas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewConciliadas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewConciliadas.GridControl = this.grdConciliados;
            this.ViewConciliadas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewConciliadas.Name = "ViewConciliadas";
            this.ViewConciliadas.OptionsView.ColumnAutoWidth = false;
            this.ViewConciliadas.OptionsView.ShowGroupPanel = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cmdDesfazerReconciliacao);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 130);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(840, 31);
            this.panel3.TabIndex = 0;
            // 
            // cmdDesfazerReconciliacao
            // 
            this.cmdDesfazerReconciliacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDesfazerReconciliacao.Location = new System.Drawing.Point(712, 3);
            this.cmdDesfazerReconciliacao.Name = "cmdDesfazerReconciliacao";
            this.cmdDesfazerReconciliacao.Size = new System.Drawing.Size(125, 23);
            this.cmdDesfazerReconciliacao.TabIndex = 8;
            this.cmdDesfazerReconciliacao.Text = "Desfazer Reconciliação";
            // 
            // grdLinhasConciliadas
            // 
            this.grdLinhasConciliadas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdLinhasConciliadas.DontSavePosition = false;
            this.grdLinhasConciliadas.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grdLinhasConciliadas.Location = new System.Drawing.Point(0, 0);
            this.grdLinhasConciliadas.MainView = this.ViewLinhasConciliadas;
            this.grdLinhasConciliadas.Name = "grdLinhasConciliadas";
            this.grdLinhasConciliadas.Size = new System.Drawing.Size(840, 221);
            this.grdLinhasConciliadas.TabIndex = 12;
            
            this.grdLinhasConciliadas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.ViewLinhasConciliadas });
            // 
            // ViewLinhasConciliadas
            // 
            this.ViewLinhasConciliadas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasConciliadas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasConciliadas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasConciliadas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasConciliadas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasConciliadas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasConciliadas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasConciliadas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasConciliadas.GridControl = this.grdLinhasConciliadas;
            this.ViewLinhasConciliadas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewLinhasConciliadas.Name = "ViewLinhasConciliadas";
            this.ViewLinhasConciliadas.OptionsDetail.AllowZoomDetail = false;
            this.ViewLinhasConciliadas.OptionsDetail.EnableMasterViewMode = false;
            this.ViewLinhasConciliadas.OptionsDetail.ShowDetailTabs = false;
            this.ViewLinhasConciliadas.OptionsDetail.SmartDetailExpand = false;
            this.ViewLinhasConciliadas.OptionsView.ColumnAutoWidth = false;
            this.ViewLinhasConciliadas.OptionsView.ShowDetailButtons = false;
            this.ViewLinhasConciliadas.OptionsView.ShowGroupPanel = false;
            // 
            // staticText7
            // 
            this.staticText7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText7.LinkedTo = this.ContaBancariaEdit;
            this.staticText7.Location = new System.Drawing.Point(12, 107);
            this.staticText7.Name = "staticText7";
            this.staticText7.Size = new System.Drawing.Size(149, 17);
            this.staticText7.TabIndex = 26;
            this.staticText7.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText7.Text = "Conta Bancária";
            // 
            // ContaBancariaEdit
            // 
            this.ContaBancariaEdit.DataSourceInformation = null;
            this.ContaBancariaEdit.EditValue = "";
            this.ContaBancariaEdit.Location = new System.Drawing.Point(161, 107);
            this.ContaBancariaEdit.Name = "ContaBancariaEdit";
            this.ContaBancariaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ContaBancariaEdit.Properties.Appearance.Options.UseFont = true;
            this.ContaBancariaEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.ContaBancariaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ContaBancariaEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.ContaBancariaEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.ContaBancariaEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.ContaBancariaEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.ContaBancariaEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ContaBancariaEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.ContaBancariaEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.ContaBancariaEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.ContaBancariaEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.ContaBancariaEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ContaBancariaEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.ContaBancariaEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.ContaBancariaEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.ContaBancariaEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.ContaBancariaEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ContaBancariaEdit.Properties.AutoHeight = false;
            this.ContaBancariaEdit.Properties.DisplayFormat.FormatString = "f0";
            this.ContaBancariaEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ContaBancariaEdit.Properties.EditFormat.FormatString = "f0";
            this.ContaBancariaEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ContaBancariaEdit.Size = new System.Drawing.Size(254, 17);
            this.ContaBancariaEdit.TabIndex = 27;
            this.ContaBancariaEdit.Properties.ValidateOnEnterKey = true;
            // 
            // ExtratoBancarioProcessamentoForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 585);
            this.Controls.Add(this.tbcRetornoBancario);
            this.Controls.Add(this.ContaBancariaEdit);
            this.Controls.Add(this.staticText7);
            this.Controls.Add(this.usuarioEdit);
            this.Controls.Add(this.codigoDoBancoEdit);
            this.Controls.Add(this.nomeDoContratoEdit);
            this.Controls.Add(this.buttonLimparFiltro);
            this.Controls.Add(this.buttonListar);
            this.Controls.Add(this.dataDoProcessamentoAteEdit);
            this.Controls.Add(this.dataDoExtratoAteEdit);
            this.Controls.Add(this.dataDoProcessamentoDeEdit);
            this.Controls.Add(this.dataDoExtratoDeEdit);
            this.Controls.Add(this.extratoConfiguracaoLinkedButton);
            this.Controls.Add(this.statusDoRetornoCbo);
            this.Controls.Add(this.staticText2);
            this.Controls.Add(this.staticText5);
            this.Controls.Add(this.staticText3);
            this.Controls.Add(this.staticText4);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.staticText6);
            this.Controls.Add(this.lblContract);
            this.Controls.Add(this.cmdAtualizar);
            this.Controls.Add(this.cmdOK);
            this.IconOptions.ShowIcon = false;
            this.Name = "ExtratoBancarioProcessamentoForm";
            this.Text = "Processamento de Extrato Bancário";

            ((System.ComponentModel.ISupportInitialize)(this.codigoDoBancoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoContratoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoExtratoAteEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoExtratoAteEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoExtratoDeEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoExtratoDeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusDoRetornoCbo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessamentoDeEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessamentoDeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessamentoAteEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessamentoAteEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usuarioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcRetornoBancario)).EndInit();
            this.tbcRetornoBancario.ResumeLayout(false);
            this.tblAbertos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2.Panel1)).EndInit();
            this.spliContainer2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2.Panel2)).EndInit();
            this.spliContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2)).EndInit();
            this.spliContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdAbertos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewAbertas)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhasAbertas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLinhasAbertas)).EndInit();
            this.tblProcessados.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1.Panel1)).EndInit();
            this.spliContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1.Panel2)).EndInit();
            this.spliContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1)).EndInit();
            this.spliContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdProcessados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewProcessadas)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhasProcessadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLinhasProcessadas)).EndInit();
            this.tblConciliados.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer3.Panel1)).EndInit();
            this.spliContainer3.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer3.Panel2)).EndInit();
            this.spliContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer3)).EndInit();
            this.spliContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdConciliados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewConciliadas)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhasConciliadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLinhasConciliadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContaBancariaEdit.Properties)).EndInit();

            this.ResumeLayout(false);

        }
    }
}
