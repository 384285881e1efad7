// Stand-in for the maker's Obberel.UI library: helpers the forms call (waiting status, grid extensions).
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Grid;

namespace Obberel.UI.Helpers
{
    public static partial class WaitingStatusHelper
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
    }
}

namespace Obberel.UI.Helpers.Extentions
{
    public static partial class GridViewExtentions
    {
        /// <summary>Makes every column of the view editable or read-only.</summary>
        public static void SetAllEditable(this GridView view, bool editable)
        {
            foreach (var c in view.Columns) c.OptionsColumn.AllowEdit = editable;
            view.RefreshData();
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
    }
}
