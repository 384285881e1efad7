// Stand-in for SAP Business One's UI API (SAPbouiCOM): a plain host object that lets the add-on run without the
// SAP client. The "client" is this process: menus are kept in memory, status-bar texts and message boxes go to
// the console, and events are raised only when the add-on itself raises them. Called members only.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SAPbouiCOM
{
    public enum BoMessageTime { bmt_Short, bmt_Medium, bmt_Long }
    public enum BoStatusBarMessageType { smt_None, smt_Warning, smt_Error, smt_Success }
    public enum BoFormMode { fm_FIND_MODE, fm_OK_MODE, fm_UPDATE_MODE, fm_ADD_MODE, fm_VIEW_MODE, fm_PRINT_MODE, fm_EDIT_MODE }
    public enum BoFormObjectEnum { fo_None = -1, fo_UserDefinedObject = 0 }
    public enum BoMenuType { mt_STRING = 1, mt_POPUP = 2, mt_SEPERATOR = 3 }
    public enum BoEventTypes
    {
        et_ALL_EVENTS = 0, et_ITEM_PRESSED = 1, et_KEY_DOWN = 2, et_GOT_FOCUS = 3, et_LOST_FOCUS = 4,
        et_COMBO_SELECT = 5, et_CLICK = 6, et_DOUBLE_CLICK = 7, et_MATRIX_LINK_PRESSED = 8, et_VALIDATE = 10,
        et_FORM_LOAD = 16, et_FORM_UNLOAD = 17, et_FORM_ACTIVATE = 18, et_FORM_DEACTIVATE = 19, et_FORM_CLOSE = 20,
        et_FORM_RESIZE = 21, et_CHOOSE_FROM_LIST = 27, et_FORM_DATA_LOAD = 24, et_FORM_DATA_ADD = 26,
        et_FORM_DATA_UPDATE = 25, et_FORM_VISIBLE = 22, et_PICKER_CLICKED = 37
    }
    public enum BoAppEventTypes { aet_ShutDown = 1, aet_CompanyChanged = 2, aet_LanguageChanged = 3, aet_ServerTerminition = 4 }

    /// <summary>One item event as the client reports it.</summary>
    public partial class ItemEvent
    {
        public bool BeforeAction { get; set; }
        public string FormTypeEx { get; set; } = "";
        public string FormUID { get; set; } = "";
        public string ItemUID { get; set; } = "";
        public BoEventTypes EventType { get; set; }
        public int FormMode { get; set; }
        public int Row { get; set; }
        public string ColUID { get; set; } = "";
        public bool InnerEvent { get; set; }
        public bool ActionSuccess { get; set; }
    }

    public delegate void _IApplicationEvents_ItemEventEventHandler(string FormUID, ref ItemEvent pVal, out bool BubbleEvent);
    public delegate void _IApplicationEvents_AppEventEventHandler(BoAppEventTypes EventType);

    public partial interface IApplication
    {
        Menus Menus { get; }
        Forms Forms { get; }
        Company Company { get; }
        bool IsHostedEnvironment { get; }
        void SetStatusBarMessage(string text, BoMessageTime seconds = BoMessageTime.bmt_Short, bool isError = true);
        int MessageBox(string text, int defaultBtn = 1, string btn1Caption = "Ok", string btn2Caption = "", string btn3Caption = "");
        void ActivateMenuItem(string menuUid);
        object OpenForm(BoFormObjectEnum formType, string objectKey, string formUid);
    }

    /// <summary>The client application the add-on is attached to.</summary>
    public partial class Application : IApplication
    {
        public Menus Menus { get; } = new Menus();
        public Forms Forms { get; } = new Forms();
        public Company Company { get; set; } = new Company();
        public bool IsHostedEnvironment { get; set; }
        public StatusBar StatusBar { get; } = new StatusBar();

        /// <summary>Texts shown on the status bar, newest last.</summary>
        public List<string> StatusBarMessages => StatusBar.Messages;

        public event _IApplicationEvents_ItemEventEventHandler? ItemEvent;
        public event _IApplicationEvents_AppEventEventHandler? AppEvent;

        public void SetStatusBarMessage(string text, BoMessageTime seconds = BoMessageTime.bmt_Short, bool isError = true)
            => StatusBar.SetText(text, seconds, isError ? BoStatusBarMessageType.smt_Error : BoStatusBarMessageType.smt_Warning);

        public int MessageBox(string text, int defaultBtn = 1, string btn1Caption = "Ok", string btn2Caption = "", string btn3Caption = "")
        {
            Console.Error.WriteLine("[SAP MessageBox] " + text);
            return defaultBtn <= 0 ? 1 : defaultBtn;
        }

        public void ActivateMenuItem(string menuUid)
        {
            if (!Menus.Exists(menuUid)) throw new InvalidOperationException("Menu " + menuUid + " not found");
            Menus.Item(menuUid).Activate();
        }

        public object OpenForm(BoFormObjectEnum formType, string objectKey, string formUid)
            => throw new NotSupportedException("The SAP client is not running here: form " + objectKey + " cannot be opened");

        /// <summary>Hands an item event to the add-on, as the client does.</summary>
        public bool RaiseItemEvent(string formUid, ItemEvent pVal)
        {
            bool bubble = true;
            ItemEvent?.Invoke(formUid, ref pVal, out bubble);
            return bubble;
        }

        public void RaiseAppEvent(BoAppEventTypes type) => AppEvent?.Invoke(type);
    }

    public partial class StatusBar
    {
        public List<string> Messages { get; } = new List<string>();
        public void SetText(string text, BoMessageTime seconds = BoMessageTime.bmt_Short, BoStatusBarMessageType type = BoStatusBarMessageType.smt_Error)
        {
            Messages.Add(text);
            Console.Error.WriteLine("[SAP StatusBar " + type + "] " + text);
        }
    }

    /// <summary>The company the client is logged on to; its values come from the environment (SAP_COMPANY_DB, ...).</summary>
    public partial class Company
    {
        public string DatabaseName { get; set; } = Environment.GetEnvironmentVariable("SAP_COMPANY_DB") ?? "SBODEMOBR";
        public string UserName { get; set; } = Environment.GetEnvironmentVariable("SAP_USER") ?? "manager";
        public string ServerName { get; set; } = Environment.GetEnvironmentVariable("SAP_SERVER") ?? "localhost";
        public string InstallationId { get; set; } = Environment.GetEnvironmentVariable("SAP_INSTALLATION_ID") ?? "";
        public string SystemId { get; set; } = Environment.GetEnvironmentVariable("SAP_SYSTEM_ID") ?? "";
        public string Name { get; set; } = "";
        private SAPbobsCOM.Company? _diCompany;
        /// <summary>The DI company shared with the UI client: one DI company, connected with the client's login on the first call.</summary>
        public object? GetDICompany()
        {
            if (_diCompany != null) return _diCompany;
            var company = new SAPbobsCOM.Company();
            company.SetSboLoginContext(GetConnectionContext(company.GetContextCookie()));
            company.Connect();
            return _diCompany = company;
        }
        /// <summary>The client's login (server, company, user) that a DI company takes with SetSboLoginContext.</summary>
        public string GetConnectionContext(string cookie) =>
            new System.Data.Common.DbConnectionStringBuilder { ["Server"] = ServerName, ["CompanyDB"] = DatabaseName, ["UserName"] = UserName }.ConnectionString;
    }

    /// <summary>Menu items of the client, by unique id.</summary>
    public partial class Menus
    {
        private readonly Dictionary<string, MenuItem> _items = new Dictionary<string, MenuItem>();
        private int _next = 50000;

        public Menus()
        {
            // The client's own top menus the add-on hangs its entries under.
            foreach (var (id, caption) in new[] { ("43520", "Módulos"), ("2048", "Vendas - C/R"), ("1280", "Janela"), ("1304", "Expressões") })
                _items[id] = new MenuItem(this, id, caption, BoMenuType.mt_POPUP, null);
        }

        public int Count => _items.Count;
        public bool Exists(string uid) => _items.ContainsKey(uid);
        public MenuItem Item(object uid)
        {
            if (_items.TryGetValue(uid.ToString(), out var m)) return m;
            throw new KeyNotFoundException("Menu " + uid + " not found");
        }
        public void RemoveEx(string uid)
        {
            if (!_items.TryGetValue(uid, out var m)) return;
            foreach (var sub in m.SubMenus.ToArray()) RemoveEx(sub.UID);
            m.Parent?.SubMenus.Remove(m);
            _items.Remove(uid);
        }

        internal MenuItem Add(MenuItem parent, string? uid, string caption, BoMenuType type)
        {
            uid = string.IsNullOrEmpty(uid) ? (_next++).ToString() : uid!;
            if (_items.ContainsKey(uid)) throw new InvalidOperationException("Menu " + uid + " already exists");
            var m = new MenuItem(this, uid, caption, type, parent);
            _items[uid] = m;
            parent.SubMenus.Add(m);
            return m;
        }

        internal void RaiseClick(MenuItem item) => MenuClicked?.Invoke(item);
        public event Action<MenuItem>? MenuClicked;
    }

    public partial class MenuItem
    {
        private readonly Menus _owner;
        internal MenuItem(Menus owner, string uid, string caption, BoMenuType type, MenuItem? parent)
        { _owner = owner; UID = uid; String = caption; Type = type; Parent = parent; }

        public string UID { get; }
        public string String { get; set; }
        public BoMenuType Type { get; }
        public bool Enabled { get; set; } = true;
        public string? Image { get; set; }
        public MenuItem? Parent { get; }
        public List<MenuItem> SubMenus { get; } = new List<MenuItem>();

        public MenuItem AddSubMenu(string? uid, string caption, BoMenuType type) => _owner.Add(this, uid, caption, type);
        /// <summary>Clicks the item, as the user does in the client.</summary>
        public void Activate() => _owner.RaiseClick(this);
    }

    /// <summary>The client's open forms: none of SAP's own forms run here.</summary>
    public partial class Forms
    {
        public int Count => 0;
        public Form GetFormByTypeAndCount(object type, int count) => throw new InvalidOperationException("SAP form " + type + " is not open here");
        public Form ActiveForm => throw new InvalidOperationException("No SAP form is open here");
    }
}

namespace SAPbouiCOM
{
    public partial class Menus
    {
        /// <summary>The item whose captions from a top menu down match "A/B/C" (or whose caption is the last part alone).</summary>
        public MenuItem? FindByPath(string path)
        {
            var parts = path.Split('/');
            MenuItem? Find(IEnumerable<MenuItem> items, int i)
            {
                foreach (var m in items)
                {
                    if (m.String != parts[i]) continue;
                    if (i == parts.Length - 1) return m;
                    var r = Find(m.SubMenus, i + 1);
                    if (r != null) return r;
                }
                return null;
            }
            var roots = _items.Values.Where(m => m.Parent == null).ToList();
            return Find(roots.SelectMany(r => r.SubMenus), 0) ?? _items.Values.FirstOrDefault(m => m.String == parts[parts.Length - 1]);
        }
    }
}

namespace SAPbouiCOM
{
    public partial class Application
    {
        /// <summary>The client of this process: the first application created.</summary>
        internal static Application? Running { get; private set; }

        public Application()
        {
            Running ??= this;
        }
    }

    /// <summary>The connection to the running client (the UI API's entry point): the client is this process.</summary>
    public partial class SboGuiApiClass
    {
        public string ConnectionString { get; private set; } = "";

        public void Connect(string connectionString) => ConnectionString = connectionString;

        public Application GetApplication(int index = -1) => Application.Running ?? new Application();
    }
}
