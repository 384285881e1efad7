// Stand-in for DevExpress (WinForms suite): DevExpress.XtraRichEdit, a text editor over a WinForms RichTextBox.
// Called members only.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType { PrintLayout, Draft, Simple }
    public enum DocumentLayoutUnit { Document, Twip, Pixel, Point }

    public partial class RichEditControl : UserControl
    {
        private readonly RichTextBox _box = new RichTextBox { Dock = DockStyle.Fill };
        public RichEditControl()
        {
            Controls.Add(_box);
            _box.TextChanged += (s, e) => { TextChanged?.Invoke(this, EventArgs.Empty); ContentChanged?.Invoke(this, EventArgs.Empty); };
        }
        public RichEditViewType ActiveViewType { get; set; }
        public DocumentLayoutUnit LayoutUnit { get; set; }
        public override string Text { get => _box.Text; set => _box.Text = value ?? ""; }
        public string RtfText { get => _box.Rtf; set => _box.Rtf = value; }
        public string HtmlText { get => _box.Text; set => _box.Text = value ?? ""; }
        public bool ReadOnly { get => _box.ReadOnly; set => _box.ReadOnly = value; }
        public new event EventHandler? TextChanged;
        public event EventHandler? ContentChanged;
    }
}
