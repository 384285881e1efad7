// Stand-in for the maker's Obberel.UI library: ChooseFromListHelper, the "choose from list" of a code field and its
// name field over an Obberel.DI TableQuery. Enter/Tab on a field or its button runs the query on the configured
// connection; one matching row is taken at once, several are offered in a list; the chosen row fills the code and
// name (AfterTryGetRecord hands it on). Called members only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Obberel.DI;

namespace Obberel.UI.Helpers
{
    public partial class ChooseFromListEventArgs : CancelEventArgs
    {
        public DataRow Record { get; set; } = null!;
    }
    public delegate void ChooseFromListEventHandler(object sender, ChooseFromListEventArgs e);

    public partial class ChooseFromListHelper
    {
        private readonly BaseEdit? _codeEdit, _nameEdit;
        private readonly string _codeField, _nameField, _title;

        public ChooseFromListHelper(BaseEdit codeEdit, BaseEdit nameEdit, TableQuery query, string codeField, string nameField, string title)
        {
            _codeEdit = codeEdit; _nameEdit = nameEdit; Query = query; _codeField = codeField; _nameField = nameField; _title = title;
            Ligar(codeEdit, _codeField);
            Ligar(nameEdit, _nameField);
        }

        /// <summary>For grid columns: the code column gets a button that opens the list; AfterTryGetRecord fills the row.</summary>
        public ChooseFromListHelper(GridColumn codeColumn, GridColumn nameColumn, TableQuery query, string codeField, string nameField, string title)
        {
            Query = query; _codeField = codeField; _nameField = nameField; _title = title;
            var edit = new RepositoryItemButtonEdit();
            edit.Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis));
            edit.ButtonClick += (s, e) => Escolher(string.Empty, _codeField);
            codeColumn.ColumnEdit = edit;
        }

        public TableQuery Query { get; }
        public bool AllowSelectionsMultiples { get; set; } = true;
        public List<string> VisbleColumns { get; } = new List<string>();
        public object? Codigo => _codeEdit?.EditValue;

        public event ChooseFromListEventHandler? BeforeTryGetRecord;
        public event ChooseFromListEventHandler? AfterTryGetRecord;

        private void Ligar(BaseEdit? edit, string campo)
        {
            if (edit == null) return;
            if (edit is ButtonEdit button)
            {
                if (button.Properties.Buttons.Count == 0) button.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis));
                button.ButtonClick += (s, e) => Escolher(edit.Text, campo);
            }
            edit.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab) Escolher(edit.Text, campo); };
        }

        /// <summary>Runs the query and takes the row whose field starts with the text (or lets the user pick one).</summary>
        public void Escolher(string texto, string campo)
        {
            var antes = new ChooseFromListEventArgs();
            BeforeTryGetRecord?.Invoke(this, antes);
            if (antes.Cancel) return;
            var parametros = new List<DbParameterValue>();
            var sql = Query.GetSql(parametros);
            var tabela = Connection.Instance.Query(sql, parametros.ToArray());
            var linhas = tabela.Rows.Cast<DataRow>()
                .Where(r => string.IsNullOrEmpty(texto) || (Convert.ToString(r[campo]) ?? "").StartsWith(texto, StringComparison.OrdinalIgnoreCase))
                .ToList();
            var escolhida = linhas.Count == 1 ? linhas[0] : MostrarLista(tabela, linhas);
            if (escolhida == null) return;
            if (_codeEdit != null) _codeEdit.EditValue = escolhida[_codeField];
            if (_nameEdit != null && tabela.Columns.Contains(_nameField)) _nameEdit.EditValue = escolhida[_nameField];
            AfterTryGetRecord?.Invoke(this, new ChooseFromListEventArgs { Record = escolhida });
        }

        private DataRow? MostrarLista(DataTable tabela, List<DataRow> linhas)
        {
            using var form = new System.Windows.Forms.Form { Text = _title, Size = new System.Drawing.Size(600, 400), StartPosition = FormStartPosition.CenterParent };
            var grade = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, DataSource = linhas.Count > 0 ? linhas.CopyToDataTable() : tabela.Clone() };
            var ok = new System.Windows.Forms.Button { Text = "Escolher", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            form.Controls.Add(grade);
            form.Controls.Add(ok);
            form.AcceptButton = ok;
            form.Shown += (s, e) =>
            {
                if (VisbleColumns.Count > 0)
                    foreach (DataGridViewColumn c in grade.Columns) c.Visible = VisbleColumns.Contains(c.DataPropertyName);
            };
            if (form.ShowDialog() != DialogResult.OK || grade.CurrentRow == null) return null;
            var linha = ((DataRowView)grade.CurrentRow.DataBoundItem).Row;
            var codigo = Convert.ToString(linha[_codeField]);
            return linhas.FirstOrDefault(r => Convert.ToString(r[_codeField]) == codigo);
        }
    }
}
