/*
 * Edits the custom e-mail list query of one local company: the editor text is parsed into a
 * parameter grid, parameters are checked against the available boleto fields, the query is run for
 * validation into a result grid, and on OK the validated text is saved to the company. Text edits
 * drive parameter extraction and switch the form into update mode. Saving always validates first,
 * so a failing query never reaches the company or the save service.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Templates;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;

namespace MeldeVel.UI.CobrancaEletronica.EmpresasLocal
{
    public partial class FormEmpresaLocalEmailQuery : Form
    {
        private readonly EmpresaLocal                     _empresaLocal;
        private readonly IServicoDeBoletoDeCobranca       _servicoDeBoletoDeCobranca;
        private readonly IServicoDeEmpresaLocal           _servicoDeEmpresaLocal;
        private readonly ITodasAsTemplateDeString         _todasAsTemplateDeString;
        /// <summary>
        /// Trimmed text of the last query that passed validation; only this value, not the raw
        /// editor text, is copied to the company.
        /// </summary>
        private          string                           EmailCustomizeQuery { get; set; }

        public FormEmpresaLocalEmailQuery(EmpresaLocal empresaLocal, BoFormMode pMode)
        {
            InitializeComponent();
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            _empresaLocal = empresaLocal;

            _servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
            _servicoDeEmpresaLocal     = this.Resolve<IServicoDeEmpresaLocal>();
            _todasAsTemplateDeString   = this.Resolve<ITodasAsTemplateDeString>();

            FormMode = pMode;

            // Runs before the saved query is loaded, so its parameter refresh sees an empty editor
            // and returns without effect.
            FormataControls();

            cmdOK.Click                += CmdOK_Click;
            cmdCancel.Click            += CmdCancel_Click;
            cmdValidar.Click           += CmdValidar_Click;
            // Attached before the saved query is assigned below, so any TextChanged raised by that
            // load goes through the same path as a user edit.
            editMemoQuery.TextChanged += EditMemoQuery_EditValueChanged;

            editMemoQuery.Text = _empresaLocal.EmailQueryCustomizada ?? string.Empty;

            CarregarLbParametroDisponivel();
        }

        private void EditMemoQuery_EditValueChanged(object sender, EventArgs e)
        {
            ValidateUpdateLayout();
            UpdateViewParam();
        }

        private void CarregarLbParametroDisponivel()
        {
            // Each entry's Value is the text shown in the list, and its Key is attached to the
            // item; validation and double-click insertion use only the Key.
            var parms = _servicoDeBoletoDeCobranca.ObterCamposDoBoleto(null, false);

            lbParamDisp.Items.Clear();
            foreach (var parm in parms)
            {
                var indx = lbParamDisp.Items.Add(parm.Value);
                lbParamDisp.Items[indx].SetAttachedProperty("Key", parm.Key);
            }
        }

        private void CmdValidar_Click(object sender, EventArgs e)
        {
            try
            {
                ValidarQuery();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void ValidarQuery()
        {
            string query = editMemoQuery.Text;

            if (query.Trim() is null) throw new Exception("Informe o sql para a Query");

            // Comes from the parameter grid, which the user may have edited in its ParamValue
            // column; it is null if no parameters were ever extracted.
            var parametrosDaQuery = viewParam.GridControl.DataSource as DataTable;
            var items = lbParamDisp.Items;

            if (parametrosDaQuery != null)
            {
                foreach (DataRow dataRow in parametrosDaQuery.Rows)
                {
                    // Column 0 of each parameter row is its name; for a row "X", some list item's
                    // attached Key must equal "X" exactly, or validation stops with an error.
                    var key = dataRow[0].ToString().Trim();
                    bool ret = false;
                    foreach (var item in items)
                    {
                        var val = item.GetAttachedProperty("Key").ToString();

                        if (val.Equals(key))
                            ret = true;
                    }

                    if (!ret)
                        throw new Exception($"Parametro [{key}] não está na lista de parametros disponiveis!\nImpossivel validar a query!");
                }
            }

            var tabelaDaQuery    = _todasAsTemplateDeString.ObterValidacaoDaQuery(query, parametrosDaQuery);
            // Columns are cleared so the view does not keep those of an earlier result.
            ViewQuery.Columns.Clear();

            if (tabelaDaQuery is null) throw new Exception("Query Invalida! Impossivel atualizar a empresa!");

            grdQuery.DataSource = new DataTable();
            grdQuery.DataSource = tabelaDaQuery;
            ViewQuery.BestFitColumns();

            // Stored only after every check above has passed.
            EmailCustomizeQuery = editMemoQuery.Text.Trim();
        }

        private void UpdateViewParam()
        {
            // An empty editor leaves the parameter grid as it was.
            if (string.IsNullOrEmpty(editMemoQuery?.Text)) return;

            var parametrosDaQuery = _todasAsTemplateDeString.ObterParametrosDaQuery(editMemoQuery!.Text);
            viewParam.Columns.Clear();
            if (parametrosDaQuery is null) return;

            grdParam.DataSource = parametrosDaQuery;

            viewParam.SetAllEditable(false);
            // Only the parameter values can be typed; the rest of the grid is read-only.
            viewParam.SetEditable(new List<string> {"ParamValue"}, true);
        }

        private void ValidateUpdateLayout()
        {
            // Any edit marks the form as changed, which makes OK save and Cancel go through
            // confirmation.
            FormMode = BoFormMode.Update;
            cmdOK.Text = "Atualizar";
        }
        
        private void CmdCancel_Click(object sender, EventArgs e)
        {
            if (FormMode == BoFormMode.Update)
            {
                this.ConfirmAndClose();
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
                // Outside update mode, OK closes with OK as the result without saving anything.
                if (FormMode == BoFormMode.Update)
                    Save();

                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void Save()
        {
            // Throws on a bad query before the company is changed; CmdOK_Click catches it, shows
            // the error and keeps the form open.
            ValidarQuery();
            FillClass();

            switch (FormMode)
            {
                case BoFormMode.Update:
                case BoFormMode.View:
                    _servicoDeEmpresaLocal.Salvar(_empresaLocal);
                    break;
            }
        }

        private void FillClass()
        {
            _empresaLocal.EmailQueryCustomizada = EmailCustomizeQuery;
        }

        private void FormataControls()
        {
            UpdateViewParam();

            lbParamDisp.DoubleClick += LbParamDisp_DoubleClick;
        }

        private void LbParamDisp_DoubleClick(object sender, EventArgs e)
        {
            var lb = (System.Windows.Forms.ListBox)sender;
            if (lb is null || lb.SelectedIndex < 0) return;

            var selectedItem = lb.Items[lb.SelectedIndex];
            // Wraps the attached Key, not the displayed text, in braces: Key "X" inserts "{X}" at
            // the caret.
            var selectedParam = "{"+selectedItem.GetAttachedProperty("Key") + "}";

            editMemoQuery.Document.InsertText(editMemoQuery.Document.CaretPosition, selectedParam);
        }
    }
}
