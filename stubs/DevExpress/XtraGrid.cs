// Stand-in for DevExpress (WinForms suite): DevExpress.XtraGrid. GridControl shows its DataSource through a
// WinForms DataGridView: the rows of the data source and the columns of its MainView (or, when the view has none,
// one column per public property). Row handles are the data source's indexes. Called members only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    public partial class GridLevelNode
    {
        public string RelationName { get; set; } = "";
        public BaseView? LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }
    public partial class GridLevelNodeCollection : List<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes) => base.AddRange(nodes);
        public void Add(string relationName, BaseView template) => base.Add(new GridLevelNode { RelationName = relationName, LevelTemplate = template });
    }
    public partial class GridLevelTree : GridLevelNode { }

    public partial class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType type, string fieldName, string displayFormat) { SummaryType = type; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; } = "";
        public string DisplayFormat { get; set; } = "";
        public object? Tag { get; set; }
    }
    public partial class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType type, string fieldName, GridColumn? showInColumn, string displayFormat) : base(type, fieldName, displayFormat) { ShowInGroupColumnFooter = showInColumn; }
        public GridColumn? ShowInGroupColumnFooter { get; set; }
    }
    public partial class GridGroupSummaryItemCollection : List<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items) => base.AddRange(items);
        public GridGroupSummaryItem Add(SummaryItemType type, string fieldName, GridColumn? col) { var i = new GridGroupSummaryItem(type, fieldName, col, ""); base.Add(i); return i; }
        public GridGroupSummaryItem Add(SummaryItemType type, string fieldName, GridColumn? col, string fmt) { var i = new GridGroupSummaryItem(type, fieldName, col, fmt); base.Add(i); return i; }
    }

    public partial class StyleFormatCondition
    {
        public StyleFormatCondition() { }
        public StyleFormatCondition(FormatConditionEnum condition, GridColumn? column, object? tag, object? value1) { Condition = condition; Column = column; Tag = tag; Value1 = value1; }
        public StyleFormatCondition(FormatConditionEnum condition, GridColumn? column, object? tag, object? value1, object? value2, bool applyToRow) : this(condition, column, tag, value1) { Value2 = value2; ApplyToRow = applyToRow; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatConditionEnum Condition { get; set; }
        public GridColumn? Column { get; set; }
        public object? Tag { get; set; }
        public object? Value1 { get; set; }
        public object? Value2 { get; set; }
        public bool ApplyToRow { get; set; }
        public string Expression { get; set; } = "";
    }
    public partial class StyleFormatConditionCollection : List<StyleFormatCondition>
    {
        public void AddRange(StyleFormatCondition[] items) => base.AddRange(items);
    }

    /// <summary>The grid: its MainView's columns over its DataSource's rows, drawn by a DataGridView.</summary>
    public partial class GridControl : UserControl, ISupportInitialize
    {
        internal readonly DataGridView Table = new DataGridView
        {
            Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            RowHeadersWidth = 24, SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = SystemColors.Window
        };
        private object? _dataSource;
        private BaseView? _mainView;

        public GridControl()
        {
            Size = new Size(400, 200);
            Controls.Add(Table);
            Table.DataError += (s, e) => e.ThrowException = false;
            Table.SelectionChanged += (s, e) => (_mainView as ColumnView)?.OnTableSelectionChanged();
            Table.CellValueChanged += (s, e) => (_mainView as ColumnView)?.OnTableCellValueChanged(e.RowIndex, e.ColumnIndex);
            Table.CurrentCellDirtyStateChanged += (s, e) => { if (Table.IsCurrentCellDirty && Table.CurrentCell is DataGridViewCheckBoxCell) Table.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            Table.CellDoubleClick += (s, e) => { OnDoubleClick(e); (_mainView as ColumnView)?.OnTableDoubleClick(); };
            Table.CellClick += (s, e) => (_mainView as ColumnView)?.OnTableCellClick(e.RowIndex, e.ColumnIndex);
            Table.CellFormatting += (s, e) => (_mainView as ColumnView)?.OnTableCellFormatting(e);
            Table.KeyDown += (s, e) => { ProcessGridKey?.Invoke(this, e); if (!e.Handled) OnKeyDown(e); };
            Table.MouseDown += (s, e) => (_mainView as ColumnView)?.OnTableMouse(true, e);
            Table.MouseUp += (s, e) =>
            {
                if ((_mainView as ColumnView)?.OnTableMouse(false, e).Handled == true) return;
                if (e.Button == MouseButtons.Right) (_mainView as GridView)?.OnTableRightClick(Table, e.Location);
            };
        }

        [AttributeProvider(typeof(IListSource))]
        public object? DataSource
        {
            get => _dataSource;
            set { _dataSource = value; RefreshDataSource(); DataSourceChanged?.Invoke(this, EventArgs.Empty); }
        }
        /// <summary>
        /// DataMember is only stored here. Rows always reads the DataSource itself, whereas the
        /// library binds the list that DataMember names inside the data source, such as one table
        /// of a DataSet.
        /// </summary>
        public string DataMember { get; set; } = "";
        public event EventHandler? DataSourceChanged;

        public BaseView? MainView
        {
            get => _mainView;
            set { _mainView = value; if (value != null) { value.GridControl = this; if (!ViewCollection.Contains(value)) ViewCollection.Add(value); } RefreshDataSource(); }
        }
        public BaseView? DefaultView => _mainView;
        /// <summary>
        /// Setting FocusedView is ignored in this stub, and the getter always gives MainView. In
        /// the library, the setter moves focus to the given view, such as a detail view.
        /// </summary>
        public BaseView? FocusedView { get => _mainView; set { } }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public List<BaseView> Views => ViewCollection;
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public PersistentRepository? ExternalRepository { get; set; }
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public bool UseEmbeddedNavigator { get; set; }
        public bool ShowOnlyPredefinedDetails { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>The record navigator under the grid; not drawn here.</summary>
        public Control EmbeddedNavigator { get; } = new Control();
        public object? LookAndFeel { get; set; }
        public ToolTipController? ToolTipController { get; set; }

        /// <summary>The data source's rows as a list, whatever its kind (IList, IListSource, IEnumerable).</summary>
        public IList Rows
        {
            get
            {
                object? ds = _dataSource;
                if (ds is IListSource ls) ds = ls.GetList();
                if (ds is IList l) return l;
                if (ds is IEnumerable e) return e.Cast<object>().ToList();
                return new object[0];
            }
        }

        public void RefreshDataSource()
        {
            if (_mainView is ColumnView cv) cv.Rebuild(); else Table.DataSource = null;
        }
        public void ForceInitialize() => RefreshDataSource();
        /// <summary>
        /// BeginUpdate does nothing in this stub, so each change made before EndUpdate still takes
        /// effect at once. The library holds back redrawing until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() => RefreshDataSource();
        public void BeginInit() { }
        public void EndInit() => RefreshDataSource();
        /// <summary>
        /// IsPrintingAvailable is always false here, and Print and both preview methods do nothing.
        /// The library prints and previews when its printing library is present.
        /// </summary>
        public bool IsPrintingAvailable => false;
        public void ShowPrintPreview() { }
        public void ShowRibbonPrintPreview() { }
        public void Print() { }
        /// <summary>
        /// ExportToXlsx, ExportToXls and ExportToText all write the view's CSV output in this stub,
        /// not the library's Excel or text formats. ExportToPdf writes nothing.
        /// </summary>
        public void ExportToXlsx(string path) => ExportToCsv(path);
        public void ExportToXls(string path) => ExportToCsv(path);
        public void ExportToCsv(string path) => (_mainView as ColumnView)?.ExportToCsv(path);
        public void ExportToPdf(string path) { }
        public void ExportToText(string path) => ExportToCsv(path);
        /// <summary>A key pressed in the grid, before the grid handles it.</summary>
        public event KeyEventHandler? ProcessGridKey;
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum ColumnFilterPopupMode { Default, Classic, Excel, CheckedList, DateSmart, DateAlt }
    public enum FixedStyle { None, Left, Right }

    public partial class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public DefaultBoolean AllowSortBool { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; } = true;
        public bool TabStop { get; set; } = true;
        public bool AllowMerge { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
        public bool Printable { get; set; } = true;
        public DefaultBoolean AllowSummaryMenu { get; set; }
    }

    public partial class OptionsFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
        public DevExpress.XtraGrid.Columns.AutoFilterCondition AutoFilterCondition { get; set; }
        public DevExpress.XtraGrid.Columns.FilterPopupMode FilterPopupMode { get; set; }
    }
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith }
    public enum FilterPopupMode { Default, List, CheckedList, Date, DateSmart }

    public partial class AppearanceColumn
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject Cell { get; } = new AppearanceObject();
    }

    public partial class GridColumnSummaryItem : DevExpress.XtraGrid.GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType type, string fieldName, string displayFormat) : base(type, fieldName, displayFormat) { }
        public GridColumnSummaryItem(SummaryItemType type) { SummaryType = type; }
    }
    public partial class GridColumnSummaryItemCollection : List<GridColumnSummaryItem>
    {
        public GridColumnSummaryItem Add(SummaryItemType type, string fieldName, string fmt) { var i = new GridColumnSummaryItem(type, fieldName, fmt); base.Add(i); return i; }
        public GridColumnSummaryItem Add(SummaryItemType type) { var i = new GridColumnSummaryItem(type); base.Add(i); return i; }
        public void AddRange(GridColumnSummaryItem[] items) => base.AddRange(items);
    }

    /// <summary>A grid column: the data source's property named by FieldName.</summary>
    public partial class GridColumn
    {
        private bool _visible;
        private int _visibleIndex = -1;
        public ColumnView? View { get; internal set; }
        public GridColumn() { }
        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public string CustomizationCaption { get; set; } = "";
        public string ToolTip { get; set; } = "";
        public bool Visible { get => _visible; set { _visible = value; if (value && _visibleIndex < 0) _visibleIndex = View?.Columns.Count(c => c.Visible) ?? 0; if (!value) _visibleIndex = -1; View?.Rebuild(); } }
        public int VisibleIndex { get => _visibleIndex; set { _visibleIndex = value; _visible = value >= 0; View?.Rebuild(); } }
        public int AbsoluteIndex => View?.Columns.IndexOf(this) ?? -1;
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public FixedStyle Fixed { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsFilter OptionsFilter { get; } = new OptionsFilter();
        public AppearanceObject AppearanceHeader => _appHeader;
        private readonly AppearanceObjectEx _appHeader = new AppearanceObjectEx(), _appCell = new AppearanceObjectEx();
        public AppearanceObject AppearanceCell => _appCell;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public RepositoryItem? ColumnEdit { get; set; }
        private RepositoryItem? _defaultEdit;
        /// <summary>The editor the column's cells use: its ColumnEdit, else a text editor of its own.</summary>
        public RepositoryItem RealColumnEdit => ColumnEdit ?? (_defaultEdit ??= new RepositoryItemTextEdit());
        public DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum ShowButtonMode { get; set; }
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public bool AllowSummaryMenu { get; set; } = true;
        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; } = "";
        public ColumnSortOrder SortOrder { get; set; }
        public int SortIndex { get; set; } = -1;
        public int GroupIndex { get; set; } = -1;
        public object? Tag { get; set; }
        public Image? Image { get; set; }
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
        public DevExpress.XtraGrid.Views.Base.ColumnView? ViewBase => View;
        public Type ColumnType => View?.PropertyType(FieldName) ?? typeof(object);
        public string FilterString { get; set; } = "";
        /// <summary>
        /// BestFit leaves Width unchanged in this stub. The library resizes the column to fit its
        /// header and cell contents.
        /// </summary>
        public void BestFit() { }
        public bool ReadOnly => OptionsColumn.ReadOnly || !OptionsColumn.AllowEdit;
        public override string ToString() => Caption;
    }
    internal partial class AppearanceObjectEx : AppearanceObject { }

    public partial class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> _items = new List<GridColumn>();
        private readonly ColumnView _view;
        internal GridColumnCollection(ColumnView view) { _view = view; }
        public int Count => _items.Count;
        public GridColumn this[int index] => _items[index];
        public GridColumn this[string fieldName] => _items.FirstOrDefault(c => c.FieldName == fieldName) ?? _items.FirstOrDefault(c => c.Name == fieldName)!;
        public GridColumn ColumnByFieldName(string fieldName) => _items.FirstOrDefault(c => c.FieldName == fieldName)!;
        public GridColumn ColumnByName(string name) => _items.FirstOrDefault(c => c.Name == name)!;
        public GridColumn Add() { var c = new GridColumn(); Add(c); return c; }
        public void Add(GridColumn c) { c.View = _view; _items.Add(c); _view.Rebuild(); }
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName, Caption = fieldName, Name = "col" + fieldName }; Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; _view.Rebuild(); return c; }
        public void AddRange(GridColumn[] cols) { foreach (var c in cols) { c.View = _view; _items.Add(c); } _view.Rebuild(); }
        public void Remove(GridColumn c) { _items.Remove(c); _view.Rebuild(); }
        public void Clear() { _items.Clear(); _view.Rebuild(); }
        public int IndexOf(GridColumn c) => _items.IndexOf(c);
        public bool Contains(GridColumn c) => _items.Contains(c);
        public IEnumerator<GridColumn> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }

    public partial class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder order) { Column = column; SortOrder = order; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public static class GridColumnSortInfoCollectionExtensions
    {
        /// <summary>Replaces the view's sort columns with the given ones.</summary>
        public static void ClearAndAddRange(this List<GridColumnSortInfo> sortInfo, GridColumnSortInfo[] sortInfos)
        {
            sortInfo.Clear();
            sortInfo.AddRange(sortInfos);
        }
    }
}
