// Stand-in for the maker's Obberel.UI library: the add-on application object (Application / ApplicationSAP) over
// the SAPbouiCOM stand-in, and its menus. Run() raises OnStartConnection and OnStartCreateMenu, then runs the
// WinForms message loop on MainForm, which shows the client's menus (the SAP client's place) so menu items can be
// clicked; closing it raises OnShutDown. Called members only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Obberel.UI.Helpers;

namespace Obberel.UI
{
    public enum BoMenuType { mt_STRING = 1, mt_POPUP = 2, mt_SEPERATOR = 3 }
    public enum BoMessageTime
    {
        bmt_Short, bmt_Medium, bmt_Long,
        Short = bmt_Short, Medium = bmt_Medium, Long = bmt_Long, bo_TimeMedium = bmt_Medium, Bms5 = bmt_Short,
        WaitSeconds = bmt_Short, WaitFiveSeconds = bmt_Short, SuccessShortTime = bmt_Short, tSoundError = bmt_Short,
        Slow = bmt_Long, Waiting = bmt_Long, WaitingSecond = bmt_Medium, waitUntilMouseMove = bmt_Long,
        waUntilNextMessage = bmt_Long, WaitForever = bmt_Long, Forever = bmt_Long, Infinity = bmt_Long
    }
    public enum BoStatusBarMessageType
    {
        smt_None, smt_Warning, smt_Error, smt_Success,
        Error = smt_Error, Erro = smt_Error, Smsg_Error = smt_Error, SBMT_Error = smt_Error, sp_Error = smt_Error,
        Warning = smt_Warning, SBMT_Success = smt_Success, SBMT_None = smt_None
    }

    public partial class ApplicationEventArgs : EventArgs { }
    public delegate void ApplicationEventHandler(object sender, ApplicationEventArgs e);

    public partial class MenuEventArgs : EventArgs
    {
        public MenuEventArgs(MenuItem menu) { Menu = menu; }
        public MenuItem Menu { get; }
        public bool BubbleEvent { get; set; } = true;
    }
    public delegate void MenuEventHandler(object sender, MenuEventArgs e);

    /// <summary>The add-on application. One instance per process: the first created is the one GetInstance returns.</summary>
    public partial class Application
    {
        private static Application? _instance;
        private Form? _mainForm;

        protected Application()
        {
            _instance ??= this;
        }

        public static Application GetInstance() => _instance ??= new ApplicationSAP();

        public event ApplicationEventHandler? OnStartConnection;
        public event ApplicationEventHandler? OnStartCreateMenu;
        public event ApplicationEventHandler? OnShutDown;

        /// <summary>The company the client is logged on to.</summary>
        public virtual SAPbouiCOM.Company? Company => null;

        /// <summary>The hidden main form of the add-on, on which the message loop runs.</summary>
        public Form MainForm() => _mainForm ??= CreateMainForm();
        protected virtual Form CreateMainForm() => new Form { Text = "Obberel.UI", ShowInTaskbar = false };

        /// <summary>
        /// The connection parameters of the session: Obberel.DI's configured connection, with the company, user and
        /// server the client is logged on to where the settings leave them empty.
        /// </summary>
        public Obberel.DI.ConnectionParameter GetParam()
        {
            var p = Obberel.DI.Connection.Instance.ConnectionParameter;
            var company = Company;
            if (company != null)
            {
                if (string.IsNullOrEmpty(p.CompanyDb)) p.CompanyDb = company.DatabaseName;
                if (string.IsNullOrEmpty(p.UserName)) p.UserName = company.UserName;
                if (string.IsNullOrEmpty(p.Server)) p.Server = company.ServerName;
            }
            if (this is ApplicationSAP sap) p.IsHostedEnvironment = sap.SAPApp.IsHostedEnvironment;
            return p;
        }

        public virtual MenuItem GetMenu(string uid) => throw new InvalidOperationException("No client menus here");

        public virtual void SetTextOnStatusBar(string text, BoMessageTime time = BoMessageTime.bmt_Short, BoStatusBarMessageType type = BoStatusBarMessageType.smt_Error)
            => Console.Error.WriteLine("[StatusBar " + type + "] " + text);

        public virtual int MessageBox(string text)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(text);
            return 1;
        }

        /// <summary>Opens the record a linked (orange arrow) button points at; the SAP forms don't run here.</summary>
        public void PeformLinkedButton(object sender, LinkedButtonEventArgs e)
            => SetTextOnStatusBar("Objeto vinculado " + e.LinkedObjectType + " " + string.Join(", ", e.Values) + " não pode ser aberto sem o cliente SAP", BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Warning);

        /// <summary>Connects, creates the menus and runs the message loop until the main form closes.</summary>
        public void Run()
        {
            var args = new ApplicationEventArgs();
            try
            {
                OnStartConnection?.Invoke(this, args);
            }
            catch (Exception ex)
            {
                // A failed start (e.g. the licence refused) ends the add-on: no menu is created.
                SetTextOnStatusBar(ex.Message);
                MessageExceptionForm.Show(ex);
                OnShutDown?.Invoke(this, args);
                Environment.ExitCode = 1;
                return;
            }
            OnStartCreateMenu?.Invoke(this, args);
            var main = MainForm();
            main.FormClosed += (s, e) => OnShutDown?.Invoke(this, args);
            System.Windows.Forms.Application.Run(main);
        }
    }

    /// <summary>The application attached to the SAP Business One client (here the SAPbouiCOM stand-in).</summary>
    public partial class ApplicationSAP : Application
    {
        public ApplicationSAP() : this(new SAPbouiCOM.Application()) { }
        public ApplicationSAP(SAPbouiCOM.Application sapApp)
        {
            SAPApp = sapApp;
        }

        public new static ApplicationSAP GetInstance() => (ApplicationSAP)Application.GetInstance();

        public SAPbouiCOM.Application SAPApp { get; }
        public override SAPbouiCOM.Company? Company => SAPApp.Company;

        public override MenuItem GetMenu(string uid) => MenuItem.Wrap(SAPApp.Menus.Item(uid));

        public override void SetTextOnStatusBar(string text, BoMessageTime time = BoMessageTime.bmt_Short, BoStatusBarMessageType type = BoStatusBarMessageType.smt_Error)
            => SAPApp.StatusBar.SetText(text, (SAPbouiCOM.BoMessageTime)time, (SAPbouiCOM.BoStatusBarMessageType)type);

        public void StatusBar(string text, BoMessageTime time = BoMessageTime.bmt_Short, BoStatusBarMessageType type = BoStatusBarMessageType.smt_Error)
            => SetTextOnStatusBar(text, time, type);

        public override int MessageBox(string text) => SAPApp.MessageBox(text);

        /// <summary>The client window's place: a form with the client's menu bar (from "Módulos", 43520).</summary>
        protected override Form CreateMainForm()
        {
            var form = new Form { Text = "SAP Business One (stand-in) - " + SAPApp.Company.DatabaseName, Size = new Size(1024, 700), IsMdiContainer = false };
            var strip = new MenuStrip();
            void Fill(ToolStripItemCollection target, SAPbouiCOM.MenuItem m)
            {
                foreach (var sub in m.SubMenus)
                {
                    var item = new ToolStripMenuItem(sub.String) { Enabled = sub.Enabled, Tag = sub };
                    if (sub.Type == SAPbouiCOM.BoMenuType.mt_POPUP) Fill(item.DropDownItems, sub);
                    else { var s = sub; item.Click += (o, e) => s.Activate(); }
                    target.Add(item);
                }
            }
            foreach (var top in new[] { "43520", "2048" })
            {
                var m = SAPApp.Menus.Item(top);
                var item = new ToolStripMenuItem(m.String);
                Fill(item.DropDownItems, m);
                strip.Items.Add(item);
            }
            form.MainMenuStrip = strip;
            form.Controls.Add(strip);
            var open = Environment.GetEnvironmentVariable("SAPBOUI_OPEN_MENU");
            if (!string.IsNullOrEmpty(open))
                form.Shown += (s, e) => SAPApp.Menus.FindByPath(open!)?.Activate();
            return form;
        }
    }

    /// <summary>A menu entry of the client, created under a parent entry; clicks raise OnBeforeClick then OnAfterClick.</summary>
    public partial class MenuItem
    {
        private static readonly Dictionary<string, MenuItem> Items = new Dictionary<string, MenuItem>();
        private static bool _hooked;
        private readonly SAPbouiCOM.MenuItem _sap;

        private MenuItem(SAPbouiCOM.MenuItem sap) { _sap = sap; Items[sap.UID] = this; }

        public MenuItem(MenuItem parent, BoMenuType type, string caption, Image? image = null)
            : this(parent, type, caption, null, image) { }

        public MenuItem(MenuItem parent, BoMenuType type, string caption, string? uid, Image? image = null)
        {
            var menus = ApplicationSAP.GetInstance().SAPApp.Menus;
            if (!_hooked) { menus.MenuClicked += Clicked; _hooked = true; }
            _sap = parent._sap.AddSubMenu(uid, caption, (SAPbouiCOM.BoMenuType)type);
            Image = image;
            Items[_sap.UID] = this;
        }

        internal static MenuItem Wrap(SAPbouiCOM.MenuItem sap)
        {
            if (!_hooked) { ApplicationSAP.GetInstance().SAPApp.Menus.MenuClicked += Clicked; _hooked = true; }
            return Items.TryGetValue(sap.UID, out var m) ? m : new MenuItem(sap);
        }

        private static void Clicked(SAPbouiCOM.MenuItem sap)
        {
            if (Items.TryGetValue(sap.UID, out var m)) m.PerformClick();
        }

        public string UID => _sap.UID;
        public string Caption { get => _sap.String; set => _sap.String = value; }
        public bool Enabled { get => _sap.Enabled; set => _sap.Enabled = value; }
        public Image? Image { get; }
        public BoMenuType Type => (BoMenuType)_sap.Type;
        public IEnumerable<MenuItem> SubMenus => _sap.SubMenus.Select(Wrap);

        public event MenuEventHandler? OnBeforeClick;
        public event MenuEventHandler? OnAfterClick;

        /// <summary>Clicks the entry: before-click handlers may cancel (BubbleEvent false), then after-click handlers run.</summary>
        public void Activate() => PerformClick();

        public void PerformClick()
        {
            var e = new MenuEventArgs(this);
            OnBeforeClick?.Invoke(this, e);
            if (e.BubbleEvent) OnAfterClick?.Invoke(this, new MenuEventArgs(this));
        }
    }
}
