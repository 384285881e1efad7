/*
 * Edits the custom query stored in an EmpresaLocal's TelefoneQueryCustomizada. Text in the rich
 * editor is parsed by the template service into a parameter table, which is shown in the parameter
 * grid. The listbox holds the boleto fields; double-clicking one inserts its key into the text.
 * Validation checks every parameter key against those fields, then binds the result of the
 * service's validation to the result grid. OK persists the trimmed text only when the form is in
 * Alterar mode, which the text-change handler requests.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraRichEdit;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Templates;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BoFormMode = Obberel.UI.BoFormMode;
using ListBox = System.Windows.Forms.ListBox;
namespace MeldeVel.UI.CobrancaEletronica.EmpresasLocal;
public class FormEmpresaLocalTelefoneQuery : Obberel.UI.Form
{
    /// <summary>
    /// The same instance is read in the constructor, written by FillClass and passed to Salvar, so
    /// the caller's object sees the new query.
    /// </summary>
    private EmpresaLocal _empresaLocal;
    private IServicoDeBoletoDeCobranca _servicoDeBoletoDeCobranca;
    private IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
    private ITodasAsTemplateDeString _todasAsTemplateDeString;
    private System.Windows.Forms.GroupBox gbParam;
    private Obberel.UI.DataGrid grdParam;
    private GridView viewParam;
    private Obberel.UI.GroupBox gbGrid;
    private Obberel.UI.DataGrid grdQuery;
    private GridView ViewQuery;
    private System.Windows.Forms.GroupBox gbParamDisp;
    private ListBox lbParamDisp;
    private RichEditControl editMemoQuery;
    private Obberel.UI.Button cmdCancel;
    private Obberel.UI.Button cmdOK;
    private Obberel.UI.Button cmdValidar;
    /// <summary>
    /// Set only at the end of a successful ValidarQuery, so callers reading it after the dialog
    /// closes get the last validated trimmed text, or null if validation never succeeded.
    /// </summary>
    public string EmailCustomizeQuery { get; private set; }
    private IContainer components = null;
    public FormEmpresaLocalTelefoneQuery(EmpresaLocal empresaLocal, BoFormMode pMode)
    {
        InitializeComponent();

        FormBorderStyle = FormBorderStyle.FixedSingle;

        _empresaLocal = empresaLocal;
        // The services are resolved before any loader or handler below can call them.
        _servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
        _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
        _todasAsTemplateDeString = this.Resolve<ITodasAsTemplateDeString>();

        // pMode is assigned before the stored text is loaded, and loading goes through the handler
        // that asks UpdateFormMode for Alterar, so OK and Cancel may see Alterar without any
        // typing.
        FormMode = pMode;

        FormataControls();
        cmdOK.Click += CmdOK_Click;
        cmdCancel.Click += CmdCancel_Click;

        cmdValidar.Click += CmdValidar_Click;
        editMemoQuery.TextChanged += EditMemoQuery_EditValueChanged;

        // The text is assigned after the TextChanged handler is wired, so loading the stored query
        // runs EditMemoQuery_EditValueChanged and fills the parameter grid from it.
        editMemoQuery.Text = _empresaLocal.TelefoneQueryCustomizada ?? string.Empty;
        // The listbox is the only source of allowed keys for ValidarQuery and of the keys inserted
        // on double-click.
        CarregarLbParametroDisponivel();
    }

    /// <summary>
    /// Every text change, including programmatic ones such as loading or key insertion, marks the
    /// form for saving and re-reads the parameters.
    /// </summary>
    private void EditMemoQuery_EditValueChanged(object sender, EventArgs e)
    {
        UpdateFormMode(cmdOK, BoFormMode.Alterar);
        UpdateViewParam();
    }

    /// <summary>
    /// Validation errors appear as a message. Nothing is saved, but the result grid and
    /// EmailCustomizeQuery are updated on success.
    /// </summary>
    private void CmdValidar_Click(object sender, EventArgs e)
    {
        try
        {
            ValidarQuery();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    private void CmdCancel_Click(object sender, EventArgs e)
    {
        // Asking for confirmation before closing applies only when the text has been changed.
        if (FormMode == BoFormMode.Alterar)
        {
            this.ConfirmAndClose();
            DialogResult = DialogResult.Cancel;
        }
        else Close();
    }

    private void CmdOK_Click(object sender, EventArgs e)
    {
        try
        {
            // Only an edited form is saved. In any other mode OK just closes with DialogResult.OK.
            if (FormMode == BoFormMode.Alterar) Save();
            // If Save throws, this line and Close are skipped, so the dialog stays open with the
            // error shown.
            DialogResult = DialogResult.OK;
            Close();
        }
        catch (Exception ex)
        {
           ShowMessageError(ex);
        }
    }

    private void Save()
    {
        // Validation must run before FillClass. EmailCustomizeQuery is only assigned at the end of
        // a successful ValidarQuery, so FillClass would otherwise store an empty or stale value.
        ValidarQuery();
        FillClass();
        switch (FormMode)
        {
            case BoFormMode.Incluir:
            case BoFormMode.Alterar:
                _servicoDeEmpresaLocal.Salvar(_empresaLocal);
                break;
            case BoFormMode.Remover:
                break;
        }
    }
    private void FillClass()
    {
        _empresaLocal.TelefoneQueryCustomizada = EmailCustomizeQuery;
    }

    private void ValidarQuery()
    {
        var strSql = editMemoQuery.Text;
        if(string.IsNullOrWhiteSpace(strSql)) throw new Exception("Informe o sql para a Query");

        // This is null when the grid has never been bound to a DataTable. In that case the key
        // check is skipped and null is passed on to the service.
        var parametros = grdParam.DataSource as DataTable;
        var parametrosDisponiveis = lbParamDisp.Items;
        if (parametros is not null)
        {
            foreach (DataRow row in parametros.Rows)
            {
                // Column 0 of the parameter table holds the key. It is matched against each
                // listbox item's attached "Key" exactly, after trimming.
                var key = row[0].ToString().Trim();
                var exists = false;
                foreach (var itemparam in parametrosDisponiveis)
                {
                    string param = itemparam.GetAttachedProperty("Key").ToString();
                    // string.Equals here is ordinal and case-sensitive, so a key "Valor" does not
                    // match a field key "valor".
                    if(param.Equals(key)) exists = true;
                }
                // Any key in the query that is not a slip field stops validation before the query
                // is run.
                if(!exists) throw new Exception($"Parametro [{key}] não está na lista de parametros disponiveis!\nImpossivel validar a query!");
            }
        }
        // The parameter table is passed with the values the user typed into ParamValue. A null
        // return means the query did not validate.
        var resultado = _todasAsTemplateDeString.ObterValidacaoDaQuery(strSql, parametros);

        // Columns are cleared before the null check, so a failed validation leaves no columns from
        // an earlier run.
        ViewQuery.Columns.Clear();
        if (resultado is null)
            throw new Exception("Query Invalida! Impossivel atualizar a empresa!");

        // An empty table is bound first so the grid drops the previous result's schema before the
        // new columns are bound.
        grdQuery.DataSource = new DataTable();
        grdQuery.DataSource = resultado;

        ViewQuery.BestFitColumns();

        // This is the trimmed text that gets persisted, and only after the query has produced a
        // result.
        EmailCustomizeQuery = editMemoQuery.Text.Trim();
    }

    private void CarregarLbParametroDisponivel()
    {
        // Each returned entry supplies a Key and a display Value.
        var btMemoTemplates = _servicoDeBoletoDeCobranca.ObterCamposDoBoleto(null, false);
        lbParamDisp.Items.Clear();
        foreach (var btMemoTemplate in btMemoTemplates)
        {
            // The list shows each field's value, while the key used for matching and insertion is
            // attached to the item.
            var index = lbParamDisp.Items.Add(btMemoTemplate.Value);
            lbParamDisp.Items[index].SetAttachedProperty("Key", btMemoTemplate.Key);
        }
    }

    private void FormataControls()
    {
        UpdateViewParam();
        // This is wired once, since FormataControls is only called from the constructor.
        lbParamDisp.DoubleClick += LbParamDisp_DoubleClick;
    }

    private void LbParamDisp_DoubleClick(object sender, EventArgs e)
    {
        var listBox = (ListBox)sender;
        // SelectedIndex is -1 when the double-click lands with no item selected, and nothing is
        // inserted then.
        if (listBox is null || listBox.SelectedIndex < 0) return;

        var item = listBox.Items[listBox.SelectedIndex];
        // Adds the field's key wrapped in braces at the caret, in the same form the parameter grid
        // reads back from the query text.
        var key = "{" + item.GetAttachedProperty("Key") + "}";
        // Inserting changes the document text, so the TextChanged handler refreshes the parameter
        // grid with the new key.
        this.editMemoQuery.Document.InsertText(this.editMemoQuery.Document.CaretPosition, key);
    }

    private void UpdateViewParam()
    {
        // On empty text, the parameter grid keeps whatever it last showed.
        if (string.IsNullOrEmpty(this.editMemoQuery?.Text)) return;

        // Returns the parameter table for the current text, or null when none is produced.
        var dt = _todasAsTemplateDeString.ObterParametrosDaQuery(this.editMemoQuery.Text);

        this.viewParam.Columns.Clear();
        // When no parameters are found, the columns are already cleared but the previous
        // DataSource stays bound.
        if(dt is null) return;
        this.grdParam.DataSource = dt;
        viewParam.SetAllEditable(false);
        // Only ParamValue is editable. Keys come from the query text and must not be changed here.
        viewParam.SetEditable(new List<string> { "ParamValue" }, true);
    }

    /// <summary>
    /// Disposes the component container first, then lets the base form dispose its child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Each SuspendLayout and BeginInit here is paired with ResumeLayout and EndInit at the end.
    /// The editor and the listbox stretch with the form, while the grids and buttons stay anchored
    /// to the bottom.
    /// </summary>
    private void InitializeComponent()
    {
        this.gbParam = new System.Windows.Forms.GroupBox();
        this.grdParam = new Obberel.UI.DataGrid();
        this.viewParam = new GridView();
        this.gbGrid = new Obberel.UI.GroupBox();
        this.grdQuery = new Obberel.UI.DataGrid();
        this.ViewQuery = new GridView();
        this.gbParamDisp = new System.Windows.Forms.GroupBox();
        this.lbParamDisp = new ListBox();
        this.editMemoQuery = new RichEditControl();
        this.cmdCancel = new Obberel.UI.Button();
        this.cmdOK = new Obberel.UI.Button();
        this.cmdValidar = new Obberel.UI.Button();
        this.gbParam.SuspendLayout();
        ((ISupportInitialize)this.grdParam).BeginInit();
        ((ISupportInitialize)this.viewParam).BeginInit();
        this.gbGrid.SuspendLayout();
        ((ISupportInitialize)this.grdQuery).BeginInit();
        ((ISupportInitialize)this.ViewQuery).BeginInit();
        this.gbParamDisp.SuspendLayout();
        this.SuspendLayout();
        // 
        // gbParam
        // 
        this.gbParam.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.gbParam.Controls.Add(this.grdParam);
        this.gbParam.Location = new System.Drawing.Point(699, 198);
        this.gbParam.Name = "gbParam";
        this.gbParam.Size = new System.Drawing.Size(204, 187);
        this.gbParam.TabIndex = 56;
        this.gbParam.TabStop = false;
        this.gbParam.Font = new System.Drawing.Font("Tahoma", 8.25f);
        this.gbParam.Text = "Parâmetros para Validação da Query";
        // 
        // grdParam
        // 
        this.grdParam.Dock = DockStyle.Fill;
        this.grdParam.DontSavePosition = false;
        this.grdParam.Font = new System.Drawing.Font("Tahoma", 8.25f);
        this.grdParam.Location = new System.Drawing.Point(3, 16);
        this.grdParam.MainView = this.viewParam;
        this.grdParam.Name = "grdParam";
        this.grdParam.Size = new System.Drawing.Size(198, 168);
        this.grdParam.TabIndex = 91;
        this.grdParam.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.viewParam });
        // 
        // viewParam
        // 
        this.viewParam.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        this.viewParam.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
        this.viewParam.Appearance.FocusedCell.Options.UseBackColor = true;
        this.viewParam.Appearance.FocusedCell.Options.UseForeColor = true;
        this.viewParam.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        this.viewParam.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
        this.viewParam.Appearance.FocusedRow.Options.UseBackColor = true;
        this.viewParam.Appearance.FocusedRow.Options.UseForeColor = true;
        this.viewParam.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        this.viewParam.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
        this.viewParam.Appearance.HideSelectionRow.Options.UseBackColor = true;
        this.viewParam.Appearance.HideSelectionRow.Options.UseForeColor = true;
        this.viewParam.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        this.viewParam.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
        this.viewParam.Appearance.SelectedRow.Options.UseBackColor = true;
        this.viewParam.Appearance.SelectedRow.Options.UseForeColor = true;
        this.viewParam.DetailHeight = 298;
        this.viewParam.GridControl = this.grdParam;
        this.viewParam.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
        this.viewParam.Name = "viewParam";
        this.viewParam.OptionsView.ShowDetailButtons = false;
        this.viewParam.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
        this.viewParam.OptionsView.ShowGroupPanel = false;
        // 
        // gbGrid
        // 
        this.gbGrid.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.gbGrid.Controls.Add(this.grdQuery);
        this.gbGrid.Location = new System.Drawing.Point(9, 198);
        this.gbGrid.Name = "gbGrid";
        this.gbGrid.Size = new System.Drawing.Size(679, 187);
        this.gbGrid.TabIndex = 55;
        this.gbGrid.TabStop = false;
        this.gbGrid.Font = new System.Drawing.Font("Tahoma", 8.25f);
        this.gbGrid.Text = "Resultado da Query";
        // 
        // grdQuery
        // 
        this.grdQuery.Dock = DockStyle.Fill;
        this.grdQuery.DontSavePosition = false;
        this.grdQuery.Font = new System.Drawing.Font("Tahoma", 8.25f);
        this.grdQuery.Location = new System.Drawing.Point(3, 16);
        this.grdQuery.MainView = this.ViewQuery;
        this.grdQuery.Name = "grdQuery";
        this.grdQuery.Size = new System.Drawing.Size(673, 168);
        this.grdQuery.TabIndex = 90;
        this.grdQuery.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.ViewQuery });
        // 
        // ViewQuery
        // 
        this.ViewQuery.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        this.ViewQuery.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
        this.ViewQuery.Appearance.FocusedCell.Options.UseBackColor = true;
        this.ViewQuery.Appearance.FocusedCell.Options.UseForeColor = true;
        this.ViewQuery.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        this.ViewQuery.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
        this.ViewQuery.Appearance.FocusedRow.Options.UseBackColor = true;
        this.ViewQuery.Appearance.FocusedRow.Options.UseForeColor = true;
        this.ViewQuery.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        this.ViewQuery.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
        this.ViewQuery.Appearance.HideSelectionRow.Options.UseBackColor = true;
        this.ViewQuery.Appearance.HideSelectionRow.Options.UseForeColor = true;
        this.ViewQuery.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        this.ViewQuery.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
        this.ViewQuery.Appearance.SelectedRow.Options.UseBackColor = true;
        this.ViewQuery.Appearance.SelectedRow.Options.UseForeColor = true;
        this.ViewQuery.DetailHeight = 298;
        this.ViewQuery.GridControl = this.grdQuery;
        this.ViewQuery.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
        this.ViewQuery.Name = "ViewQuery";
        this.ViewQuery.OptionsView.ShowDetailButtons = false;
        this.ViewQuery.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
        this.ViewQuery.OptionsView.ShowGroupPanel = false;
        // 
        // gbParamDisp
        // 
        this.gbParamDisp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        this.gbParamDisp.Controls.Add(this.lbParamDisp);
        this.gbParamDisp.Location = new System.Drawing.Point(699, 17);
        this.gbParamDisp.Name = "gbParamDisp";
        this.gbParamDisp.Size = new System.Drawing.Size(207, 175);
        this.gbParamDisp.TabIndex = 54;
        this.gbParamDisp.TabStop = false;
        this.gbParamDisp.Font = new System.Drawing.Font("Tahoma", 8.25f);
        this.gbParamDisp.Text = "Parâmetros possíveis para a Query";
        // 
        // lbParamDisp
        // 
        this.lbParamDisp.Dock = DockStyle.Fill;
        this.lbParamDisp.FormattingEnabled = true;
        this.lbParamDisp.ItemHeight = 12;
        this.lbParamDisp.Location = new System.Drawing.Point(3, 16);
        this.lbParamDisp.Name = "lbParamDisp";
        this.lbParamDisp.Size = new System.Drawing.Size(201, 156);
        this.lbParamDisp.TabIndex = 0;
        // 
        // editMemoQuery
        // 
        this.editMemoQuery.ActiveViewType = RichEditViewType.Simple;
        this.editMemoQuery.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.editMemoQuery.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        this.editMemoQuery.LayoutUnit = DocumentLayoutUnit.Pixel;
        this.editMemoQuery.Location = new System.Drawing.Point(9, 16);
        this.editMemoQuery.Name = "editMemoQuery";
        this.editMemoQuery.Size = new System.Drawing.Size(679, 176);
        this.editMemoQuery.TabIndex = 53;
        // 
        // cmdCancel
        // 
        this.cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.cmdCancel.Location = new System.Drawing.Point(92, 393);
        this.cmdCancel.Name = "cmdCancel";
        this.cmdCancel.Size = new System.Drawing.Size(75, 21);
        this.cmdCancel.TabIndex = 94;
        this.cmdCancel.Text = "Cancelar";
        // 
        // cmdOK
        // 
        this.cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.cmdOK.Location = new System.Drawing.Point(12, 393);
        this.cmdOK.Name = "cmdOK";
        this.cmdOK.Size = new System.Drawing.Size(75, 21);
        this.cmdOK.TabIndex = 93;
        this.cmdOK.Text = "OK";
        // 
        // cmdValidar
        // 
        this.cmdValidar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.cmdValidar.Location = new System.Drawing.Point(793, 393);
        this.cmdValidar.Name = "cmdValidar";
        this.cmdValidar.Size = new System.Drawing.Size(116, 21);
        this.cmdValidar.TabIndex = 92;
        this.cmdValidar.Text = "Validar a query";
        this.cmdValidar.ToolTip = "Validar a query";
        // 
        // FormEmpresaLocalTelefoneQuery
        // 
        this.Appearance.Options.UseFont = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(914, 426);
        this.Controls.Add(this.cmdCancel);
        this.Controls.Add(this.gbParam);
        this.Controls.Add(this.cmdOK);
        this.Controls.Add(this.cmdValidar);
        this.Controls.Add(this.gbGrid);
        this.Controls.Add(this.gbParamDisp);
        this.Controls.Add(this.editMemoQuery);
        this.IconOptions.ShowIcon = false;
        this.Name = "FormEmpresaLocalTelefoneQuery";
        this.Text = "Edição da Query de Customização da Lista de Telefones";
        this.gbParam.ResumeLayout(false);
        ((ISupportInitialize)this.grdParam).EndInit();
        ((ISupportInitialize)this.viewParam).EndInit();
        this.gbGrid.ResumeLayout(false);
        ((ISupportInitialize)this.grdQuery).EndInit();
        ((ISupportInitialize)this.ViewQuery).EndInit();
        this.gbParamDisp.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
