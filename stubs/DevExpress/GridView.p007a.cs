// Stand-in for DevExpress' GridView (added for 007's print screen): selecting a range of rows by their handles.
namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        public void SelectRows(int startRowHandle, int endRowHandle) => SelectRange(startRowHandle, endRowHandle);
    }
}
