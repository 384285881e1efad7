// Stand-in for DevExpress' BaseEdit member that 007's card-contract form designer sets (added by h007b):
// EnterMoveNextControl, Enter moving the focus to the next control.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public partial class BaseEdit
    {
        public bool EnterMoveNextControl { get; set; }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (EnterMoveNextControl && keyData == Keys.Enter)
            {
                var form = FindForm();
                if (form != null) return form.SelectNextControl(this, true, true, true, true);
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
