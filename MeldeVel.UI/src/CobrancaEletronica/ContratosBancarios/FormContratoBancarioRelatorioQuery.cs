/*
 * Lets the user edit the SQL query and PDF name prefix of a bank contract's invoice-model report,
 * check the query against sample parameters, and open its layout in a designer. The constructor
 * copies the contract's values into the controls, lists the fields of a test boleto as available
 * parameters, and wires the events. After that, any text change in the query editor switches the
 * form to Update mode and rebuilds the parameter grid. Validation runs the query with the
 * parameter grid's values. OK in Update mode and Editar Layout both write the results straight
 * into the contract object the caller passed in.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraRichEdit;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.RelatoriosDesingner;
using MeldeVel.Dominio.Templates;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using BoFormMode = Obberel.UI.BoFormMode;

namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
	public partial class FormContratoBancarioRelatorioQuery : Obberel.UI.Form
	{
		/// <summary>
		/// Not copied: PreencherClasse and cmdCustomizar_Click change this instance, so the caller
		/// sees the edits.
		/// </summary>
		private readonly ContratoBancario _contratoBancario;
		private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;
		private readonly IServicoDeBoletoDeCobranca _servicoDeBoletoDeCobranca;
		private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
		private readonly ITodosOsRelatorioModeloDeFaturamento _todosOsRelatorioModeloDeFaturamento;


		public FormContratoBancarioRelatorioQuery(ContratoBancario contratoBancario, BoFormMode pMode)
		{
			_contratoBancario = contratoBancario;

			// Must run before anything below touches the controls, since they are created there.
			InitializeComponent();

			_todasAsTemplateDeString = this.Resolve<ITodasAsTemplateDeString>();
			_servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
			_servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
			_todosOsRelatorioModeloDeFaturamento = this.Resolve<ITodosOsRelatorioModeloDeFaturamento>();

			FormBorderStyle = FormBorderStyle.FixedSingle;
			FormMode = pMode;
			
			// Loads the stored query before TextChanged is subscribed, so opening the form does
			// not switch it to Update mode.
			FormataControls();

			cmdOK.Click += CmdOK_Click;
			cmdCancel.Click += CmdCancel_Click;
			cmdValidar.Click += CmdValidar_Click;

            editMemoQuery.TextChanged += EditMemoQuery_EditValueChanged;

            SetLbParamDisp();
		}

        /// <summary>
        /// UpdateViewParam may write converted text back to the editor, which raises TextChanged
        /// again. The nesting stops once the conversion returns the text unchanged.
        /// </summary>
        private void EditMemoQuery_EditValueChanged(object sender, EventArgs e)
        {
            ValidateUpdateLayout();
            UpdateViewParam();
        }

        private void SetLbParamDisp()
        {
            // Uses the contract's loaded company when present, otherwise fetches it by EmpresaId.
            var empresaLocal = _contratoBancario.EmpresaLocal ?? _servicoDeEmpresaLocal.ObterPor(_contratoBancario.EmpresaId);

            var campos = _servicoDeBoletoDeCobranca.ObterCamposDoBoleto(_servicoDeBoletoDeCobranca.ObterBoletoParaTeste(empresaLocal), false);

            lbParamDisp.Items.Clear();

            // Each field's value is shown as text, and its key is stored under "Key". ValidarQuery
            // and the double-click handler read the key back.
            foreach (var campo in campos)
            {
                var indexItem = lbParamDisp.Items.Add(campo.Value);
                lbParamDisp.Items[indexItem].SetAttachedProperty("Key", campo.Key);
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
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Returns the query result and records the text as QueryLayout. It throws on blank SQL, on
        /// a parameter row whose name is not an available key, or on a null result.
        /// </summary>
        private DataTable ValidarQuery()
        {
            var sql = editMemoQuery.Text;

            if (string.IsNullOrWhiteSpace(sql))
                throw new Exception("Informe o sql para a Query");

            var dataTableParam = grdParam.DataSource as DataTable;

            var items = lbParamDisp.Items;

            if (dataTableParam != null)
            {
                foreach (DataRow row in dataTableParam.Rows)
                {
                    // The first column holds the parameter name. It is trimmed and compared
                    // case-sensitively with each list key.
                    var currentKey = row[0].ToString().Trim();

                    bool exisits = false;

                    foreach (var item in items)
                    {
                        var key = item.GetAttachedProperty("Key").ToString();

                        if (key.Equals(currentKey))
                            exisits = true;
                    }

                    if (!exisits)
                        throw new Exception("Parametro [" + currentKey + "] não está na lista de parametros disponiveis!\n" +
                                            "Impossivel validar a query!");


                }
            }

            var dataTable = _todasAsTemplateDeString.ObterValidacaoDaQuery(sql, dataTableParam);

            // Cleared before the null check, so a failed validation leaves the result grid without
            // columns.
            ViewQuery.Columns.Clear();

            if (dataTable == null)
                throw new Exception("Query Invalida! Impossivel atualizar o contrato!");

            // Binds an empty table first, so the grid drops the previous binding before the new
            // result.
            grdQuery.DataSource = new DataTable();

            grdQuery.DataSource = dataTable;

            ViewQuery.BestFitColumns();

            // Set only after a successful run, so the contract receives the last validated text,
            // trimmed.
            QueryLayout = editMemoQuery.Text.Trim();

            return dataTable;

        }

        private void UpdateViewParam()
        {
            // Converts old-style field templates in the query and writes the converted text back
            // only when it differs.
            var sql = _todasAsTemplateDeString.ObterConversaoDeTemplateDeCamposAntigos(editMemoQuery.Text);
            if (sql != editMemoQuery.Text)
                editMemoQuery.Text = sql;

            var dataTable = _todasAsTemplateDeString.ObterParametrosDaQuery(sql);

            viewParam.Columns.Clear();

            // On a null result the parameter grid keeps its previous table but with its columns
            // cleared.
            if (dataTable == null)
                return;

            grdParam.DataSource = dataTable;

            // Only the ParamValue column can be edited; the parameter names stay read-only.
            viewParam.SetAllEditable(false);
            viewParam.SetEditable(new List<string>() { "ParamValue" }, true);

        }

        private void ValidateUpdateLayout()
        {
            FormMode = BoFormMode.Update;
		    cmdOK.Text = "Atualizar";
        }

        private void CmdCancel_Click(object sender, EventArgs e)
        {
			// In Update mode, ConfirmAndClose asks before closing. In any other mode the form
			// closes without a result.
			if (FormMode == BoFormMode.Update)
            {
                 this.ConfirmAndClose();
                DialogResult = DialogResult.Cancel;
            }
			else
            {
                Close();
            }
        }
    
        
        private void CmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Outside Update mode, OK closes with DialogResult.OK and leaves the contract
                // unchanged.
                if (FormMode == BoFormMode.Update)
                    Save();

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
            ValidarQuery();
            PreencherClasse();
        }

        private void PreencherClasse()
        {
            // A null EditValue stores a null prefix on the contract.
            var nomefile = nomeRelatorioEdit.EditValue?.ToString();

            _contratoBancario.NomeDoPdfRelatorioModeloFatura = nomefile;
            _contratoBancario.QueryRelatorioModeloFatura = QueryLayout;
        }

        private void FormataControls()
		{
			// Read-only label built as "Codigo - Descricao", e.g. 12 and "Cobrança" give "12 -
			// Cobrança".
			edtNomeLayout.EditValue = $"{_contratoBancario.Codigo} - {_contratoBancario.Descricao}";

			editMemoQuery.Text = _contratoBancario.QueryRelatorioModeloFatura;
            nomeRelatorioEdit.Text = _contratoBancario.NomeDoPdfRelatorioModeloFatura;

            UpdateViewParam();

            lbParamDisp.DoubleClick += LbParamDisp_DoubleClick;
        }

        private void LbParamDisp_DoubleClick(object sender, EventArgs e)
        {
            ListBox lb = sender as ListBox;

            if (lb == null || lb.SelectedIndex < 0) return;

            var itemSelecionado = lb.Items[lb.SelectedIndex];

            // Wraps the stored key in braces: a key K becomes "{K}". Inserting it changes the
            // text, which triggers the mode switch and parameter refresh.
            var key = "{" + itemSelecionado.GetAttachedProperty("Key")?.ToString() + "}";

            editMemoQuery.Document.InsertText(editMemoQuery.Document.CaretPosition, key);
        }

        private string QueryLayout { get; set; }

        private void cmdCustomizar_Click(object sender, EventArgs e)
        {
            try
            {
                //Customizar O relatorio
                var dt = ValidarQuery();

                // The name and query are written to the contract here, before OK, so they persist
                // even if the user then cancels.
                PreencherClasse();

                // The validated result table is passed along with the contract so the layout can
                // be built against its columns.
                var streamLayout = _todosOsRelatorioModeloDeFaturamento.ObterFormatoCustomizado(_contratoBancario, _contratoBancario.NomeDoPdfRelatorioModeloFatura,  dt);

                var servicoRelatorioDesigner = this.Resolve<ITodosOsRelatorioDesigner>();

                streamLayout = servicoRelatorioDesigner.EditarLayoutRelatorio(streamLayout, _contratoBancario.NomeDoPdfRelatorioModeloFatura);
                
                // The designer's returned stream is stored on the contract.
                _contratoBancario.RelatorioModeloFaturaStream = streamLayout;

            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }
    }
}
