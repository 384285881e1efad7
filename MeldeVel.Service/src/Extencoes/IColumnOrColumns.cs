/*
 * Contract for the builder state passed along the grid extension chain: view, columns, current
 * column and a TT value.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Linq.Expressions;

namespace MeldeVel.Service.Extencoes
{
    public interface IColumnOrColumns<TT>
    {
        GridView GridView { get; set; }
        GridColumnCollection GridColumns { get; set; }
        GridColumn GridColumn { get; set; }
        TT Classe { get; set; }
    }
}
