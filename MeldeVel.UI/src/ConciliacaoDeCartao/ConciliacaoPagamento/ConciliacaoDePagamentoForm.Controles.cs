/*
 * Builds the layout of a two-tab payment reconciliation form and wires its button clicks and one
 * resize event to handlers in the form. The first tab holds filters, side-by-side receipt and
 * statement grids, action buttons and a reconciled-movements grid. The second tab lists statement
 * files and their lines.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;
using System.Windows.Forms;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoPagamento
{
    public partial class ConciliacaoDePagamentoForm : Obberel.UI.Form
    {

        #region [ CONTROLES ]

        /// <summary>
        /// Every BeginInit and SuspendLayout call is paired with an EndInit or ResumeLayout at the
        /// end, so layout is applied once after all properties are set. All eight date editors
        /// share one mask: day 1–31, month 1–12, then a two- or four-digit year, so "5/3/24" is
        /// accepted.
        /// </summary>
        private void InitializeComponent()
        {
            gbComprovanteCartao = new Obberel.UI.GroupBox();
            grdComprovanteCartao = new Obberel.UI.DataGrid();
            ViewComprovanteCartao = new GridView();
            gbExtratoAdquirente = new Obberel.UI.GroupBox();
            lblExtratoAdquirenteSelecionado = new Label();
            grdExtratoAdquirente = new Obberel.UI.DataGrid();
            ViewExtratoAdquirente = new GridView();
            tbcConciliacaoDeVenda = new Obberel.UI.TabControl();
            tblConciliacao = new DevExpress.XtraTab.XtraTabPage();
            spliContainer3 = new Obberel.UI.SpliContainer();
            gbFiltro = new Obberel.UI.GroupBox();
            tipoDeMovimentoCombo = new Obberel.UI.ComboBoxSimple();
            staticText2 = new Obberel.UI.StaticText();
            contratosCombo = new Obberel.UI.ComboBoxSimple();
            staticText1 = new Obberel.UI.StaticText();
            filialCombo = new Obberel.UI.ComboBoxSimple();
            filialStatic = new Obberel.UI.StaticText();
            ckbStatusDaConciliacao = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            debitoCreditoStatic = new Obberel.UI.StaticText();
            debitoCreditoInicioEdit = new Obberel.UI.EditDateTime();
            debitoCreditoFinalEdit = new Obberel.UI.EditDateTime();
            cmdListarConciliacao = new Obberel.UI.Button();
            cmdLimparConciliacao = new Obberel.UI.Button();
            vencimentoStatic = new Obberel.UI.StaticText();
            vencimentoInicioEdit = new Obberel.UI.EditDateTime();
            processamentoStatic = new Obberel.UI.StaticText();
            vendaInicioEdit = new Obberel.UI.EditDateTime();
            vencimentoAteStatic = new Obberel.UI.StaticText();
            vencimentoFinalEdit = new Obberel.UI.EditDateTime();
            debitoCreditoAteStatic = new Obberel.UI.StaticText();
            processamentoAteStatic = new Obberel.UI.StaticText();
            vendaFinalEdit = new Obberel.UI.EditDateTime();
            operadoraConciliacaoCombo = new Obberel.UI.ComboBoxSimple();
            consolidadorConciliacaoCombo = new Obberel.UI.ComboBoxSimple();
            operadoraStatic = new Obberel.UI.StaticText();
            statusConciliacaoStatic = new Obberel.UI.StaticText();
            consolidadorStatic = new Obberel.UI.StaticText();
            panel3 = new Panel();
            btObservacaoMovimento = new Obberel.UI.Button();
            cmdEditarExtrato = new Obberel.UI.Button();
            cmdLcms = new Obberel.UI.Button();
            cmdGerarContaReceber = new Obberel.UI.Button();
            cmdDesfazerConciliacao = new Obberel.UI.Button();
            cmdConciliarManual = new Obberel.UI.Button();
            cmdConciliar = new Obberel.UI.Button();
            gbConciliados = new Obberel.UI.GroupBox();
            grdMovimentoConciliado = new Obberel.UI.DataGrid();
            ViewMovimentoConciliado = new GridView();
            tblArquivo = new DevExpress.XtraTab.XtraTabPage();
            spliContainer2 = new Obberel.UI.SpliContainer();
            gbFiltros = new Obberel.UI.GroupBox();
            ckbComboBoxEditArquivoStatus = new CheckedComboBoxEdit();
            statusArquivoStatic = new Obberel.UI.StaticText();
            cmdListarArquivoButton = new Obberel.UI.Button();
            limparConciliacaoButton = new Obberel.UI.Button();
            dataDeCriacaoStatic = new Obberel.UI.StaticText();
            dataDeCriacaoInicialEdit = new Obberel.UI.EditDateTime();
            dataDoExtratoStatic = new Obberel.UI.StaticText();
            dataDoExtratoInicialEdit = new Obberel.UI.EditDateTime();
            dataCriacaoAteStatic = new Obberel.UI.StaticText();
            dataDeCriacaoFinalEdit = new Obberel.UI.EditDateTime();
            dataExtratoAteStatic = new Obberel.UI.StaticText();
            dataDoExtratoFinalEdit = new Obberel.UI.EditDateTime();
            consolidadorCombo = new Obberel.UI.ComboBoxSimple();
            tipoDeExtratoCombo = new Obberel.UI.ComboBoxSimple();
            consolidadorArquivoStatic = new Obberel.UI.StaticText();
            tipoExtratoArquivoStatic = new Obberel.UI.StaticText();
            grdArquivos = new Obberel.UI.DataGrid();
            ViewArquivos = new GridView();
            panel1 = new Panel();
            cmdRemover = new Obberel.UI.Button();
            cmdCancelarAprovacao = new Obberel.UI.Button();
            cmdAprovar = new Obberel.UI.Button();
            cmdAdicionar = new Obberel.UI.Button();
            grdArquivoLinhas = new Obberel.UI.DataGrid();
            ViewArquivoLinhas = new GridView();
            gridView2 = new GridView();
            btObservao = new Obberel.UI.Button();
            cmdOK = new Obberel.UI.Button();
            tabPage3 = new TabPage();
            lblMsgProcessamento = new Label();
            Obberel.UI.SpliContainer spliContainer1 = new Obberel.UI.SpliContainer();
            ((System.ComponentModel.ISupportInitialize)(spliContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spliContainer1.Panel1)).BeginInit();
            spliContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(spliContainer1.Panel2)).BeginInit();
            spliContainer1.Panel2.SuspendLayout();
            spliContainer1.SuspendLayout();
            gbComprovanteCartao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grdComprovanteCartao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ViewComprovanteCartao)).BeginInit();
            gbExtratoAdquirente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grdExtratoAdquirente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ViewExtratoAdquirente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbcConciliacaoDeVenda)).BeginInit();
            tbcConciliacaoDeVenda.SuspendLayout();
            tblConciliacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(spliContainer3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spliContainer3.Panel1)).BeginInit();
            spliContainer3.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(spliContainer3.Panel2)).BeginInit();
            spliContainer3.Panel2.SuspendLayout();
            spliContainer3.SuspendLayout();
            gbFiltro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tipoDeMovimentoCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(contratosCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(filialCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ckbStatusDaConciliacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(debitoCreditoInicioEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(debitoCreditoInicioEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(debitoCreditoFinalEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(debitoCreditoFinalEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(vencimentoInicioEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(vencimentoInicioEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(vendaInicioEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(vendaInicioEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(vencimentoFinalEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(vencimentoFinalEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(vendaFinalEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(vendaFinalEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(operadoraConciliacaoCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(consolidadorConciliacaoCombo.Properties)).BeginInit();
            panel3.SuspendLayout();
            gbConciliados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grdMovimentoConciliado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ViewMovimentoConciliado)).BeginInit();
            tblArquivo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(spliContainer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spliContainer2.Panel1)).BeginInit();
            spliContainer2.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(spliContainer2.Panel2)).BeginInit();
            spliContainer2.Panel2.SuspendLayout();
            spliContainer2.SuspendLayout();
            gbFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ckbComboBoxEditArquivoStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataDeCriacaoInicialEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataDeCriacaoInicialEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataDoExtratoInicialEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataDoExtratoInicialEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataDeCriacaoFinalEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataDeCriacaoFinalEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataDoExtratoFinalEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataDoExtratoFinalEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(consolidadorCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tipoDeExtratoCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grdArquivos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ViewArquivos)).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grdArquivoLinhas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ViewArquivoLinhas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // spliContainer1
            // 
            spliContainer1.CausesValidation = false;
            spliContainer1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            spliContainer1.Dock = DockStyle.Fill;
            spliContainer1.Location = new Point(0, 81);
            spliContainer1.Margin = new Padding(0);
            spliContainer1.Name = "spliContainer1";
            // 
            // spliContainer1.Panel1
            // 
            spliContainer1.Panel1.Controls.Add(gbComprovanteCartao);
            spliContainer1.Panel1.Text = "Panel1";
            // 
            // spliContainer1.Panel2
            // 
            spliContainer1.Panel2.Controls.Add(gbExtratoAdquirente);
            spliContainer1.Panel2.Text = "Panel2";
            spliContainer1.ScrollBarSmallChange = 1;
            spliContainer1.Size = new Size(969, 239);
            spliContainer1.SplitterPosition = 480;
            spliContainer1.TabIndex = 4;
            spliContainer1.Text = "spliContainer1";
            spliContainer1.Resize += spliContainer1_Resize;
            // 
            // gbComprovanteCartao
            // 
            gbComprovanteCartao.Controls.Add(grdComprovanteCartao);
            gbComprovanteCartao.Dock = DockStyle.Fill;
            gbComprovanteCartao.Location = new Point(0, 0);
            gbComprovanteCartao.Name = "gbComprovanteCartao";
            gbComprovanteCartao.Size = new Size(480, 239);
            gbComprovanteCartao.TabIndex = 2;
            gbComprovanteCartao.TabStop = false;
            gbComprovanteCartao.Text = "Comprovantes de Cartão";
            // 
            // grdComprovanteCartao
            // 
            grdComprovanteCartao.DontSavePosition = false;
            grdComprovanteCartao.Dock = DockStyle.Fill;
            grdComprovanteCartao.Font = new Font("Tahoma", 7.25F);
            grdComprovanteCartao.Location = new Point(3, 17);
            grdComprovanteCartao.MainView = ViewComprovanteCartao;
            grdComprovanteCartao.Name = "grdComprovanteCartao";
            grdComprovanteCartao.Size = new Size(474, 219);
            grdComprovanteCartao.TabIndex = 0;
            grdComprovanteCartao.ViewCollection.AddRange(new BaseView[] { ViewComprovanteCartao });
            // 
            // ViewComprovanteCartao
            // 
            ViewComprovanteCartao.Appearance.FocusedCell.BackColor = ColorTranslator.FromHtml("#F4E79C");
            ViewComprovanteCartao.Appearance.FocusedCell.ForeColor = Color.Black;
            ViewComprovanteCartao.Appearance.FocusedRow.BackColor = ColorTranslator.FromHtml("#F4E79C");
            ViewComprovanteCartao.Appearance.FocusedRow.ForeColor = Color.Black;
            ViewComprovanteCartao.Appearance.HideSelectionRow.BackColor = ColorTranslator.FromHtml("#F4E79C");
            ViewComprovanteCartao.Appearance.HideSelectionRow.ForeColor = Color.Black;
            ViewComprovanteCartao.Appearance.SelectedRow.BackColor = ColorTranslator.FromHtml("#F4E79C");
            ViewComprovanteCartao.Appearance.SelectedRow.ForeColor = Color.Black;
            ViewComprovanteCartao.GridControl = grdComprovanteCartao;
            ViewComprovanteCartao.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            ViewComprovanteCartao.Name = "ViewComprovanteCartao";
            ViewComprovanteCartao.OptionsDetail.EnableMasterViewMode = false;
            ViewComprovanteCartao.OptionsView.ColumnAutoWidth = false;
            ViewComprovanteCartao.OptionsView.ShowGroupPanel = false;
            // 
            // gbExtratoAdquirente
            // 
            gbExtratoAdquirente.Controls.Add(lblExtratoAdquirenteSelecionado);
            gbExtratoAdquirente.Controls.Add(grdExtratoAdquirente);
            gbExtratoAdquirente.Dock = DockStyle.Fill;
            gbExtratoAdquirente.Location = new Point(0, 0);
            gbExtratoAdquirente.Name = "gbExtratoAdquirente";
            gbExtratoAdquirente.Size = new Size(483, 239);
            gbExtratoAdquirente.TabIndex = 3;
            gbExtratoAdquirente.TabStop = false;
            gbExtratoAdquirente.Text = "Extrato da Adquirente";
            // 
            // lblExtratoAdquirenteSelecionado
            // 
            lblExtratoAdquirenteSelecionado.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblExtratoAdquirenteSelecionado.Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblExtratoAdquirenteSelecionado.ForeColor = Color.Black;
            lblExtratoAdquirenteSelecionado.Location = new Point(131, 0);
            lblExtratoAdquirenteSelecionado.Name = "lblExtratoAdquirenteSelecionado";
            lblExtratoAdquirenteSelecionado.Size = new Size(349, 17);
            lblExtratoAdquirenteSelecionado.TabIndex = 4;
            lblExtratoAdquirenteSelecionado.Text = "Registros Selecionados : 0 Total R$ :";
            lblExtratoAdquirenteSelecionado.TextAlign = ContentAlignment.TopRight;
            lblExtratoAdquirenteSelecionado.Visible = false;
            // 
            // grdExtratoAdquirente
            // 
            grdExtratoAdquirente.DontSavePosition = false;
            grdExtratoAdquirente.Dock = DockStyle.Fill;
            grdExtratoAdquirente.Font = new Font("Tahoma", 7.25F);
            grdExtratoAdquirente.Location = new Point(3, 17);
            grdExtratoAdquirente.MainView = ViewExtratoAdquirente;
            grdExtratoAdquirente.Name = "grdExtratoAdquirente";
            grdExtratoAdquirente.Size = new Size(477, 219);
            grdExtratoAdquirente.TabIndex = 0;
            grdExtratoAdquirente.ViewCollection.AddRange(new BaseView[] { ViewExtratoAdquirente });
            // 
            // ViewExtratoAdquirente
            // 
            ViewExtratoAdquirente.Appearance.FocusedCell.BackColor = ColorTranslator.FromHtml("#F4E79C");
            ViewExtratoAdquirente.Appearance.FocusedCell.ForeColor = Color.Black;
            ViewExtratoAdquirente.Appearance.FocusedRow.BackColor = ColorTranslator.FromHtml("#F4E79C");
            ViewExtratoAdquirente.Appearance.FocusedRow.ForeColor = Color.Black;
            ViewExtratoAdquirente.Appearance.HideSelectionRow.BackColor = ColorTranslator.FromHtml("#F4E79C");
            ViewExtratoAdquirente.Appearance.HideSelectionRow.ForeColor = Color.Black;
            ViewExtratoAdquirente.Appearance.SelectedRow.BackColor = ColorTranslator.FromHtml("#F4E79C");
            ViewExtratoAdquirente.Appearance.SelectedRow.ForeColor = Color.Black;
            ViewExtratoAdquirente.GridControl = grdExtratoAdquirente;
            ViewExtratoAdquirente.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            ViewExtratoAdquirente.Name = "ViewExtratoAdquirente";
            ViewExtratoAdquirente.OptionsDetail.EnableMasterViewMode = false;
            ViewExtratoAdquirente.OptionsView.ColumnAutoWidth = false;
            ViewExtratoAdquirente.OptionsView.ShowGroupPanel = false;
            // 
            // tbcConciliacaoDeVenda
            // 
            tbcConciliacaoDeVenda.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tbcConciliacaoDeVenda.AppearancePage.Header.Options.UseTextOptions = true;
            tbcConciliacaoDeVenda.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tbcConciliacaoDeVenda.Location = new Point(0, 0);
            tbcConciliacaoDeVenda.Name = "tbcConciliacaoDeVenda";
            tbcConciliacaoDeVenda.SelectedTabPage = tblConciliacao;
            tbcConciliacaoDeVenda.Size = new Size(976, 565);
            tbcConciliacaoDeVenda.TabIndex = 1;
            tbcConciliacaoDeVenda.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tblConciliacao, tblArquivo });
            tbcConciliacaoDeVenda.TabPageWidth = 100;

            // 
            // tblConciliacao
            // 
            tblConciliacao.Controls.Add(spliContainer3);
            tblConciliacao.Name = "tblConciliacao";
            tblConciliacao.Size = new Size(969, 538);
            tblConciliacao.Text = "Conciliação";
            // 
            // spliContainer3
            // 
            spliContainer3.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            spliContainer3.Dock = DockStyle.Fill;
            spliContainer3.Horizontal = false;
            spliContainer3.Location = new Point(0, 0);
            spliContainer3.Name = "spliContainer3";
            // 
            // spliContainer3.Panel1
            // 
            spliContainer3.Panel1.Controls.Add(spliContainer1);
            spliContainer3.Panel1.Controls.Add(gbFiltro);
            spliContainer3.Panel1.Controls.Add(panel3);
            spliContainer3.Panel1.Text = "Panel1";
            // 
            // spliContainer3.Panel2
            // 
            spliContainer3.Panel2.Controls.Add(gbConciliados);
            spliContainer3.Panel2.Text = "Panel2";
            spliContainer3.Size = new Size(969, 538);
            spliContainer3.SplitterPosition = 347;
            spliContainer3.TabIndex = 7;
            spliContainer3.Text = "spliContainer3";
            // 
            // gbFiltro
            // 
            gbFiltro.Controls.Add(tipoDeMovimentoCombo);
            gbFiltro.Controls.Add(staticText2);
            gbFiltro.Controls.Add(contratosCombo);
            gbFiltro.Controls.Add(staticText1);
            gbFiltro.Controls.Add(filialCombo);
            gbFiltro.Controls.Add(filialStatic);
            gbFiltro.Controls.Add(ckbStatusDaConciliacao);
            gbFiltro.Controls.Add(debitoCreditoStatic);
            gbFiltro.Controls.Add(debitoCreditoInicioEdit);
            gbFiltro.Controls.Add(debitoCreditoFinalEdit);
            gbFiltro.Controls.Add(cmdListarConciliacao);
            gbFiltro.Controls.Add(cmdLimparConciliacao);
            gbFiltro.Controls.Add(vencimentoStatic);
            gbFiltro.Controls.Add(vencimentoInicioEdit);
            gbFiltro.Controls.Add(processamentoStatic);
            gbFiltro.Controls.Add(vencimentoAteStatic);
            gbFiltro.Controls.Add(vendaInicioEdit);
            gbFiltro.Controls.Add(vencimentoFinalEdit);
            gbFiltro.Controls.Add(debitoCreditoAteStatic);
            gbFiltro.Controls.Add(processamentoAteStatic);
            gbFiltro.Controls.Add(vendaFinalEdit);
            gbFiltro.Controls.Add(operadoraConciliacaoCombo);
            gbFiltro.Controls.Add(consolidadorConciliacaoCombo);
            gbFiltro.Controls.Add(operadoraStatic);
            gbFiltro.Controls.Add(statusConciliacaoStatic);
            gbFiltro.Controls.Add(consolidadorStatic);
            gbFiltro.Dock = DockStyle.Top;
            gbFiltro.Location = new Point(0, 0);
            gbFiltro.Name = "gbFiltro";
            gbFiltro.Size = new Size(969, 81);
            gbFiltro.TabIndex = 0;
            gbFiltro.TabStop = false;
            gbFiltro.Text = "Filtros";
            // 
            // tipoDeMovimentoCombo
            // 
            tipoDeMovimentoCombo.DataSourceInformation = null;
            tipoDeMovimentoCombo.Location = new Point(689, 58);
            tipoDeMovimentoCombo.Name = "tipoDeMovimentoCombo";
            tipoDeMovimentoCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            tipoDeMovimentoCombo.Size = new Size(193, 20);
            tipoDeMovimentoCombo.TabIndex = 28;
            // 
            // staticText2
            // 
            staticText2.Font = new Font("Tahoma", 8.25F);
            staticText2.ForeColor = Color.FromArgb(40, 40, 40);
            staticText2.LinkedTo = tipoDeMovimentoCombo;
            staticText2.Location = new Point(588, 58);
            staticText2.Name = "staticText2";
            staticText2.Size = new Size(101, 20);
            staticText2.TabIndex = 27;
            staticText2.Text = "Tipo de Movimento";
            // 
            // contratosCombo
            // 
            contratosCombo.DataSourceInformation = null;
            contratosCombo.Location = new Point(363, 59);
            contratosCombo.Name = "contratosCombo";
            contratosCombo.Properties.AppearanceDisabled.BackColor = ColorTranslator.FromHtml("#D9E5F2");
            contratosCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            contratosCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            contratosCombo.Properties.AppearanceFocused.BackColor = ColorTranslator.FromHtml("#FFF39C");
            contratosCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            contratosCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            contratosCombo.Properties.AppearanceReadOnly.BackColor = ColorTranslator.FromHtml("#D9E5F2");
            contratosCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            contratosCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            contratosCombo.Properties.AutoHeight = false;
            contratosCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            contratosCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            contratosCombo.Size = new Size(216, 18);
            contratosCombo.TabIndex = 26;
            // 
            // staticText1
            // 
            staticText1.Font = new Font("Tahoma", 8.25F);
            staticText1.ForeColor = Color.FromArgb(40, 40, 40);
            staticText1.LinkedTo = contratosCombo;
            staticText1.Location = new Point(305, 59);
            staticText1.Name = "staticText1";
            staticText1.Size = new Size(58, 18);
            staticText1.TabIndex = 25;
            staticText1.Text = "Contrato";
            // 
            // filialCombo
            // 
            filialCombo.DataSourceInformation = null;
            filialCombo.Location = new Point(77, 58);
            filialCombo.Name = "filialCombo";
            filialCombo.Properties.Appearance.Font = new Font("Tahoma", 7.25F);
            filialCombo.Properties.Appearance.Options.UseFont = true;
            filialCombo.Properties.AutoHeight = false;
            filialCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            filialCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            filialCombo.Size = new Size(220, 17);
            filialCombo.TabIndex = 20;
            // 
            // filialStatic
            // 
            filialStatic.Font = new Font("Tahoma", 8.25F);
            filialStatic.ForeColor = Color.FromArgb(40, 40, 40);
            filialStatic.LinkedTo = filialCombo;
            filialStatic.Location = new Point(3, 58);
            filialStatic.Name = "filialStatic";
            filialStatic.Size = new Size(74, 17);
            filialStatic.TabIndex = 19;
            filialStatic.Text = "Filial";
            // 
            // ckbStatusDaConciliacao
            // 
            ckbStatusDaConciliacao.Location = new Point(689, 37);
            ckbStatusDaConciliacao.Name = "ckbStatusDaConciliacao";
            ckbStatusDaConciliacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            ckbStatusDaConciliacao.Size = new Size(194, 20);
            ckbStatusDaConciliacao.TabIndex = 18;
            // 
            // debitoCreditoStatic
            // 
            debitoCreditoStatic.Font = new Font("Tahoma", 8.25F);
            debitoCreditoStatic.LinkedTo = debitoCreditoInicioEdit;
            debitoCreditoStatic.Location = new Point(585, 14);
            debitoCreditoStatic.Name = "debitoCreditoStatic";
            debitoCreditoStatic.Size = new Size(104, 20);
            debitoCreditoStatic.TabIndex = 12;
            debitoCreditoStatic.Text = "Data Débito/Crédito";
            // 
            // debitoCreditoInicioEdit
            // 
            debitoCreditoInicioEdit.DataSourceInformation = null;
            debitoCreditoInicioEdit.EditValue = null;
            debitoCreditoInicioEdit.Location = new Point(689, 14);
            debitoCreditoInicioEdit.Name = "debitoCreditoInicioEdit";
            debitoCreditoInicioEdit.Properties.Appearance.Options.UseTextOptions = true;
            debitoCreditoInicioEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            debitoCreditoInicioEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            debitoCreditoInicioEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            debitoCreditoInicioEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            debitoCreditoInicioEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            debitoCreditoInicioEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            debitoCreditoInicioEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            debitoCreditoInicioEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            debitoCreditoInicioEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            debitoCreditoInicioEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            debitoCreditoInicioEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            debitoCreditoInicioEdit.Properties.Mask.ShowPlaceHolders = false;
            debitoCreditoInicioEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            debitoCreditoInicioEdit.Size = new Size(84, 20);
            debitoCreditoInicioEdit.TabIndex = 13;
            // 
            // debitoCreditoFinalEdit
            // 
            debitoCreditoFinalEdit.DataSourceInformation = null;
            debitoCreditoFinalEdit.EditValue = null;
            debitoCreditoFinalEdit.Location = new Point(799, 14);
            debitoCreditoFinalEdit.Name = "debitoCreditoFinalEdit";
            debitoCreditoFinalEdit.Properties.Appearance.Options.UseTextOptions = true;
            debitoCreditoFinalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            debitoCreditoFinalEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            debitoCreditoFinalEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            debitoCreditoFinalEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            debitoCreditoFinalEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            debitoCreditoFinalEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            debitoCreditoFinalEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            debitoCreditoFinalEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            debitoCreditoFinalEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            debitoCreditoFinalEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            debitoCreditoFinalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            debitoCreditoFinalEdit.Properties.Mask.ShowPlaceHolders = false;
            debitoCreditoFinalEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            debitoCreditoFinalEdit.Size = new Size(84, 20);
            debitoCreditoFinalEdit.TabIndex = 15;
            // 
            // cmdListarConciliacao
            // 
            cmdListarConciliacao.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdListarConciliacao.Location = new Point(888, 16);
            cmdListarConciliacao.Name = "cmdListarConciliacao";
            cmdListarConciliacao.Size = new Size(69, 23);
            cmdListarConciliacao.TabIndex = 16;
            cmdListarConciliacao.Text = "Listar";
            cmdListarConciliacao.Click += cmdListarConciliacao_Click;
            // 
            // cmdLimparConciliacao
            // 
            cmdLimparConciliacao.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdLimparConciliacao.Location = new Point(888, 42);
            cmdLimparConciliacao.Name = "cmdLimparConciliacao";
            cmdLimparConciliacao.Size = new Size(69, 23);
            cmdLimparConciliacao.TabIndex = 17;
            cmdLimparConciliacao.Text = "Limpar";
            cmdLimparConciliacao.Click += cmdLimparConciliacao_Click;
            // 
            // vencimentoStatic
            // 
            vencimentoStatic.Font = new Font("Tahoma", 8.25F);
            vencimentoStatic.LinkedTo = vencimentoInicioEdit;
            vencimentoStatic.Location = new Point(243, 37);
            vencimentoStatic.Name = "vencimentoStatic";
            vencimentoStatic.Size = new Size(102, 20);
            vencimentoStatic.TabIndex = 8;
            vencimentoStatic.Text = "Vencimento";
            // 
            // vencimentoInicioEdit
            // 
            vencimentoInicioEdit.DataSourceInformation = null;
            vencimentoInicioEdit.EditValue = null;
            vencimentoInicioEdit.Location = new Point(345, 37);
            vencimentoInicioEdit.Name = "vencimentoInicioEdit";
            vencimentoInicioEdit.Properties.Appearance.Options.UseTextOptions = true;
            vencimentoInicioEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            vencimentoInicioEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            vencimentoInicioEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            vencimentoInicioEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            vencimentoInicioEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            vencimentoInicioEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            vencimentoInicioEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            vencimentoInicioEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            vencimentoInicioEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            vencimentoInicioEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            vencimentoInicioEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            vencimentoInicioEdit.Properties.Mask.ShowPlaceHolders = false;
            vencimentoInicioEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            vencimentoInicioEdit.Size = new Size(104, 20);
            vencimentoInicioEdit.TabIndex = 9;
            // 
            // processamentoStatic
            // 
            processamentoStatic.Font = new Font("Tahoma", 8.25F);
            processamentoStatic.LinkedTo = vendaInicioEdit;
            processamentoStatic.Location = new Point(243, 14);
            processamentoStatic.Name = "processamentoStatic";
            processamentoStatic.Size = new Size(102, 20);
            processamentoStatic.TabIndex = 2;
            processamentoStatic.Text = "Data da Transação";
            // 
            // vendaInicioEdit
            // 
            vendaInicioEdit.DataSourceInformation = null;
            vendaInicioEdit.EditValue = null;
            vendaInicioEdit.Location = new Point(345, 14);
            vendaInicioEdit.Name = "vendaInicioEdit";
            vendaInicioEdit.Properties.Appearance.Options.UseTextOptions = true;
            vendaInicioEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            vendaInicioEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            vendaInicioEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            vendaInicioEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            vendaInicioEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            vendaInicioEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            vendaInicioEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            vendaInicioEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            vendaInicioEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            vendaInicioEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            vendaInicioEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            vendaInicioEdit.Properties.Mask.ShowPlaceHolders = false;
            vendaInicioEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            vendaInicioEdit.Size = new Size(104, 20);
            vendaInicioEdit.TabIndex = 3;
            // 
            // vencimentoAteStatic
            // 
            vencimentoAteStatic.Font = new Font("Tahoma", 8.25F);
            vencimentoAteStatic.LinkedTo = vencimentoFinalEdit;
            vencimentoAteStatic.Location = new Point(452, 37);
            vencimentoAteStatic.Name = "vencimentoAteStatic";
            vencimentoAteStatic.Size = new Size(23, 20);
            vencimentoAteStatic.TabIndex = 10;
            vencimentoAteStatic.Text = "até";
            vencimentoAteStatic.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // vencimentoFinalEdit
            // 
            vencimentoFinalEdit.DataSourceInformation = null;
            vencimentoFinalEdit.EditValue = null;
            vencimentoFinalEdit.Location = new Point(475, 37);
            vencimentoFinalEdit.Name = "vencimentoFinalEdit";
            vencimentoFinalEdit.Properties.Appearance.Options.UseTextOptions = true;
            vencimentoFinalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            vencimentoFinalEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            vencimentoFinalEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            vencimentoFinalEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            vencimentoFinalEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            vencimentoFinalEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            vencimentoFinalEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            vencimentoFinalEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            vencimentoFinalEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            vencimentoFinalEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            vencimentoFinalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            vencimentoFinalEdit.Properties.Mask.ShowPlaceHolders = false;
            vencimentoFinalEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            vencimentoFinalEdit.Size = new Size(104, 20);
            vencimentoFinalEdit.TabIndex = 11;
            // 
            // debitoCreditoAteStatic
            // 
            debitoCreditoAteStatic.Font = new Font("Tahoma", 8.25F);
            debitoCreditoAteStatic.LinkedTo = null;
            debitoCreditoAteStatic.Location = new Point(774, 16);
            debitoCreditoAteStatic.Name = "debitoCreditoAteStatic";
            debitoCreditoAteStatic.Size = new Size(23, 18);
            debitoCreditoAteStatic.TabIndex = 4;
            debitoCreditoAteStatic.Text = "até";
            debitoCreditoAteStatic.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // processamentoAteStatic
            // 
            processamentoAteStatic.Font = new Font("Tahoma", 8.25F);
            processamentoAteStatic.LinkedTo = vendaFinalEdit;
            processamentoAteStatic.Location = new Point(452, 14);
            processamentoAteStatic.Name = "processamentoAteStatic";
            processamentoAteStatic.Size = new Size(23, 20);
            processamentoAteStatic.TabIndex = 4;
            processamentoAteStatic.Text = "até";
            processamentoAteStatic.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // vendaFinalEdit
            // 
            vendaFinalEdit.DataSourceInformation = null;
            vendaFinalEdit.EditValue = null;
            vendaFinalEdit.Location = new Point(475, 14);
            vendaFinalEdit.Name = "vendaFinalEdit";
            vendaFinalEdit.Properties.Appearance.Options.UseTextOptions = true;
            vendaFinalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            vendaFinalEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            vendaFinalEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            vendaFinalEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            vendaFinalEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            vendaFinalEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            vendaFinalEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            vendaFinalEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            vendaFinalEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            vendaFinalEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            vendaFinalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            vendaFinalEdit.Properties.Mask.ShowPlaceHolders = false;
            vendaFinalEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            vendaFinalEdit.Size = new Size(104, 20);
            vendaFinalEdit.TabIndex = 5;
            // 
            // operadoraConciliacaoCombo
            // 
            operadoraConciliacaoCombo.DataSourceInformation = null;
            operadoraConciliacaoCombo.Location = new Point(77, 37);
            operadoraConciliacaoCombo.Name = "operadoraConciliacaoCombo";
            operadoraConciliacaoCombo.Properties.AppearanceDisabled.BackColor = ColorTranslator.FromHtml("#D9E5F2");
            operadoraConciliacaoCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            operadoraConciliacaoCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            operadoraConciliacaoCombo.Properties.AppearanceFocused.BackColor = ColorTranslator.FromHtml("#FFF39C");
            operadoraConciliacaoCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            operadoraConciliacaoCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            operadoraConciliacaoCombo.Properties.AppearanceReadOnly.BackColor = ColorTranslator.FromHtml("#D9E5F2");
            operadoraConciliacaoCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            operadoraConciliacaoCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            operadoraConciliacaoCombo.Properties.AutoHeight = false;
            operadoraConciliacaoCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            operadoraConciliacaoCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            operadoraConciliacaoCombo.Size = new Size(160, 18);
            operadoraConciliacaoCombo.TabIndex = 1;
            // 
            // consolidadorConciliacaoCombo
            // 
            consolidadorConciliacaoCombo.DataSourceInformation = null;
            consolidadorConciliacaoCombo.Location = new Point(77, 16);
            consolidadorConciliacaoCombo.Name = "consolidadorConciliacaoCombo";
            consolidadorConciliacaoCombo.Properties.AppearanceDisabled.BackColor = ColorTranslator.FromHtml("#D9E5F2");
            consolidadorConciliacaoCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            consolidadorConciliacaoCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            consolidadorConciliacaoCombo.Properties.AppearanceFocused.BackColor = ColorTranslator.FromHtml("#FFF39C");
            consolidadorConciliacaoCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            consolidadorConciliacaoCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            consolidadorConciliacaoCombo.Properties.AppearanceReadOnly.BackColor = ColorTranslator.FromHtml("#D9E5F2");
            consolidadorConciliacaoCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            consolidadorConciliacaoCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            consolidadorConciliacaoCombo.Properties.AutoHeight = false;
            consolidadorConciliacaoCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            consolidadorConciliacaoCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            consolidadorConciliacaoCombo.Size = new Size(160, 18);
            consolidadorConciliacaoCombo.TabIndex = 1;
            // 
            // operadoraStatic
            // 
            operadoraStatic.Font = new Font("Tahoma", 8.25F);
            operadoraStatic.ForeColor = Color.FromArgb(40, 40, 40);
            operadoraStatic.LinkedTo = operadoraConciliacaoCombo;
            operadoraStatic.Location = new Point(6, 37);
            operadoraStatic.Name = "operadoraStatic";
            operadoraStatic.Size = new Size(71, 18);
            operadoraStatic.TabIndex = 0;
            operadoraStatic.Text = "Operadora";
            // 
            // statusConciliacaoStatic
            // 
            statusConciliacaoStatic.Font = new Font("Tahoma", 8.25F);
            statusConciliacaoStatic.ForeColor = Color.FromArgb(40, 40, 40);
            statusConciliacaoStatic.LinkedTo = null;
            statusConciliacaoStatic.Location = new Point(585, 37);
            statusConciliacaoStatic.Name = "statusConciliacaoStatic";
            statusConciliacaoStatic.Size = new Size(104, 18);
            statusConciliacaoStatic.TabIndex = 6;
            statusConciliacaoStatic.Text = "Status";
            // 
            // consolidadorStatic
            // 
            consolidadorStatic.Font = new Font("Tahoma", 8.25F);
            consolidadorStatic.ForeColor = Color.FromArgb(40, 40, 40);
            consolidadorStatic.LinkedTo = consolidadorConciliacaoCombo;
            consolidadorStatic.Location = new Point(6, 16);
            consolidadorStatic.Name = "consolidadorStatic";
            consolidadorStatic.Size = new Size(71, 18);
            consolidadorStatic.TabIndex = 0;
            consolidadorStatic.Text = "Consolidador";
            // 
            // panel3
            // 
            panel3.Controls.Add(btObservacaoMovimento);
            panel3.Controls.Add(cmdEditarExtrato);
            panel3.Controls.Add(cmdLcms);
            panel3.Controls.Add(cmdGerarContaReceber);
            panel3.Controls.Add(cmdDesfazerConciliacao);
            panel3.Controls.Add(cmdConciliarManual);
            panel3.Controls.Add(cmdConciliar);
            panel3.Dock = DockStyle.Bottom;
            panel3.Location = new Point(0, 320);
            panel3.Name = "panel3";
            panel3.Size = new Size(969, 27);
            panel3.TabIndex = 3;

            // 
            // btObservacaoMovimento
            // 
            btObservacaoMovimento.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btObservacaoMovimento.Location = new Point(25, 0);
            btObservacaoMovimento.Name = "btObservacaoMovimento";
            btObservacaoMovimento.Size = new Size(128, 23);
            btObservacaoMovimento.TabIndex = 3;
            btObservacaoMovimento.Text = "Observação";
            btObservacaoMovimento.ToolTip = "Alteração da Data de Creditos dos Extrato da Adquirente";
            btObservacaoMovimento.Click += btObservacaoMovimento_Click;


            // 
            // cmdEditarExtrato
            // 
            cmdEditarExtrato.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdEditarExtrato.Location = new Point(159, 0);
            cmdEditarExtrato.Name = "cmdEditarExtrato";
            cmdEditarExtrato.Size = new Size(128, 23);
            cmdEditarExtrato.TabIndex = 3;
            cmdEditarExtrato.Text = "Editar Extrato";
            cmdEditarExtrato.ToolTip = "Alteração da Data de Creditos dos Extrato da Adquirente";

            // 
            // cmdLcms
            // 
            cmdLcms.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdLcms.Location = new Point(293, 0);
            cmdLcms.Name = "cmdLcms";
            cmdLcms.Size = new Size(128, 23);
            cmdLcms.TabIndex = 3;
            cmdLcms.Text = "LCMs";

            // 
            // cmdGerarContaReceber
            // 
            cmdGerarContaReceber.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdGerarContaReceber.Location = new Point(427, 0);
            cmdGerarContaReceber.Name = "cmdGerarContaReceber";
            cmdGerarContaReceber.Size = new Size(128, 23);
            cmdGerarContaReceber.TabIndex = 2;
            cmdGerarContaReceber.Text = "Gerar Contas a Receber";
            cmdGerarContaReceber.Click += cmdGerarContaReceber_Click;
            // 
            // cmdDesfazerConciliacao
            // 
            cmdDesfazerConciliacao.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdDesfazerConciliacao.Location = new Point(829, 0);
            cmdDesfazerConciliacao.Name = "cmdDesfazerConciliacao";
            cmdDesfazerConciliacao.Size = new Size(128, 23);
            cmdDesfazerConciliacao.TabIndex = 1;
            cmdDesfazerConciliacao.Text = "Desfazer Conciliação";
            cmdDesfazerConciliacao.Click += cmdDesfazerConciliacao_Click;
            // 
            // cmdConciliarManual
            // 
            cmdConciliarManual.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdConciliarManual.Location = new Point(695, 0);
            cmdConciliarManual.Name = "cmdConciliarManual";
            cmdConciliarManual.Size = new Size(128, 23);
            cmdConciliarManual.TabIndex = 1;
            cmdConciliarManual.Text = "Conciliar Manual";
            cmdConciliarManual.Click += cmdConciliarManual_Click;
            // 
            // cmdConciliar
            // 
            cmdConciliar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdConciliar.Location = new Point(561, 0);
            cmdConciliar.Name = "cmdConciliar";
            cmdConciliar.Size = new Size(128, 23);
            cmdConciliar.TabIndex = 0;
            cmdConciliar.Text = "Conciliar Automatico";
            cmdConciliar.Click += cmdConciliar_Click;
            // 
            // gbConciliados
            // 
            gbConciliados.Controls.Add(grdMovimentoConciliado);
            gbConciliados.Dock = DockStyle.Fill;
            gbConciliados.Location = new Point(0, 0);
            gbConciliados.Name = "gbConciliados";
            gbConciliados.Size = new Size(969, 185);
            gbConciliados.TabIndex = 0;
            gbConciliados.TabStop = false;
            gbConciliados.Text = "Movimentos Conciliados";
            // 
            // grdMovimentoConciliado
            // 
            grdMovimentoConciliado.DontSavePosition = false;
            grdMovimentoConciliado.Dock = DockStyle.Fill;
            grdMovimentoConciliado.Font = new Font("Tahoma", 7.25F);
            grdMovimentoConciliado.Location = new Point(3, 17);
            grdMovimentoConciliado.MainView = ViewMovimentoConciliado;
            grdMovimentoConciliado.Name = "grdMovimentoConciliado";
            grdMovimentoConciliado.Size = new Size(963, 165);
            grdMovimentoConciliado.TabIndex = 0;
            grdMovimentoConciliado.ViewCollection.AddRange(new BaseView[] { ViewMovimentoConciliado });
            // 
            // ViewMovimentoConciliado
            // 
            ViewMovimentoConciliado.Appearance.FocusedCell.BackColor = ColorTranslator.FromHtml("#F4E79C");
            ViewMovimentoConciliado.Appearance.FocusedCell.ForeColor = Color.Black;
            ViewMovimentoConciliado.Appearance.FocusedRow.BackColor = ColorTranslator.FromHtml("#F4E79C");
            ViewMovimentoConciliado.Appearance.FocusedRow.ForeColor = Color.Black;
            ViewMovimentoConciliado.Appearance.HideSelectionRow.BackColor = ColorTranslator.FromHtml("#F4E79C");
            ViewMovimentoConciliado.Appearance.HideSelectionRow.ForeColor = Color.Black;
            ViewMovimentoConciliado.Appearance.SelectedRow.BackColor = ColorTranslator.FromHtml("#F4E79C");
            ViewMovimentoConciliado.Appearance.SelectedRow.ForeColor = Color.Black;
            ViewMovimentoConciliado.GridControl = grdMovimentoConciliado;
            ViewMovimentoConciliado.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            ViewMovimentoConciliado.Name = "ViewMovimentoConciliado";
            ViewMovimentoConciliado.OptionsDetail.EnableMasterViewMode = false;
            ViewMovimentoConciliado.OptionsView.ColumnAutoWidth = false;
            ViewMovimentoConciliado.OptionsView.ShowGroupPanel = false;
            // 
            // tblArquivo
            // 
            tblArquivo.Controls.Add(spliContainer2);
            tblArquivo.Name = "tblArquivo";
            tblArquivo.Padding = new Padding(3);
            tblArquivo.Size = new Size(969, 538);
            tblArquivo.Text = "Arquivo";
            // 
            // spliContainer2
            // 
            spliContainer2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            spliContainer2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            spliContainer2.Horizontal = false;
            spliContainer2.Location = new Point(3, 3);
            spliContainer2.Name = "spliContainer2";
            // 
            // spliContainer2.Panel1
            // 
            spliContainer2.Panel1.Controls.Add(gbFiltros);
            spliContainer2.Panel1.Controls.Add(grdArquivos);
            spliContainer2.Panel1.Controls.Add(panel1);
            spliContainer2.Panel1.Padding = new Padding(1);
            spliContainer2.Panel1.Text = "Panel1";
            // 
            // spliContainer2.Panel2
            // 
            spliContainer2.Panel2.Controls.Add(grdArquivoLinhas);
            spliContainer2.Panel2.Controls.Add(btObservao);
            spliContainer2.Panel2.Text = "Panel2";
            spliContainer2.Size = new Size(966, 532);
            spliContainer2.SplitterPosition = 268;
            spliContainer2.TabIndex = 13;
            spliContainer2.Text = "spliContainer2";
            // 
            // gbFiltros
            // 
            gbFiltros.Controls.Add(ckbComboBoxEditArquivoStatus);
            gbFiltros.Controls.Add(statusArquivoStatic);
            gbFiltros.Controls.Add(cmdListarArquivoButton);
            gbFiltros.Controls.Add(limparConciliacaoButton);
            gbFiltros.Controls.Add(dataDeCriacaoStatic);
            gbFiltros.Controls.Add(dataDeCriacaoInicialEdit);
            gbFiltros.Controls.Add(dataDoExtratoStatic);
            gbFiltros.Controls.Add(dataCriacaoAteStatic);
            gbFiltros.Controls.Add(dataDoExtratoInicialEdit);
            gbFiltros.Controls.Add(dataDeCriacaoFinalEdit);
            gbFiltros.Controls.Add(dataExtratoAteStatic);
            gbFiltros.Controls.Add(dataDoExtratoFinalEdit);
            gbFiltros.Controls.Add(consolidadorCombo);
            gbFiltros.Controls.Add(tipoDeExtratoCombo);
            gbFiltros.Controls.Add(consolidadorArquivoStatic);
            gbFiltros.Controls.Add(tipoExtratoArquivoStatic);
            gbFiltros.Dock = DockStyle.Top;
            gbFiltros.Location = new Point(1, 1);
            gbFiltros.Name = "gbFiltros";
            gbFiltros.Size = new Size(964, 86);
            gbFiltros.TabIndex = 0;
            gbFiltros.TabStop = false;
            gbFiltros.Text = "Filtros";
            // 
            // ckbComboBoxEditArquivoStatus
            // 
            ckbComboBoxEditArquivoStatus.Location = new Point(95, 59);
            ckbComboBoxEditArquivoStatus.Name = "ckbComboBoxEditArquivoStatus";
            ckbComboBoxEditArquivoStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            ckbComboBoxEditArquivoStatus.Size = new Size(231, 20);
            ckbComboBoxEditArquivoStatus.TabIndex = 9;
            // 
            // statusArquivoStatic
            // 
            statusArquivoStatic.Font = new Font("Tahoma", 8.25F);
            statusArquivoStatic.LinkedTo = ckbComboBoxEditArquivoStatus;
            statusArquivoStatic.Location = new Point(7, 59);
            statusArquivoStatic.Name = "statusArquivoStatic";
            statusArquivoStatic.Size = new Size(88, 20);
            statusArquivoStatic.TabIndex = 8;
            statusArquivoStatic.Text = "Status";
            // 
            // cmdListarArquivoButton
            // 
            cmdListarArquivoButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdListarArquivoButton.Location = new Point(882, 13);
            cmdListarArquivoButton.Name = "cmdListarArquivoButton";
            cmdListarArquivoButton.Size = new Size(69, 23);
            cmdListarArquivoButton.TabIndex = 14;
            cmdListarArquivoButton.Text = "Listar";
            cmdListarArquivoButton.Click += ListarArquivoButton_Click;
            // 
            // limparConciliacaoButton
            // 
            limparConciliacaoButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            limparConciliacaoButton.Location = new Point(882, 39);
            limparConciliacaoButton.Name = "limparConciliacaoButton";
            limparConciliacaoButton.Size = new Size(69, 23);
            limparConciliacaoButton.TabIndex = 15;
            limparConciliacaoButton.Text = "Limpar";
            limparConciliacaoButton.Click += LimparConciliacaoButton_Click;
            // 
            // dataDeCriacaoStatic
            // 
            dataDeCriacaoStatic.Font = new Font("Tahoma", 8.25F);
            dataDeCriacaoStatic.LinkedTo = dataDeCriacaoInicialEdit;
            dataDeCriacaoStatic.Location = new Point(332, 59);
            dataDeCriacaoStatic.Name = "dataDeCriacaoStatic";
            dataDeCriacaoStatic.Size = new Size(127, 20);
            dataDeCriacaoStatic.TabIndex = 10;
            dataDeCriacaoStatic.Text = "Data de Criação";
            // 
            // dataDeCriacaoInicialEdit
            // 
            dataDeCriacaoInicialEdit.DataSourceInformation = null;
            dataDeCriacaoInicialEdit.EditValue = null;
            dataDeCriacaoInicialEdit.Location = new Point(459, 59);
            dataDeCriacaoInicialEdit.Name = "dataDeCriacaoInicialEdit";
            dataDeCriacaoInicialEdit.Properties.Appearance.Options.UseTextOptions = true;
            dataDeCriacaoInicialEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataDeCriacaoInicialEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            dataDeCriacaoInicialEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataDeCriacaoInicialEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            dataDeCriacaoInicialEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataDeCriacaoInicialEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            dataDeCriacaoInicialEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataDeCriacaoInicialEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataDeCriacaoInicialEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataDeCriacaoInicialEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            dataDeCriacaoInicialEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            dataDeCriacaoInicialEdit.Properties.Mask.ShowPlaceHolders = false;
            dataDeCriacaoInicialEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            dataDeCriacaoInicialEdit.Size = new Size(124, 20);
            dataDeCriacaoInicialEdit.TabIndex = 11;
            // 
            // dataDoExtratoStatic
            // 
            dataDoExtratoStatic.Font = new Font("Tahoma", 8.25F);
            dataDoExtratoStatic.LinkedTo = dataDoExtratoInicialEdit;
            dataDoExtratoStatic.Location = new Point(332, 36);
            dataDoExtratoStatic.Name = "dataDoExtratoStatic";
            dataDoExtratoStatic.Size = new Size(127, 20);
            dataDoExtratoStatic.TabIndex = 4;
            dataDoExtratoStatic.Text = "Data do Extrato";
            // 
            // dataDoExtratoInicialEdit
            // 
            dataDoExtratoInicialEdit.DataSourceInformation = null;
            dataDoExtratoInicialEdit.EditValue = null;
            dataDoExtratoInicialEdit.Location = new Point(459, 36);
            dataDoExtratoInicialEdit.Name = "dataDoExtratoInicialEdit";
            dataDoExtratoInicialEdit.Properties.Appearance.Options.UseTextOptions = true;
            dataDoExtratoInicialEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataDoExtratoInicialEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            dataDoExtratoInicialEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataDoExtratoInicialEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            dataDoExtratoInicialEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataDoExtratoInicialEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            dataDoExtratoInicialEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataDoExtratoInicialEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataDoExtratoInicialEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataDoExtratoInicialEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            dataDoExtratoInicialEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            dataDoExtratoInicialEdit.Properties.Mask.ShowPlaceHolders = false;
            dataDoExtratoInicialEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            dataDoExtratoInicialEdit.Size = new Size(124, 20);
            dataDoExtratoInicialEdit.TabIndex = 5;
            // 
            // dataCriacaoAteStatic
            // 
            dataCriacaoAteStatic.Font = new Font("Tahoma", 8.25F);
            dataCriacaoAteStatic.LinkedTo = dataDeCriacaoFinalEdit;
            dataCriacaoAteStatic.Location = new Point(585, 59);
            dataCriacaoAteStatic.Name = "dataCriacaoAteStatic";
            dataCriacaoAteStatic.Size = new Size(32, 20);
            dataCriacaoAteStatic.TabIndex = 12;
            dataCriacaoAteStatic.Text = "até";
            dataCriacaoAteStatic.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dataDeCriacaoFinalEdit
            // 
            dataDeCriacaoFinalEdit.DataSourceInformation = null;
            dataDeCriacaoFinalEdit.EditValue = null;
            dataDeCriacaoFinalEdit.Location = new Point(617, 59);
            dataDeCriacaoFinalEdit.Name = "dataDeCriacaoFinalEdit";
            dataDeCriacaoFinalEdit.Properties.Appearance.Options.UseTextOptions = true;
            dataDeCriacaoFinalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataDeCriacaoFinalEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            dataDeCriacaoFinalEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataDeCriacaoFinalEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            dataDeCriacaoFinalEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataDeCriacaoFinalEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            dataDeCriacaoFinalEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataDeCriacaoFinalEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataDeCriacaoFinalEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataDeCriacaoFinalEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            dataDeCriacaoFinalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            dataDeCriacaoFinalEdit.Properties.Mask.ShowPlaceHolders = false;
            dataDeCriacaoFinalEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            dataDeCriacaoFinalEdit.Size = new Size(125, 20);
            dataDeCriacaoFinalEdit.TabIndex = 13;
            // 
            // dataExtratoAteStatic
            // 
            dataExtratoAteStatic.Font = new Font("Tahoma", 8.25F);
            dataExtratoAteStatic.LinkedTo = dataDoExtratoFinalEdit;
            dataExtratoAteStatic.Location = new Point(585, 36);
            dataExtratoAteStatic.Name = "dataExtratoAteStatic";
            dataExtratoAteStatic.Size = new Size(32, 20);
            dataExtratoAteStatic.TabIndex = 6;
            dataExtratoAteStatic.Text = "até";
            dataExtratoAteStatic.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dataDoExtratoFinalEdit
            // 
            dataDoExtratoFinalEdit.DataSourceInformation = null;
            dataDoExtratoFinalEdit.EditValue = null;
            dataDoExtratoFinalEdit.Location = new Point(617, 36);
            dataDoExtratoFinalEdit.Name = "dataDoExtratoFinalEdit";
            dataDoExtratoFinalEdit.Properties.Appearance.Options.UseTextOptions = true;
            dataDoExtratoFinalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataDoExtratoFinalEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            dataDoExtratoFinalEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataDoExtratoFinalEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            dataDoExtratoFinalEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataDoExtratoFinalEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            dataDoExtratoFinalEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataDoExtratoFinalEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataDoExtratoFinalEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataDoExtratoFinalEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            dataDoExtratoFinalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            dataDoExtratoFinalEdit.Properties.Mask.ShowPlaceHolders = false;
            dataDoExtratoFinalEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            dataDoExtratoFinalEdit.Size = new Size(125, 20);
            dataDoExtratoFinalEdit.TabIndex = 7;
            // 
            // consolidadorCombo
            // 
            consolidadorCombo.DataSourceInformation = null;
            consolidadorCombo.Location = new Point(95, 16);
            consolidadorCombo.Name = "consolidadorCombo";
            consolidadorCombo.Properties.AppearanceDisabled.BackColor = ColorTranslator.FromHtml("#D9E5F2");
            consolidadorCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            consolidadorCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            consolidadorCombo.Properties.AppearanceFocused.BackColor = ColorTranslator.FromHtml("#FFF39C");
            consolidadorCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            consolidadorCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            consolidadorCombo.Properties.AppearanceReadOnly.BackColor = ColorTranslator.FromHtml("#D9E5F2");
            consolidadorCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            consolidadorCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            consolidadorCombo.Properties.AutoHeight = false;
            consolidadorCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            consolidadorCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            consolidadorCombo.Size = new Size(231, 18);
            consolidadorCombo.TabIndex = 1;
            // 
            // tipoDeExtratoCombo
            // 
            tipoDeExtratoCombo.DataSourceInformation = null;
            tipoDeExtratoCombo.Location = new Point(95, 36);
            tipoDeExtratoCombo.Name = "tipoDeExtratoCombo";
            tipoDeExtratoCombo.Properties.AppearanceDisabled.BackColor = ColorTranslator.FromHtml("#D9E5F2");
            tipoDeExtratoCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            tipoDeExtratoCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            tipoDeExtratoCombo.Properties.AppearanceFocused.BackColor = ColorTranslator.FromHtml("#FFF39C");
            tipoDeExtratoCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            tipoDeExtratoCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            tipoDeExtratoCombo.Properties.AppearanceReadOnly.BackColor = ColorTranslator.FromHtml("#D9E5F2");
            tipoDeExtratoCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            tipoDeExtratoCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            tipoDeExtratoCombo.Properties.AutoHeight = false;
            tipoDeExtratoCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            tipoDeExtratoCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            tipoDeExtratoCombo.Size = new Size(231, 20);
            tipoDeExtratoCombo.TabIndex = 3;
            // 
            // consolidadorArquivoStatic
            // 
            consolidadorArquivoStatic.Font = new Font("Tahoma", 8.25F);
            consolidadorArquivoStatic.ForeColor = Color.FromArgb(40, 40, 40);
            consolidadorArquivoStatic.LinkedTo = consolidadorCombo;
            consolidadorArquivoStatic.Location = new Point(6, 16);
            consolidadorArquivoStatic.Name = "consolidadorArquivoStatic";
            consolidadorArquivoStatic.Size = new Size(89, 18);
            consolidadorArquivoStatic.TabIndex = 0;
            consolidadorArquivoStatic.Text = "Consolidador";
            // 
            // tipoExtratoArquivoStatic
            // 
            tipoExtratoArquivoStatic.Font = new Font("Tahoma", 8.25F);
            tipoExtratoArquivoStatic.ForeColor = Color.FromArgb(40, 40, 40);
            tipoExtratoArquivoStatic.LinkedTo = tipoDeExtratoCombo;
            tipoExtratoArquivoStatic.Location = new Point(6, 36);
            tipoExtratoArquivoStatic.Name = "tipoExtratoArquivoStatic";
            tipoExtratoArquivoStatic.Size = new Size(89, 20);
            tipoExtratoArquivoStatic.TabIndex = 2;
            tipoExtratoArquivoStatic.Text = "Tipo de Extrato";
            // 
            // grdArquivos
            // 
            grdArquivos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdArquivos.DontSavePosition = false;
            grdArquivos.Font = new Font("Tahoma", 7.25F);
            grdArquivos.Location = new Point(1, 91);
            grdArquivos.MainView = ViewArquivos;
            grdArquivos.Name = "grdArquivos";
            grdArquivos.Size = new Size(964, 145);
            grdArquivos.TabIndex = 1;
            grdArquivos.ViewCollection.AddRange(new BaseView[] { ViewArquivos });
            // 
            // ViewArquivos
            // 
            ViewArquivos.Appearance.FocusedCell.BackColor = ColorTranslator.FromHtml("#F4E79C");
            ViewArquivos.Appearance.FocusedCell.ForeColor = Color.Black;
            ViewArquivos.Appearance.FocusedRow.BackColor = ColorTranslator.FromHtml("#F4E79C");
            ViewArquivos.Appearance.FocusedRow.ForeColor = Color.Black;
            ViewArquivos.Appearance.HideSelectionRow.BackColor = ColorTranslator.FromHtml("#F4E79C");
            ViewArquivos.Appearance.HideSelectionRow.ForeColor = Color.Black;
            ViewArquivos.Appearance.SelectedRow.BackColor = ColorTranslator.FromHtml("#F4E79C");
            ViewArquivos.Appearance.SelectedRow.ForeColor = Color.Black;
            ViewArquivos.GridControl = grdArquivos;
            ViewArquivos.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            ViewArquivos.Name = "ViewArquivos";
            ViewArquivos.OptionsDetail.EnableMasterViewMode = false;
            ViewArquivos.OptionsView.ColumnAutoWidth = false;
            ViewArquivos.OptionsView.ShowGroupPanel = false;
            // 
            // panel1
            // 
            panel1.Controls.Add(cmdRemover);
            panel1.Controls.Add(cmdCancelarAprovacao);
            panel1.Controls.Add(cmdAprovar);
            panel1.Controls.Add(cmdAdicionar);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(1, 236);
            panel1.Name = "panel1";
            panel1.Size = new Size(964, 31);
            panel1.TabIndex = 2;
            // 
            // cmdRemover
            // 
            cmdRemover.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdRemover.Location = new Point(714, 5);
            cmdRemover.Name = "cmdRemover";
            cmdRemover.Size = new Size(75, 23);
            cmdRemover.TabIndex = 1;
            cmdRemover.Text = "Remover";
            cmdRemover.Click += cmdRemover_Click;
            // 
            // cmdCancelarAprovacao
            // 
            cmdCancelarAprovacao.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdCancelarAprovacao.Location = new Point(876, 5);
            cmdCancelarAprovacao.Name = "cmdCancelarAprovacao";
            cmdCancelarAprovacao.Size = new Size(75, 23);
            cmdCancelarAprovacao.TabIndex = 3;
            cmdCancelarAprovacao.Text = "Cancelar";
            cmdCancelarAprovacao.Click += cmdCancelarAprovacao_Click;
            // 
            // cmdAprovar
            // 
            cmdAprovar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdAprovar.Location = new Point(796, 5);
            cmdAprovar.Name = "cmdAprovar";
            cmdAprovar.Size = new Size(75, 23);
            cmdAprovar.TabIndex = 2;
            cmdAprovar.Text = "Aprovar";
            cmdAprovar.Click += cmdAprovar_Click;
            // 
            // cmdAdicionar
            // 
            cmdAdicionar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdAdicionar.Location = new Point(634, 5);
            cmdAdicionar.Name = "cmdAdicionar";
            cmdAdicionar.Size = new Size(75, 23);
            cmdAdicionar.TabIndex = 0;
            cmdAdicionar.Text = "Novo";
            // 
            // grdArquivoLinhas
            // 
            grdArquivoLinhas.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdArquivoLinhas.DontSavePosition = false;
            grdArquivoLinhas.Font = new Font("Tahoma", 7.25F);
            grdArquivoLinhas.Location = new Point(0, 0);
            grdArquivoLinhas.MainView = ViewArquivoLinhas;
            grdArquivoLinhas.Name = "grdArquivoLinhas";
            grdArquivoLinhas.Size = new Size(966, 226);
            grdArquivoLinhas.TabIndex = 0;
            grdArquivoLinhas.ViewCollection.AddRange(new BaseView[] { ViewArquivoLinhas, gridView2 });
            // 
            // ViewArquivoLinhas
            // 
            ViewArquivoLinhas.Appearance.FocusedCell.BackColor = ColorTranslator.FromHtml("#F4E79C");
            ViewArquivoLinhas.Appearance.FocusedCell.ForeColor = Color.Black;
            ViewArquivoLinhas.Appearance.FocusedRow.BackColor = ColorTranslator.FromHtml("#F4E79C");
            ViewArquivoLinhas.Appearance.FocusedRow.ForeColor = Color.Black;
            ViewArquivoLinhas.Appearance.HideSelectionRow.BackColor = ColorTranslator.FromHtml("#F4E79C");
            ViewArquivoLinhas.Appearance.HideSelectionRow.ForeColor = Color.Black;
            ViewArquivoLinhas.Appearance.SelectedRow.BackColor = ColorTranslator.FromHtml("#F4E79C");
            ViewArquivoLinhas.Appearance.SelectedRow.ForeColor = Color.Black;
            ViewArquivoLinhas.GridControl = grdArquivoLinhas;
            ViewArquivoLinhas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            ViewArquivoLinhas.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.None, "", null, "") });
            ViewArquivoLinhas.Name = "ViewArquivoLinhas";
            ViewArquivoLinhas.OptionsView.ColumnAutoWidth = false;
            ViewArquivoLinhas.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            ViewArquivoLinhas.OptionsView.ShowGroupPanel = false;
            // 
            // gridView2
            // 
            gridView2.Appearance.FocusedCell.BackColor = ColorTranslator.FromHtml("#F4E79C");
            gridView2.Appearance.FocusedCell.ForeColor = Color.Black;
            gridView2.Appearance.FocusedRow.BackColor = ColorTranslator.FromHtml("#F4E79C");
            gridView2.Appearance.FocusedRow.ForeColor = Color.Black;
            gridView2.Appearance.HideSelectionRow.BackColor = ColorTranslator.FromHtml("#F4E79C");
            gridView2.Appearance.HideSelectionRow.ForeColor = Color.Black;
            gridView2.Appearance.SelectedRow.BackColor = ColorTranslator.FromHtml("#F4E79C");
            gridView2.Appearance.SelectedRow.ForeColor = Color.Black;
            gridView2.GridControl = grdArquivoLinhas;
            gridView2.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            gridView2.Name = "gridView2";
            // 
            // btObservao
            // 
            btObservao.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btObservao.Location = new Point(877, 232);
            btObservao.Name = "btObservao";
            btObservao.Size = new Size(75, 23);
            btObservao.TabIndex = 3;
            btObservao.Text = "Obervação";
            btObservao.Click += btObservao_Click;
            // 
            // cmdOK
            // 
            cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdOK.Location = new Point(10, 571);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new Size(75, 23);
            cmdOK.TabIndex = 0;
            cmdOK.Text = "OK";
            // 
            // tabPage3
            // 
            tabPage3.Location = new Point(4, 21);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new Padding(3);
            tabPage3.Size = new Size(762, 175);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Processados";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // lblMsgProcessamento
            // 
            lblMsgProcessamento.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblMsgProcessamento.AutoSize = true;
            lblMsgProcessamento.Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblMsgProcessamento.ForeColor = Color.Blue;
            lblMsgProcessamento.Location = new Point(135, 574);
            lblMsgProcessamento.Name = "lblMsgProcessamento";
            lblMsgProcessamento.Size = new Size(157, 17);
            lblMsgProcessamento.TabIndex = 3;
            lblMsgProcessamento.Text = "lblMsgProcessamento";
            lblMsgProcessamento.Visible = false;
            // 
            // ConciliacaoDePagamentoForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(976, 606);
            this.Controls.Add(lblMsgProcessamento);
            this.Controls.Add(cmdOK);
            this.Controls.Add(tbcConciliacaoDeVenda);
            this.IconOptions.ShowIcon = false;
            this.Name = "ConciliacaoDePagamentoForm";
            this.Text = "Conciliação de Cartão - Pagamentos";
            ((System.ComponentModel.ISupportInitialize)(spliContainer1.Panel1)).EndInit();
            spliContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(spliContainer1.Panel2)).EndInit();
            spliContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(spliContainer1)).EndInit();
            spliContainer1.ResumeLayout(false);
            gbComprovanteCartao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grdComprovanteCartao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ViewComprovanteCartao)).EndInit();
            gbExtratoAdquirente.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grdExtratoAdquirente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ViewExtratoAdquirente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbcConciliacaoDeVenda)).EndInit();
            tbcConciliacaoDeVenda.ResumeLayout(false);
            tblConciliacao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(spliContainer3.Panel1)).EndInit();
            spliContainer3.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(spliContainer3.Panel2)).EndInit();
            spliContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(spliContainer3)).EndInit();
            spliContainer3.ResumeLayout(false);
            gbFiltro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tipoDeMovimentoCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(contratosCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(filialCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ckbStatusDaConciliacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(debitoCreditoInicioEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(debitoCreditoInicioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(debitoCreditoFinalEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(debitoCreditoFinalEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(vencimentoInicioEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(vencimentoInicioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(vendaInicioEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(vendaInicioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(vencimentoFinalEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(vencimentoFinalEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(vendaFinalEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(vendaFinalEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(operadoraConciliacaoCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(consolidadorConciliacaoCombo.Properties)).EndInit();
            panel3.ResumeLayout(false);
            gbConciliados.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grdMovimentoConciliado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ViewMovimentoConciliado)).EndInit();
            tblArquivo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(spliContainer2.Panel1)).EndInit();
            spliContainer2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(spliContainer2.Panel2)).EndInit();
            spliContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(spliContainer2)).EndInit();
            spliContainer2.ResumeLayout(false);
            gbFiltros.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ckbComboBoxEditArquivoStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataDeCriacaoInicialEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataDeCriacaoInicialEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataDoExtratoInicialEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataDoExtratoInicialEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataDeCriacaoFinalEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataDeCriacaoFinalEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataDoExtratoFinalEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataDoExtratoFinalEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(consolidadorCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tipoDeExtratoCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grdArquivos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ViewArquivos)).EndInit();
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grdArquivoLinhas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ViewArquivoLinhas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
