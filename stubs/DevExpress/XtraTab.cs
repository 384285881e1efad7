// Stand-in for DevExpress (WinForms suite): DevExpress.XtraTab, tab pages over a WinForms TabControl. Called members only.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public partial class XtraTabPage : TabPage
    {
        /// <summary>
        /// Hiding a page removes it from the inner TabControl's pages, and showing it again does
        /// not put it back. In the library, a hidden page keeps its place in TabPages and only its
        /// header is hidden.
        /// </summary>
        public bool PageVisible { get => Visible; set { if (Parent is TabControl tc) { if (!value) tc.TabPages.Remove(this); } Visible = value; } }
        public bool PageEnabled { get => Enabled; set => Enabled = value; }
        public PageAppearance Appearance { get; } = new PageAppearance();
        public Image? Image { get; set; }
        public int TabPageWidth { get; set; }
        public int MaxTabPageWidth { get; set; }
        public DefaultBoolean ShowCloseButton { get; set; }
        public XtraTabControl? TabControl => Parent?.Parent as XtraTabControl;
    }

    public partial class XtraTabPageCollection : System.Collections.Generic.IEnumerable<XtraTabPage>
    {
        private readonly XtraTabControl _owner;
        internal XtraTabPageCollection(XtraTabControl owner) { _owner = owner; }
        private TabControl.TabPageCollection Pages => _owner.Inner.TabPages;
        public int Count => Pages.Count;
        public XtraTabPage this[int i] => (XtraTabPage)Pages[i];
        public void Add(XtraTabPage p) => Pages.Add(p);
        public XtraTabPage Add(string text) { var p = new XtraTabPage { Text = text }; Pages.Add(p); return p; }
        public void AddRange(XtraTabPage[] ps) => Pages.AddRange(ps);
        public void Remove(XtraTabPage p) => Pages.Remove(p);
        public void Insert(int i, XtraTabPage p) => Pages.Insert(i, p);
        public bool Contains(XtraTabPage p) => Pages.Contains(p);
        public int IndexOf(XtraTabPage p) => Pages.IndexOf(p);
        public XtraTabPage Add() => Add("");
        public System.Collections.Generic.IEnumerator<XtraTabPage> GetEnumerator() => Pages.Cast<XtraTabPage>().GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => Pages.GetEnumerator();
    }

    public partial class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage? prev, XtraTabPage? page) { PrevPage = prev; Page = page; }
        public XtraTabPage? PrevPage { get; }
        public XtraTabPage? Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
    public partial class TabPageChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage? prev, XtraTabPage? page) { PrevPage = prev; Page = page; }
        public XtraTabPage? PrevPage { get; }
        public XtraTabPage? Page { get; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);
    public partial class TabPageEventArgs : EventArgs
    {
        public TabPageEventArgs(XtraTabPage? page, int pageIndex) { Page = page; PageIndex = pageIndex; }
        public XtraTabPage? Page { get; }
        public int PageIndex { get; }
    }
    public delegate void TabPageEventHandler(object sender, TabPageEventArgs e);

    public partial class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public partial class XtraTabControl : UserControl, System.ComponentModel.ISupportInitialize
    {
        internal readonly TabControl Inner = new TabControl { Dock = DockStyle.Fill };
        private XtraTabPage? _prev;
        public XtraTabControl()
        {
            Size = new Size(300, 200);
            Controls.Add(Inner);
            TabPages = new XtraTabPageCollection(this);
            Inner.Selecting += (s, e) =>
            {
                var a = new TabPageChangingEventArgs(_prev, e.TabPage as XtraTabPage);
                SelectedPageChanging?.Invoke(this, a);
                e.Cancel = a.Cancel;
            };
            Inner.SelectedIndexChanged += (s, e) =>
            {
                var now = Inner.SelectedTab as XtraTabPage;
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(_prev, now));
                Selected?.Invoke(this, new TabPageEventArgs(now, Inner.SelectedIndex));
                _prev = now;
            };
        }
        public XtraTabPageCollection TabPages { get; }
        public XtraTabPage? SelectedTabPage { get => Inner.SelectedTab as XtraTabPage; set { if (value != null) Inner.SelectedTab = value; } }
        public int SelectedTabPageIndex { get => Inner.SelectedIndex; set => Inner.SelectedIndex = value; }
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// TabPageWidth, MultiLine, ShowTabHeader, HeaderLocation and the other header settings
        /// below are only stored in this stub and change nothing on screen. The library lays out
        /// the tab headers by them.
        /// </summary>
        public int TabPageWidth { get; set; }
        public DefaultBoolean MultiLine { get; set; }
        public DefaultBoolean ShowTabHeader { get; set; }
        public TabHeaderLocation HeaderLocation { get; set; }
        public TabPageImagePosition PageImagePosition { get; set; }
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public TabOrientation HeaderOrientation { get; set; }
        /// <summary>
        /// CloseButtonClick is never raised in this stub. The library raises it when a page's close
        /// button is clicked.
        /// </summary>
        public event EventHandler? CloseButtonClick;
        public void BeginInit() { }
        public void EndInit() { }
        public event TabPageChangedEventHandler? SelectedPageChanged;
        public event TabPageEventHandler? Selected;
        public event TabPageChangingEventHandler? SelectedPageChanging;
    }
    public enum TabHeaderLocation { Top, Bottom, Left, Right }
    public enum TabPageImagePosition { None, Near, Far, Center }
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InActiveTabPageAndTabControlHeader, InAllTabPagesAndTabControlHeader, InTabControlHeader }
    public enum TabOrientation { Default, Horizontal, Vertical }
}
