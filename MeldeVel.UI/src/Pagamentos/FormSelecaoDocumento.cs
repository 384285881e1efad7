/*
 * Shows a caller-supplied list of document numbers in an editable, multi-select grid, where the
 * user can type new rows, paste numbers with Ctrl+V, remove them, or clear them all. The
 * constructor sets the title, hooks the paste key and the new-row handler, builds the single
 * column, and binds the list. On Ok, NumerosDeDocumento receives the list bound to the grid and
 * the dialog returns OK; on Cancel it stays empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;

namespace MeldeVel.UI.Pagamentos
{
    public partial class FormSelecaoDocumento : Obberel.UI.Form
    {
        /// <summary>
        /// The caller's list is bound to the grid as-is, so paste and Limpar add to or clear that
        /// same list instance.
        /// </summary>
        private readonly List<NumeroDocumento> _numeroDocumentos;
        private readonly string _titulo;

        public FormSelecaoDocumento(List<NumeroDocumento> numerosDeDocumento, string titulo = null)
        {
            InitializeComponent();
            _numeroDocumentos = numerosDeDocumento;
            // Starts empty so that after Cancel the property reads as an empty list rather than
            // null.
            NumerosDeDocumento = new List<NumeroDocumento>();
            _titulo = titulo;
            AtualizarTituloSeNecessario();
            // The paste hook is attached before the grid is bound, so it is active as soon as the
            // form is shown.
            grdNumeroDocumento.ProcessGridKey += GrdNumeroDocumentoOnProcessGridKey;
            FormatGrid();
            FillControls();
        }

        private void GrdNumeroDocumentoOnProcessGridKey(object sender, KeyEventArgs e)
        {
            // Only Ctrl+V is intercepted; every other key is left to the grid's default handling.
            if (!e.Control || e.KeyCode != Keys.V) return;
            var itensString = Clipboard.GetDataObject()?.GetData(typeof(string))?.ToString();
            if (!string.IsNullOrEmpty(itensString))
            {
                // Each non-empty clipboard line becomes one row, and only its first tab-separated
                // field is used: a copied line "123<TAB>abc" adds 123, while a line whose first
                // field isn't an integer is skipped by the empty catch.
                var itens = itensString.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var item in itens)
                {
                    var campos = item.Split(new[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);
                    try
                    {
                        var numeroDocumento = Convert.ToInt32(campos[0].Trim());
                        _numeroDocumentos.Add(new NumeroDocumento { NumeroDoDocumento = numeroDocumento });
                    }
                    catch (Exception) { }
                }
                // Rebinding the same list makes the grid show the pasted rows.
                FillControls();
            }
            // Marked handled even when the clipboard holds no text, so the grid's own paste never
            // runs.
            e.Handled = true;
        }

        public List<NumeroDocumento> NumerosDeDocumento { get; set; }

        private void AtualizarTituloSeNecessario()
        {
            if (string.IsNullOrEmpty(_titulo)) return;
            Text = _titulo;
            gbMensagens.Text = _titulo;
        }

        private void FillControls()
        {
            grdNumeroDocumento.DataSource = _numeroDocumentos;
            ViewNumeroDocumento.BestFitColumns();
        }

        private void FormatGrid()
        {
            try
            {
                ViewNumeroDocumento.BeginUpdate();
                ViewNumeroDocumento.Columns.Clear();
                ViewNumeroDocumento.Columns.AddVisible("NumeroDoDocumento", "Nº Documento").PermitirEdicao();
                ViewNumeroDocumento.Columns["NumeroDoDocumento"].ComoNumerico();
                ViewNumeroDocumento.CellValueChanged += ViewNumeroDocumentoOnCellValueChanged;
                ViewNumeroDocumento.CreateMenuExport();
                ViewNumeroDocumento.IncluirMenuDeExclusao(null);
            }
            finally
            {
                ViewNumeroDocumento.EndUpdate();
                ViewNumeroDocumento.BestFitColumns();
            }
        }

        private void ViewNumeroDocumentoOnCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // Editing an existing row already updates its bound object; only an edit on the
                // new-item row, which has no NumeroDocumento behind it, goes on to append one.
                if (ViewNumeroDocumento.GetRow(e.RowHandle) is NumeroDocumento) return;
                var editor = (sender as GridView)?.ActiveEditor;
                var numeroDocumento = new NumeroDocumento();
                var list = (List<NumeroDocumento>) ViewNumeroDocumento.DataSource;
                list.Add(numeroDocumento);
                var target = numeroDocumento.GetType().GetProperty(e.Column.FieldName);
                if (target == null) return;
                // The editor's value is copied only when it is non-empty; otherwise the appended
                // row keeps its default number.
                if (!string.IsNullOrEmpty(editor?.EditValue?.ToString()))
                    target.SetPropertyValue(numeroDocumento, editor.EditValue);
                ViewNumeroDocumento.RefreshData();
                // Focus moves to the appended row, which is the last item in the list.
                ViewNumeroDocumento.FocusedRowHandle = list.Count - 1;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                NumerosDeDocumento = ObterNumerosDocumentos();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        private List<NumeroDocumento> ObterNumerosDocumentos()
        {
            // Gives null if the grid's data source is not a List<NumeroDocumento>.
            return ViewNumeroDocumento.DataSource as List<NumeroDocumento>;
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        private void cmdLimpar_Click(object sender, EventArgs e)
        {
            try
            {
                // Also empties the list the caller passed in, since it is the same instance.
                _numeroDocumentos.Clear();
                FillControls();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }
    }
}
