// Stand-in for DevExpress' RepositoryItemPictureEdit members and PictureSizeMode that 002's admin screen sets (added
// by 002).
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemPictureEdit
    {
        public bool ShowMenu { get; set; } = true;
        public PictureSizeMode SizeMode { get; set; }
        public AccessibleRole AccessibleRole { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
}
