// Stand-in for Obberel.UI's helpers (added for 007's collection screens): the overloads those screens call — waiting
// with the default message, making every column (or a list of them) editable and a linked button whose column may be
// edited.
using System;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Obberel.UI.Helpers
{
    public static partial class WaitingStatusHelper
    {
        /// <summary>Runs the work while the status bar says to wait.</summary>
        public static void WaintigFor(Action work) => WaintigFor(work, "Aguarde...");
    }
}

namespace Obberel.UI.Helpers.Extentions
{
    public static partial class GridViewExtension
    {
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
