// Stand-in for DevExpress (WinForms suite): DevExpress.Utils and DevExpress.Data, the shared option, appearance and
// format types the grids and editors use. Built on System.Windows.Forms; called members only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True = 0, False = 1, Default = 2 }

    /// <summary>Mouse arguments that a handler marks as handled, so the control does no more with the click.</summary>
    public partial class DXMouseEventArgs : System.Windows.Forms.MouseEventArgs
    {
        public DXMouseEventArgs(System.Windows.Forms.MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta) { }
        public bool Handled { get; set; }
    }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Locations { Default, Top, Bottom, Left, Right }

    public partial class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }
    }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public partial class AppearanceObject
    {
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        private Font? _font;
        private Color _backColor = Color.Empty, _foreColor = Color.Empty;
        public Font Font { get => _font ?? Control.DefaultFont; set { _font = value; Options.UseFont = true; } }
        public Color BackColor { get => _backColor; set { _backColor = value; Options.UseBackColor = true; } }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get => _foreColor; set { _foreColor = value; Options.UseForeColor = true; } }
        public Color BorderColor { get; set; }
        public FontStyle FontStyleDelta { get; set; }
        public float FontSizeDelta { get; set; }
        public Image? Image { get; set; }
        /// <summary>
        /// Assign in this stub copies only the font and the back and fore colors, and leaves
        /// Options, TextOptions, BorderColor, the deltas and the image as they were; the DevExpress
        /// method copies all of the appearance's settings.
        /// </summary>
        public void Assign(AppearanceObject other)
        {
            _font = other._font; _backColor = other._backColor; _foreColor = other._foreColor;
        }
        /// <summary>
        /// Reset here clears only the font and the two colors and leaves the Use flags in Options
        /// set, so a color set before Reset still counts as used; DevExpress also resets the
        /// options.
        /// </summary>
        public void Reset() { _font = null; _backColor = Color.Empty; _foreColor = Color.Empty; }
    }

    public partial class SerializableAppearanceObject : AppearanceObject { }

    public partial class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public IFormatProvider? Format { get; set; }
        public string GetDisplayText(object? value)
        {
            if (value == null || value is DBNull) return "";
            // FormatType and Format are ignored in this stub: any non-empty FormatString is
            // applied to an IFormattable value with the current culture, whereas DevExpress
            // applies no format while FormatType is None.
            if (!string.IsNullOrEmpty(FormatString) && value is IFormattable f)
            {
                var fs = FormatString.Contains("{") ? null : FormatString;
                return fs != null ? f.ToString(fs, null) : string.Format(FormatString, value);
            }
            return value.ToString() ?? "";
        }
    }

    public partial class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public partial class ImageCollection : System.ComponentModel.Component
    {
        public List<Image> Images { get; } = new List<Image>();
    }

    public partial class ToolTipController : System.ComponentModel.Component { }

    /// <summary>Where a button's tooltip is anchored.</summary>
    public enum ToolTipAnchor { Default, Object, Cursor }

    public partial class WaitDialogForm : Form
    {
        public WaitDialogForm() : this("", "") { }
        public WaitDialogForm(string caption) : this(caption, "") { }
        public WaitDialogForm(string caption, string title)
        {
            Text = title; Width = 300; Height = 80; StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(_label = new Label { Dock = DockStyle.Fill, Text = caption, TextAlign = ContentAlignment.MiddleCenter });
        }
        private readonly Label _label;
        public string Caption { get => _label.Text; set => _label.Text = value; }
        public void SetCaption(string caption) { _label.Text = caption; System.Windows.Forms.Application.DoEvents(); }
    }
}

namespace DevExpress.Utils.Menu
{
    public partial class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) { Caption = caption; Click += click; }
        public DXMenuItem(string caption, EventHandler click, Image? image) : this(caption, click) { Image = image; }
        public string Caption { get; set; } = "";
        public Image? Image { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public object? Tag { get; set; }
        public event EventHandler? Click;
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
        /// <summary>
        /// Items become plain ToolStripMenuItems in this stub: BeginGroup adds no separator, a
        /// DXMenuCheckItem shows no check mark, and a submenu drops its image, Enabled and Visible,
        /// all of which DevExpress menus honour.
        /// </summary>
        internal ToolStripItem ToToolStrip()
        {
            if (this is DXSubMenuItem sub)
            {
                var menu = new ToolStripMenuItem(Caption);
                foreach (var i in sub.Items) menu.DropDownItems.Add(i.ToToolStrip());
                return menu;
            }
            return new ToolStripMenuItem(Caption, Image, (s, e) => PerformClick()) { Enabled = Enabled, Visible = Visible };
        }
    }
    public partial class DXMenuCheckItem : DXMenuItem
    {
        public DXMenuCheckItem() { }
        public DXMenuCheckItem(string caption) : base(caption) { }
        public bool Checked { get; set; }
    }
    public partial class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }
        public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();
    }
    public partial class DXPopupMenu : DXSubMenuItem
    {
        public void ShowPopup(Control control, Point p)
        {
            var m = new ContextMenuStrip();
            foreach (var i in Items) m.Items.Add(i.ToToolStrip());
            m.Show(control, p);
        }
    }
}

namespace DevExpress.Export
{
    public enum ClipboardMode { Default, Formatted, PlainText }
}

namespace DevExpress.Data.Mask
{
    public partial class MaskManager { }
    public partial class NumericMaskManager : MaskManager { }
    public partial class RegExpMaskManager : MaskManager { }
    public partial class DateTimeMaskManager : MaskManager { }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum SummaryMode { AllRows, Selection, Mixed }
    public enum CollectionChangeAction { Add = 1, Remove = 2, Refresh = 3 }

    public partial class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() { }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
