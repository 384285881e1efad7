// Stand-in for DevExpress (WinForms suite): DevExpress.XtraRichEdit, a text editor over a WinForms RichTextBox.
// Called members only.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    public partial class RichEditControlOptions
    {
        public RichEditBehaviorOptions Behavior { get; } = new RichEditBehaviorOptions();
        public RichEditFieldOptions Fields { get; } = new RichEditFieldOptions();
        public RichEditMailMergeOptions MailMerge { get; } = new RichEditMailMergeOptions();
    }
    public partial class RichEditBehaviorOptions { public bool ShowPopupMenu { get; set; } = true; }
    public partial class RichEditFieldOptions { public bool UseCurrentCultureDateTimeFormat { get; set; } = true; }
    public partial class RichEditMailMergeOptions { public bool KeepLastParagraph { get; set; } }

    /// <summary>The document of a RichEditControl: its text and the caret position.</summary>
    public partial class RichEditDocument
    {
        private readonly RichTextBox _box;
        internal RichEditDocument(RichTextBox box) { _box = box; }
        public int CaretPosition => _box.SelectionStart;
        public string Text { get => _box.Text; set => _box.Text = value; }
        public void InsertText(int position, string text) { _box.Text = _box.Text.Insert(Math.Min(position, _box.TextLength), text); _box.SelectionStart = position + text.Length; }
        public void AppendText(string text) => _box.AppendText(text);
    }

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
        /// <summary>
        /// HtmlText reads and writes the box's plain text in this stub. The library gets and sets
        /// the document as HTML markup.
        /// </summary>
        public string HtmlText { get => _box.Text; set => _box.Text = value ?? ""; }
        public bool ReadOnly { get => _box.ReadOnly; set => _box.ReadOnly = value; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public RichEditDocument Document => _document ??= new RichEditDocument(_box);
        private RichEditDocument? _document;
        public RichEditControlOptions Options { get; } = new RichEditControlOptions();
        public new event EventHandler? TextChanged;
        public event EventHandler? ContentChanged;
    }
}
