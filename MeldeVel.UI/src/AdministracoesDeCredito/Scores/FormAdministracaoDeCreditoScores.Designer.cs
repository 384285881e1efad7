using System.Windows.Forms;

namespace MeldeVel.UI.AdministracoesDeCredito.Scores
{
    public partial class FormAdministracaoDeCreditoScores : Obberel.UI.Form
    {
        #region "Inicialização do Formulário"

        private void InitializeComponent()
        {
            cmdOK = new Obberel.UI.Button();
            lbParceiro = new Obberel.UI.StaticText();
            txtParceiroCodigo = new Obberel.UI.EditTextButton();
            cmdListar = new Obberel.UI.Button();
            cmdLimpar = new Obberel.UI.Button();
            lbDataConsulta = new Obberel.UI.StaticText();
            txtConsultaDe = new Obberel.UI.EditDateTime();
            txtParceiroNome = new Obberel.UI.EditTextButton();
            btnConsulta = new Obberel.UI.Button();
            parceiroLinkeButton = new Obberel.UI.LinkedButton();
            lblRisco = new Obberel.UI.StaticText();
            cboRisco = new Obberel.UI.ComboBox();
            spliContainer3 = new Obberel.UI.SpliContainer();
            grdAdministracoesScore = new Obberel.UI.DataGrid();
            viewAdministracoesScore = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            tblScore = new Obberel.UI.TabControl();
            tblCadastro = new DevExpress.XtraTab.XtraTabPage();
            grdCadastroScore = new Obberel.UI.DataGrid();
            viewCadastroScore = new DevExpress.XtraGrid.Views.Grid.GridView();
            tblCobEmAberto = new DevExpress.XtraTab.XtraTabPage();
            grdCobEmAberto = new Obberel.UI.DataGrid();
            viewCobEmAberto = new DevExpress.XtraGrid.Views.Grid.GridView();
            tblProtesto = new DevExpress.XtraTab.XtraTabPage();
            grdProtestosScore = new Obberel.UI.DataGrid();
            viewProtestosScore = new DevExpress.XtraGrid.Views.Grid.GridView();
            tblDebito = new DevExpress.XtraTab.XtraTabPage();
            grdDebitoScore = new Obberel.UI.DataGrid();
            viewDebitoScore = new DevExpress.XtraGrid.Views.Grid.GridView();
            tblAtividade = new DevExpress.XtraTab.XtraTabPage();
            grdAtividadeScore = new Obberel.UI.DataGrid();
            viewAtividadeScore = new DevExpress.XtraGrid.Views.Grid.GridView();
            tblEmpresa = new DevExpress.XtraTab.XtraTabPage();
            grdEmpresaScore = new Obberel.UI.DataGrid();
            viewEmpresaScore = new DevExpress.XtraGrid.Views.Grid.GridView();
            tblSocio = new DevExpress.XtraTab.XtraTabPage();
            grdSocioScore = new Obberel.UI.DataGrid();
            viewSocioScore = new DevExpress.XtraGrid.Views.Grid.GridView();
            tblEndereco = new DevExpress.XtraTab.XtraTabPage();
            grdEnderecoScore = new Obberel.UI.DataGrid();
            viewEnderecoScore = new DevExpress.XtraGrid.Views.Grid.GridView();
            tblContato = new DevExpress.XtraTab.XtraTabPage();
            grdContatoScore = new Obberel.UI.DataGrid();
            viewContatoScore = new DevExpress.XtraGrid.Views.Grid.GridView();
            tblUltimaConsulta = new DevExpress.XtraTab.XtraTabPage();
            grdUltimaConsulta = new Obberel.UI.DataGrid();
            viewUltimaConsulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            txtJsonDeRetorno = new Obberel.UI.EditMemo();
            lbEntidade = new Obberel.UI.StaticText();
            cboEntidade = new Obberel.UI.ComboBox();
            ConvenioLinkedButton = new Obberel.UI.LinkedButton();
            cboConvenio = new Obberel.UI.ComboBox();
            lblConvenio = new Obberel.UI.StaticText();
            txtConsultaAte = new Obberel.UI.EditDateTime();
            staticText7 = new Obberel.UI.StaticText();
            btnRelatorio = new Obberel.UI.Button();
            txtCpfCnpj = new Obberel.UI.EditText();
            staticText1 = new Obberel.UI.StaticText();
            cmdCadastrar = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)txtParceiroCodigo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtConsultaDe.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtConsultaDe.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtParceiroNome.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboRisco.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spliContainer3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spliContainer3.Panel1).BeginInit();
            spliContainer3.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spliContainer3.Panel2).BeginInit();
            spliContainer3.Panel2.SuspendLayout();
            spliContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdAdministracoesScore).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewAdministracoesScore).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tblScore).BeginInit();
            tblScore.SuspendLayout();
            tblCadastro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdCadastroScore).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewCadastroScore).BeginInit();
            tblCobEmAberto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdCobEmAberto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewCobEmAberto).BeginInit();
            tblProtesto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdProtestosScore).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewProtestosScore).BeginInit();
            tblDebito.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdDebitoScore).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewDebitoScore).BeginInit();
            tblAtividade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdAtividadeScore).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewAtividadeScore).BeginInit();
            tblEmpresa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdEmpresaScore).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewEmpresaScore).BeginInit();
            tblSocio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdSocioScore).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewSocioScore).BeginInit();
            tblEndereco.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdEnderecoScore).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewEnderecoScore).BeginInit();
            tblContato.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdContatoScore).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewContatoScore).BeginInit();
            tblUltimaConsulta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdUltimaConsulta).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewUltimaConsulta).BeginInit();
            xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtJsonDeRetorno.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboEntidade.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboConvenio.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtConsultaAte.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtConsultaAte.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCpfCnpj.Properties).BeginInit();
            SuspendLayout();
            // 
            // cmdOK
            // 
            cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
            cmdOK.Location = new System.Drawing.Point(12, 548);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new System.Drawing.Size(75, 23);
            cmdOK.TabIndex = 33;
            cmdOK.Text = "OK";
            cmdOK.Click += cmdOK_Click;
            // 
            // lbParceiro
            // 
            lbParceiro.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbParceiro.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbParceiro.LinkedTo = txtParceiroCodigo;
            lbParceiro.Location = new System.Drawing.Point(9, 31);
            lbParceiro.Name = "lbParceiro";
            lbParceiro.Size = new System.Drawing.Size(132, 17);
            lbParceiro.TabIndex = 0;
            lbParceiro.Text = "Parceiro";
            // 
            // txtParceiroCodigo
            // 
            txtParceiroCodigo.DataSourceInformation = null;
            txtParceiroCodigo.DecimalPlaces = 0;
            txtParceiroCodigo.Location = new System.Drawing.Point(141, 31);
            txtParceiroCodigo.Name = "txtParceiroCodigo";
            txtParceiroCodigo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtParceiroCodigo.Properties.Appearance.Options.UseFont = true;
            txtParceiroCodigo.Properties.Appearance.Options.UseTextOptions = true;
            txtParceiroCodigo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtParceiroCodigo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtParceiroCodigo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtParceiroCodigo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtParceiroCodigo.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtParceiroCodigo.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtParceiroCodigo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtParceiroCodigo.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtParceiroCodigo.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtParceiroCodigo.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtParceiroCodigo.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtParceiroCodigo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtParceiroCodigo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtParceiroCodigo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtParceiroCodigo.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtParceiroCodigo.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtParceiroCodigo.Properties.AutoHeight = false;
            txtParceiroCodigo.Properties.DisplayFormat.FormatString = "n0";
            txtParceiroCodigo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtParceiroCodigo.Properties.EditFormat.FormatString = "n0";
            txtParceiroCodigo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtParceiroCodigo.Size = new System.Drawing.Size(140, 17);
            txtParceiroCodigo.TabIndex = 1;
            // 
            // cmdListar
            // 
            cmdListar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmdListar.Location = new System.Drawing.Point(1234, 12);
            cmdListar.Name = "cmdListar";
            cmdListar.Size = new System.Drawing.Size(75, 23);
            cmdListar.TabIndex = 24;
            cmdListar.Text = "Listar";
            cmdListar.Click += cmdListar_Click;
            // 
            // cmdLimpar
            // 
            cmdLimpar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmdLimpar.Location = new System.Drawing.Point(1234, 42);
            cmdLimpar.Name = "cmdLimpar";
            cmdLimpar.Size = new System.Drawing.Size(75, 23);
            cmdLimpar.TabIndex = 25;
            cmdLimpar.Text = "Limpar";
            cmdLimpar.Click += cmdLimpar_Click;
            // 
            // lbDataConsulta
            // 
            lbDataConsulta.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbDataConsulta.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbDataConsulta.LinkedTo = txtConsultaDe;
            lbDataConsulta.Location = new System.Drawing.Point(9, 53);
            lbDataConsulta.Name = "lbDataConsulta";
            lbDataConsulta.Size = new System.Drawing.Size(132, 20);
            lbDataConsulta.TabIndex = 12;
            lbDataConsulta.Text = "Data da Consulta";
            // 
            // txtConsultaDe
            // 
            txtConsultaDe.DataSourceInformation = null;
            txtConsultaDe.EditValue = null;
            txtConsultaDe.Location = new System.Drawing.Point(141, 53);
            txtConsultaDe.Name = "txtConsultaDe";
            txtConsultaDe.Properties.Appearance.Options.UseTextOptions = true;
            txtConsultaDe.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtConsultaDe.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtConsultaDe.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtConsultaDe.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtConsultaDe.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtConsultaDe.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtConsultaDe.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtConsultaDe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtConsultaDe.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtConsultaDe.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtConsultaDe.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            txtConsultaDe.Properties.MaskSettings.Set("allowBlankInput", true);
            txtConsultaDe.Properties.MaskSettings.Set("mask", "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]");
            txtConsultaDe.Properties.MaskSettings.Set("showPlaceholders", false);
            txtConsultaDe.Size = new System.Drawing.Size(140, 20);
            txtConsultaDe.TabIndex = 168;
            // 
            // txtParceiroNome
            // 
            txtParceiroNome.DataSourceInformation = null;
            txtParceiroNome.Location = new System.Drawing.Point(287, 31);
            txtParceiroNome.Name = "txtParceiroNome";
            txtParceiroNome.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtParceiroNome.Properties.Appearance.Options.UseFont = true;
            txtParceiroNome.Properties.Appearance.Options.UseTextOptions = true;
            txtParceiroNome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtParceiroNome.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtParceiroNome.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtParceiroNome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtParceiroNome.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtParceiroNome.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtParceiroNome.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtParceiroNome.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtParceiroNome.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtParceiroNome.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtParceiroNome.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtParceiroNome.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtParceiroNome.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtParceiroNome.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtParceiroNome.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtParceiroNome.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtParceiroNome.Properties.AutoHeight = false;
            txtParceiroNome.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtParceiroNome.Properties.DisplayFormat.FormatString = "f0";
            txtParceiroNome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtParceiroNome.Properties.EditFormat.FormatString = "f0";
            txtParceiroNome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtParceiroNome.Size = new System.Drawing.Size(302, 17);
            txtParceiroNome.TabIndex = 2;
            // 
            // btnConsulta
            // 
            btnConsulta.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnConsulta.Location = new System.Drawing.Point(1218, 548);
            btnConsulta.Name = "btnConsulta";
            btnConsulta.Size = new System.Drawing.Size(91, 23);
            btnConsulta.TabIndex = 32;
            btnConsulta.Text = "Consultar";
            // 
            // parceiroLinkeButton
            // 
            parceiroLinkeButton.LinkedTo = null;
            parceiroLinkeButton.Location = new System.Drawing.Point(115, 32);
            parceiroLinkeButton.Name = "parceiroLinkeButton";
            parceiroLinkeButton.Size = new System.Drawing.Size(16, 12);
            parceiroLinkeButton.TabIndex = 130;
            parceiroLinkeButton.Text = "linkedButton1";
            parceiroLinkeButton.Click += ParceiroLinkeButton_Click;
            // 
            // lblRisco
            // 
            lblRisco.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblRisco.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lblRisco.LinkedTo = cboRisco;
            lblRisco.Location = new System.Drawing.Point(287, 78);
            lblRisco.Name = "lblRisco";
            lblRisco.Size = new System.Drawing.Size(162, 21);
            lblRisco.TabIndex = 139;
            lblRisco.Text = "Risco";
            // 
            // cboRisco
            // 
            cboRisco.DataSourceInformation = null;
            cboRisco.Location = new System.Drawing.Point(449, 78);
            cboRisco.Name = "cboRisco";
            cboRisco.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cboRisco.Properties.Appearance.Options.UseFont = true;
            cboRisco.Properties.AutoHeight = false;
            cboRisco.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboRisco.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            cboRisco.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
            cboRisco.Size = new System.Drawing.Size(140, 21);
            cboRisco.TabIndex = 164;
            cboRisco.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // spliContainer3
            // 
            spliContainer3.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
            spliContainer3.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            spliContainer3.Horizontal = false;
            spliContainer3.Location = new System.Drawing.Point(12, 123);
            spliContainer3.Name = "spliContainer3";
            // 
            // spliContainer3.Panel1
            // 
            spliContainer3.Panel1.Controls.Add(grdAdministracoesScore);
            spliContainer3.Panel1.Text = "Panel1";
            // 
            // spliContainer3.Panel2
            // 
            spliContainer3.Panel2.Controls.Add(tblScore);
            spliContainer3.Panel2.Text = "Panel2";
            spliContainer3.Size = new System.Drawing.Size(1297, 411);
            spliContainer3.SplitterPosition = 195;
            spliContainer3.TabIndex = 17;
            spliContainer3.Text = "spliContainer3";
            // 
            // grdAdministracoesScore
            // 
            grdAdministracoesScore.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
            grdAdministracoesScore.DontSavePosition = false;
            grdAdministracoesScore.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdAdministracoesScore.Location = new System.Drawing.Point(0, 0);
            grdAdministracoesScore.MainView = viewAdministracoesScore;
            grdAdministracoesScore.Name = "grdAdministracoesScore";
            grdAdministracoesScore.Size = new System.Drawing.Size(1297, 195);
            grdAdministracoesScore.TabIndex = 18;
            grdAdministracoesScore.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewAdministracoesScore, gridView1, gridView2, gridView3, gridView4, gridView5 });
            // 
            // viewAdministracoesScore
            // 
            viewAdministracoesScore.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewAdministracoesScore.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewAdministracoesScore.Appearance.FocusedCell.Options.UseBackColor = true;
            viewAdministracoesScore.Appearance.FocusedCell.Options.UseForeColor = true;
            viewAdministracoesScore.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewAdministracoesScore.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewAdministracoesScore.Appearance.FocusedRow.Options.UseBackColor = true;
            viewAdministracoesScore.Appearance.FocusedRow.Options.UseForeColor = true;
            viewAdministracoesScore.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewAdministracoesScore.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewAdministracoesScore.Appearance.HideSelectionRow.Options.UseBackColor = true;
            viewAdministracoesScore.Appearance.HideSelectionRow.Options.UseForeColor = true;
            viewAdministracoesScore.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewAdministracoesScore.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewAdministracoesScore.Appearance.SelectedRow.Options.UseBackColor = true;
            viewAdministracoesScore.Appearance.SelectedRow.Options.UseForeColor = true;
            viewAdministracoesScore.DetailHeight = 323;
            viewAdministracoesScore.GridControl = grdAdministracoesScore;
            viewAdministracoesScore.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewAdministracoesScore.Name = "viewAdministracoesScore";
            viewAdministracoesScore.OptionsDetail.EnableMasterViewMode = false;
            viewAdministracoesScore.OptionsView.ColumnAutoWidth = false;
            viewAdministracoesScore.OptionsView.ShowGroupPanel = false;
            // 
            // gridView1
            // 
            gridView1.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView1.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            gridView1.Appearance.FocusedCell.Options.UseBackColor = true;
            gridView1.Appearance.FocusedCell.Options.UseForeColor = true;
            gridView1.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView1.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            gridView1.Appearance.FocusedRow.Options.UseBackColor = true;
            gridView1.Appearance.FocusedRow.Options.UseForeColor = true;
            gridView1.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView1.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            gridView1.Appearance.HideSelectionRow.Options.UseBackColor = true;
            gridView1.Appearance.HideSelectionRow.Options.UseForeColor = true;
            gridView1.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView1.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            gridView1.Appearance.SelectedRow.Options.UseBackColor = true;
            gridView1.Appearance.SelectedRow.Options.UseForeColor = true;
            gridView1.DetailHeight = 323;
            gridView1.GridControl = grdAdministracoesScore;
            gridView1.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            gridView1.Name = "gridView1";
            gridView1.OptionsDetail.EnableMasterViewMode = false;
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridView2
            // 
            gridView2.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView2.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            gridView2.Appearance.FocusedCell.Options.UseBackColor = true;
            gridView2.Appearance.FocusedCell.Options.UseForeColor = true;
            gridView2.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView2.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            gridView2.Appearance.FocusedRow.Options.UseBackColor = true;
            gridView2.Appearance.FocusedRow.Options.UseForeColor = true;
            gridView2.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView2.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            gridView2.Appearance.HideSelectionRow.Options.UseBackColor = true;
            gridView2.Appearance.HideSelectionRow.Options.UseForeColor = true;
            gridView2.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView2.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            gridView2.Appearance.SelectedRow.Options.UseBackColor = true;
            gridView2.Appearance.SelectedRow.Options.UseForeColor = true;
            gridView2.DetailHeight = 323;
            gridView2.GridControl = grdAdministracoesScore;
            gridView2.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            gridView2.Name = "gridView2";
            gridView2.OptionsDetail.EnableMasterViewMode = false;
            gridView2.OptionsView.ColumnAutoWidth = false;
            gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // gridView3
            // 
            gridView3.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView3.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            gridView3.Appearance.FocusedCell.Options.UseBackColor = true;
            gridView3.Appearance.FocusedCell.Options.UseForeColor = true;
            gridView3.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView3.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            gridView3.Appearance.FocusedRow.Options.UseBackColor = true;
            gridView3.Appearance.FocusedRow.Options.UseForeColor = true;
            gridView3.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView3.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            gridView3.Appearance.HideSelectionRow.Options.UseBackColor = true;
            gridView3.Appearance.HideSelectionRow.Options.UseForeColor = true;
            gridView3.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView3.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            gridView3.Appearance.SelectedRow.Options.UseBackColor = true;
            gridView3.Appearance.SelectedRow.Options.UseForeColor = true;
            gridView3.DetailHeight = 323;
            gridView3.GridControl = grdAdministracoesScore;
            gridView3.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            gridView3.Name = "gridView3";
            gridView3.OptionsDetail.EnableMasterViewMode = false;
            gridView3.OptionsView.ColumnAutoWidth = false;
            gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // gridView4
            // 
            gridView4.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView4.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            gridView4.Appearance.FocusedCell.Options.UseBackColor = true;
            gridView4.Appearance.FocusedCell.Options.UseForeColor = true;
            gridView4.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView4.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            gridView4.Appearance.FocusedRow.Options.UseBackColor = true;
            gridView4.Appearance.FocusedRow.Options.UseForeColor = true;
            gridView4.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView4.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            gridView4.Appearance.HideSelectionRow.Options.UseBackColor = true;
            gridView4.Appearance.HideSelectionRow.Options.UseForeColor = true;
            gridView4.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView4.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            gridView4.Appearance.SelectedRow.Options.UseBackColor = true;
            gridView4.Appearance.SelectedRow.Options.UseForeColor = true;
            gridView4.DetailHeight = 323;
            gridView4.GridControl = grdAdministracoesScore;
            gridView4.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            gridView4.Name = "gridView4";
            gridView4.OptionsDetail.EnableMasterViewMode = false;
            gridView4.OptionsView.ColumnAutoWidth = false;
            gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // gridView5
            // 
            gridView5.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView5.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            gridView5.Appearance.FocusedCell.Options.UseBackColor = true;
            gridView5.Appearance.FocusedCell.Options.UseForeColor = true;
            gridView5.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView5.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            gridView5.Appearance.FocusedRow.Options.UseBackColor = true;
            gridView5.Appearance.FocusedRow.Options.UseForeColor = true;
            gridView5.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView5.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            gridView5.Appearance.HideSelectionRow.Options.UseBackColor = true;
            gridView5.Appearance.HideSelectionRow.Options.UseForeColor = true;
            gridView5.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView5.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            gridView5.Appearance.SelectedRow.Options.UseBackColor = true;
            gridView5.Appearance.SelectedRow.Options.UseForeColor = true;
            gridView5.DetailHeight = 323;
            gridView5.GridControl = grdAdministracoesScore;
            gridView5.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            gridView5.Name = "gridView5";
            gridView5.OptionsDetail.EnableMasterViewMode = false;
            gridView5.OptionsView.ColumnAutoWidth = false;
            gridView5.OptionsView.ShowGroupPanel = false;
            // 
            // tblScore
            // 
            tblScore.AppearancePage.Header.Options.UseTextOptions = true;
            tblScore.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tblScore.Dock = System.Windows.Forms.DockStyle.Fill;
            tblScore.Location = new System.Drawing.Point(0, 0);
            tblScore.Name = "tblScore";
            tblScore.SelectedTabPage = tblCadastro;
            tblScore.Size = new System.Drawing.Size(1297, 210);
            tblScore.TabIndex = 215;
            tblScore.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tblCadastro, tblCobEmAberto, tblProtesto, tblDebito, tblAtividade, tblEmpresa, tblSocio, tblEndereco, tblContato, tblUltimaConsulta, xtraTabPage1 });
            tblScore.TabPageWidth = 100;
            // 
            // tblCadastro
            // 
            tblCadastro.Controls.Add(grdCadastroScore);
            tblCadastro.Name = "tblCadastro";
            tblCadastro.Size = new System.Drawing.Size(1290, 183);
            tblCadastro.Text = "Cadastro";
            // 
            // grdCadastroScore
            // 
            grdCadastroScore.Dock = System.Windows.Forms.DockStyle.Fill;
            grdCadastroScore.DontSavePosition = false;
            grdCadastroScore.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdCadastroScore.Location = new System.Drawing.Point(0, 0);
            grdCadastroScore.MainView = viewCadastroScore;
            grdCadastroScore.Name = "grdCadastroScore";
            grdCadastroScore.Size = new System.Drawing.Size(1290, 183);
            grdCadastroScore.TabIndex = 15;
            grdCadastroScore.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewCadastroScore });
            // 
            // viewCadastroScore
            // 
            viewCadastroScore.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewCadastroScore.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewCadastroScore.Appearance.FocusedCell.Options.UseBackColor = true;
            viewCadastroScore.Appearance.FocusedCell.Options.UseForeColor = true;
            viewCadastroScore.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewCadastroScore.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewCadastroScore.Appearance.FocusedRow.Options.UseBackColor = true;
            viewCadastroScore.Appearance.FocusedRow.Options.UseForeColor = true;
            viewCadastroScore.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewCadastroScore.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewCadastroScore.Appearance.HideSelectionRow.Options.UseBackColor = true;
            viewCadastroScore.Appearance.HideSelectionRow.Options.UseForeColor = true;
            viewCadastroScore.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewCadastroScore.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewCadastroScore.Appearance.SelectedRow.Options.UseBackColor = true;
            viewCadastroScore.Appearance.SelectedRow.Options.UseForeColor = true;
            viewCadastroScore.DetailHeight = 323;
            viewCadastroScore.GridControl = grdCadastroScore;
            viewCadastroScore.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewCadastroScore.Name = "viewCadastroScore";
            viewCadastroScore.OptionsDetail.EnableMasterViewMode = false;
            viewCadastroScore.OptionsView.ColumnAutoWidth = false;
            viewCadastroScore.OptionsView.ShowGroupPanel = false;
            // 
            // tblCobEmAberto
            // 
            tblCobEmAberto.Controls.Add(grdCobEmAberto);
            tblCobEmAberto.Name = "tblCobEmAberto";
            tblCobEmAberto.Size = new System.Drawing.Size(1290, 183);
            tblCobEmAberto.Text = "Cobrança em Aberto";
            // 
            // grdCobEmAberto
            // 
            grdCobEmAberto.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
            grdCobEmAberto.DontSavePosition = false;
            grdCobEmAberto.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdCobEmAberto.Location = new System.Drawing.Point(-3, -4);
            grdCobEmAberto.MainView = viewCobEmAberto;
            grdCobEmAberto.Name = "grdCobEmAberto";
            grdCobEmAberto.Size = new System.Drawing.Size(1297, 194);
            grdCobEmAberto.TabIndex = 19;
            grdCobEmAberto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewCobEmAberto });
            // 
            // viewCobEmAberto
            // 
            viewCobEmAberto.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewCobEmAberto.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewCobEmAberto.Appearance.FocusedCell.Options.UseBackColor = true;
            viewCobEmAberto.Appearance.FocusedCell.Options.UseForeColor = true;
            viewCobEmAberto.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewCobEmAberto.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewCobEmAberto.Appearance.FocusedRow.Options.UseBackColor = true;
            viewCobEmAberto.Appearance.FocusedRow.Options.UseForeColor = true;
            viewCobEmAberto.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewCobEmAberto.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewCobEmAberto.Appearance.HideSelectionRow.Options.UseBackColor = true;
            viewCobEmAberto.Appearance.HideSelectionRow.Options.UseForeColor = true;
            viewCobEmAberto.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewCobEmAberto.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewCobEmAberto.Appearance.SelectedRow.Options.UseBackColor = true;
            viewCobEmAberto.Appearance.SelectedRow.Options.UseForeColor = true;
            viewCobEmAberto.DetailHeight = 323;
            viewCobEmAberto.GridControl = grdCobEmAberto;
            viewCobEmAberto.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewCobEmAberto.Name = "viewCobEmAberto";
            viewCobEmAberto.OptionsDetail.EnableMasterViewMode = false;
            viewCobEmAberto.OptionsView.ColumnAutoWidth = false;
            viewCobEmAberto.OptionsView.ShowGroupPanel = false;
            // 
            // tblProtesto
            // 
            tblProtesto.Appearance.PageClient.BackColor = System.Drawing.SystemColors.ControlLight;
            tblProtesto.Appearance.PageClient.Options.UseBackColor = true;
            tblProtesto.Controls.Add(grdProtestosScore);
            tblProtesto.Name = "tblProtesto";
            tblProtesto.Padding = new System.Windows.Forms.Padding(3);
            tblProtesto.Size = new System.Drawing.Size(1290, 183);
            tblProtesto.Text = "Protesto";
            // 
            // grdProtestosScore
            // 
            grdProtestosScore.Dock = System.Windows.Forms.DockStyle.Fill;
            grdProtestosScore.DontSavePosition = false;
            grdProtestosScore.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdProtestosScore.Location = new System.Drawing.Point(3, 3);
            grdProtestosScore.MainView = viewProtestosScore;
            grdProtestosScore.Name = "grdProtestosScore";
            grdProtestosScore.Size = new System.Drawing.Size(1284, 177);
            grdProtestosScore.TabIndex = 14;
            grdProtestosScore.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewProtestosScore });
            // 
            // viewProtestosScore
            // 
            viewProtestosScore.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewProtestosScore.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewProtestosScore.Appearance.FocusedCell.Options.UseBackColor = true;
            viewProtestosScore.Appearance.FocusedCell.Options.UseForeColor = true;
            viewProtestosScore.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewProtestosScore.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewProtestosScore.Appearance.FocusedRow.Options.UseBackColor = true;
            viewProtestosScore.Appearance.FocusedRow.Options.UseForeColor = true;
            viewProtestosScore.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewProtestosScore.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewProtestosScore.Appearance.HideSelectionRow.Options.UseBackColor = true;
            viewProtestosScore.Appearance.HideSelectionRow.Options.UseForeColor = true;
            viewProtestosScore.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewProtestosScore.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewProtestosScore.Appearance.SelectedRow.Options.UseBackColor = true;
            viewProtestosScore.Appearance.SelectedRow.Options.UseForeColor = true;
            viewProtestosScore.DetailHeight = 323;
            viewProtestosScore.GridControl = grdProtestosScore;
            viewProtestosScore.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewProtestosScore.Name = "viewProtestosScore";
            viewProtestosScore.OptionsDetail.EnableMasterViewMode = false;
            viewProtestosScore.OptionsView.ColumnAutoWidth = false;
            viewProtestosScore.OptionsView.ShowGroupPanel = false;
            // 
            // tblDebito
            // 
            tblDebito.Controls.Add(grdDebitoScore);
            tblDebito.Name = "tblDebito";
            tblDebito.Size = new System.Drawing.Size(1290, 183);
            tblDebito.Text = "Débito";
            // 
            // grdDebitoScore
            // 
            grdDebitoScore.Dock = System.Windows.Forms.DockStyle.Fill;
            grdDebitoScore.DontSavePosition = false;
            grdDebitoScore.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdDebitoScore.Location = new System.Drawing.Point(0, 0);
            grdDebitoScore.MainView = viewDebitoScore;
            grdDebitoScore.Name = "grdDebitoScore";
            grdDebitoScore.Size = new System.Drawing.Size(1290, 183);
            grdDebitoScore.TabIndex = 15;
            grdDebitoScore.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewDebitoScore });
            // 
            // viewDebitoScore
            // 
            viewDebitoScore.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewDebitoScore.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewDebitoScore.Appearance.FocusedCell.Options.UseBackColor = true;
            viewDebitoScore.Appearance.FocusedCell.Options.UseForeColor = true;
            viewDebitoScore.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewDebitoScore.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewDebitoScore.Appearance.FocusedRow.Options.UseBackColor = true;
            viewDebitoScore.Appearance.FocusedRow.Options.UseForeColor = true;
            viewDebitoScore.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewDebitoScore.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewDebitoScore.Appearance.HideSelectionRow.Options.UseBackColor = true;
            viewDebitoScore.Appearance.HideSelectionRow.Options.UseForeColor = true;
            viewDebitoScore.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewDebitoScore.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewDebitoScore.Appearance.SelectedRow.Options.UseBackColor = true;
            viewDebitoScore.Appearance.SelectedRow.Options.UseForeColor = true;
            viewDebitoScore.DetailHeight = 323;
            viewDebitoScore.GridControl = grdDebitoScore;
            viewDebitoScore.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewDebitoScore.Name = "viewDebitoScore";
            viewDebitoScore.OptionsDetail.EnableMasterViewMode = false;
            viewDebitoScore.OptionsView.ColumnAutoWidth = false;
            viewDebitoScore.OptionsView.ShowGroupPanel = false;
            // 
            // tblAtividade
            // 
            tblAtividade.Controls.Add(grdAtividadeScore);
            tblAtividade.Name = "tblAtividade";
            tblAtividade.Size = new System.Drawing.Size(1290, 183);
            tblAtividade.Text = "Atividade";
            // 
            // grdAtividadeScore
            // 
            grdAtividadeScore.Dock = System.Windows.Forms.DockStyle.Fill;
            grdAtividadeScore.DontSavePosition = false;
            grdAtividadeScore.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdAtividadeScore.Location = new System.Drawing.Point(0, 0);
            grdAtividadeScore.MainView = viewAtividadeScore;
            grdAtividadeScore.Name = "grdAtividadeScore";
            grdAtividadeScore.Size = new System.Drawing.Size(1290, 183);
            grdAtividadeScore.TabIndex = 15;
            grdAtividadeScore.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewAtividadeScore });
            // 
            // viewAtividadeScore
            // 
            viewAtividadeScore.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewAtividadeScore.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewAtividadeScore.Appearance.FocusedCell.Options.UseBackColor = true;
            viewAtividadeScore.Appearance.FocusedCell.Options.UseForeColor = true;
            viewAtividadeScore.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewAtividadeScore.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewAtividadeScore.Appearance.FocusedRow.Options.UseBackColor = true;
            viewAtividadeScore.Appearance.FocusedRow.Options.UseForeColor = true;
            viewAtividadeScore.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewAtividadeScore.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewAtividadeScore.Appearance.HideSelectionRow.Options.UseBackColor = true;
            viewAtividadeScore.Appearance.HideSelectionRow.Options.UseForeColor = true;
            viewAtividadeScore.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewAtividadeScore.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewAtividadeScore.Appearance.SelectedRow.Options.UseBackColor = true;
            viewAtividadeScore.Appearance.SelectedRow.Options.UseForeColor = true;
            viewAtividadeScore.DetailHeight = 323;
            viewAtividadeScore.GridControl = grdAtividadeScore;
            viewAtividadeScore.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewAtividadeScore.Name = "viewAtividadeScore";
            viewAtividadeScore.OptionsDetail.EnableMasterViewMode = false;
            viewAtividadeScore.OptionsView.ColumnAutoWidth = false;
            viewAtividadeScore.OptionsView.ShowGroupPanel = false;
            // 
            // tblEmpresa
            // 
            tblEmpresa.Controls.Add(grdEmpresaScore);
            tblEmpresa.Name = "tblEmpresa";
            tblEmpresa.Size = new System.Drawing.Size(1290, 183);
            tblEmpresa.Text = "Empresa";
            // 
            // grdEmpresaScore
            // 
            grdEmpresaScore.Dock = System.Windows.Forms.DockStyle.Fill;
            grdEmpresaScore.DontSavePosition = false;
            grdEmpresaScore.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdEmpresaScore.Location = new System.Drawing.Point(0, 0);
            grdEmpresaScore.MainView = viewEmpresaScore;
            grdEmpresaScore.Name = "grdEmpresaScore";
            grdEmpresaScore.Size = new System.Drawing.Size(1290, 183);
            grdEmpresaScore.TabIndex = 15;
            grdEmpresaScore.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewEmpresaScore });
            // 
            // viewEmpresaScore
            // 
            viewEmpresaScore.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewEmpresaScore.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewEmpresaScore.Appearance.FocusedCell.Options.UseBackColor = true;
            viewEmpresaScore.Appearance.FocusedCell.Options.UseForeColor = true;
            viewEmpresaScore.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewEmpresaScore.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewEmpresaScore.Appearance.FocusedRow.Options.UseBackColor = true;
            viewEmpresaScore.Appearance.FocusedRow.Options.UseForeColor = true;
            viewEmpresaScore.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewEmpresaScore.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewEmpresaScore.Appearance.HideSelectionRow.Options.UseBackColor = true;
            viewEmpresaScore.Appearance.HideSelectionRow.Options.UseForeColor = true;
            viewEmpresaScore.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewEmpresaScore.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewEmpresaScore.Appearance.SelectedRow.Options.UseBackColor = true;
            viewEmpresaScore.Appearance.SelectedRow.Options.UseForeColor = true;
            viewEmpresaScore.DetailHeight = 323;
            viewEmpresaScore.GridControl = grdEmpresaScore;
            viewEmpresaScore.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewEmpresaScore.Name = "viewEmpresaScore";
            viewEmpresaScore.OptionsDetail.EnableMasterViewMode = false;
            viewEmpresaScore.OptionsView.ColumnAutoWidth = false;
            viewEmpresaScore.OptionsView.ShowGroupPanel = false;
            // 
            // tblSocio
            // 
            tblSocio.Controls.Add(grdSocioScore);
            tblSocio.Name = "tblSocio";
            tblSocio.Size = new System.Drawing.Size(1290, 183);
            tblSocio.Text = "Sócio";
            // 
            // grdSocioScore
            // 
            grdSocioScore.Dock = System.Windows.Forms.DockStyle.Fill;
            grdSocioScore.DontSavePosition = false;
            grdSocioScore.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdSocioScore.Location = new System.Drawing.Point(0, 0);
            grdSocioScore.MainView = viewSocioScore;
            grdSocioScore.Name = "grdSocioScore";
            grdSocioScore.Size = new System.Drawing.Size(1290, 183);
            grdSocioScore.TabIndex = 15;
            grdSocioScore.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewSocioScore });
            // 
            // viewSocioScore
            // 
            viewSocioScore.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewSocioScore.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewSocioScore.Appearance.FocusedCell.Options.UseBackColor = true;
            viewSocioScore.Appearance.FocusedCell.Options.UseForeColor = true;
            viewSocioScore.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewSocioScore.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewSocioScore.Appearance.FocusedRow.Options.UseBackColor = true;
            viewSocioScore.Appearance.FocusedRow.Options.UseForeColor = true;
            viewSocioScore.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewSocioScore.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewSocioScore.Appearance.HideSelectionRow.Options.UseBackColor = true;
            viewSocioScore.Appearance.HideSelectionRow.Options.UseForeColor = true;
            viewSocioScore.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewSocioScore.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewSocioScore.Appearance.SelectedRow.Options.UseBackColor = true;
            viewSocioScore.Appearance.SelectedRow.Options.UseForeColor = true;
            viewSocioScore.DetailHeight = 323;
            viewSocioScore.GridControl = grdSocioScore;
            viewSocioScore.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewSocioScore.Name = "viewSocioScore";
            viewSocioScore.OptionsDetail.EnableMasterViewMode = false;
            viewSocioScore.OptionsView.ColumnAutoWidth = false;
            viewSocioScore.OptionsView.ShowGroupPanel = false;
            // 
            // tblEndereco
            // 
            tblEndereco.Controls.Add(grdEnderecoScore);
            tblEndereco.Name = "tblEndereco";
            tblEndereco.Size = new System.Drawing.Size(1290, 183);
            tblEndereco.Text = "Endereço";
            // 
            // grdEnderecoScore
            // 
            grdEnderecoScore.Dock = System.Windows.Forms.DockStyle.Fill;
            grdEnderecoScore.DontSavePosition = false;
            grdEnderecoScore.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdEnderecoScore.Location = new System.Drawing.Point(0, 0);
            grdEnderecoScore.MainView = viewEnderecoScore;
            grdEnderecoScore.Name = "grdEnderecoScore";
            grdEnderecoScore.Size = new System.Drawing.Size(1290, 183);
            grdEnderecoScore.TabIndex = 15;
            grdEnderecoScore.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewEnderecoScore });
            // 
            // viewEnderecoScore
            // 
            viewEnderecoScore.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewEnderecoScore.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewEnderecoScore.Appearance.FocusedCell.Options.UseBackColor = true;
            viewEnderecoScore.Appearance.FocusedCell.Options.UseForeColor = true;
            viewEnderecoScore.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewEnderecoScore.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewEnderecoScore.Appearance.FocusedRow.Options.UseBackColor = true;
            viewEnderecoScore.Appearance.FocusedRow.Options.UseForeColor = true;
            viewEnderecoScore.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewEnderecoScore.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewEnderecoScore.Appearance.HideSelectionRow.Options.UseBackColor = true;
            viewEnderecoScore.Appearance.HideSelectionRow.Options.UseForeColor = true;
            viewEnderecoScore.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewEnderecoScore.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewEnderecoScore.Appearance.SelectedRow.Options.UseBackColor = true;
            viewEnderecoScore.Appearance.SelectedRow.Options.UseForeColor = true;
            viewEnderecoScore.DetailHeight = 323;
            viewEnderecoScore.GridControl = grdEnderecoScore;
            viewEnderecoScore.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewEnderecoScore.Name = "viewEnderecoScore";
            viewEnderecoScore.OptionsDetail.EnableMasterViewMode = false;
            viewEnderecoScore.OptionsView.ColumnAutoWidth = false;
            viewEnderecoScore.OptionsView.ShowGroupPanel = false;
            // 
            // tblContato
            // 
            tblContato.Controls.Add(grdContatoScore);
            tblContato.Name = "tblContato";
            tblContato.Size = new System.Drawing.Size(1290, 183);
            tblContato.Text = "Contato";
            // 
            // grdContatoScore
            // 
            grdContatoScore.Dock = System.Windows.Forms.DockStyle.Fill;
            grdContatoScore.DontSavePosition = false;
            grdContatoScore.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdContatoScore.Location = new System.Drawing.Point(0, 0);
            grdContatoScore.MainView = viewContatoScore;
            grdContatoScore.Name = "grdContatoScore";
            grdContatoScore.Size = new System.Drawing.Size(1290, 183);
            grdContatoScore.TabIndex = 15;
            grdContatoScore.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewContatoScore });
            // 
            // viewContatoScore
            // 
            viewContatoScore.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewContatoScore.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewContatoScore.Appearance.FocusedCell.Options.UseBackColor = true;
            viewContatoScore.Appearance.FocusedCell.Options.UseForeColor = true;
            viewContatoScore.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewContatoScore.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewContatoScore.Appearance.FocusedRow.Options.UseBackColor = true;
            viewContatoScore.Appearance.FocusedRow.Options.UseForeColor = true;
            viewContatoScore.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewContatoScore.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewContatoScore.Appearance.HideSelectionRow.Options.UseBackColor = true;
            viewContatoScore.Appearance.HideSelectionRow.Options.UseForeColor = true;
            viewContatoScore.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewContatoScore.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewContatoScore.Appearance.SelectedRow.Options.UseBackColor = true;
            viewContatoScore.Appearance.SelectedRow.Options.UseForeColor = true;
            viewContatoScore.DetailHeight = 323;
            viewContatoScore.GridControl = grdContatoScore;
            viewContatoScore.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewContatoScore.Name = "viewContatoScore";
            viewContatoScore.OptionsDetail.EnableMasterViewMode = false;
            viewContatoScore.OptionsView.ColumnAutoWidth = false;
            viewContatoScore.OptionsView.ShowGroupPanel = false;
            // 
            // tblUltimaConsulta
            // 
            tblUltimaConsulta.Controls.Add(grdUltimaConsulta);
            tblUltimaConsulta.Name = "tblUltimaConsulta";
            tblUltimaConsulta.Size = new System.Drawing.Size(1290, 183);
            tblUltimaConsulta.Text = "Últimas Consultas";
            // 
            // grdUltimaConsulta
            // 
            grdUltimaConsulta.Dock = System.Windows.Forms.DockStyle.Fill;
            grdUltimaConsulta.DontSavePosition = false;
            grdUltimaConsulta.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdUltimaConsulta.Location = new System.Drawing.Point(0, 0);
            grdUltimaConsulta.MainView = viewUltimaConsulta;
            grdUltimaConsulta.Name = "grdUltimaConsulta";
            grdUltimaConsulta.Size = new System.Drawing.Size(1290, 183);
            grdUltimaConsulta.TabIndex = 16;
            grdUltimaConsulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewUltimaConsulta });
            // 
            // viewUltimaConsulta
            // 
            viewUltimaConsulta.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewUltimaConsulta.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewUltimaConsulta.Appearance.FocusedCell.Options.UseBackColor = true;
            viewUltimaConsulta.Appearance.FocusedCell.Options.UseForeColor = true;
            viewUltimaConsulta.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewUltimaConsulta.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewUltimaConsulta.Appearance.FocusedRow.Options.UseBackColor = true;
            viewUltimaConsulta.Appearance.FocusedRow.Options.UseForeColor = true;
            viewUltimaConsulta.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewUltimaConsulta.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewUltimaConsulta.Appearance.HideSelectionRow.Options.UseBackColor = true;
            viewUltimaConsulta.Appearance.HideSelectionRow.Options.UseForeColor = true;
            viewUltimaConsulta.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewUltimaConsulta.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewUltimaConsulta.Appearance.SelectedRow.Options.UseBackColor = true;
            viewUltimaConsulta.Appearance.SelectedRow.Options.UseForeColor = true;
            viewUltimaConsulta.DetailHeight = 323;
            viewUltimaConsulta.GridControl = grdUltimaConsulta;
            viewUltimaConsulta.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewUltimaConsulta.Name = "viewUltimaConsulta";
            viewUltimaConsulta.OptionsDetail.EnableMasterViewMode = false;
            viewUltimaConsulta.OptionsView.ColumnAutoWidth = false;
            viewUltimaConsulta.OptionsView.ShowGroupPanel = false;
            // 
            // xtraTabPage1
            // 
            xtraTabPage1.Controls.Add(txtJsonDeRetorno);
            xtraTabPage1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            xtraTabPage1.Name = "xtraTabPage1";
            xtraTabPage1.Size = new System.Drawing.Size(1290, 183);
            xtraTabPage1.Text = "JSON de Retorno";
            // 
            // txtJsonDeRetorno
            // 
            txtJsonDeRetorno.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
            txtJsonDeRetorno.DataSourceInformation = null;
            txtJsonDeRetorno.Location = new System.Drawing.Point(-3, 0);
            txtJsonDeRetorno.Name = "txtJsonDeRetorno";
            txtJsonDeRetorno.Size = new System.Drawing.Size(1294, 191);
            txtJsonDeRetorno.TabIndex = 12;
            // 
            // lbEntidade
            // 
            lbEntidade.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbEntidade.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbEntidade.LinkedTo = cboEntidade;
            lbEntidade.Location = new System.Drawing.Point(9, 78);
            lbEntidade.Name = "lbEntidade";
            lbEntidade.Size = new System.Drawing.Size(132, 21);
            lbEntidade.TabIndex = 141;
            lbEntidade.Text = "Convênio";
            // 
            // cboEntidade
            // 
            cboEntidade.DataSourceInformation = null;
            cboEntidade.Location = new System.Drawing.Point(141, 78);
            cboEntidade.Name = "cboEntidade";
            cboEntidade.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cboEntidade.Properties.Appearance.Options.UseFont = true;
            cboEntidade.Properties.AutoHeight = false;
            cboEntidade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboEntidade.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            cboEntidade.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
            cboEntidade.Size = new System.Drawing.Size(140, 21);
            cboEntidade.TabIndex = 163;
            cboEntidade.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // ConvenioLinkedButton
            // 
            ConvenioLinkedButton.LinkedTo = null;
            ConvenioLinkedButton.Location = new System.Drawing.Point(115, 9);
            ConvenioLinkedButton.Name = "ConvenioLinkedButton";
            ConvenioLinkedButton.Size = new System.Drawing.Size(16, 12);
            ConvenioLinkedButton.TabIndex = 167;
            ConvenioLinkedButton.Text = "linkedButton1";
            ConvenioLinkedButton.Click += ConvenioLinkedButton_Click;
            // 
            // cboConvenio
            // 
            cboConvenio.DataSourceInformation = null;
            cboConvenio.Location = new System.Drawing.Point(141, 9);
            cboConvenio.Name = "cboConvenio";
            cboConvenio.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cboConvenio.Properties.Appearance.Options.UseFont = true;
            cboConvenio.Properties.AutoHeight = false;
            cboConvenio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboConvenio.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            cboConvenio.ShowTextCombo = Obberel.UI.eShowTextCombo.Code;
            cboConvenio.Size = new System.Drawing.Size(448, 17);
            cboConvenio.TabIndex = 166;
            cboConvenio.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // lblConvenio
            // 
            lblConvenio.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblConvenio.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lblConvenio.LinkedTo = cboConvenio;
            lblConvenio.Location = new System.Drawing.Point(9, 9);
            lblConvenio.Name = "lblConvenio";
            lblConvenio.Size = new System.Drawing.Size(132, 17);
            lblConvenio.TabIndex = 165;
            lblConvenio.Text = "Convênio";
            // 
            // txtConsultaAte
            // 
            txtConsultaAte.DataSourceInformation = null;
            txtConsultaAte.EditValue = null;
            txtConsultaAte.Location = new System.Drawing.Point(449, 53);
            txtConsultaAte.Name = "txtConsultaAte";
            txtConsultaAte.Properties.Appearance.Options.UseTextOptions = true;
            txtConsultaAte.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtConsultaAte.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtConsultaAte.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtConsultaAte.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtConsultaAte.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtConsultaAte.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtConsultaAte.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtConsultaAte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtConsultaAte.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtConsultaAte.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtConsultaAte.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            txtConsultaAte.Properties.MaskSettings.Set("allowBlankInput", true);
            txtConsultaAte.Properties.MaskSettings.Set("mask", "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]");
            txtConsultaAte.Properties.MaskSettings.Set("showPlaceholders", false);
            txtConsultaAte.Size = new System.Drawing.Size(140, 20);
            txtConsultaAte.TabIndex = 170;
            // 
            // staticText7
            // 
            staticText7.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticText7.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText7.LinkedTo = txtConsultaAte;
            staticText7.Location = new System.Drawing.Point(287, 53);
            staticText7.Name = "staticText7";
            staticText7.Size = new System.Drawing.Size(162, 20);
            staticText7.TabIndex = 169;
            staticText7.Text = "Até";
            // 
            // btnRelatorio
            // 
            btnRelatorio.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnRelatorio.Location = new System.Drawing.Point(1121, 548);
            btnRelatorio.Name = "btnRelatorio";
            btnRelatorio.Size = new System.Drawing.Size(91, 23);
            btnRelatorio.TabIndex = 171;
            btnRelatorio.Text = "Relatório";
            btnRelatorio.Click += btnRelatorio_Click;
            // 
            // txtCpfCnpj
            // 
            txtCpfCnpj.DataSourceInformation = null;
            txtCpfCnpj.DecimalPlaces = 0;
            txtCpfCnpj.Location = new System.Drawing.Point(141, 105);
            txtCpfCnpj.Name = "txtCpfCnpj";
            txtCpfCnpj.Properties.AllowMouseWheel = false;
            txtCpfCnpj.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtCpfCnpj.Properties.Appearance.Options.UseFont = true;
            txtCpfCnpj.Properties.Appearance.Options.UseTextOptions = true;
            txtCpfCnpj.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCpfCnpj.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtCpfCnpj.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtCpfCnpj.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtCpfCnpj.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtCpfCnpj.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtCpfCnpj.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtCpfCnpj.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtCpfCnpj.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtCpfCnpj.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtCpfCnpj.Properties.AutoHeight = false;
            txtCpfCnpj.Properties.DisplayFormat.FormatString = "n0";
            txtCpfCnpj.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtCpfCnpj.Properties.EditFormat.FormatString = "n0";
            txtCpfCnpj.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtCpfCnpj.Size = new System.Drawing.Size(448, 17);
            txtCpfCnpj.TabIndex = 172;
            // 
            // staticText1
            // 
            staticText1.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText1.LinkedTo = txtCpfCnpj;
            staticText1.Location = new System.Drawing.Point(9, 105);
            staticText1.Name = "staticText1";
            staticText1.Size = new System.Drawing.Size(132, 17);
            staticText1.TabIndex = 173;
            staticText1.Text = "CPF / CNPJ";
            // 
            // cmdCadastrar
            // 
            cmdCadastrar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            cmdCadastrar.Location = new System.Drawing.Point(1024, 548);
            cmdCadastrar.Name = "cmdCadastrar";
            cmdCadastrar.Size = new System.Drawing.Size(91, 23);
            cmdCadastrar.TabIndex = 174;
            cmdCadastrar.Text = "Cadastrar";
            cmdCadastrar.Click += cmdCadastrar_Click;
            // 
            // FormAdministracaoDeCreditoScores
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1321, 583);
            Controls.Add(cmdCadastrar);
            Controls.Add(staticText1);
            Controls.Add(txtCpfCnpj);
            Controls.Add(btnRelatorio);
            Controls.Add(txtConsultaAte);
            Controls.Add(txtConsultaDe);
            Controls.Add(staticText7);
            Controls.Add(ConvenioLinkedButton);
            Controls.Add(cboConvenio);
            Controls.Add(lblConvenio);
            Controls.Add(cboRisco);
            Controls.Add(cboEntidade);
            Controls.Add(lbEntidade);
            Controls.Add(spliContainer3);
            Controls.Add(lblRisco);
            Controls.Add(parceiroLinkeButton);
            Controls.Add(btnConsulta);
            Controls.Add(txtParceiroNome);
            Controls.Add(lbDataConsulta);
            Controls.Add(cmdLimpar);
            Controls.Add(cmdListar);
            Controls.Add(txtParceiroCodigo);
            Controls.Add(lbParceiro);
            Controls.Add(cmdOK);
            IconOptions.ShowIcon = false;
            Margin = new System.Windows.Forms.Padding(4);
            Name = "FormAdministracaoDeCreditoScores";
            Text = "Análise de Crédito";
            ((System.ComponentModel.ISupportInitialize)txtParceiroCodigo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtConsultaDe.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtConsultaDe.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtParceiroNome.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboRisco.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spliContainer3.Panel1).EndInit();
            spliContainer3.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)spliContainer3.Panel2).EndInit();
            spliContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)spliContainer3).EndInit();
            spliContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdAdministracoesScore).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewAdministracoesScore).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView3).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView4).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView5).EndInit();
            ((System.ComponentModel.ISupportInitialize)tblScore).EndInit();
            tblScore.ResumeLayout(false);
            tblCadastro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdCadastroScore).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewCadastroScore).EndInit();
            tblCobEmAberto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdCobEmAberto).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewCobEmAberto).EndInit();
            tblProtesto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdProtestosScore).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewProtestosScore).EndInit();
            tblDebito.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdDebitoScore).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewDebitoScore).EndInit();
            tblAtividade.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdAtividadeScore).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewAtividadeScore).EndInit();
            tblEmpresa.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdEmpresaScore).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewEmpresaScore).EndInit();
            tblSocio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdSocioScore).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewSocioScore).EndInit();
            tblEndereco.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdEnderecoScore).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewEnderecoScore).EndInit();
            tblContato.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdContatoScore).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewContatoScore).EndInit();
            tblUltimaConsulta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdUltimaConsulta).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewUltimaConsulta).EndInit();
            xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtJsonDeRetorno.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboEntidade.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboConvenio.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtConsultaAte.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtConsultaAte.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCpfCnpj.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion

    }
}
