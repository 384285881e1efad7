// Stand-in for DevExpress' CustomDrawEventArgs, the base of the cell-drawing arguments, that 007's payment
// screens cast to when they colour a cell (added by h007b): its appearance, which the grid then paints.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Base
{
    public interface CustomDrawEventArgs
    {
        AppearanceObject Appearance { get; }
    }

    public partial class RowCellCustomDrawEventArgs : CustomDrawEventArgs { }
}
