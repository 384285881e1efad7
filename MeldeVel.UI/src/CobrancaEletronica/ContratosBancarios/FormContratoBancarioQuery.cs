/*
 * Edits one SQL query of a bank contract: its data-source name, an enabled flag and the SQL text
 * with parameter placeholders. The constructor resolves three services, binds the name and flag
 * controls, and loads the saved query. It then fills a parameter grid from the SQL and fills a
 * list of boleto fields that may be used as parameters. Editing the text converts older field
 * templates and extracts the parameters again. Validar checks every parameter against that list
 * and fills the result grid from the validation result. OK validates again, copies the values into
 * the ContratoBancarioQuery that was passed in, checks that the data-source name is present and
 * unique within the contract, and then closes with OK.
 */
using DevExpress.XtraEditors;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Templates;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    /// <summary>
    /// FormMode decides what OK does: in Adicionar and Atualizar it saves before closing, and in
    /// Consultar it only closes.
    /// </summary>
    public class FormContratoBancarioQuery : Obberel.UI.Form
    {
        private readonly ContratoBancario _contratoBancario;
        private readonly ContratoBancarioQuery _contratoQuery;

        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.IServicoDeBoletoDeCobranca _servicoDeBoletoDeCobranca;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        /// <summary>
        /// Not readonly because FormataControls assigns it after construction has started; it is
        /// null until that call.
        /// </summary>
        private IFormulario<ContratoBancarioQuery> _formularioContratoBancario;

        private Obberel.UI.Button cmdCancel;
        private Obberel.UI.Button cmdOK;
        private Obberel.UI.GroupBox groupBox3;
        private Obberel.UI.EditText edtNomeLayout;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.GroupBox gbQuery;
        private Obberel.UI.GroupBox gbGrid;
        private Obberel.UI.DataGrid grdQuery;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewQuery;
        private System.Windows.Forms.GroupBox gbParamDisp;
        private System.Windows.Forms.GroupBox gbParam;
        private Obberel.UI.DataGrid grdParam;
        private DevExpress.XtraGrid.Views.Grid.GridView viewParam;
        private Obberel.UI.Button cmdValidar;
        private System.Windows.Forms.ListBox lbParamDisp;
        private DevExpress.XtraRichEdit.RichEditControl editMemoQuery;
        private Obberel.UI.EditText nomeRelatorioEdit;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.CheckBox chkHabilitada;

        /// <summary>
        /// Holds the last validated SQL, trimmed, and is the value PreencherClasse writes to the
        /// contract query.
        /// </summary>
        public string Query { get; set; }

        private System.ComponentModel.IContainer components = null;

        public FormContratoBancarioQuery(
            ContratoBancario contratoBancario,
            ContratoBancarioQuery contratoQuery,
            BoFormMode pMode)
        {
            _contratoBancario = contratoBancario;
            _contratoQuery = contratoQuery!;

            InitializeComponent();

            _todasAsTemplateDeString = this.Resolve<ITodasAsTemplateDeString>();
            _servicoDeBoletoDeCobranca = this.Resolve<MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.IServicoDeBoletoDeCobranca>();
            _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();

            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.FormMode = pMode;

            // FormataControls must run before PreencherControles, because it creates the
            // _formularioContratoBancario binding that PreencherControles fills from the contract
            // query.
            FormataControls();

            PreencherControles();
            // Runs again now that the saved text is loaded, so older templates in it are converted
            // and its parameters fill the grid; the handler is not attached yet, so the mode stays
            // as passed.
            UpdateViewParam();

            this.cmdOK.Click += CmdOK_Click;
            this.cmdCancel.Click += CmdCancel_Click;
            this.cmdValidar.Click += CmdValidar_Click;
            // The handler is attached after the initial text is loaded, so loading the saved query
            // neither changes the form mode nor rebuilds the parameter grid through the handler.
            this.editMemoQuery.TextChanged += EditMemoQuery_EditValueChanged!;

            // ValidarQuery and the double-click insertion both read the list this fills.
            SetLbParamDisp();

            // In any mode other than Adicionar, this switches the form to Atualizar at once,
            // including when it was opened in Consultar.
            AtualizarModoDoFormulario();
        }

        private void AtualizarModoDoFormulario()
        {
            if (this.FormMode == BoFormMode.Adicionar)
            {
                this.cmdOK.Text = "Inserir";
                return;
            }

            AtualizaFormModeParaAtualizar();
        }

        private void PreencherControles()
        {
            // Read-only display; for example Codigo 12 with Descricao Cobrança shows as "12 -
            // Cobrança".
            edtNomeLayout.EditValue = $"{_contratoBancario.Codigo} - {_contratoBancario.Descricao}";
            editMemoQuery.Text = _contratoQuery.Query;
            // Query starts as the saved SQL, but Save still validates again and overwrites it with
            // the editor text.
            Query = _contratoQuery.Query;

            _formularioContratoBancario.PreencherTela(_contratoQuery);
        }

        private void EditMemoQuery_EditValueChanged(object sender, EventArgs e)
        {
            // Runs on any text change, including the placeholder inserted by a double-click.
            AtualizaFormModeParaAtualizar();
            UpdateViewParam();
        }

        private void SetLbParamDisp()
        {
            // The contract's own EmpresaLocal is preferred. The service is queried by EmpresaId
            // only when that is null.
            EmpresaLocal? empresaLocal = _contratoBancario.EmpresaLocal ??
                                         _servicoDeEmpresaLocal.ObterPor(_contratoBancario.EmpresaId);
            // Each returned entry pairs a Key with a display Value; the fields come from a test
            // boleto built for the contract's company.
            var campos = _servicoDeBoletoDeCobranca.ObterCamposDoBoleto(
                _servicoDeBoletoDeCobranca.ObterBoletoParaTeste(empresaLocal),
                false);

            // Cleared first so that a repeated call does not add the fields twice.
            lbParamDisp.Items.Clear();

            foreach (var item in campos)
            {
                var indice = lbParamDisp.Items.Add(item.Value);
                // The list shows the field's Value, while the Key is kept as an attached property.
                // Validation and double-click insertion read that Key, not the shown text.
                lbParamDisp.Items[indice].SetAttachedProperty("Key", item.Key);
            }
        }

        private void CmdValidar_Click(object sender, EventArgs e)
        {
            try
            {
                ValidarQuery();
            }
            catch (Exception ex)
            {
                // Errors thrown by ValidarQuery, such as empty SQL, an unknown parameter or a null
                // validation result, are shown and the form stays open.
                this.ShowMessageError(ex);
            }
        }

        private void ValidarQuery()
        {
            string query = editMemoQuery.Text;

            // Text made only of whitespace counts as empty.
            if (string.IsNullOrWhiteSpace(query))
                throw new Exception("Informe o sql para a Query");

            // The table comes from the parameter grid, so the ParamValue entries the user typed
            // are passed to the validation.
            DataTable? param = this.viewParam.GridControl.DataSource as DataTable;

            var parametrosDisoniveisParaQuery = lbParamDisp.Items;

            if (param != null)
            {
                foreach (DataRow item in param.Rows)
                {
                    // The first column of the parameter table holds the parameter name. It must
                    // match one of the Keys stored on the available-parameter list, otherwise
                    // validation stops here.
                    string key = item[0].ToString().Trim();

                    bool Existe = false;
                    foreach (var itemDisp in parametrosDisoniveisParaQuery)
                    {
                        // String.Equals is ordinal and case-sensitive, and only the grid value is
                        // trimmed: "Valor " matches Key Valor, but "valor" does not.
                        string parametroDiponivel = itemDisp.GetAttachedProperty("Key").ToString();
                        // The loop keeps comparing after a match; Existe only records whether any
                        // available key matched.
                        if (parametroDiponivel.Equals(key))
                            Existe = true;

                    }
                    if (!Existe)
                        throw new Exception("Parametro [" + key + "] não está na lista de parametros disponiveis!\nImpossivel validar a query!");
                }
            }

            // A null result is treated as an invalid query.
            DataTable? validarQuery = _todasAsTemplateDeString.ObterValidacaoDaQuery(query, param);

            // Columns are cleared before the null check, so a failed validation leaves the result
            // grid with no columns.
            this.ViewQuery.Columns.Clear();

            if (validarQuery == null)
                throw new Exception("Query Invalida! Impossivel atualizar o contrato!");

            // The grid is bound to an empty table first so the previous result's binding is
            // replaced before the new result is bound.
            this.grdQuery.DataSource = new DataTable();
            this.grdQuery.DataSource = validarQuery;

            // Query is assigned only after a successful validation. Save copies Query into the
            // contract query, so the saved text is the last validated text.
            this.Query = editMemoQuery.Text.Trim();

            this.ViewQuery.BestFitColumns();
        }

        private void UpdateViewParam()
        {
            string query =
                _todasAsTemplateDeString.ObterConversaoDeTemplateDeCamposAntigos(editMemoQuery.Text, null);

            // The editor text is replaced with the converted form of older field templates before
            // parameters are extracted from it.
            if (editMemoQuery.Text != query)
                editMemoQuery.Text = query;

            DataTable? TableParam = _todasAsTemplateDeString.ObterParametrosDaQuery(query);

            // Columns are cleared so the grid builds columns for the new table; when no table
            // comes back, the grid is left with no columns.
            this.viewParam.Columns.Clear();

            if (TableParam == null!)
                return;

            this.grdParam.DataSource = TableParam;

            // Order matters: everything is locked first, and the next call opens only ParamValue
            // again.
            viewParam.SetAllEditable(false);
            // Only the ParamValue column stays editable, so test values can be typed but parameter
            // names cannot.
            viewParam.SetEditable(new() { "ParamValue" }, true);
        }

        private void AtualizaFormModeParaAtualizar()
        {
            // Adicionar stays Adicionar, so the button keeps its "Inserir" text.
            if (this.FormMode == BoFormMode.Adicionar)
                return;

            // Both Atualizar and Consultar end up here as Atualizar. Adicionar is never changed,
            // so a new query keeps its "Inserir" button.
            this.FormMode = BoFormMode.Atualizar;
            this.cmdOK.Text = "Atualizar";
        }

        private void CmdCancel_Click(object sender, EventArgs e)
        {
            // Consultar closes directly, with no confirmation and without setting DialogResult
            // here.
            if (FormMode != BoFormMode.Consultar)
            {
                this.ConfirmAndClose();
                // DialogResult is set after ConfirmAndClose, so the caller sees Cancel whatever
                // result the form had before.
                DialogResult = DialogResult.Cancel;
                return;
            }

            Close();
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // In Consultar, OK neither validates nor saves; it only closes with OK.
                if (FormMode != BoFormMode.Consultar)
                {
                    Save();
                    // The form goes to Consultar after a successful Save, then closes with OK. If
                    // Save throws, the form stays open and the error is shown.
                    this.UpdateFormMode(this.cmdOK, BoFormMode.Consultar);
                }
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void Save()
        {
            // Validation runs before the properties are copied. An invalid query or an unknown
            // parameter aborts the save before the contract query is touched.
            ValidarQuery();

            // Values are copied before the name checks, so if one of those checks throws, the
            // contract query already holds the new values while the form stays open.
            PreencherClasse();

            // Checked after PreencherClasse so it sees the name just copied from
            // nomeRelatorioEdit.
            if (string.IsNullOrEmpty(_contratoQuery.NomeDataSource))
            {
                throw new Exception("Informe o nome para a fonte de dados!");
            }

            // A query is allowed to keep its own name, since the entry with the same Codigo is
            // excluded. Any other query of the same contract with this NomeDataSource blocks the
            // save.
            if (_contratoBancario.Querys.Any(x => x.NomeDataSource == _contratoQuery.NomeDataSource && x.Codigo != _contratoQuery.Codigo))
            {
                // For example, if the contract has query 1 named Boletos and query 2 named
                // Clientes, renaming query 2 to Boletos throws, while keeping Clientes passes.
                throw new Exception("Nome para a Fonte de Dados INvalida!\n" +
                                    "Já existe uma fonte de dados com esse nome para o contrato selecionado!");
            }
        }

        private void PreencherClasse()
        {
            // Copies NomeDataSource from nomeRelatorioEdit and Habilitada from chkHabilitada,
            // through the bindings made in FormataControls.
            _formularioContratoBancario.PreencherPropriedades(_contratoQuery);

            // Query is set after PreencherPropriedades so the validated SQL is what ends up on the
            // contract query.
            _contratoQuery.Query = Query;
        }

        private void FormataControls()
        {
            // Each Para call binds a ContratoBancarioQuery property to a control. A new editable
            // field needs a call here to be filled by PreencherTela and read back by
            // PreencherProperties.
            _formularioContratoBancario = this.DefinirControlesPara<ContratoBancarioQuery>()
                    .Para(p => p.NomeDataSource, nomeRelatorioEdit)
                    .Para(p => p.Habilitada, chkHabilitada);

            // Parameters are extracted once here while the editor is still empty, and again
            // whenever its text changes.
            UpdateViewParam();

            // Hooked here, while the button and text handlers are attached in the constructor.
            lbParamDisp.DoubleClick += LbParamDisp_DoubleClick;
        }

        private void LbParamDisp_DoubleClick(object sender, EventArgs e)
        {
            ListBox? lbParamDisp = sender as ListBox;
            // A double-click with no selected item does nothing.
            if (lbParamDisp == null || lbParamDisp.SelectedIndex < 0)
                return;

            object SelectedItem = lbParamDisp.Items[lbParamDisp.SelectedIndex];

            // The key is wrapped in braces, for example key Valor is inserted as {Valor} at the
            // caret.
            string key = "{" + SelectedItem.GetAttachedProperty("Key")?.ToString() + "}";

            // Inserted at the query editor's caret, wherever the user last left it.
            editMemoQuery.Document.InsertText(editMemoQuery.Document.CaretPosition, key);
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base form release its
        /// controls.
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
        /// Creates the controls and sets their layout only; event handlers are attached by the
        /// constructor and FormataControls.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.cmdCancel = new Obberel.UI.Button();
            this.cmdOK = new Obberel.UI.Button();
            this.groupBox3 = new Obberel.UI.GroupBox();
            this.nomeRelatorioEdit = new Obberel.UI.EditText();
            this.edtNomeLayout = new Obberel.UI.EditText();
            this.staticText2 = new Obberel.UI.StaticText();
            this.staticText1 = new Obberel.UI.StaticText();
            this.gbQuery = new Obberel.UI.GroupBox();
            this.editMemoQuery = new DevExpress.XtraRichEdit.RichEditControl();
            this.gbParamDisp = new System.Windows.Forms.GroupBox();
            this.lbParamDisp = new System.Windows.Forms.ListBox();
            this.gbGrid = new Obberel.UI.GroupBox();
            this.grdQuery = new Obberel.UI.DataGrid();
            this.ViewQuery = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gbParam = new System.Windows.Forms.GroupBox();
            this.grdParam = new Obberel.UI.DataGrid();
            this.viewParam = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdValidar = new Obberel.UI.Button();
            this.chkHabilitada = new Obberel.UI.CheckBox();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nomeRelatorioEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtNomeLayout.Properties)).BeginInit();
            this.gbQuery.SuspendLayout();
            this.gbParamDisp.SuspendLayout();
            this.gbGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewQuery)).BeginInit();
            this.gbParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewParam)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdCancel.Location = new System.Drawing.Point(92, 506);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 8;
            this.cmdCancel.Text = "Cancelar";
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdOK.Location = new System.Drawing.Point(12, 506);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 7;
            this.cmdOK.Text = "OK";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkHabilitada);
            this.groupBox3.Controls.Add(this.nomeRelatorioEdit);
            this.groupBox3.Controls.Add(this.edtNomeLayout);
            this.groupBox3.Controls.Add(this.staticText2);
            this.groupBox3.Controls.Add(this.staticText1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(834, 85);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            // 
            // nomeRelatorioEdit
            // 
            this.nomeRelatorioEdit.DataSourceInformation = null;
            this.nomeRelatorioEdit.DecimalPlaces = 0;
            this.nomeRelatorioEdit.Location = new System.Drawing.Point(218, 42);
            this.nomeRelatorioEdit.Name = "nomeRelatorioEdit";
            this.nomeRelatorioEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.nomeRelatorioEdit.Properties.Appearance.Options.UseFont = true;
            this.nomeRelatorioEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.nomeRelatorioEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeRelatorioEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.nomeRelatorioEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nomeRelatorioEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nomeRelatorioEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.nomeRelatorioEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nomeRelatorioEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nomeRelatorioEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.nomeRelatorioEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nomeRelatorioEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nomeRelatorioEdit.Properties.AutoHeight = false;
            this.nomeRelatorioEdit.Properties.DisplayFormat.FormatString = "n0";
            this.nomeRelatorioEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeRelatorioEdit.Properties.EditFormat.FormatString = "n0";
            this.nomeRelatorioEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeRelatorioEdit.Properties.Mask.ShowPlaceHolders = false;
            this.nomeRelatorioEdit.Size = new System.Drawing.Size(523, 17);
            this.nomeRelatorioEdit.TabIndex = 1;
            // 
            // edtNomeLayout
            // 
            this.edtNomeLayout.DataSourceInformation = null;
            this.edtNomeLayout.Location = new System.Drawing.Point(218, 17);
            this.edtNomeLayout.Name = "edtNomeLayout";
            this.edtNomeLayout.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.edtNomeLayout.Properties.Appearance.Options.UseFont = true;
            this.edtNomeLayout.Properties.Appearance.Options.UseTextOptions = true;
            this.edtNomeLayout.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edtNomeLayout.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.edtNomeLayout.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edtNomeLayout.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edtNomeLayout.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.edtNomeLayout.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edtNomeLayout.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edtNomeLayout.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.edtNomeLayout.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edtNomeLayout.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edtNomeLayout.Properties.AutoHeight = false;
            this.edtNomeLayout.Properties.DisplayFormat.FormatString = "f0";
            this.edtNomeLayout.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edtNomeLayout.Properties.EditFormat.FormatString = "f0";
            this.edtNomeLayout.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edtNomeLayout.Properties.ReadOnly = true;
            this.edtNomeLayout.Size = new System.Drawing.Size(602, 17);
            this.edtNomeLayout.TabIndex = 1;
            // 
            // staticText2
            // 
            this.staticText2.LinkedTo = null;
            this.staticText2.Location = new System.Drawing.Point(9, 45);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(213, 13);
            this.staticText2.TabIndex = 0;
            this.staticText2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText2.Text = "Nome para a Fonte de Dados";
            // 
            // staticText1
            // 
            this.staticText1.LinkedTo = null;
            this.staticText1.Location = new System.Drawing.Point(9, 16);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(158, 13);
            this.staticText1.TabIndex = 0;
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText1.Text = "Contrato";
            // 
            // gbQuery
            // 
            this.gbQuery.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbQuery.Controls.Add(this.editMemoQuery);
            this.gbQuery.Controls.Add(this.gbParamDisp);
            this.gbQuery.Location = new System.Drawing.Point(0, 70);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Size = new System.Drawing.Size(834, 203);
            this.gbQuery.TabIndex = 10;
            this.gbQuery.TabStop = false;
            this.gbQuery.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gbQuery.Text = "Query Sql";
            // 
            // editMemoQuery
            // 
            this.editMemoQuery.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.editMemoQuery.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.editMemoQuery.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.editMemoQuery.Location = new System.Drawing.Point(6, 19);
            this.editMemoQuery.Name = "editMemoQuery";
            this.editMemoQuery.Size = new System.Drawing.Size(609, 175);
            this.editMemoQuery.TabIndex = 17;
            // 
            // gbParamDisp
            // 
            this.gbParamDisp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Right;
            this.gbParamDisp.Controls.Add(this.lbParamDisp);
            this.gbParamDisp.Location = new System.Drawing.Point(621, 11);
            this.gbParamDisp.Name = "gbParamDisp";
            this.gbParamDisp.Size = new System.Drawing.Size(207, 183);
            this.gbParamDisp.TabIndex = 14;
            this.gbParamDisp.TabStop = false;
            this.gbParamDisp.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gbParamDisp.Text = "Parâmetros possíveis para a Query";
            // 
            // lbParamDisp
            // 
            this.lbParamDisp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbParamDisp.FormattingEnabled = true;
            this.lbParamDisp.ItemHeight = 12;
            this.lbParamDisp.Location = new System.Drawing.Point(3, 16);
            this.lbParamDisp.Name = "lbParamDisp";
            this.lbParamDisp.Size = new System.Drawing.Size(201, 164);
            this.lbParamDisp.TabIndex = 0;
            // 
            // gbGrid
            // 
            this.gbGrid.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left
                | System.Windows.Forms.AnchorStyles.Right;
            this.gbGrid.Controls.Add(this.grdQuery);
            this.gbGrid.Location = new System.Drawing.Point(0, 273);
            this.gbGrid.Name = "gbGrid";
            this.gbGrid.Size = new System.Drawing.Size(612, 230);
            this.gbGrid.TabIndex = 11;
            this.gbGrid.TabStop = false;
            this.gbGrid.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gbGrid.Text = "Resultado da Query";
            // 
            // grdQuery
            // 
            this.grdQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdQuery.DontSavePosition = false;
            this.grdQuery.Font = new System.Drawing.Font("Tahoma", 8.25F);
            gridLevelNode1.RelationName = "Level1";
            this.grdQuery.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1 });
            this.grdQuery.Location = new System.Drawing.Point(3, 16);
            this.grdQuery.MainView = this.ViewQuery;
            this.grdQuery.Name = "grdQuery";
            this.grdQuery.Size = new System.Drawing.Size(606, 211);
            this.grdQuery.TabIndex = 90;
            this.grdQuery.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.ViewQuery });
            // 
            // ViewQuery
            // 
            this.ViewQuery.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewQuery.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewQuery.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewQuery.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewQuery.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewQuery.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewQuery.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewQuery.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewQuery.GridControl = this.grdQuery;
            this.ViewQuery.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewQuery.Name = "ViewQuery";
            this.ViewQuery.OptionsView.ShowDetailButtons = false;
            this.ViewQuery.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewQuery.OptionsView.ShowGroupPanel = false;
            // 
            // gbParam
            // 
            this.gbParam.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.gbParam.Controls.Add(this.grdParam);
            this.gbParam.Location = new System.Drawing.Point(618, 279);
            this.gbParam.Name = "gbParam";
            this.gbParam.Size = new System.Drawing.Size(216, 192);
            this.gbParam.TabIndex = 13;
            this.gbParam.TabStop = false;
            this.gbParam.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gbParam.Text = "Parâmetros para Validação da Query";
            // 
            // grdParam
            // 
            this.grdParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdParam.DontSavePosition = false;
            this.grdParam.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grdParam.Location = new System.Drawing.Point(3, 16);
            this.grdParam.MainView = this.viewParam;
            this.grdParam.Name = "grdParam";
            this.grdParam.Size = new System.Drawing.Size(210, 173);
            this.grdParam.TabIndex = 91;
            this.grdParam.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.viewParam });
            // 
            // viewParam
            // 
            this.viewParam.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewParam.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewParam.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewParam.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewParam.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewParam.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewParam.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewParam.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewParam.GridControl = this.grdParam;
            this.viewParam.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewParam.Name = "viewParam";
            this.viewParam.OptionsView.ShowDetailButtons = false;
            this.viewParam.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.viewParam.OptionsView.ShowGroupPanel = false;
            // 
            // cmdValidar
            // 
            this.cmdValidar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdValidar.Location = new System.Drawing.Point(677, 477);
            this.cmdValidar.Name = "cmdValidar";
            this.cmdValidar.Size = new System.Drawing.Size(116, 23);
            this.cmdValidar.TabIndex = 12;
            this.cmdValidar.Text = "Validar a query";
            this.cmdValidar.ToolTip = "Validar a query";
            // 
            // chkHabilitada
            // 
            this.chkHabilitada.AutoSize = true;
            this.chkHabilitada.DataSourceInformation = null;
            this.chkHabilitada.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.chkHabilitada.Location = new System.Drawing.Point(747, 42);
            this.chkHabilitada.Name = "chkHabilitada";
            this.chkHabilitada.Size = new System.Drawing.Size(73, 17);
            this.chkHabilitada.TabIndex = 123;
            this.chkHabilitada.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkHabilitada.Text = "Habilitada";
            this.chkHabilitada.UseVisualStyleBackColor = true;
            // 
            // FormContratoBancarioQuery
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 541);
            this.Controls.Add(this.gbParam);
            this.Controls.Add(this.cmdValidar);
            this.Controls.Add(this.gbGrid);
            this.Controls.Add(this.gbQuery);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Name = "FormContratoBancarioQuery";
            this.Text = "Edição da Query do Contrato Bancário";
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nomeRelatorioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtNomeLayout.Properties)).EndInit();
            this.gbQuery.ResumeLayout(false);
            this.gbParamDisp.ResumeLayout(false);
            this.gbGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewQuery)).EndInit();
            this.gbParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewParam)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
