// Stand-in for SAP Business One's UI API (SAPbouiCOM): the objects of the client's own forms (form, items,
// buttons, combos, grids, data tables, data sources). They are interfaces, as in the client's API: only the client
// hands them out, and no SAP form is open here, so nothing implements them. Called members only.
namespace SAPbouiCOM
{
    public enum BoExpandType { et_ValueOnly = 0, et_DescriptionOnly = 1, et_ValueDescription = 2, et_DescriptionDashValue = 3 }
    public enum BoComboDisplayType { cdt_Value = 0, cdt_Description = 1, cdt_Both = 2 }
    public enum BoGridColumnType { gct_EditText = 0, gct_ComboBox = 1, gct_CheckBox = 2, gct_Picture = 3 }
    public enum BoOrderType { ot_SelectionOrder = 0, ot_RowOrder = 1 }
    public enum BoFieldsType { ft_NotDefined = 0, ft_AlphaNumeric = 1, ft_Integer = 2, ft_Text = 3, ft_Date = 4, ft_Float = 5, ft_ShortNumber = 6, ft_Quantity = 7, ft_Price = 8, ft_Rate = 9, ft_Measure = 10, ft_Sum = 11, ft_Percent = 12 }
    public enum BoCellClickType { ct_Regular = 0, ct_Double = 1, ct_Collapsed = 2, ct_Linked = 3 }
    public enum BoSearchKey { psk_Index = 0, psk_ByValue = 1, psk_ByDescription = 2 }
    public enum BoFormItemTypes { it_BUTTON = 4, it_STATIC = 8, it_EDIT = 16, it_FOLDER = 99, it_GRID = 128, it_BUTTON_COMBO = 129 }

    /// <summary>An event of one item (button, combo), handed to the item's own handlers.</summary>
    public partial class SBOItemEventArg : System.EventArgs
    {
        public string ItemUID { get; set; } = "";
        public bool BeforeAction { get; set; }
        public int Row { get; set; }
    }
    public delegate void _IButtonComboEvents_ComboSelectAfterEventHandler(object sboObject, SBOItemEventArg pVal);
    public delegate void _IButtonComboEvents_ComboSelectBeforeEventHandler(object sboObject, SBOItemEventArg pVal, out bool BubbleEvent);

    public partial interface Form
    {
        string UniqueID { get; }
        string TypeEx { get; }
        BoFormMode Mode { get; set; }
        int PaneLevel { get; set; }
        Items Items { get; }
        DataSources DataSources { get; }
        void Freeze(bool freeze);
    }

    public partial interface Items
    {
        int Count { get; }
        Item Item(object index);
        Item Add(string uniqueId, BoFormItemTypes type);
    }

    public partial interface Item
    {
        string UniqueID { get; }
        int Top { get; set; }
        int Left { get; set; }
        int Width { get; set; }
        int Height { get; set; }
        int FromPane { get; set; }
        int ToPane { get; set; }
        bool Visible { get; set; }
        bool Enabled { get; set; }
        bool DisplayDesc { get; set; }
        object Specific { get; }
        void Update();
        void Click(BoCellClickType clickType = BoCellClickType.ct_Regular);
    }

    public partial interface Button { string Caption { get; set; } }

    public partial interface Folder
    {
        string Caption { get; set; }
        void GroupWith(string uniqueId);
    }

    public partial interface ValidValue
    {
        string Value { get; }
        string Description { get; }
    }

    public partial interface ValidValues
    {
        int Count { get; }
        ValidValue Add(string value, string description);
        void Remove(object index, BoSearchKey searchKey = BoSearchKey.psk_ByValue);
        ValidValue Item(object index);
    }

    public partial interface ButtonCombo
    {
        string Caption { get; set; }
        ValidValue Selected { get; }
        ValidValues ValidValues { get; }
        BoExpandType ExpandType { get; set; }
        event _IButtonComboEvents_ComboSelectAfterEventHandler ComboSelectAfter;
        event _IButtonComboEvents_ComboSelectBeforeEventHandler ComboSelectBefore;
    }

    public partial interface ComboBox
    {
        Item Item { get; }
        string Value { get; }
        ValidValue Selected { get; }
        ValidValues ValidValues { get; }
        BoExpandType ExpandType { get; set; }
        void Select(object value, BoSearchKey searchKey = BoSearchKey.psk_ByValue);
    }

    public partial interface EditText { string Value { get; set; } }

    public partial interface GridColumnTitle
    {
        string Caption { get; set; }
        bool Sortable { get; set; }
    }

    public partial interface GridColumn
    {
        bool Visible { get; set; }
        bool Editable { get; set; }
        string Description { get; set; }
        GridColumnTitle TitleObject { get; }
        BoGridColumnType Type { get; set; }
    }

    public partial interface ComboBoxColumn : GridColumn
    {
        ValidValues ValidValues { get; }
        BoExpandType ExpandType { get; set; }
        BoComboDisplayType DisplayType { get; set; }
    }

    public partial interface GridColumns
    {
        int Count { get; }
        GridColumn Item(object index);
    }

    public partial interface SelectedRows
    {
        int Count { get; }
        int Item(object index, BoOrderType orderType);
    }

    public partial interface GridRows { SelectedRows SelectedRows { get; } }

    public partial interface IGrid { GridColumns Columns { get; } }

    public partial interface Grid : IGrid
    {
        DataTable DataTable { get; set; }
        GridRows Rows { get; }
        int GetDataTableRowIndex(int rowIndex);
        void AutoResizeColumns();
    }

    public partial interface DataColumn { string Name { get; } }

    public partial interface DataColumns
    {
        int Count { get; }
        DataColumn Item(object index);
        void Add(string name, BoFieldsType type, int size = 0);
    }

    public partial interface DataRows
    {
        int Count { get; }
        void Add(int count = 1);
        void Clear();
    }

    public partial interface DataTable
    {
        DataColumns Columns { get; }
        DataRows Rows { get; }
        void Clear();
        object GetValue(object column, int rowIndex);
        void SetValue(object column, int rowIndex, object value);
    }

    public partial interface DBDataSource { string GetValue(object field, int recordNumber); }

    public partial interface DataTables
    {
        DataTable Item(object index);
        DataTable Add(string uniqueId);
    }

    public partial interface DBDataSources { DBDataSource Item(object index); }

    public partial interface DataSources
    {
        DataTables DataTables { get; }
        DBDataSources DBDataSources { get; }
    }
}
