/*
 * Mutable state for the fluent grid builder: the view, its column collection, the column currently
 * being configured, and a TT value.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace MeldeVel.Service.Extencoes
{
    internal class ColumnOrColumns<TT> : IColumnOrColumns<TT>
    {
        public GridView GridView { get; set; }
        public GridColumnCollection GridColumns { get; set; }
        public GridColumn GridColumn { get; set; }
        public TT Classe { get; set; }
    }
}
