// Stand-in for the maker's Obberel.UI library: the controls its forms are built of, on the DevExpress stand-in's
// editors and on WinForms. Each holds and returns its value and raises its events. Called members only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Obberel.UI
{
    /// <summary>Where a control's value is stored (table and field); the forms set none here.</summary>
    public interface IDataSourceInformation { }

    public partial class StaticText : Label
    {
        public Control? LinkedTo { get; set; }
        public object? DataSourceInformation { get; set; }
    }

    public partial class EditText : ButtonEdit
    {
        public object? DataSourceInformation { get; set; }
        public BoDataType DataType { get; set; }
        public int DecimalPlaces { get; set; }
        public object? Value { get => EditValue; set => EditValue = value; }
    }

    public partial class EditTextButton : ButtonEdit
    {
        protected override void OnHandleCreated(EventArgs e)
        {
            if (Properties.Buttons.Count == 0) Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton());
            base.OnHandleCreated(e);
        }

        public object? DataSourceInformation { get; set; }
        public BoDataType DataType { get; set; }
        public int DecimalPlaces { get; set; }
        public object? Value { get => EditValue; set => EditValue = value; }
    }

    public partial class EditTextCalc : CalcEdit
    {
        public object? DataSourceInformation { get; set; }
        public BoDataType DataType { get; set; }
        public int DecimalPlaces { get; set; }
    }

    public partial class EditDateTime : DateEdit
    {
        public object? DataSourceInformation { get; set; }
    }

    public partial class EditMemo : MemoEdit
    {
        public object? DataSourceInformation { get; set; }
        public bool UseOptimizedRendering { get; set; }
    }

    /// <summary>One value of a ComboBox: the value and its description.</summary>
    public class ValidValue : IConvertible
    {
        public ValidValue(object value, string description) { Value = value; Description = description; }
        /// <summary>The value as it was added (a code, a number, an enum's value).</summary>
        public object Value { get; }
        internal string Text => Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture) ?? "";
        public string Description { get; }
        internal eShowTextCombo Show { get; set; } = eShowTextCombo.Description;
        public override string ToString() => Show switch
        {
            eShowTextCombo.Value => Text,
            eShowTextCombo.ValueAndDescription => Text + " - " + Description,
            _ => Description
        };

        // A combo's EditValue (its selected ValidValue) converts to the text of its value, as the forms read it
        // (`EditValue.To<string>()`); other conversions go through that text.
        public TypeCode GetTypeCode() => TypeCode.Object;
        public string ToString(IFormatProvider? provider) => Text;
        public object ToType(Type conversionType, IFormatProvider? provider) => Convert.ChangeType(Text, conversionType, provider);
        public bool ToBoolean(IFormatProvider? provider) => Convert.ToBoolean(Text, provider);
        public byte ToByte(IFormatProvider? provider) => Convert.ToByte(Text, provider);
        public char ToChar(IFormatProvider? provider) => Convert.ToChar(Text, provider);
        public DateTime ToDateTime(IFormatProvider? provider) => Convert.ToDateTime(Text, provider);
        public decimal ToDecimal(IFormatProvider? provider) => Convert.ToDecimal(Text, provider);
        public double ToDouble(IFormatProvider? provider) => Convert.ToDouble(Text, provider);
        public short ToInt16(IFormatProvider? provider) => Convert.ToInt16(Text, provider);
        public int ToInt32(IFormatProvider? provider) => Convert.ToInt32(Text, provider);
        public long ToInt64(IFormatProvider? provider) => Convert.ToInt64(Text, provider);
        public sbyte ToSByte(IFormatProvider? provider) => Convert.ToSByte(Text, provider);
        public float ToSingle(IFormatProvider? provider) => Convert.ToSingle(Text, provider);
        public ushort ToUInt16(IFormatProvider? provider) => Convert.ToUInt16(Text, provider);
        public uint ToUInt32(IFormatProvider? provider) => Convert.ToUInt32(Text, provider);
        public ulong ToUInt64(IFormatProvider? provider) => Convert.ToUInt64(Text, provider);
    }

    public class ValidValues
    {
        private readonly ComboBox _owner;
        internal ValidValues(ComboBox owner) { _owner = owner; }
        internal List<ValidValue> List { get; } = new List<ValidValue>();
        public int Count => List.Count;
        /// <summary>A number is kept as the number, so callers read it back with a cast.</summary>
        public ValidValue Add(int value, string description) => Adicionar(value, description);
        public ValidValue Add(string value, string description) => Adicionar(value, description);
        private ValidValue Adicionar(object value, string description)
        {
            var v = new ValidValue(value, description) { Show = _owner.ShowTextCombo };
            List.Add(v);
            _owner.Properties.Items.Add(v);
            return v;
        }
        public void Clear() { List.Clear(); _owner.Properties.Items.Clear(); }
        public ValidValue Item(object index) => index is int i ? List[i] : List.First(v => v.Text == Convert.ToString(index, System.Globalization.CultureInfo.InvariantCulture));
        public void Remove(object index) { var v = Item(index); List.Remove(v); _owner.Properties.Items.Remove(v); }

        /// <summary>A whole number given as an object (an int?) is kept as the number, as Add(int) keeps it; any other value
        /// (a decimal, a code) as its text.</summary>
        public ValidValue Add(object value, string description) =>
            value is int numero ? Add(numero, description) : Add(Convert.ToString(value, CultureInfo.InvariantCulture), description);

        /// <summary>An enum is kept as its number, as the form binder selects and reads it (a cast back to the enum
        /// unboxes it).</summary>
        public ValidValue Add(Enum value, string description) => Add(Convert.ToInt32(value), description);
    }

    /// <summary>A combo of ValidValues (value + description); Selected is the chosen one.</summary>
    public partial class ComboBox : ComboBoxEdit
    {
        public ComboBox() { ValidValues = new ValidValues(this); }
        public ValidValues ValidValues { get; }
        /// <summary>The drop-down editor the combo is.</summary>
        public ComboBoxEdit ComboBoxEditor => this;
        public object? DataSourceInformation { get; set; }
        public eValueAlign ValueAlign { get; set; }
        public eShowTextCombo ShowTextCombo { get; set; } = eShowTextCombo.Description;
        public ValidValue? Selected => EditValue as ValidValue;
        /// <summary>Fills the combo with the printers installed on this machine (value and description: the name).</summary>
        public void SetPrinterNames()
        {
            ValidValues.Clear();
            foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                ValidValues.Add(printer, printer);
        }
        public void Select(object value, BoSearchKey searchKey = BoSearchKey.psk_ByValue)
        {
            ValidValue? v = searchKey switch
            {
                BoSearchKey.psk_Index => value is int i && i >= 0 && i < ValidValues.Count ? ValidValues.List[i] : null,
                BoSearchKey.psk_ByDescription => ValidValues.List.FirstOrDefault(x => x.Description == value?.ToString()),
                _ => ValidValues.List.FirstOrDefault(x => x.Text == Convert.ToString(value is Enum ? Convert.ToInt32(value) : value, System.Globalization.CultureInfo.InvariantCulture))
            };
            EditValue = v;
        }
    }

    public partial class ComboBoxSimple : ComboBoxEdit
    {
        public object? DataSourceInformation { get; set; }
    }

    public partial class CheckBox : System.Windows.Forms.CheckBox
    {
        public object? DataSourceInformation { get; set; }
    }

    public partial class OptionBtn : RadioButton
    {
        public object? DataSourceInformation { get; set; }
    }

    public partial class Button : SimpleButton
    {
        public object? DataSourceInformation { get; set; }
        public bool LockedIcon { get; set; }
        public bool ExtendWidth { get; set; }
        public bool ThemeAware { get; set; }
        public string ToolTipTitle { get; set; } = "";
    }

    public partial class LinkedButtonEventArgs : EventArgs
    {
        public BoLinkedObject LinkedObjectType { get; set; }
        public List<object> Values { get; set; } = new List<object>();
    }

    /// <summary>The orange arrow beside a field: opens the linked record.</summary>
    public partial class LinkedButton : Button
    {
        public LinkedButton() { Text = "→"; Size = new Size(16, 16); }
        public Control? LinkedTo { get; set; }
        public BoLinkedObject LinkedObjectType { get; set; }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Application.GetInstance().PeformLinkedButton(this, new LinkedButtonEventArgs { LinkedObjectType = LinkedObjectType, Values = { LinkedTo?.Text ?? "" } });
        }
    }

    public partial class ChooseButton : Button { }

    public partial class ProgressBar : ProgressBarControl { }

    public partial class DataGrid : DevExpress.XtraGrid.GridControl
    {
        public bool DontSavePosition { get; set; }
        public string ColumnFilterOptionsName { get; set; } = "";
        public string ClickToAddText { get; set; } = "";
    }

    public partial class TabControl : DevExpress.XtraTab.XtraTabControl { }

    public partial class GroupBox : System.Windows.Forms.GroupBox { }

    public partial class SpliContainer : SplitContainerControl
    {
        public void SetPanelCollapsed(bool collapsed) => PanelVisibility = collapsed ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Both;
    }
}
