// Stand-in for the maker's Obberel.UI library: watchers of SAP Business One's own forms (FormSystem). A watcher
// names the form type it follows; FormSystemManager hands it the client's item events for that form type, calling
// its methods marked [FormSystemEvent] whose event, phase and item match. No SAP form opens here, so FormBind stays
// unset unless the client hands a form. Called members only.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.XtraEditors;
using Obberel.UI.Helpers;

namespace Obberel.UI
{
    /// <summary>An item event of a SAP form, as a watcher receives it.</summary>
    public partial class ItemEvent
    {
        public string FormUID { get; set; } = "";
        public string ItemUID { get; set; } = "";
        public BoEventTypes EventType { get; set; }
        public bool BeforeAction { get; set; }
        public int Row { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public partial class FormSystemEventAttribute : Attribute
    {
        public BoEventTypes EventType { get; set; }
        public bool BeforeAction { get; set; }
        public string ItemID { get; set; } = "";
    }

    public partial class FormSystem
    {
        protected FormSystem(int formId) { FormId = formId; }

        /// <summary>The SAP form type the watcher follows.</summary>
        public int FormId { get; }

        /// <summary>The SAP form the current event came from.</summary>
        public SAPbouiCOM.Form FormBind { get; set; } = null!;

        public SAPbouiCOM.Application SboApp => ApplicationSAP.GetInstance().SAPApp;

        public SAPbouiCOM.Item GetItem(string uniqueId) => FormBind.Items.Item(uniqueId);

        public void ShowMessageError(Exception exception) => MessageExceptionForm.Show(exception);

        /// <summary>Calls the watcher's methods marked for this event; false when one of them cancels it.</summary>
        internal bool Handle(ItemEvent e)
        {
            bool bubble = true;
            foreach (var m in GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            foreach (var a in m.GetCustomAttributes<FormSystemEventAttribute>())
            {
                if (a.EventType != e.EventType || a.BeforeAction != e.BeforeAction) continue;
                if (!string.IsNullOrEmpty(a.ItemID) && a.ItemID != e.ItemUID) continue;
                var ps = m.GetParameters();
                var args = ps.Length == 2 ? new object[] { e, bubble } : ps.Length == 1 ? new object[] { e } : new object[0];
                m.Invoke(this, args);
                if (ps.Length == 2 && ps[1].ParameterType.IsByRef) bubble = (bool)args[1];
            }
            return bubble;
        }
    }

    /// <summary>The registered watchers; it hands each the client's item events of its form type.</summary>
    public partial class FormSystemManager
    {
        private static FormSystemManager? _instance;
        private readonly List<FormSystem> _watchers = new List<FormSystem>();

        public static FormSystemManager Instance()
        {
            if (_instance != null) return _instance;
            _instance = new FormSystemManager();
            ApplicationSAP.GetInstance().SAPApp.ItemEvent += _instance.OnItemEvent;
            return _instance;
        }

        public IReadOnlyList<FormSystem> Watchers => _watchers;

        public void AddFormWath(FormSystem formSystem) => _watchers.Add(formSystem);

        private void OnItemEvent(string formUid, ref SAPbouiCOM.ItemEvent pVal, out bool bubbleEvent)
        {
            bubbleEvent = true;
            if (!int.TryParse(pVal.FormTypeEx, out var type)) return;
            var e = new ItemEvent { FormUID = formUid, ItemUID = pVal.ItemUID, EventType = (BoEventTypes)pVal.EventType, BeforeAction = pVal.BeforeAction, Row = pVal.Row };
            foreach (var w in _watchers.Where(w => w.FormId == type))
                bubbleEvent &= w.Handle(e);
        }
    }
}
