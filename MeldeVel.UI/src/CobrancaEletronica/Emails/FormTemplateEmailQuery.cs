/*
 * Edits and checks the custom SQL query of an email template in a modal dialog. The constructor
 * resolves two services, hooks the events and loads the saved query. Loading the query fires
 * TextChanged, which asks the template service for the query's parameters and binds them to a grid
 * where test values can be typed. Double-clicking an entry in the list of boleto fields inserts it
 * as a placeholder, and the Keys attached to those entries are the only parameter names validation
 * accepts. Validation sends the text and the parameter table to the template service and shows the
 * table it returns, and OK validates first and closes with DialogResult.OK only if no exception
 * was raised.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.Templates;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System.Windows.Forms;
using DialogResult = System.Windows.Forms.DialogResult;

namespace MeldeVel.UI.CobrancaEletronica.Emails
{
    /// <summary>
    /// Callers read EmailCustomizeQuery for the result. Because a Validar click also sets it, the
    /// property can hold validated text even when the dialog is then cancelled.
    /// </summary>
    public class FormTemplateEmailQuery : Obberel.UI.Form
    {
        /// <summary>
        /// Read only once, to fill the editor. The form never writes the edited query back to this
        /// object.
        /// </summary>
        private readonly TemplateEmail _templateEmail;

        /// <summary>
        /// Both services stay null until CarregarDadosAuxiliares runs in the constructor.
        /// </summary>
        private IServicoDeBoletoDeCobranca _servicoDeBoletoDeCobranca;
        private ITodasAsTemplateDeString _todasAsTemplateDeString;

        /// <summary>
        /// Holds the trimmed query, set only after ValidarQuery succeeds. It stays null if no
        /// validation ever passed.
        /// </summary>
        public string EmailCustomizeQuery { get; private set; }

        public FormTemplateEmailQuery(TemplateEmail templateEmail, BoFormMode pMode)
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;

            _templateEmail = templateEmail;

            CarregarDadosAuxiliares();
            PrepararTela();

            UpdateFormMode(cmdOK, pMode);
        }

        #region Magic

        private Obberel.UI.Button cmdCancel;
        private Obberel.UI.Button cmdOK;
        private Obberel.UI.Button cmdValidar;
        private System.Windows.Forms.GroupBox gbParam;
        private Obberel.UI.DataGrid grdParam;
        private DevExpress.XtraGrid.Views.Grid.GridView viewParam;
        private Obberel.UI.GroupBox gbGrid;
        private Obberel.UI.DataGrid grdQuery;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewQuery;
        private System.Windows.Forms.GroupBox gbParamDisp;
        private System.Windows.Forms.ListBox lbParamDisp;
        private DevExpress.XtraRichEdit.RichEditControl editMemoQuery;

        private System.ComponentModel.IContainer components = null;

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
            this.cmdCancel = new Obberel.UI.Button();
            this.cmdOK = new Obberel.UI.Button();
            this.cmdValidar = new Obberel.UI.Button();
            this.gbParam = new System.Windows.Forms.GroupBox();
            this.grdParam = new Obberel.UI.DataGrid();
            this.viewParam = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gbGrid = new Obberel.UI.GroupBox();
            this.grdQuery = new Obberel.UI.DataGrid();
            this.ViewQuery = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gbParamDisp = new System.Windows.Forms.GroupBox();
            this.lbParamDisp = new System.Windows.Forms.ListBox();
            this.editMemoQuery = new DevExpress.XtraRichEdit.RichEditControl();
            this.gbParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewParam)).BeginInit();
            this.gbGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewQuery)).BeginInit();
            this.gbParamDisp.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancel.Location = new System.Drawing.Point(89, 452);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 31;
            this.cmdCancel.Text = "Cancelar";
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Location = new System.Drawing.Point(9, 452);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 30;
            this.cmdOK.Text = "OK";
            // 
            // cmdValidar
            // 
            this.cmdValidar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdValidar.Location = new System.Drawing.Point(790, 452);
            this.cmdValidar.Name = "cmdValidar";
            this.cmdValidar.Size = new System.Drawing.Size(116, 23);
            this.cmdValidar.TabIndex = 29;
            this.cmdValidar.Text = "Validar a query";
            this.cmdValidar.ToolTip = "Validar a query";
            // 
            // gbParam
            // 
            this.gbParam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gbParam.Controls.Add(this.grdParam);
            this.gbParam.Location = new System.Drawing.Point(699, 226);
            this.gbParam.Name = "gbParam";
            this.gbParam.Size = new System.Drawing.Size(204, 220);
            this.gbParam.TabIndex = 28;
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
            this.grdParam.Size = new System.Drawing.Size(198, 201);
            this.grdParam.TabIndex = 91;
            this.grdParam.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewParam});
            // 
            // viewParam
            // 
            this.viewParam.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewParam.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewParam.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewParam.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewParam.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewParam.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewParam.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewParam.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewParam.GridControl = this.grdParam;
            this.viewParam.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewParam.Name = "viewParam";
            this.viewParam.OptionsView.ShowDetailButtons = false;
            this.viewParam.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.viewParam.OptionsView.ShowGroupPanel = false;
            // 
            // gbGrid
            // 
            this.gbGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbGrid.Controls.Add(this.grdQuery);
            this.gbGrid.Location = new System.Drawing.Point(9, 226);
            this.gbGrid.Name = "gbGrid";
            this.gbGrid.Size = new System.Drawing.Size(679, 220);
            this.gbGrid.TabIndex = 27;
            this.gbGrid.TabStop = false;
            this.gbGrid.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gbGrid.Text = "Resultado da Query";
            // 
            // grdQuery
            // 
            this.grdQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdQuery.DontSavePosition = false;
            this.grdQuery.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grdQuery.Location = new System.Drawing.Point(3, 16);
            this.grdQuery.MainView = this.ViewQuery;
            this.grdQuery.Name = "grdQuery";
            this.grdQuery.Size = new System.Drawing.Size(673, 201);
            this.grdQuery.TabIndex = 90;
            this.grdQuery.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewQuery});
            // 
            // ViewQuery
            // 
            this.ViewQuery.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewQuery.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewQuery.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewQuery.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewQuery.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewQuery.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewQuery.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewQuery.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewQuery.GridControl = this.grdQuery;
            this.ViewQuery.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewQuery.Name = "ViewQuery";
            this.ViewQuery.OptionsView.ShowDetailButtons = false;
            this.ViewQuery.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewQuery.OptionsView.ShowGroupPanel = false;
            // 
            // gbParamDisp
            // 
            this.gbParamDisp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbParamDisp.Controls.Add(this.lbParamDisp);
            this.gbParamDisp.Location = new System.Drawing.Point(699, 14);
            this.gbParamDisp.Name = "gbParamDisp";
            this.gbParamDisp.Size = new System.Drawing.Size(207, 206);
            this.gbParamDisp.TabIndex = 26;
            this.gbParamDisp.TabStop = false;
            this.gbParamDisp.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gbParamDisp.Text = "Parâmetros possíveis para a Query";
            // 
            // lbParamDisp
            // 
            this.lbParamDisp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbParamDisp.FormattingEnabled = true;
            this.lbParamDisp.Location = new System.Drawing.Point(3, 16);
            this.lbParamDisp.Name = "lbParamDisp";
            this.lbParamDisp.Size = new System.Drawing.Size(201, 187);
            this.lbParamDisp.TabIndex = 0;
            // 
            // editMemoQuery
            // 
            this.editMemoQuery.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.editMemoQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editMemoQuery.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.editMemoQuery.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Document;
            this.editMemoQuery.Location = new System.Drawing.Point(9, 13);
            this.editMemoQuery.Name = "editMemoQuery";
            this.editMemoQuery.Size = new System.Drawing.Size(679, 207);
            this.editMemoQuery.TabIndex = 25;
            // 
            // FormTemplateEmailQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(915, 488);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdValidar);
            this.Controls.Add(this.gbParam);
            this.Controls.Add(this.gbGrid);
            this.Controls.Add(this.gbParamDisp);
            this.Controls.Add(this.editMemoQuery);
            this.Name = "FormTemplateEmailQuery";
            this.Text = "Template Email Query";
            this.gbParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewParam)).EndInit();
            this.gbGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewQuery)).EndInit();
            this.gbParamDisp.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private void CarregarDadosAuxiliares()
        {
            // Both services must be resolved before PrepararTela, because filling the controls
            // already calls them.
            _servicoDeBoletoDeCobranca = AppExtentions.Resolve<IServicoDeBoletoDeCobranca>(this);
            _todasAsTemplateDeString = AppExtentions.Resolve<ITodasAsTemplateDeString>(this);
        }

        private void PrepararTela()
        {
            // This order matters. FormataControls runs while the editor is still empty, so the
            // parameter grid stays unbound. AssinarEventos then hooks TextChanged before
            // PreencherControles loads the saved query, so loading that text raises the event and
            // builds the parameter grid.
            FormataControls();
            AssinarEventos();

            PreencherControles();
        }

        private void FormataControls()
        {
            AtualizarViewParam();
        }

        private void PreencherControles()
        {
            // A template with no saved query opens with an empty editor instead of failing on
            // null.
            editMemoQuery.Text = _templateEmail.EmailQueryCustomizada ?? string.Empty;

            CarregarLbParametroDisponivel();
        }

        private void CarregarLbParametroDisponivel()
        {
            //Carrega os campos possíveis de um Boleto
            var campos = _servicoDeBoletoDeCobranca.ObterCamposDoBoleto(null, false);

            // Clearing first means a second call rebuilds the list instead of appending duplicate
            // fields.
            lbParamDisp.Items.Clear();
            foreach (var campo in campos)
            {
                // The list shows each field's Value, but its Key is attached to the item. Only the
                // Key is used when inserting a placeholder and when checking the query's
                // parameters.
                var indiceAtual = lbParamDisp.Items.Add(campo.Value);
                lbParamDisp.Items[indiceAtual].SetAttachedProperty("Key", campo.Key);
            }
        }

        private void AtualizarViewParam()
        {
            // An empty query leaves the parameter grid exactly as it was.
            if (string.IsNullOrEmpty(editMemoQuery?.Text))
                return;

            // The returned table may be null, which the check below handles by leaving the grid
            // unbound to new data.
            var tabela = _todasAsTemplateDeString.ObterParametrosDaQuery(editMemoQuery.Text);

            #region Parametros

            // Columns are cleared before the null check, so a query with no detected parameters
            // drops the old columns rather than keeping stale ones.
            viewParam.Columns.Clear();

            if (tabela == null)
                return;

            // ValidarQuery later reads this DataSource back as a DataTable, so this binding is
            // exactly what gets checked against the available Keys.
            grdParam.DataSource = tabela;

            viewParam.SetAllEditable(false);
            // Only the ParamValue column accepts input, since that is where test values for the
            // query are typed.
            viewParam.SetEditable(new List<string>
            {
                "ParamValue"
            }, true);
            #endregion
        }

        private void AssinarEventos()
        {
            cmdOK.Click += CmdOK_Click;
            cmdCancel.Click += CmdCancel_Click;
            cmdValidar.Click += CmdValidar_Click;
            // Every text change, including placeholders inserted by a double-click on the list,
            // re-runs AtualizarViewParam.
            editMemoQuery.TextChanged += EditMemoQuery_EditValueChanged;
            lbParamDisp.DoubleClick += LbParamDisp_DoubleClick;
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure throws, which skips setting DialogResult and Close. The error is
                // shown and the dialog stays open for correction.
                ValidarQuery();

                EmailCustomizeQuery = editMemoQuery.Text.Trim();

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void LbParamDisp_DoubleClick(object sender, EventArgs e)
        {
            var listBox = sender as ListBox;
            // A double-click with no item selected inserts nothing.
            if (listBox == null || listBox.SelectedIndex < 0)
                return;

            var param = listBox.Items[listBox.SelectedIndex];
            // The field's key is wrapped in braces and inserted at the caret, so key K becomes
            // "{K}".
            var text = $"{{{param.GetAttachedProperty("Key")?.ToString()}}}";

            // Inserting text raises TextChanged, so the parameter grid is rebuilt right after the
            // placeholder appears.
            editMemoQuery.Document.InsertText(editMemoQuery.Document.CaretPosition, text);
        }

        private void CmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void EditMemoQuery_EditValueChanged(object sender, EventArgs e)
        {
            AtualizarViewParam();
        }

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

        private void ValidarQuery()
        {
            // The untrimmed text is what gets validated. Only the stored result is trimmed.
            var query = editMemoQuery.Text;

            // Whitespace-only text is rejected here, although AtualizarViewParam only skipped null
            // or empty text.
            if (string.IsNullOrWhiteSpace(query))
                throw new Exception("Informe o sql para a Query");

            //Validar se todos os parametros informados na query sao possíveis
            DataTable tabelaParametros = grdParam.DataSource as DataTable;

            var parametrosDisponiveis = lbParamDisp.Items;

            // When no parameter table is bound, the name check is skipped and null is passed on to
            // the service.
            if (tabelaParametros != null)
            {
                foreach (DataRow rowParams in tabelaParametros.Rows)
                {
                    // The first column of the parameter table holds the parameter name. After
                    // trimming, it must equal an available Key exactly, including case.
                    var paramQuery = rowParams[0].ToString().Trim();

                    var encontrou = false;
                    // A match with any entry is enough. For example, a query parameter "Valor"
                    // matches a Key "Valor", but not a Key "valor".
                    foreach (var paramDisponivel in parametrosDisponiveis)
                    {
                        var paramNoItemDisponivel = paramDisponivel.GetAttachedProperty("Key").ToString();
                        if (paramNoItemDisponivel.Equals(paramQuery))
                            encontrou = true;
                    }

                    // A single unknown parameter stops validation before the query is sent to be
                    // executed.
                    if (!encontrou)
                        throw new Exception($"Parametro [{paramQuery}] não está na lista de parametros disponiveis!\nImpossivel validar a query!");
                }
            }

            // The parameter table goes along with the query, so the test values typed in
            // ParamValue are used for this run.
            DataTable dataTable = _todasAsTemplateDeString.ObterValidacaoDaQuery(query, tabelaParametros);

            // Columns are cleared before the null check, so an invalid query leaves the result
            // grid without its previous columns when the error is thrown.
            ViewQuery.Columns.Clear();

            if (dataTable == null)
                throw new Exception("Query Invalida! Impossivel atualizar template");

            // An empty table is bound first, so the grid drops the previous result's binding
            // before the new result with a different shape is bound.
            grdQuery.DataSource = new DataTable();
            grdQuery.DataSource = dataTable;

            // Sizes each column of the new result to its content, since the column set can change
            // with every query.
            ViewQuery.BestFitColumns();

            // A successful validation also stores the trimmed query, so the property holds the
            // last validated text.
            EmailCustomizeQuery = editMemoQuery.Text.Trim();
        }
    }
}
