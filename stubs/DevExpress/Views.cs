// Stand-in for DevExpress (WinForms suite): the grid views (DevExpress.XtraGrid.Views.*): the columns, the focused
// and selected rows, cell values and the view events, over the GridControl's DataGridView. Called members only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class BaseView : Component, ISupportInitialize
    {
        public virtual GridControl? GridControl { get; set; }
        public string Name { get; set; } = "";
        public object? Tag { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        public virtual void BeginUpdate() { }
        public virtual void EndUpdate() { }
        public virtual void RefreshData() { }
        /// <summary>
        /// LayoutChanged rebinds the whole table here through RefreshData, which also moves the
        /// focus back to the first row; in DevExpress it only recalculates the view's layout.
        /// </summary>
        public void LayoutChanged() => RefreshData();
        public bool IsDetailView => false;
        public string ViewCaption { get; set; } = "";
        public virtual void Invalidate() => GridControl?.Table.Invalidate();
    }

    public partial class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public partial class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object? value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object? Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public partial class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public GridColumn? Column { get; internal set; }
        public object? Value { get; internal set; }
        public string DisplayText { get; set; } = "";
        public int ListSourceRowIndex { get; internal set; }
        public bool IsForGroupRow => false;
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public partial class CustomColumnDataEventArgs : EventArgs
    {
        public GridColumn? Column { get; internal set; }
        public object? Value { get; set; }
        public int ListSourceRowIndex { get; internal set; }
        public object? Row { get; internal set; }
        public bool IsGetData { get; internal set; } = true;
        public bool IsSetData => !IsGetData;
    }

    public partial class CustomRowCellEditEventArgs : EventArgs
    {
        public int RowHandle { get; internal set; }
        public GridColumn? Column { get; internal set; }
        public RepositoryItem? RepositoryItem { get; set; }
    }

    public partial class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool AllowPixelScrolling { get; set; }
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
        public DevExpress.XtraGrid.Views.Grid.EditorShowMode EditorShowMode { get; set; }
        public bool SmartVertScrollBar { get; set; } = true;
        public bool KeepFocusedRowOnUpdate { get; set; } = true;
        public bool FocusLeaveOnTab { get; set; }
        public bool KeepGroupExpandedOnSorting { get; set; } = true;
    }
    public partial class ColumnViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool InvertSelection { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; }
        public int CheckBoxSelectorColumnWidth { get; set; }
        public bool ResetSelectionClickOutsideCheckboxSelector { get; set; }
    }
    public partial class ColumnViewOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowGroupedColumns { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowViewCaption { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
        public bool ShowErrorPanel { get; set; }
        public bool AllowCellMerge { get; set; }
        public DevExpress.XtraGrid.Views.Grid.NewItemRowPosition NewItemRowPosition { get; set; }
        public DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode GroupFooterShowMode { get; set; }
        public bool AllowHtmlDrawHeaders { get; set; }
        public bool BestFitMaxRowCount { get; set; }
        public bool ShowPreview { get; set; }
        public DevExpress.XtraEditors.WaitAnimationOptions WaitAnimationOptions { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
    }
    public partial class ColumnViewOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowRowSizing { get; set; }
        public bool AllowBandMoving { get; set; } = true;
    }
    public partial class ColumnViewOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
        public bool ShowSplitItem { get; set; } = true;
        public bool ShowConditionalFormattingItem { get; set; }
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowDateTimeGroupIntervalItems { get; set; } = true;
    }
    public partial class ColumnViewOptionsFind
    {
        public bool AlwaysVisible { get; set; }
        public bool AllowFindPanel { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowFindButton { get; set; } = true;
        public bool ShowClearButton { get; set; } = true;
        public int FindDelay { get; set; }
        public string FindNullPrompt { get; set; } = "";
    }
    public partial class ColumnViewOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
        public bool AllowZoomDetail { get; set; } = true;
        public bool AllowOnlyOneMasterRowExpanded { get; set; }
        public bool ShowDetailTabs { get; set; } = true;
        public bool AllowExpandEmptyDetails { get; set; }
        public bool SmartDetailExpand { get; set; } = true;
    }
    public partial class ColumnViewOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
        public bool PrintHeader { get; set; } = true;
        public bool ExpandAllDetails { get; set; }
        public bool PrintDetails { get; set; }
    }
    public partial class ColumnViewOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool ShowAllTableValuesInFilterPopup { get; set; }
        public DevExpress.XtraGrid.Columns.ColumnFilterPopupMode ColumnFilterPopupMode { get; set; }
        public bool UseNewCustomFilterDialog { get; set; }
    }
    public partial class ColumnViewOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
        public bool EnterMoveNextColumn { get; set; }
        public bool AutoMoveRowFocus { get; set; } = true;
    }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never, ChildColumn }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public partial class ColumnViewOptionsClipboard
    {
        public DefaultBoolean AllowCopy { get; set; }
        public DefaultBoolean CopyColumnHeaders { get; set; }
        public DevExpress.Export.ClipboardMode ClipboardMode { get; set; }
        public DefaultBoolean AllowCsvFormat { get; set; }
        public DefaultBoolean AllowExcelFormat { get; set; }
    }

    public partial class ViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
    }

    /// <summary>A view with columns over the grid's rows; row handles are the data source's indexes.</summary>
    public partial class ColumnView : BaseView
    {
        public const int InvalidRowHandle = int.MinValue + 1;
        public ColumnView() { Columns = new GridColumnCollection(this); }
        public GridColumnCollection Columns { get; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
        public ColumnViewOptionsView OptionsView { get; } = new ColumnViewOptionsView();
        public ColumnViewOptionsCustomization OptionsCustomization { get; } = new ColumnViewOptionsCustomization();
        public ColumnViewOptionsMenu OptionsMenu { get; } = new ColumnViewOptionsMenu();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public ColumnViewOptionsDetail OptionsDetail { get; } = new ColumnViewOptionsDetail();
        public ColumnViewOptionsPrint OptionsPrint { get; } = new ColumnViewOptionsPrint();
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public ColumnViewOptionsNavigation OptionsNavigation { get; } = new ColumnViewOptionsNavigation();
        public ViewAppearances Appearance { get; } = new ViewAppearances();
        public ViewAppearances AppearancePrint { get; } = new ViewAppearances();
        public ColumnViewOptionsClipboard OptionsClipboard { get; } = new ColumnViewOptionsClipboard();
        public int DetailHeight { get; set; } = 350;
        public object? DataSource => GridControl?.DataSource;
        /// <summary>The editor of the cell being edited: none here, cells are edited in the grid's own cell editors.</summary>
        public DevExpress.XtraEditors.BaseEdit? ActiveEditor => null;
        public void RefreshEditor(bool updateEditorValue) => Table?.Refresh();
        public int GetFocusedDataSourceRowIndex() => FocusedRowHandle;
        public bool IsVisible => GridControl?.Visible ?? false;
        public void ShowLoadingPanel() { }
        public void HideLoadingPanel() { }
        public void StartIncrementalSearch(string text) { }
        public event EventHandler? FocusedRowLoaded;
        public event DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler? RowCellClick;
        public event EventHandler? ColumnPositionChanged;
        public DevExpress.XtraGrid.StyleFormatConditionCollection FormatConditions { get; } = new DevExpress.XtraGrid.StyleFormatConditionCollection();
        public DevExpress.XtraGrid.GridGroupSummaryItemCollection GroupSummary { get; } = new DevExpress.XtraGrid.GridGroupSummaryItemCollection();
        /// <summary>
        /// SortInfo, ActiveFilterString and FindFilterText are only stored in this stub: rows are
        /// never sorted or filtered by them, and ClearSorting and ApplyFindFilter change nothing on
        /// screen, whereas DevExpress reorders and filters the rows.
        /// </summary>
        public List<GridColumnSortInfo> SortInfo { get; } = new List<GridColumnSortInfo>();
        public string ActiveFilterString { get; set; } = "";
        public bool ActiveFilterEnabled { get; set; } = true;
        public string FindFilterText { get; set; } = "";
        public bool Editable => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;

        private int _suspend;
        private int _focused = InvalidRowHandle;
        private bool _rebuilding;
        internal DataGridView? Table => GridControl?.Table;
        private IList Rows => GridControl?.Rows ?? new object[0];

        public override void BeginUpdate() => _suspend++;
        public override void EndUpdate() { if (_suspend > 0) _suspend--; Rebuild(); }
        public void BeginDataUpdate() => BeginUpdate();
        public void EndDataUpdate() => EndUpdate();
        public void BeginSort() => BeginUpdate();
        public void EndSort() => EndUpdate();
        public override void RefreshData() => Rebuild();
        public void RefreshRow(int rowHandle) => Table?.InvalidateRow(rowHandle >= 0 && rowHandle < (Table?.RowCount ?? 0) ? rowHandle : 0);
        public void PopulateColumns() { foreach (var p in ItemProperties()) if (Columns.ColumnByFieldName(p.Name) == null) Columns.AddVisible(p.Name); }

        internal Type? ItemType()
        {
            var rows = Rows;
            var t = rows.GetType();
            if (t.IsGenericType) return t.GetGenericArguments()[0];
            if (t.IsArray) return t.GetElementType();
            return rows.Count > 0 ? rows[0]?.GetType() : null;
        }
        internal PropertyInfo[] ItemProperties() => ItemType()?.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0).ToArray() ?? new PropertyInfo[0];
        internal Type? PropertyType(string fieldName) => ItemType()?.GetProperty(fieldName)?.PropertyType;

        /// <summary>Lays the columns out again and rebinds the rows.</summary>
        internal void Rebuild()
        {
            var table = Table;
            if (table == null || _suspend > 0 || _rebuilding) return;
            _rebuilding = true;
            try
            {
                table.DataSource = null;
                table.Columns.Clear();
                var visible = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
                // Columns created by AutoPopulateColumns exist only in the DataGridView here, so
                // Columns stays empty and ColumnByFieldName, VisibleColumns and
                // GetRowCellDisplayText find no column for them; DevExpress creates GridColumn
                // objects in Columns.
                if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns)
                    foreach (var p in ItemProperties())
                        table.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = p.Name, HeaderText = p.Name, Name = p.Name });
                foreach (var c in visible)
                {
                    DataGridViewColumn col = c.ColumnEdit is RepositoryItemCheckEdit || PropertyType(c.FieldName) == typeof(bool)
                        ? new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    col.DataPropertyName = c.FieldName;
                    col.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                    col.HeaderText = string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption;
                    col.Width = c.Width > 0 ? c.Width : 75;
                    col.ReadOnly = !Editable || c.ReadOnly;
                    col.Tag = c;
                    col.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
                    table.Columns.Add(col);
                }
                table.ReadOnly = !Editable;
                table.MultiSelect = OptionsSelection.MultiSelect;
                table.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
                table.RowHeadersVisible = OptionsView.ShowIndicator;
                var ds = GridControl!.DataSource;
                if (ds is IListSource || ds is IList) table.DataSource = ds;
                else if (ds != null) table.DataSource = Rows;
                // Every rebuild puts the focus back on row 0, or on no row when the table is
                // empty, so RefreshData, EndUpdate, DeleteRow and AddNewRow all move it and raise
                // FocusedRowChanged if it changed; DevExpress keeps the focused row across such
                // refreshes.
                var prev = _focused;
                _focused = table.RowCount > 0 ? 0 : InvalidRowHandle;
                if (prev != _focused) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, _focused));
            }
            finally { _rebuilding = false; }
        }

        internal void OnTableSelectionChanged()
        {
            if (_rebuilding || Table == null) return;
            var now = Table.CurrentCell?.RowIndex ?? InvalidRowHandle;
            if (now != _focused)
            {
                var prev = _focused;
                _focused = now;
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now));
                FocusedRowObjectChanged?.Invoke(this, EventArgs.Empty);
            }
            SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs(DevExpress.Data.CollectionChangeAction.Refresh, _focused));
            var col = Table.CurrentCell?.OwningColumn?.Tag as GridColumn;
            if (col != _focusedColumn) { _focusedColumn = col; FocusedColumnChanged?.Invoke(this, EventArgs.Empty); }
        }
        private GridColumn? _focusedColumn;

        internal void OnTableCellValueChanged(int row, int col)
        {
            if (_rebuilding || Table == null || row < 0 || col < 0) return;
            if (Table.Columns[col].Tag is GridColumn gc)
            {
                var v = Table.Rows[row].Cells[col].Value;
                // CellValueChanging is raised here after the DataGridView has stored the value,
                // with the same arguments as CellValueChanged; DevExpress raises it while the
                // editor's value is still changing, before the value is posted.
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(row, gc, v));
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, gc, v));
                (gc.ColumnEdit as RepositoryItemCheckEdit)?.RaiseCheckedChanged(this);
                gc.ColumnEdit?.RaiseEditValueChanged(this);
            }
        }
        internal void OnTableDoubleClick() => DoubleClick?.Invoke(this, EventArgs.Empty);
        /// <summary>A mouse button pressed or released on the grid, as DevExpress' arguments a handler can mark handled.</summary>
        internal DevExpress.Utils.DXMouseEventArgs OnTableMouse(bool down, MouseEventArgs e)
        {
            var args = new DevExpress.Utils.DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
            (down ? MouseDown : MouseUp)?.Invoke(this, args);
            return args;
        }
        internal void OnTableCellClick(int row, int col)
        {
            Click?.Invoke(this, EventArgs.Empty);
            RowClick?.Invoke(this, new RowClickEventArgs(row));
            if (row >= 0 && col >= 0) RowCellClick?.Invoke(this, new DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs(row, Table!.Columns[col].Tag as GridColumn) { CellValue = Table.Rows[row].Cells[col].Value });
            // Any click on a cell of a button-edit column raises the first button's click in this
            // stub; DevExpress raises ButtonClick only when a button itself is pressed.
            if (row >= 0 && col >= 0 && Table!.Columns[col].Tag is GridColumn gc && gc.ColumnEdit is RepositoryItemButtonEdit be && be.Buttons.Count > 0)
                be.RaiseButtonClick(this, be.Buttons[0]);
        }
        internal void OnTableCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0 || Table == null) return;
            foreach (var fc in FormatConditions)
            {
                if (fc.Column == null || !fc.Appearance.Options.UseBackColor && !fc.Appearance.Options.UseForeColor) continue;
                var own = Table.Columns[e.ColumnIndex].Tag as GridColumn;
                if (!fc.ApplyToRow && own != fc.Column) continue;
                var v = GetRowCellValue(e.RowIndex, fc.Column);
                bool eq = v != null && fc.Value1 != null && (Equals(v, fc.Value1) || v.ToString() == fc.Value1.ToString() || (v is bool bv && bv == (fc.Value1.ToString() == "1")));
                // Only Equal and NotEqual conditions can match in this stub; every other condition
                // never matches, while DevExpress evaluates conditions such as Greater and Between
                // too.
                bool hit = fc.Condition == DevExpress.XtraGrid.FormatConditionEnum.Equal ? eq : fc.Condition == DevExpress.XtraGrid.FormatConditionEnum.NotEqual && !eq;
                if (!hit) continue;
                if (fc.Appearance.Options.UseBackColor) e.CellStyle.BackColor = fc.Appearance.BackColor;
                if (fc.Appearance.Options.UseForeColor) e.CellStyle.ForeColor = fc.Appearance.ForeColor;
            }
            // A lookup column shows its item's display text, as the real grid does.
            if (Table.Columns[e.ColumnIndex].Tag is GridColumn lookup && lookup.ColumnEdit is RepositoryItemLookUpEdit edit)
            {
                e.Value = edit.GetDisplayValueByKeyValue(e.Value)?.ToString() ?? edit.NullText;
                e.FormattingApplied = true;
            }
            if (Table.Columns[e.ColumnIndex].Tag is GridColumn gc && CustomColumnDisplayText != null)
            {
                var a = new CustomColumnDisplayTextEventArgs { Column = gc, Value = e.Value, ListSourceRowIndex = e.RowIndex, DisplayText = gc.DisplayFormat.GetDisplayText(e.Value) };
                CustomColumnDisplayText(this, a);
                e.Value = a.DisplayText; e.FormattingApplied = true;
            }
        }

        public int RowCount => Rows.Count;
        public int DataRowCount => Rows.Count;
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < Rows.Count;
        public bool IsDataRow(int rowHandle) => IsValidRowHandle(rowHandle);
        public bool IsGroupRow(int rowHandle) => false;
        public bool IsNewItemRow(int rowHandle) => false;
        public int GetDataSourceRowIndex(int rowHandle) => rowHandle;
        public int GetRowHandle(int dataSourceIndex) => dataSourceIndex;
        public int GetVisibleIndex(int rowHandle) => rowHandle;
        public int GetVisibleRowHandle(int visibleIndex) => visibleIndex;
        public object? GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? Rows[rowHandle] : null;
        public object? GetFocusedRow() => GetRow(FocusedRowHandle);
        public object? GetFocusedDataRow() => GetFocusedRow();
        public System.Data.DataRow? GetDataRow(int rowHandle) => GetRow(rowHandle) as System.Data.DataRow ?? (GetRow(rowHandle) as System.Data.DataRowView)?.Row;
        public System.Data.DataRow? GetFocusedDataRowEx() => GetDataRow(FocusedRowHandle);
        public int FocusedRowHandle
        {
            get => _focused;
            set
            {
                var table = Table;
                if (table != null && value >= 0 && value < table.RowCount && table.ColumnCount > 0)
                {
                    var firstVisible = table.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
                    if (firstVisible != null) table.CurrentCell = table.Rows[value].Cells[firstVisible.Index];
                }
                else if (table != null && value < 0) table.ClearSelection();
                if (value != _focused) { var prev = _focused; _focused = value; FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, value)); }
            }
        }
        /// <summary>
        /// TopRowIndex is only stored here and does not scroll the table, as it does in DevExpress.
        /// </summary>
        public int TopRowIndex { get; set; }
        /// <summary>
        /// Setting FocusedColumn here changes only the stored column and does not move the current
        /// cell or raise FocusedColumnChanged, as DevExpress does.
        /// </summary>
        public GridColumn? FocusedColumn { get => _focusedColumn; set => _focusedColumn = value; }
        public string FocusedValue => GetFocusedRowCellValue(FocusedColumn!)?.ToString() ?? "";
        public object? EditingValue { get; set; }
        public bool IsEditing => Table?.IsCurrentCellInEditMode ?? false;

        public object? GetRowCellValue(int rowHandle, string fieldName)
        {
            var row = GetRow(rowHandle);
            if (row == null) return null;
            if (row is System.Data.DataRowView drv) return drv.Row.Table.Columns.Contains(fieldName) ? drv[fieldName] : null;
            if (row is System.Data.DataRow dr) return dr.Table.Columns.Contains(fieldName) ? dr[fieldName] : null;
            return row.GetType().GetProperty(fieldName)?.GetValue(row);
        }
        public object? GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        /// <summary>
        /// The display text here comes only from DisplayFormat: neither a lookup editor's text nor
        /// a CustomColumnDisplayText handler is applied, as they are in DevExpress and in
        /// OnTableCellFormatting.
        /// </summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => column.DisplayFormat.GetDisplayText(GetRowCellValue(rowHandle, column));
        public string GetRowCellDisplayText(int rowHandle, string fieldName) => Columns[fieldName]?.DisplayFormat.GetDisplayText(GetRowCellValue(rowHandle, fieldName)) ?? GetRowCellValue(rowHandle, fieldName)?.ToString() ?? "";
        public object? GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public object? GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
        public string GetFocusedDisplayText() => GetFocusedRowCellValue(FocusedColumn!)?.ToString() ?? "";

        public void SetRowCellValue(int rowHandle, string fieldName, object? value)
        {
            var row = GetRow(rowHandle);
            if (row == null) return;
            if (row is System.Data.DataRowView drv) drv[fieldName] = value ?? DBNull.Value;
            else if (row is System.Data.DataRow dr) dr[fieldName] = value ?? DBNull.Value;
            else
            {
                var p = row.GetType().GetProperty(fieldName);
                if (p == null || !p.CanWrite) return;
                var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                p.SetValue(row, value == null || t.IsInstanceOfType(value) ? value : (t.IsEnum ? Enum.ToObject(t, value) : Convert.ChangeType(value, t)));
            }
            Table?.InvalidateRow(rowHandle);
            var col = Columns.ColumnByFieldName(fieldName);
            if (col != null) CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, col, value));
        }
        public void SetRowCellValue(int rowHandle, GridColumn column, object? value) => SetRowCellValue(rowHandle, column.FieldName, value);
        public void SetFocusedRowCellValue(string fieldName, object? value) => SetRowCellValue(FocusedRowHandle, fieldName, value);
        public void SetFocusedRowCellValue(GridColumn column, object? value) => SetRowCellValue(FocusedRowHandle, column, value);
        public void SetFocusedValue(object? value) { if (FocusedColumn != null) SetFocusedRowCellValue(FocusedColumn, value); }

        public int[] GetSelectedRows()
        {
            var table = Table;
            if (table == null) return new int[0];
            var rows = table.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).ToList();
            if (rows.Count == 0 && IsValidRowHandle(_focused)) rows.Add(_focused);
            return rows.Distinct().OrderBy(i => i).ToArray();
        }
        public int SelectedRowsCount => GetSelectedRows().Length;
        /// <summary>Selects the rows from one handle to the other, both included.</summary>
        public void SelectRows(int startRowHandle, int endRowHandle) { for (var h = Math.Min(startRowHandle, endRowHandle); h <= Math.Max(startRowHandle, endRowHandle); h++) SelectRow(h); }
        public void SelectRow(int rowHandle) { if (Table != null && rowHandle >= 0 && rowHandle < Table.RowCount) Table.Rows[rowHandle].Selected = true; }
        public void UnselectRow(int rowHandle) { if (Table != null && rowHandle >= 0 && rowHandle < Table.RowCount) Table.Rows[rowHandle].Selected = false; }
        public void SelectAll() => Table?.SelectAll();
        public void ClearSelection() => Table?.ClearSelection();
        public void SelectRange(int start, int end) { for (int i = Math.Min(start, end); i <= Math.Max(start, end); i++) SelectRow(i); }
        public bool IsRowSelected(int rowHandle) => GetSelectedRows().Contains(rowHandle);
        public void MoveFirst() => FocusedRowHandle = 0;
        public void MoveLast() => FocusedRowHandle = RowCount - 1;
        public void MoveNext() => FocusedRowHandle = Math.Min(RowCount - 1, _focused + 1);
        public void MovePrev() => FocusedRowHandle = Math.Max(0, _focused - 1);
        public void MoveBy(int delta) => FocusedRowHandle = Math.Max(0, Math.Min(RowCount - 1, _focused + delta));

        public void DeleteRow(int rowHandle)
        {
            var rows = Rows;
            if (!IsValidRowHandle(rowHandle)) return;
            if (rows is System.Data.DataView dv) dv.Delete(rowHandle);
            else if (!rows.IsReadOnly && !rows.IsFixedSize) rows.RemoveAt(rowHandle);
            Rebuild();
        }
        public void DeleteSelectedRows() { foreach (var r in GetSelectedRows().OrderByDescending(i => i)) DeleteRow(r); }
        /// <summary>
        /// The new item is added to the list at once and stays there, with no pending new-item row
        /// that CancelUpdateCurrentRow could discard, as DevExpress has.
        /// </summary>
        public void AddNewRow()
        {
            var rows = Rows;
            var t = ItemType();
            if (t != null && !rows.IsFixedSize && t.GetConstructor(Type.EmptyTypes) != null)
            {
                var item = Activator.CreateInstance(t);
                rows.Add(item);
                Rebuild();
                InitNewRow?.Invoke(this, new InitNewRowEventArgs(rows.Count - 1));
                FocusedRowHandle = rows.Count - 1;
            }
        }
        /// <summary>
        /// UpdateCurrentRow and PostEditor always return true in this stub without raising
        /// ValidateRow or ValidatingEditor; DevExpress validates and returns false when validation
        /// fails.
        /// </summary>
        public bool UpdateCurrentRow() { Table?.EndEdit(); return true; }
        public bool PostEditor() { Table?.EndEdit(); return true; }
        public void CloseEditor() => Table?.EndEdit();
        public void HideEditor() => Table?.CancelEdit();
        public void ShowEditor() => Table?.BeginEdit(true);
        public void CancelUpdateCurrentRow() => Table?.CancelEdit();
        public void ClearSorting() => SortInfo.Clear();
        public void ClearColumnsFilter() => ActiveFilterString = "";
        public void ClearFindFilter() => FindFilterText = "";
        public void ApplyFindFilter(string text) => FindFilterText = text;
        public void ShowFindPanel() { }
        public void HideFindPanel() { }
        public void ShowCustomization() { }
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public void ClearGrouping() { }
        public void InvalidateRow(int rowHandle) => RefreshRow(rowHandle);
        public void InvalidateRowCell(int rowHandle, GridColumn col) => RefreshRow(rowHandle);
        public void RefreshRowCell(int rowHandle, GridColumn col) => RefreshRow(rowHandle);
        /// <summary>
        /// CopyToClipboard does nothing in this stub, while DevExpress copies the selected rows;
        /// the layout save and restore methods below likewise neither write nor read anything.
        /// </summary>
        public void CopyToClipboard() { }
        public void SaveLayoutToXml(string path) { }
        public void RestoreLayoutFromXml(string path) { }
        public void SaveLayoutToStream(Stream s) { }
        public void RestoreLayoutFromStream(Stream s) { }
        public bool IsFirstRow => _focused == 0;
        public bool IsLastRow => _focused == RowCount - 1;
        public GridColumn? GetVisibleColumn(int index) => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ElementAtOrDefault(index);
        public List<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
        public object? GetListSourceRowCellValue(int listSourceRowIndex, string fieldName) => GetRowCellValue(listSourceRowIndex, fieldName);
        public object? GetListSourceRowCellValue(int listSourceRowIndex, GridColumn col) => GetRowCellValue(listSourceRowIndex, col);
        /// <summary>
        /// Column errors are dropped in this stub, so HasColumnErrors always returns false;
        /// DevExpress keeps and shows them.
        /// </summary>
        public void SetColumnError(GridColumn? column, string error) { }
        public bool HasColumnErrors => false;
        public void ClearColumnErrors() { }

        internal void ExportToCsv(string path)
        {
            var cols = VisibleColumns.Count > 0 ? VisibleColumns : ItemProperties().Select(p => new GridColumn { FieldName = p.Name, Caption = p.Name }).ToList();
            using var w = new StreamWriter(path);
            w.WriteLine(string.Join(";", cols.Select(c => c.Caption)));
            for (int i = 0; i < RowCount; i++) w.WriteLine(string.Join(";", cols.Select(c => GetRowCellDisplayText(i, c))));
        }

        public event FocusedRowChangedEventHandler? FocusedRowChanged;
        public event EventHandler? FocusedRowObjectChanged;
        public event EventHandler? FocusedColumnChanged;
        public event DevExpress.Data.SelectionChangedEventHandler? SelectionChanged;
        public event CellValueChangedEventHandler? CellValueChanged;
        public event CellValueChangedEventHandler? CellValueChanging;
        public event CustomColumnDisplayTextEventHandler? CustomColumnDisplayText;
        public event EventHandler<CustomColumnDataEventArgs>? CustomUnboundColumnData;
        public event DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler? InitNewRow;
        public event EventHandler? DoubleClick;
        public event EventHandler? Click;
        public event DevExpress.XtraGrid.Views.Grid.RowClickEventHandler? RowClick;
        public event EventHandler? ColumnFilterChanged;
        public event EventHandler? DataSourceChanged;
        public event EventHandler? RowCountChanged;
        public event KeyEventHandler? KeyDown;
        public event KeyPressEventHandler? KeyPress;
        public event KeyEventHandler? KeyUp;
        public event MouseEventHandler? MouseDown;
        public event MouseEventHandler? MouseUp;
        public event CancelEventHandler? ShowingEditor;
        public event EventHandler? ShownEditor;
        public event EventHandler? HiddenEditor;
        public event BaseContainerValidateEditorEventHandler? ValidatingEditor;
        public event ValidateRowEventHandler? ValidateRow;
        public event RowObjectEventHandler? RowUpdated;
        public event EventHandler? Layout;
        public event EventHandler? EndSorting;
        public event EventHandler? ColumnChanged;
        public event CustomRowCellEditEventHandler? CustomRowCellEdit;
        public event CustomRowCellEditEventHandler? CustomRowCellEditForEditing;
        public event InvalidRowExceptionEventHandler? InvalidRowException;
        public event InvalidValueExceptionEventHandler? InvalidValueException;
    }

    public partial class RowCellCustomDrawInfo
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string DisplayText { get; set; } = "";
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
    public class RowCellCustomDrawEventArgs : EventArgs, CustomDrawEventArgs
    {
        public RowCellCustomDrawInfo Info { get; } = new RowCellCustomDrawInfo();
        public int RowHandle { get; internal set; }
        public DevExpress.XtraGrid.Columns.GridColumn? Column { get; internal set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object? CellValue { get; internal set; }
        public string DisplayText { get; set; } = "";
        public Rectangle Bounds { get; internal set; }
        public Graphics? Graphics { get; internal set; }
        public bool Handled { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    /// <summary>The base of the cell-drawing arguments: the appearance that the grid then paints.</summary>
    public interface CustomDrawEventArgs
    {
        AppearanceObject Appearance { get; }
    }
    public partial class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public object? Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
    public partial class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object? row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object? Row { get; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);
    public partial class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object? row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object? Row { get; }
    }
    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);
    public enum ExceptionMode { DisplayError, ThrowException, NoAction, Ignore }
    public partial class InvalidRowExceptionEventArgs : EventArgs
    {
        public ExceptionMode ExceptionMode { get; set; }
        public string ErrorText { get; set; } = "";
        public Exception? Exception { get; set; }
    }
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);
    public partial class InvalidValueExceptionEventArgs : InvalidRowExceptionEventArgs { public object? Value { get; set; } }
    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
    public enum GridMenuType { Column, Group, Summary, Row, User, AutoFilter }

    public partial class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(int rowHandle, DevExpress.XtraGrid.Columns.GridColumn? column) : base(MouseButtons.Left, 1, 0, 0, 0) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public DevExpress.XtraGrid.Columns.GridColumn? Column { get; }
        public object? CellValue { get; internal set; }
        public bool Handled { get; set; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public partial class InitNewRowEventArgs : EventArgs { public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; } public int RowHandle { get; } }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public partial class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(int rowHandle) : base(MouseButtons.Left, 1, 0, 0, 0) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public bool Handled { get; set; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public partial class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, DevExpress.XtraGrid.Columns.GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public DevExpress.XtraGrid.Columns.GridColumn Column { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object? CellValue { get; internal set; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    public partial class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool HighPriority { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public partial class PopupMenuShowingEventArgs : EventArgs
    {
        public GridMenuType MenuType { get; internal set; } = GridMenuType.Row;
        public DevExpress.XtraGrid.Menu.GridViewMenu? Menu { get; set; }
        public ViewInfo.GridHitInfo HitInfo { get; internal set; } = new ViewInfo.GridHitInfo();
        public bool Allow { get; set; } = true;
        public Point Point { get; internal set; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public partial class GridViewOptions { }

    public partial class GridView : ColumnView
    {
        public GridView() { }
        public GridView(DevExpress.XtraGrid.GridControl grid) { GridControl = grid; }
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int GroupCount => 0;
        public int IndicatorWidth { get; set; } = -1;
        public string GroupPanelText { get; set; } = "";
        public string NewItemRowText { get; set; } = "";
        public object? Images { get; set; }
        public int HorzScrollStep { get; set; }
        public int FixedLineWidth { get; set; }
        public void BestFitColumns() => Table?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        public void BestFitColumns(bool b) => BestFitColumns();
        public void ExpandMasterRow(int rowHandle) { }
        public void CollapseMasterRow(int rowHandle) { }
        public void ShowPopupEditForm() { }
        public ViewInfo.GridHitInfo CalcHitInfo(Point p)
        {
            var info = new ViewInfo.GridHitInfo();
            var t = Table;
            if (t == null) return info;
            var h = t.HitTest(p.X, p.Y);
            info.RowHandle = h.RowIndex;
            info.Column = h.ColumnIndex >= 0 ? t.Columns[h.ColumnIndex].Tag as DevExpress.XtraGrid.Columns.GridColumn : null;
            info.InRow = h.RowIndex >= 0; info.InRowCell = h.RowIndex >= 0 && h.ColumnIndex >= 0;
            info.InColumn = h.Type == DataGridViewHitTestType.ColumnHeader; info.InColumnPanel = info.InColumn;
            // A click on a row header gives HitTest None here, with InRowIndicator always false;
            // DevExpress reports RowIndicator.
            info.HitTest = info.InRowCell ? ViewInfo.GridHitTest.RowCell : info.InColumn ? ViewInfo.GridHitTest.Column : ViewInfo.GridHitTest.None;
            return info;
        }
        public ViewInfo.GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        internal void OnTableRightClick(Control c, Point p)
        {
            // The menu starts empty for every area here, even a column header, where DevExpress
            // fills it with its built-in column items, so nothing shows unless a handler adds
            // items.
            var e = new PopupMenuShowingEventArgs { HitInfo = CalcHitInfo(p), Point = p, Menu = new DevExpress.XtraGrid.Menu.GridViewMenu(this) };
            e.MenuType = e.HitInfo.InColumn ? GridMenuType.Column : GridMenuType.Row;
            PopupMenuShowing?.Invoke(this, e);
            if (e.Allow && e.Menu != null && e.Menu.Items.Count > 0) e.Menu.ShowPopup(c, p);
        }

        public event RowCellStyleEventHandler? RowCellStyle;
        public event RowStyleEventHandler? RowStyle;
        public event RowCellCustomDrawEventHandler? CustomDrawCell;
        public event RowCellCustomDrawEventHandler? CustomDrawRowIndicator;
        public event RowCellCustomDrawEventHandler? CustomDrawColumnHeader;
        public event RowCellCustomDrawEventHandler? CustomDrawFooterCell;
        public event PopupMenuShowingEventHandler? PopupMenuShowing;
        public event EventHandler? MasterRowExpanded;
        public event EventHandler? MasterRowGetChildList;
        public event EventHandler? MasterRowGetRelationName;
        public event EventHandler? MasterRowGetRelationCount;
        public event EventHandler? MasterRowEmpty;
        public event EventHandler? CustomSummaryCalculate;
        public event EventHandler? CustomColumnSort;
        public event EventHandler? CustomRowFilter;
        public event EventHandler? CalcRowHeight;
        public event EventHandler? GroupRowCollapsed;
        public event EventHandler? ColumnWidthChanged;
        public event EventHandler? TopRowChanged;
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Row, RowCell, Column, ColumnButton, RowIndicator, GroupPanel, Footer, EmptyRow }
    public partial class GridHitInfo
    {
        public int RowHandle { get; set; } = DevExpress.XtraGrid.Views.Base.ColumnView.InvalidRowHandle;
        public DevExpress.XtraGrid.Columns.GridColumn? Column { get; set; }
        public bool InRow { get; set; }
        public bool InRowCell { get; set; }
        public bool InColumn { get; set; }
        public bool InColumnPanel { get; set; }
        public bool InGroupRow => false;
        public bool InDataRow => InRow;
        public bool InRowIndicator => false;
        public bool IsValid => true;
        public GridHitTest HitTest { get; set; }
    }
}

namespace DevExpress.XtraGrid.Menu
{
    public partial class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(DevExpress.XtraGrid.Views.Grid.GridView view) { View = view; }
        public DevExpress.XtraGrid.Views.Grid.GridView View { get; }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public partial class GridBand
    {
        public string Caption { get; set; } = "";
        public string Name { get; set; } = "";
        public int Width { get; set; }
        public int VisibleIndex { get; set; }
        public bool Visible { get; set; } = true;
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public List<BandedGridColumn> Columns { get; } = new List<BandedGridColumn>();
        public List<GridBand> Children { get; } = new List<GridBand>();
    }
    public partial class BandedGridColumn : DevExpress.XtraGrid.Columns.GridColumn { public GridBand? OwnerBand { get; set; } }
    public partial class BandedGridView : DevExpress.XtraGrid.Views.Grid.GridView { public List<GridBand> Bands { get; } = new List<GridBand>(); }
    public partial class AdvBandedGridView : BandedGridView { }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public partial class LayoutView : DevExpress.XtraGrid.Views.Base.ColumnView { }
    public partial class LayoutViewColumn : DevExpress.XtraGrid.Columns.GridColumn { }
}
