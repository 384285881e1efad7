using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao;
using MeldeVel.UI.Pagamentos.AdministracoesAprovacao;
using Obberel.UI;
using System.Windows.Forms;
using DataGrid = Obberel.UI.DataGrid;

namespace MeldeVel.UI.Pagamentos.AdministracoesAprovacao;

partial class AdministracaoDeAprovacaoEditarForm
{

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        cmdOK = new Obberel.UI.Button();
        btCancelar = new Obberel.UI.Button();
        dataDaVigencia = new Obberel.UI.EditDateTime();
        staticText1 = new StaticText();
        txtQtdAssinaturasPrevisao = new EditTextButton();
        staticText2 = new StaticText();
        txtQtdAssinaturasOrdem = new EditTextButton();
        staticText3 = new StaticText();
        txtDescricao = new EditTextButton();
        staticText4 = new StaticText();
        lblOrdemDePagamento = new System.Windows.Forms.Label();
        gbAprovadores = new System.Windows.Forms.GroupBox();
        gbFiliais = new System.Windows.Forms.GroupBox();
        grdFiliais = new Obberel.UI.DataGrid();
        viewFiliais = new DevExpress.XtraGrid.Views.Grid.GridView();
        grdAprovadores = new Obberel.UI.DataGrid();
        viewAprovadores = new DevExpress.XtraGrid.Views.Grid.GridView();
        cmdImportar = new Obberel.UI.Button();
        ((System.ComponentModel.ISupportInitialize)dataDaVigencia.Properties.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dataDaVigencia.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtQtdAssinaturasPrevisao.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtQtdAssinaturasOrdem.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtDescricao.Properties).BeginInit();
        gbAprovadores.SuspendLayout();
        gbFiliais.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)grdFiliais).BeginInit();
        ((System.ComponentModel.ISupportInitialize)viewFiliais).BeginInit();
        ((System.ComponentModel.ISupportInitialize)grdAprovadores).BeginInit();
        ((System.ComponentModel.ISupportInitialize)viewAprovadores).BeginInit();
        SuspendLayout();
        // 
        // cmdOK
        // 
        cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmdOK.Location = new System.Drawing.Point(10, 502);
        cmdOK.Name = "cmdOK";
        cmdOK.Size = new System.Drawing.Size(75, 23);
        cmdOK.TabIndex = 41;
        cmdOK.Text = "OK";
        cmdOK.Click += cmdOK_Click;
        // 
        // btCancelar
        // 
        btCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btCancelar.Location = new System.Drawing.Point(91, 502);
        btCancelar.Name = "btCancelar";
        btCancelar.Size = new System.Drawing.Size(75, 23);
        btCancelar.TabIndex = 42;
        btCancelar.Text = "Cancelar";
        btCancelar.Click += btCancelar_Click;
        // 
        // dataDaVigencia
        // 
        dataDaVigencia.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        dataDaVigencia.DataSourceInformation = null;
        dataDaVigencia.EditValue = null;
        dataDaVigencia.Location = new System.Drawing.Point(646, 3);
        dataDaVigencia.Name = "dataDaVigencia";
        dataDaVigencia.Properties.Appearance.Options.UseTextOptions = true;
        dataDaVigencia.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        dataDaVigencia.Properties.AppearanceDisabled.Options.UseTextOptions = true;
        dataDaVigencia.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        dataDaVigencia.Properties.AppearanceFocused.Options.UseTextOptions = true;
        dataDaVigencia.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        dataDaVigencia.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
        dataDaVigencia.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        dataDaVigencia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        dataDaVigencia.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        dataDaVigencia.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
        dataDaVigencia.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        dataDaVigencia.Properties.Mask.ShowPlaceHolders = false;
        dataDaVigencia.Properties.Mask.UseMaskAsDisplayFormat = true;
        dataDaVigencia.Size = new System.Drawing.Size(108, 20);
        dataDaVigencia.TabIndex = 38;
        // 
        // staticText1
        // 
        staticText1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        staticText1.LinkedTo = dataDaVigencia;
        staticText1.Location = new System.Drawing.Point(565, 3);
        staticText1.Name = "staticText1";
        staticText1.Size = new System.Drawing.Size(81, 20);
        staticText1.TabIndex = 37;
        staticText1.Text = "Data Vigência";
        // 
        // txtQtdAssinaturasPrevisao
        // 
        txtQtdAssinaturasPrevisao.DataSourceInformation = null;
        txtQtdAssinaturasPrevisao.EditValue = "";
        txtQtdAssinaturasPrevisao.Location = new System.Drawing.Point(159, 23);
        txtQtdAssinaturasPrevisao.Name = "txtQtdAssinaturasPrevisao";
        txtQtdAssinaturasPrevisao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        txtQtdAssinaturasPrevisao.Properties.Appearance.Options.UseFont = true;
        txtQtdAssinaturasPrevisao.Properties.Appearance.Options.UseTextOptions = true;
        txtQtdAssinaturasPrevisao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        txtQtdAssinaturasPrevisao.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        txtQtdAssinaturasPrevisao.Properties.AppearanceDisabled.Options.UseBackColor = true;
        txtQtdAssinaturasPrevisao.Properties.AppearanceDisabled.Options.UseForeColor = true;
        txtQtdAssinaturasPrevisao.Properties.AppearanceDisabled.Options.UseTextOptions = true;
        txtQtdAssinaturasPrevisao.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        txtQtdAssinaturasPrevisao.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
        txtQtdAssinaturasPrevisao.Properties.AppearanceFocused.Options.UseBackColor = true;
        txtQtdAssinaturasPrevisao.Properties.AppearanceFocused.Options.UseForeColor = true;
        txtQtdAssinaturasPrevisao.Properties.AppearanceFocused.Options.UseTextOptions = true;
        txtQtdAssinaturasPrevisao.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        txtQtdAssinaturasPrevisao.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        txtQtdAssinaturasPrevisao.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        txtQtdAssinaturasPrevisao.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        txtQtdAssinaturasPrevisao.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
        txtQtdAssinaturasPrevisao.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        txtQtdAssinaturasPrevisao.Properties.AutoHeight = false;
        txtQtdAssinaturasPrevisao.Properties.DisplayFormat.FormatString = "f0";
        txtQtdAssinaturasPrevisao.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        txtQtdAssinaturasPrevisao.Properties.EditFormat.FormatString = "f0";
        txtQtdAssinaturasPrevisao.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        txtQtdAssinaturasPrevisao.Properties.ValidateOnEnterKey = true;
        txtQtdAssinaturasPrevisao.Size = new System.Drawing.Size(80, 17);
        txtQtdAssinaturasPrevisao.TabIndex = 44;
        // 
        // staticText2
        // 
        staticText2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        staticText2.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        staticText2.LinkedTo = txtQtdAssinaturasPrevisao;
        staticText2.Location = new System.Drawing.Point(12, 23);
        staticText2.Name = "staticText2";
        staticText2.Size = new System.Drawing.Size(147, 17);
        staticText2.TabIndex = 45;
        staticText2.Text = "Qtd. Assinaturas Previsão";
        // 
        // txtQtdAssinaturasOrdem
        // 
        txtQtdAssinaturasOrdem.DataSourceInformation = null;
        txtQtdAssinaturasOrdem.EditValue = "";
        txtQtdAssinaturasOrdem.Location = new System.Drawing.Point(159, 43);
        txtQtdAssinaturasOrdem.Name = "txtQtdAssinaturasOrdem";
        txtQtdAssinaturasOrdem.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        txtQtdAssinaturasOrdem.Properties.Appearance.Options.UseFont = true;
        txtQtdAssinaturasOrdem.Properties.Appearance.Options.UseTextOptions = true;
        txtQtdAssinaturasOrdem.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        txtQtdAssinaturasOrdem.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        txtQtdAssinaturasOrdem.Properties.AppearanceDisabled.Options.UseBackColor = true;
        txtQtdAssinaturasOrdem.Properties.AppearanceDisabled.Options.UseForeColor = true;
        txtQtdAssinaturasOrdem.Properties.AppearanceDisabled.Options.UseTextOptions = true;
        txtQtdAssinaturasOrdem.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        txtQtdAssinaturasOrdem.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
        txtQtdAssinaturasOrdem.Properties.AppearanceFocused.Options.UseBackColor = true;
        txtQtdAssinaturasOrdem.Properties.AppearanceFocused.Options.UseForeColor = true;
        txtQtdAssinaturasOrdem.Properties.AppearanceFocused.Options.UseTextOptions = true;
        txtQtdAssinaturasOrdem.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        txtQtdAssinaturasOrdem.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        txtQtdAssinaturasOrdem.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        txtQtdAssinaturasOrdem.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        txtQtdAssinaturasOrdem.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
        txtQtdAssinaturasOrdem.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        txtQtdAssinaturasOrdem.Properties.AutoHeight = false;
        txtQtdAssinaturasOrdem.Properties.DisplayFormat.FormatString = "f0";
        txtQtdAssinaturasOrdem.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        txtQtdAssinaturasOrdem.Properties.EditFormat.FormatString = "f0";
        txtQtdAssinaturasOrdem.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        txtQtdAssinaturasOrdem.Properties.ValidateOnEnterKey = true;
        txtQtdAssinaturasOrdem.Size = new System.Drawing.Size(80, 17);
        txtQtdAssinaturasOrdem.TabIndex = 46;
        // 
        // staticText3
        // 
        staticText3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        staticText3.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        staticText3.LinkedTo = txtQtdAssinaturasOrdem;
        staticText3.Location = new System.Drawing.Point(12, 43);
        staticText3.Name = "staticText3";
        staticText3.Size = new System.Drawing.Size(147, 17);
        staticText3.TabIndex = 47;
        staticText3.Text = "Qtd. Assinaturas Ordem";
        // 
        // txtDescricao
        // 
        txtDescricao.DataSourceInformation = null;
        txtDescricao.EditValue = "";
        txtDescricao.Location = new System.Drawing.Point(159, 3);
        txtDescricao.Name = "txtDescricao";
        txtDescricao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        txtDescricao.Properties.Appearance.Options.UseFont = true;
        txtDescricao.Properties.Appearance.Options.UseTextOptions = true;
        txtDescricao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        txtDescricao.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        txtDescricao.Properties.AppearanceDisabled.Options.UseBackColor = true;
        txtDescricao.Properties.AppearanceDisabled.Options.UseForeColor = true;
        txtDescricao.Properties.AppearanceDisabled.Options.UseTextOptions = true;
        txtDescricao.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        txtDescricao.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
        txtDescricao.Properties.AppearanceFocused.Options.UseBackColor = true;
        txtDescricao.Properties.AppearanceFocused.Options.UseForeColor = true;
        txtDescricao.Properties.AppearanceFocused.Options.UseTextOptions = true;
        txtDescricao.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        txtDescricao.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        txtDescricao.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        txtDescricao.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        txtDescricao.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
        txtDescricao.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        txtDescricao.Properties.AutoHeight = false;
        txtDescricao.Properties.DisplayFormat.FormatString = "f0";
        txtDescricao.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        txtDescricao.Properties.EditFormat.FormatString = "f0";
        txtDescricao.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        txtDescricao.Properties.ValidateOnEnterKey = true;
        txtDescricao.Size = new System.Drawing.Size(400, 17);
        txtDescricao.TabIndex = 48;
        // 
        // staticText4
        // 
        staticText4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        staticText4.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        staticText4.LinkedTo = txtDescricao;
        staticText4.Location = new System.Drawing.Point(12, 3);
        staticText4.Name = "staticText4";
        staticText4.Size = new System.Drawing.Size(147, 17);
        staticText4.TabIndex = 49;
        staticText4.Text = "Descrição";
        // 
        // lblOrdemDePagamento
        // 
        lblOrdemDePagamento.AutoSize = true;
        lblOrdemDePagamento.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        lblOrdemDePagamento.Location = new System.Drawing.Point(7, 73);
        lblOrdemDePagamento.Name = "lblOrdemDePagamento";
        lblOrdemDePagamento.Size = new System.Drawing.Size(80, 13);
        lblOrdemDePagamento.TabIndex = 0;
        lblOrdemDePagamento.Text = "Aprovadores";
        // 
        // gbAprovadores
        // 
        gbAprovadores.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        gbAprovadores.Controls.Add(gbFiliais);
        gbAprovadores.Controls.Add(grdAprovadores);
        gbAprovadores.Location = new System.Drawing.Point(10, 89);
        gbAprovadores.Margin = new Padding(0);
        gbAprovadores.Name = "gbAprovadores";
        gbAprovadores.Size = new System.Drawing.Size(744, 395);
        gbAprovadores.TabIndex = 51;
        gbAprovadores.TabStop = false;
        // 
        // gbFiliais
        // 
        gbFiliais.Controls.Add(grdFiliais);
        gbFiliais.Dock = DockStyle.Bottom;
        gbFiliais.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        gbFiliais.Location = new System.Drawing.Point(3, 166);
        gbFiliais.Name = "gbFiliais";
        gbFiliais.Size = new System.Drawing.Size(738, 226);
        gbFiliais.TabIndex = 2;
        gbFiliais.TabStop = false;
        gbFiliais.Text = "Filiais";
        // 
        // grdFiliais
        // 
        grdFiliais.Dock = DockStyle.Fill;
        grdFiliais.DontSavePosition = false;
        grdFiliais.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        grdFiliais.Location = new System.Drawing.Point(3, 17);
        grdFiliais.MainView = viewFiliais;
        grdFiliais.Name = "grdFiliais";
        grdFiliais.Size = new System.Drawing.Size(732, 206);
        grdFiliais.TabIndex = 2;
        grdFiliais.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewFiliais });
        // 
        // viewFiliais
        // 
        viewFiliais.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        viewFiliais.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
        viewFiliais.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        viewFiliais.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
        viewFiliais.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        viewFiliais.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
        viewFiliais.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        viewFiliais.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
        viewFiliais.GridControl = grdFiliais;
        viewFiliais.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
        viewFiliais.Name = "viewFiliais";
        viewFiliais.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
        viewFiliais.OptionsDetail.AllowZoomDetail = false;
        viewFiliais.OptionsDetail.EnableMasterViewMode = false;
        viewFiliais.OptionsDetail.ShowDetailTabs = false;
        viewFiliais.OptionsDetail.SmartDetailExpand = false;
        viewFiliais.OptionsSelection.EnableAppearanceFocusedCell = false;
        viewFiliais.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        viewFiliais.OptionsView.ShowGroupPanel = false;
        // 
        // grdAprovadores
        // 
        grdAprovadores.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        grdAprovadores.DontSavePosition = false;
        grdAprovadores.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        grdAprovadores.Location = new System.Drawing.Point(3, 9);
        grdAprovadores.MainView = viewAprovadores;
        grdAprovadores.Name = "grdAprovadores";
        grdAprovadores.Size = new System.Drawing.Size(735, 151);
        grdAprovadores.TabIndex = 1;
        grdAprovadores.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewAprovadores });
        // 
        // viewAprovadores
        // 
        viewAprovadores.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        viewAprovadores.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
        viewAprovadores.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        viewAprovadores.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
        viewAprovadores.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        viewAprovadores.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
        viewAprovadores.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        viewAprovadores.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
        viewAprovadores.GridControl = grdAprovadores;
        viewAprovadores.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
        viewAprovadores.Name = "viewAprovadores";
        viewAprovadores.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
        viewAprovadores.OptionsDetail.AllowZoomDetail = false;
        viewAprovadores.OptionsDetail.EnableMasterViewMode = false;
        viewAprovadores.OptionsDetail.ShowDetailTabs = false;
        viewAprovadores.OptionsDetail.SmartDetailExpand = false;
        viewAprovadores.OptionsSelection.EnableAppearanceFocusedCell = false;
        viewAprovadores.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        viewAprovadores.OptionsView.ShowGroupPanel = false;
        // 
        // cmdImportar
        // 
        cmdImportar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmdImportar.Location = new System.Drawing.Point(172, 502);
        cmdImportar.Name = "cmdImportar";
        cmdImportar.Size = new System.Drawing.Size(80, 23);
        cmdImportar.TabIndex = 52;
        cmdImportar.Text = "Importar Filiais";
        cmdImportar.Click += cmdImportar_Click;
        // 
        // AdministracaoDeAprovacaoEditarForm
        // 
        Appearance.Options.UseFont = true;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(766, 537);
        Controls.Add(cmdImportar);
        Controls.Add(gbAprovadores);
        Controls.Add(lblOrdemDePagamento);
        Controls.Add(txtDescricao);
        Controls.Add(staticText4);
        Controls.Add(txtQtdAssinaturasOrdem);
        Controls.Add(staticText3);
        Controls.Add(txtQtdAssinaturasPrevisao);
        Controls.Add(staticText2);
        Controls.Add(dataDaVigencia);
        Controls.Add(staticText1);
        Controls.Add(btCancelar);
        Controls.Add(cmdOK);
        IconOptions.ShowIcon = false;
        Name = "AdministracaoDeAprovacaoEditarForm";
        Text = "Administração de Aprovação Editar";
        ((System.ComponentModel.ISupportInitialize)dataDaVigencia.Properties.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dataDaVigencia.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtQtdAssinaturasPrevisao.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtQtdAssinaturasOrdem.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtDescricao.Properties).EndInit();
        gbAprovadores.ResumeLayout(false);
        gbFiliais.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)grdFiliais).EndInit();
        ((System.ComponentModel.ISupportInitialize)viewFiliais).EndInit();
        ((System.ComponentModel.ISupportInitialize)grdAprovadores).EndInit();
        ((System.ComponentModel.ISupportInitialize)viewAprovadores).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #region Atributos de Menbro
    private System.ComponentModel.IContainer components = null;
    private Obberel.UI.Button cmdOK;
    private Obberel.UI.Button btCancelar;
    private EditDateTime dataDaVigencia;
    private StaticText staticText1;
    private EditTextButton txtQtdAssinaturasPrevisao;
    private StaticText staticText2;
    private EditTextButton txtQtdAssinaturasOrdem;
    private StaticText staticText3;
    private StaticText staticText4;
    private System.Windows.Forms.Label lblOrdemDePagamento;
    private System.Windows.Forms.GroupBox gbAprovadores;
    private DataGrid grdAprovadores;
    private DevExpress.XtraGrid.Views.Grid.GridView viewAprovadores;
    private System.Windows.Forms.GroupBox gbFiliais;
    private DataGrid grdFiliais;
    private DevExpress.XtraGrid.Views.Grid.GridView viewFiliais;
    private AdministracaoAprovacaoLinha _aprovacaoLinhaSelecionada = new();
    private Obberel.UI.Button cmdImportar;
    #endregion
}
