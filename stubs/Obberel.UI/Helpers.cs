// Stand-in for the maker's Obberel.UI library: helpers the forms call (waiting status, grid extensions).
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Obberel.UI.Helpers
{
    public static class WaitingStatusHelper
    {
        /// <summary>Runs the work while the status bar shows the message.</summary>
        public static void WaintigFor(Action work, string message)
        {
            Application.GetInstance().SetTextOnStatusBar(message, BoMessageTime.bmt_Long, BoStatusBarMessageType.smt_Warning);
            var old = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try { work(); }
            finally { Cursor.Current = old; }
        }

        /// <summary>Runs the work while the status bar says to wait.</summary>
        public static void WaintigFor(Action work) => WaintigFor(work, "Aguarde...");
    }
}

namespace Obberel.UI.Helpers.Extentions
{
    public static class GridViewExtension
    {
        /// <summary>Makes every column of the view editable or read-only.</summary>
        public static void SetAllEditable(this GridView view, bool editable)
        {
            foreach (var c in view.Columns) c.OptionsColumn.AllowEdit = editable;
            view.RefreshData();
        }

        /// <summary>
        /// Lays the view's columns out from table fields: one read-only column per field (name, description as
        /// caption, size as width), a check box for boolean fields.
        /// </summary>
        public static void FormatGrid(this GridView view, Obberel.DI.TableAdapterFieldCollection fields)
        {
            view.Columns.Clear();
            foreach (var field in fields)
            {
                var column = view.Columns.AddVisible(field.Name, string.IsNullOrEmpty(field.Description) ? field.Name : field.Description);
                column.OptionsColumn.AllowEdit = false;
                if (field.Size > 0) column.Width = field.Size;
                if (field.Type == System.Data.DbType.Boolean) column.ColumnEdit = new RepositoryItemCheckEdit();
            }
        }

        /// <summary>The selected rows' objects (the focused one when none is selected).</summary>
        public static List<T> GetRowsSelected<T>(this GridView view)
            => view.GetSelectedRows().Select(view.GetRow).OfType<T>().ToList();

        /// <summary>Adds "Excluir" to the row menu: deletes the selected rows, then calls back.</summary>
        public static void IncluirMenuDeExclusao(this GridView view, EventHandler? aposExcluir = null)
            => view.IncluirMenuItem("Excluir", (s, e) => { view.DeleteSelectedRows(); aposExcluir?.Invoke(view, EventArgs.Empty); });

        /// <summary>Adds an item to the view's row menu.</summary>
        public static void IncluirMenuItem(this GridView view, string caption, EventHandler click, Image? image = null)
            => view.PopupMenuShowing += (s, e) => e.Menu?.Items.Add(new DXMenuItem(caption, click, image));

        public static void SetEditable(this GridView view, IEnumerable<string> fieldNames, bool editable)
        {
            foreach (var name in fieldNames) { var c = view.Columns[name]; if (c != null) c.OptionsColumn.AllowEdit = editable; }
            view.RefreshData();
        }

        public static void SetVisible(this GridView view, IEnumerable<string> fieldNames, bool visible)
        {
            foreach (var name in fieldNames) { var c = view.Columns[name]; if (c != null) c.Visible = visible; }
        }

        /// <summary>Paints the rows by the view's format conditions.</summary>
        public static void SetColors(this GridView view) => view.RefreshData();

        /// <summary>Puts the orange arrow in the column's cells: a click opens the linked record.</summary>
        public static GridColumn SetLinkedButton(this GridColumn column, BoLinkedObject linkedObject)
            => column.SetLinkedButton((s, e) =>
            {
                var key = column.View?.GetFocusedRowCellValue(column);
                Application.GetInstance().PeformLinkedButton(s, new LinkedButtonEventArgs { LinkedObjectType = linkedObject, Values = { key ?? "" } });
            });

        public static GridColumn SetLinkedButton(this GridColumn column, ButtonPressedEventHandler click)
        {
            var edit = new RepositoryItemButtonEdit();
            edit.Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Caption = "→" });
            edit.ButtonClick += click;
            column.ColumnEdit = edit;
            return column;
        }

        /// <summary>Adds "Exportar para Excel" to the view's row menu: the rows go to a file the user picks.</summary>
        public static void CreateMenuExport(this GridView view)
        {
            view.PopupMenuShowing += (s, e) =>
            {
                e.Menu?.Items.Add(new DXMenuItem("Exportar para Excel", (o, a) =>
                {
                    using var dialog = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx|CSV (*.csv)|*.csv" };
                    if (dialog.ShowDialog() == DialogResult.OK) view.GridControl?.ExportToXlsx(dialog.FileName);
                }));
            };
        }

        /// <summary>Makes the named columns editable or read-only (a list written in place, as the callers do).</summary>
        public static void SetEditable(this GridView view, System.Collections.Generic.List<string> fieldNames, bool editable)
            => view.SetEditable((System.Collections.Generic.IEnumerable<string>)fieldNames, editable);

        /// <summary>Makes every column of the view editable.</summary>
        public static void SetAllEditable(this GridView view) => view.SetAllEditable(true);

        /// <summary>The linked button; editable says whether the column's value may also be typed.</summary>
        public static GridColumn SetLinkedButton(this GridColumn column, ButtonPressedEventHandler click, bool editable)
        {
            column.SetLinkedButton(click);
            column.OptionsColumn.AllowEdit = true;
            column.OptionsColumn.ReadOnly = !editable;
            return column;
        }
    }
}

namespace Obberel.UI
{
    public static partial class ExtensoesDaGridView
    {
        /// <summary>Adds a sum of the field to the group rows.</summary>
        public static void AdicionarSomatoriaGrupo(this GridView view, string fieldName, string formato = "{0:N2}")
            => view.GroupSummary.Add(DevExpress.Data.SummaryItemType.Sum, fieldName, view.Columns[fieldName], formato);

        /// <summary>Adds an average of the field to the group rows.</summary>
        public static void AdicionarMediaGrupo(this GridView view, string fieldName, string formato = "{0:N2}")
            => view.GroupSummary.Add(DevExpress.Data.SummaryItemType.Average, fieldName, view.Columns[fieldName], formato);

        /// <summary>Shows the sum of the field in the footer.</summary>
        public static void AddSumSummary(this GridView view, string fieldName, string formato)
        {
            var c = view.Columns[fieldName];
            if (c == null) return;
            c.Summary.Add(DevExpress.Data.SummaryItemType.Sum, fieldName, formato);
            view.OptionsView.ShowFooter = true;
        }
    }
}
