// Stand-in for DevExpress' sort-info collection method that 007's card fee analysis calls (added by h007b):
// ClearAndAddRange replaces the view's sort columns with the given ones.
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Columns
{
    public static class GridColumnSortInfoCollectionExtensions
    {
        public static void ClearAndAddRange(this List<GridColumnSortInfo> sortInfo, GridColumnSortInfo[] sortInfos)
        {
            sortInfo.Clear();
            sortInfo.AddRange(sortInfos);
        }
    }
}
