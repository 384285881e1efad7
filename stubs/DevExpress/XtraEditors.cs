// Stand-in for DevExpress (WinForms suite): DevExpress.XtraEditors, its repository items, controls and masks.
// Each editor is a UserControl around a plain WinForms control: it holds and returns its value (EditValue, Text)
// and raises its events. Called members only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, DateOnly, TimeOnly }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    public partial class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool SaveLiteral { get; set; } = true;
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool BeepOnError { get; set; }
        public char PlaceHolder { get; set; } = '_';
        public bool ShowPlaceHolders { get; set; } = true;
        public AutoCompleteType AutoComplete { get; set; }
        public System.Globalization.CultureInfo? Culture { get; set; }

        /// <summary>Sets one mask setting by name: "mask" (the mask text), "MaskManagerType", and the flags.</summary>
        public void Set(string name, object? value)
        {
            switch (name)
            {
                case "mask": EditMask = value?.ToString() ?? ""; break;
                case "MaskManagerType":
                    var n = (value as Type)?.Name ?? "";
                    MaskType = n.StartsWith("Numeric") ? MaskType.Numeric : n.StartsWith("RegExp") ? MaskType.RegEx : n.StartsWith("DateTime") ? MaskType.DateTime : MaskType.Simple;
                    break;
                case "showPlaceholders": ShowPlaceHolders = Convert.ToBoolean(value); break;
                case "allowBlankInput": IgnoreMaskBlank = Convert.ToBoolean(value); break;
                case "saveLiteral": SaveLiteral = Convert.ToBoolean(value); break;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Ellipsis, Combo, DropDown, Close, Delete, OK, Plus, Minus, Search, Clear, Redo, Undo, Separator, SpinUp, SpinDown, Left, Right }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }

    public partial class EditorButtonImageOptions
    {
        public Image? Image { get; set; }
        public ImageLocation Location { get; set; }
    }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        /// <summary>
        /// In this stub the shortcut, the four appearances, the tooltip controller and the
        /// image-transparency argument are dropped, whereas DevExpress keeps them on the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions? imageOptions, KeyShortcut? shortcut, SerializableAppearanceObject? appearance, SerializableAppearanceObject? appearanceHovered, SerializableAppearanceObject? appearancePressed, SerializableAppearanceObject? appearanceDisabled, string toolTip, object? tag, DevExpress.Utils.ToolTipController? toolTipController, DevExpress.Utils.DefaultBoolean enableImageTransparency)
        { Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; ImageOptions = imageOptions ?? new EditorButtonImageOptions(); ToolTip = toolTip; Tag = tag; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions? imageOptions, KeyShortcut? shortcut, SerializableAppearanceObject? appearance, SerializableAppearanceObject? appearanceHovered, SerializableAppearanceObject? appearancePressed, SerializableAppearanceObject? appearanceDisabled, string toolTip, object? tag, DevExpress.Utils.ToolTipController? toolTipController)
            : this(kind, caption, width, enabled, visible, isLeft, imageOptions, shortcut, appearance, appearanceHovered, appearancePressed, appearanceDisabled, toolTip, tag, toolTipController, DefaultBoolean.Default) { }
        public EditorButton(object tag, ButtonPredefines kind) { Tag = tag; Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public string ToolTip { get; set; } = "";
        public object? Tag { get; set; }
        public EditorButtonImageOptions ImageOptions { get; set; } = new EditorButtonImageOptions();
        public SerializableAppearanceObject Appearance { get; } = new SerializableAppearanceObject();
        public Image? Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public int Index { get; internal set; }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions? imageOptions, KeyShortcut? shortcut, SerializableAppearanceObject? appearance, SerializableAppearanceObject? appearanceHovered, SerializableAppearanceObject? appearancePressed, SerializableAppearanceObject? appearanceDisabled, string toolTip, object? tag, ToolTipController? toolTipController, ToolTipAnchor toolTipAnchor)
            : this(kind, caption, width, enabled, visible, isLeft, imageOptions, shortcut, appearance, appearanceHovered, appearancePressed, appearanceDisabled, toolTip, tag, toolTipController)
        {
            ToolTipAnchor = toolTipAnchor;
        }

        public ToolTipAnchor ToolTipAnchor { get; set; }
    }

    public partial class EditorButtonCollection : List<EditorButton>
    {
        public new void Add(EditorButton b) { b.Index = Count; base.Add(b); Changed?.Invoke(this, EventArgs.Empty); }
        public void AddRange(EditorButton[] bs) { foreach (var b in bs) Add(b); }
        public event EventHandler? Changed;
    }

    public partial class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public partial class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object? oldValue, object? newValue) { OldValue = oldValue; NewValue = newValue; }
        public object? OldValue { get; }
        public object? NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public partial class ConvertEditValueEventArgs : EventArgs
    {
        public object? Value { get; set; }
        public bool Handled { get; set; }
    }

    public partial class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, bool isChecked) { Value = value; CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState checkState) { Value = value; Description = description; CheckState = checkState; }
        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled) : this(value, description, checkState) { Enabled = enabled; }
        public object? Value { get; set; }
        public string? Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public override string ToString() => Description ?? Value?.ToString() ?? "";
    }

    public partial class CheckedListBoxItemCollection : List<CheckedListBoxItem>
    {
        public void Add(object value) => base.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value));
        public void Add(object value, string description) => base.Add(new CheckedListBoxItem(value, description));
        public void Add(object value, bool isChecked) => base.Add(new CheckedListBoxItem(value, isChecked));
        public void AddRange(CheckedListBoxItem[] items) => base.AddRange(items);
        public CheckedListBoxItem this[object value] => this.First(i => Equals(i.Value, value));
        public List<object?> GetCheckedValues() => this.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList();
    }

    public partial class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(string description, object value) { Description = description; Value = value; }
        public ImageComboBoxItem(string description, object value, int imageIndex) : this(description, value) { ImageIndex = imageIndex; }
        public ImageComboBoxItem(object value) { Value = value; Description = value?.ToString(); }
        public string? Description { get; set; }
        public object? Value { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() => Description ?? Value?.ToString() ?? "";
    }

    public partial class ComboBoxItemCollection : List<object>
    {
        public event EventHandler? Changed;
        public new void Add(object item) { base.Add(item); Changed?.Invoke(this, EventArgs.Empty); }
        public void AddRange(object[] items) { base.AddRange(items); Changed?.Invoke(this, EventArgs.Empty); }
        public void AddRange(ICollection items) { foreach (var i in items) base.Add(i); Changed?.Invoke(this, EventArgs.Empty); }
        public new void Clear() { base.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
        /// <summary>
        /// BeginUpdate does nothing here, so every Add, AddRange or Clear still raises Changed at
        /// once, unlike DevExpress, which holds change notifications until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public partial class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
    }
    public partial class LookUpColumnInfoCollection : List<LookUpColumnInfo> { }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>An editor's settings; in a grid column it tells how the cells are edited.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public bool ReadOnly { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool AllowMouseWheel { get; set; } = true;
        public bool ValidateOnEnterKey { get; set; }
        public string Name { get; set; } = "";
        public object? Tag { get; set; }
        public string NullText { get; set; } = "";
        public BorderStyles BorderStyle { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        public event EventHandler? EditValueChanged;
        /// <summary>
        /// This stub never raises Validating, and it raises EditValueChanging only when a value is
        /// set in code (typing goes through TextTyped, which skips it), whereas DevExpress raises
        /// both for the user's edits too.
        /// </summary>
        public event ChangingEventHandler? EditValueChanging;
        public event EventHandler? Click;
        public event EventHandler? Validating;
        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
        internal bool RaiseEditValueChanging(object sender, object? oldV, object? newV)
        {
            if (EditValueChanging == null) return true;
            var e = new ChangingEventArgs(oldV, newV);
            EditValueChanging(sender, e);
            return !e.Cancel;
        }
        internal void RaiseClick(object sender) => Click?.Invoke(sender, EventArgs.Empty);
        /// <summary>The editor these settings make.</summary>
        public virtual BaseEdit CreateEditor() => new TextEdit();
    }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        /// <summary>
        /// No editor in this stub reads the mask, so typing and display are never constrained by
        /// it, unlike DevExpress, whose TextEdit enforces the mask on input.
        /// </summary>
        public MaskProperties Mask { get; } = new MaskProperties();
        public MaskProperties MaskSettings => Mask;
        public bool UseMaskAsDisplayFormat { get => Mask.UseMaskAsDisplayFormat; set => Mask.UseMaskAsDisplayFormat = value; }
        /// <summary>
        /// PasswordChar, MaxLength, CharacterCasing and UseSystemPasswordChar are only stored and
        /// never reach the inner TextBox, so in this stub input is not hidden, limited or re-cased,
        /// unlike DevExpress, which applies them to the edit box.
        /// </summary>
        public char PasswordChar { get; set; }
        public int MaxLength { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        public bool UseSystemPasswordChar { get; set; }
        public HorzAlignment TextAlignment { get; set; }
        public override BaseEdit CreateEditor() => new TextEdit();
    }

    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public bool Enabled { get; set; } = true;
        public event KeyEventHandler? QueryProcessKey;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
        public event ButtonPressedEventHandler? ButtonClick;
        public event ButtonPressedEventHandler? ButtonPressed;
        internal void RaiseButtonClick(object sender, EditorButton b)
        {
            ButtonPressed?.Invoke(sender, new ButtonPressedEventArgs(b));
            ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(b));
        }
        public override BaseEdit CreateEditor() => new ButtonEdit();
    }

    public partial class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public bool ShowPopupShadow { get; set; }
        public event EventHandler? Popup;
        public event EventHandler? CloseUp;
    }

    public partial class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public bool Sorted { get; set; }
        public int DropDownRows { get; set; } = 7;
        public bool ShowToolTips { get; set; } = true;
        public event EventHandler? SelectedIndexChanged;
        public event EventHandler? SelectedValueChanged;
        internal void RaiseSelected(object sender) { SelectedIndexChanged?.Invoke(sender, EventArgs.Empty); SelectedValueChanged?.Invoke(sender, EventArgs.Empty); }
        public override BaseEdit CreateEditor() => new ComboBoxEdit();
    }

    public partial class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public new List<ImageComboBoxItem> Items { get; } = new List<ImageComboBoxItem>();
        public object? SmallImages { get; set; }
        public override BaseEdit CreateEditor() => new ImageComboBoxEdit();
    }

    public partial class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public char SeparatorChar { get; set; } = ',';
        public bool SelectAllItemVisible { get; set; } = true;
        public string SelectAllItemCaption { get; set; } = "(Todos)";
        public object? DataSource { get; set; }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public CheckedListBoxItemCollection GetItems() => Items;
        public override BaseEdit CreateEditor() => new CheckedComboBoxEdit();
    }

    public partial class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
        public RepositoryItemButtonEdit VistaTimeProperties { get; } = new RepositoryItemButtonEdit();
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MaxValue;
        public DefaultBoolean ShowClear { get; set; }
        public object NullDate { get; set; } = DateTime.MinValue;
        public string NullValuePrompt { get; set; } = "";
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public override BaseEdit CreateEditor() => new DateEdit();
    }

    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object? ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        public string Caption { get; set; } = "";
        public event EventHandler? CheckedChanged;
        internal void RaiseCheckedChanged(object sender) => CheckedChanged?.Invoke(sender, EventArgs.Empty);
        public override BaseEdit CreateEditor() => new CheckEdit();
    }

    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public bool WordWrap { get; set; } = true;
        public ScrollBars ScrollBars { get; set; }
        public bool AcceptsTab { get; set; }
        public override BaseEdit CreateEditor() => new MemoEdit();
    }

    public partial class RepositoryItemMemoExEdit : RepositoryItemMemoEdit { }

    public partial class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public bool IsFloatValue { get; set; } = true;
        public decimal Increment { get; set; } = 1;
    }

    public partial class RepositoryItemCalcEdit : RepositoryItemPopupBase { public int Precision { get; set; } = 2; }

    public partial class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        public object? DataSource { get; set; }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; }
        public BestFitMode BestFitMode { get; set; }
        public override BaseEdit CreateEditor() => new LookUpEdit();
        /// <summary>The DisplayMember of the DataSource's item whose ValueMember is the key; null when none is.</summary>
        public object? GetDisplayValueByKeyValue(object? keyValue)
        {
            // This stub searches only IEnumerable sources whose items have public properties named
            // by ValueMember and DisplayMember. A DataTable is not IEnumerable, so it always gives
            // null here, whereas DevExpress resolves such sources.
            foreach (var item in DataSource as IEnumerable ?? new object[0])
                if (Equals(item.GetType().GetProperty(ValueMember)?.GetValue(item), keyValue))
                    return item.GetType().GetProperty(DisplayMember)?.GetValue(item);
            return null;
        }
    }

    public partial class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit { public bool SingleClick { get; set; } public event EventHandler? OpenLink; }
    public partial class RepositoryItemProgressBar : RepositoryItem { public int Minimum { get; set; } public int Maximum { get; set; } = 100; public bool ShowTitle { get; set; } public int Step { get; set; } = 10; }
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public bool ShowMenu { get; set; } = true;
        public PictureSizeMode SizeMode { get; set; }
        public AccessibleRole AccessibleRole { get; set; }
    }
    public partial class RepositoryItemRichTextEdit : RepositoryItem { }
    public partial class RepositoryItemRadioGroup : RepositoryItem { }

    public partial class RepositoryItemCollection : List<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) => base.AddRange(items);
    }

    public partial class PersistentRepository : Component
    {
        public RepositoryItemCollection Items { get; } = new RepositoryItemCollection();
    }
}

namespace DevExpress.XtraEditors
{
    public partial class WindowsFormsSettings
    {
        /// <summary>
        /// The setter stores the font in a field the getter never reads, so the getter always gives
        /// Control.DefaultFont, unlike DevExpress, where the assigned font becomes the default for
        /// its controls.
        /// </summary>
        public static Font DefaultFont { get => Control.DefaultFont; set { _defaultFont = value; } }
        private static Font? _defaultFont;
        /// <summary>
        /// SetDPIAware and EnableFormSkins have empty bodies in this stub, whereas in DevExpress
        /// the first makes the process DPI-aware and the second lets forms take skins.
        /// </summary>
        public static void SetDPIAware() { }
        public static void EnableFormSkins() { }
    }

    public partial class FormIconOptions
    {
        public bool ShowIcon { get; set; } = true;
        public Icon? Icon { get; set; }
        public Image? Image { get; set; }
    }

    public partial class LookAndFeelStub
    {
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public string SkinName { get; set; } = "";
        /// <summary>
        /// Here only the name is recorded and nothing is repainted, unlike DevExpress, which
        /// applies the named skin.
        /// </summary>
        public void SetSkinStyle(string skin) => SkinName = skin;
    }

    /// <summary>The suite's form: a plain WinForms form.</summary>
    public partial class XtraForm : Form
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormIconOptions IconOptions { get; } = new FormIconOptions();
        public LookAndFeelStub LookAndFeel { get; } = new LookAndFeelStub();
    }

    public partial class XtraUserControl : UserControl
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>Message boxes: shown through WinForms; under an unattended run (no display) they answer OK.</summary>
    public partial class XtraMessageBox
    {
        public static DialogResult Show(string text) => Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        public static DialogResult Show(string text, string caption) => Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => Show(text, caption, buttons, MessageBoxIcon.None);
        public static DialogResult Show(IWin32Window? owner, string text) => Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        public static DialogResult Show(IWin32Window? owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => Show(text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window? owner, string text, string caption, MessageBoxButtons buttons) => Show(text, caption, buttons, MessageBoxIcon.None);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton def) => Show(text, caption, buttons, icon);
        /// <summary>
        /// The overloads above drop the owner and the default button, and every message is also
        /// written to standard error. When the environment variable is "1", no box appears and Yes
        /// (for Yes/No prompts) or OK comes back at once, whereas DevExpress always shows its own
        /// dialog.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Console.Error.WriteLine("[MessageBox] " + caption + ": " + text);
            if (Environment.GetEnvironmentVariable("MELDEVEL_UI_UNATTENDED") == "1")
                return buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    /// <summary>Base of the editors: a control that holds a value (EditValue) shown as text.</summary>
    public class BaseEdit : UserControl
    {
        protected object? _editValue;
        private bool _settingText;
        public BaseEdit() { Height = 20; Width = 100; }

        public virtual RepositoryItem PropertiesBase => throw new NotSupportedException();

        [Bindable(true)]
        public virtual object? EditValue
        {
            get => _editValue;
            set
            {
                if (Equals(_editValue, value)) return;
                if (!PropertiesBase.RaiseEditValueChanging(this, _editValue, value)) return;
                OldEditValue = _editValue;
                _editValue = value;
                _settingText = true;
                try { ShowValue(value); } finally { _settingText = false; }
                OnEditValueChanged();
            }
        }

        public override string Text
        {
            get => InnerText;
            set => EditValue = value;
        }

        protected virtual string InnerText => FormatValue(_editValue);
        protected virtual void ShowValue(object? value) { }

        protected string FormatValue(object? value)
        {
            var fmt = PropertiesBase.DisplayFormat;
            return fmt.GetDisplayText(value);
        }

        /// <summary>The user typed: the text becomes the value.</summary>
        protected void TextTyped(string text)
        {
            if (_settingText) return;
            _editValue = text;
            OnEditValueChanged();
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            PropertiesBase.RaiseEditValueChanged(this);
        }

        public event EventHandler? EditValueChanged;
        public event ChangingEventHandler? EditValueChanging { add => PropertiesBase.EditValueChanging += value; remove => PropertiesBase.EditValueChanging -= value; }
        /// <summary>
        /// ReadOnly is only stored on the properties and never reaches the inner control, so the
        /// user can still type, unlike DevExpress, which blocks editing.
        /// </summary>
        public bool ReadOnly { get => PropertiesBase.ReadOnly; set => PropertiesBase.ReadOnly = value; }
        /// <summary>
        /// This stub never sets IsModified, whereas DevExpress sets it when the user changes the
        /// value.
        /// </summary>
        public bool IsModified { get; set; }
        public object? OldEditValue { get; private set; }
        public new BorderStyles BorderStyle { get => PropertiesBase.BorderStyle; set => PropertiesBase.BorderStyle = value; }
        /// <summary>
        /// ErrorText is only stored here, while DevExpress shows an error icon with this text.
        /// </summary>
        public string ErrorText { get; set; } = "";
        /// <summary>
        /// SelectAll does nothing in this stub, unlike DevExpress, which selects the editor's text.
        /// </summary>
        public void SelectAll() { }
        public bool DoValidate() => Validate();
        public string ToolTip { get; set; } = "";
        public string DataBindingsText => Text;

        /// <summary>Enter moves the focus to the next control.</summary>
        public bool EnterMoveNextControl { get; set; }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (EnterMoveNextControl && keyData == Keys.Enter)
            {
                var form = FindForm();
                if (form != null) return form.SelectNextControl(this, true, true, true, true);
            }
            return base.ProcessDialogKey(keyData);
        }
    }

    public partial class TextEdit : BaseEdit
    {
        protected readonly TextBox _box;
        public TextEdit()
        {
            _box = new TextBox { Dock = DockStyle.Fill, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            _box.TextChanged += (s, e) => TextTyped(_box.Text);
            _box.KeyDown += (s, e) => OnKeyDown(e);
            _box.Leave += (s, e) => OnLeave(e);
            Controls.Add(_box);
            Properties = CreateProperties();
        }
        protected virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit();
        public RepositoryItemTextEdit Properties { get; }
        public override RepositoryItem PropertiesBase => Properties;
        protected override string InnerText => _box.Text;
        protected override void ShowValue(object? value) => _box.Text = FormatValue(value);
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); _box.Enabled = Enabled; }
        public int SelectionStart { get => _box.SelectionStart; set => _box.SelectionStart = value; }
        public int SelectionLength { get => _box.SelectionLength; set => _box.SelectionLength = value; }
        public new void Select(int start, int length) => _box.Select(start, length);
    }

    public partial class ButtonEdit : TextEdit
    {
        protected readonly FlowLayoutPanel _buttons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, FlowDirection = FlowDirection.RightToLeft, WrapContents = false, Margin = Padding.Empty };
        public ButtonEdit()
        {
            Controls.Add(_buttons);
            _buttons.BringToFront();
            _box.BringToFront();
            Properties.Buttons.Changed += (s, e) => LayoutButtons();
            LayoutButtons();
        }
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler? ButtonClick { add => Properties.ButtonClick += value; remove => Properties.ButtonClick -= value; }
        public event ButtonPressedEventHandler? ButtonPressed { add => Properties.ButtonPressed += value; remove => Properties.ButtonPressed -= value; }
        public void PerformClick(EditorButton button) => Properties.RaiseButtonClick(this, button);
        /// <summary>
        /// Each visible button becomes a plain 22-pixel WinForms button captioned by Caption or
        /// "...". Kind, Width, IsLeft and Image are ignored, whereas DevExpress draws each
        /// predefined kind's glyph on its side.
        /// </summary>
        private void LayoutButtons()
        {
            if (Properties == null) return;
            _buttons.Controls.Clear();
            foreach (var b in Properties.Buttons.Where(b => b.Visible))
            {
                var btn = new System.Windows.Forms.Button { Text = string.IsNullOrEmpty(b.Caption) ? "..." : b.Caption, Width = 22, Height = 18, Margin = Padding.Empty, Enabled = b.Enabled };
                var eb = b;
                btn.Click += (s, e) => PerformClick(eb);
                _buttons.Controls.Add(btn);
            }
        }
    }

    public partial class PopupBaseEdit : ButtonEdit
    {
        /// <summary>
        /// ShowPopup and ClosePopup do nothing and IsPopupOpen is always false here, while
        /// DevExpress opens and closes the editor's drop-down.
        /// </summary>
        public void ShowPopup() { }
        public void ClosePopup() { }
        public bool IsPopupOpen => false;
    }

    /// <summary>A drop-down list of Properties.Items.</summary>
    public partial class ComboBoxEdit : PopupBaseEdit
    {
        protected readonly System.Windows.Forms.ComboBox _combo;
        public ComboBoxEdit()
        {
            _combo = new System.Windows.Forms.ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDown };
            _box.Visible = false;
            _buttons.Visible = false;
            Controls.Add(_combo);
            _combo.BringToFront();
            Properties.Items.Changed += (s, e) => Reload();
            _combo.SelectedIndexChanged += (s, e) =>
            {
                if (_loading) return;
                _editValue = _combo.SelectedItem;
                OnEditValueChanged();
                Properties.RaiseSelected(this);
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            };
            _combo.TextChanged += (s, e) => { if (!_loading && _combo.SelectedIndex < 0) TextTyped(_combo.Text); };
        }
        private bool _loading;
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        protected virtual IList ItemsList => Properties.Items;
        protected void Reload()
        {
            _loading = true;
            try
            {
                _combo.Items.Clear();
                foreach (var i in ItemsList) _combo.Items.Add(i);
                _combo.SelectedIndex = _editValue == null ? -1 : IndexOf(_editValue);
            }
            finally { _loading = false; }
        }
        protected virtual int IndexOf(object? value) => ItemsList.IndexOf(value);
        protected override string InnerText => _combo.Text;
        protected override void ShowValue(object? value)
        {
            _loading = true;
            try
            {
                var i = IndexOf(value);
                _combo.SelectedIndex = i;
                if (i < 0) _combo.Text = FormatValue(value);
            }
            finally { _loading = false; }
        }
        public int SelectedIndex
        {
            get => IndexOf(_editValue);
            set => EditValue = value >= 0 && value < ItemsList.Count ? ItemsList[value] : null;
        }
        public object? SelectedItem { get => SelectedIndex >= 0 ? ItemsList[SelectedIndex] : _editValue; set => EditValue = value; }
        /// <summary>A value set in code moves the selection too: the selection events follow EditValueChanged.</summary>
        public override object? EditValue
        {
            get => base.EditValue;
            set
            {
                var antes = _editValue;
                base.EditValue = value;
                if (Equals(antes, _editValue)) return;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public event EventHandler? SelectedIndexChanged;
        public event EventHandler? SelectedValueChanged;
    }

    public partial class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemImageComboBox();
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
        protected override IList ItemsList => Properties.Items;
        protected override int IndexOf(object? value) => Properties.Items.FindIndex(i => Equals(i.Value, value) || ReferenceEquals(i, value));
    }

    /// <summary>A list of items to check; EditValue is the checked values joined by the separator.</summary>
    public partial class CheckedComboBoxEdit : PopupBaseEdit
    {
        private readonly CheckedListBox _list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
        public CheckedComboBoxEdit()
        {
            Height = 20;
            _box.ReadOnly = true;
            _box.Click += (s, e) => { _list.Visible = !_list.Visible; Height = _list.Visible ? 120 : 20; if (_list.Visible) Fill(); BringToFront(); };
            _list.Visible = false;
            Controls.Add(_list);
            _list.ItemCheck += (s, e) => BeginInvokeIfCan(Sync);
        }
        private void BeginInvokeIfCan(Action a) { if (IsHandleCreated) BeginInvoke(a); else a(); }
        /// <summary>
        /// The list is built from Items alone, and no select-all entry is added, so DataSource,
        /// DisplayMember and SelectAllItemVisible have no effect here, unlike DevExpress.
        /// </summary>
        private void Fill()
        {
            _list.Items.Clear();
            foreach (var i in Properties.Items) _list.Items.Add(i, i.CheckState == CheckState.Checked);
        }
        private void Sync()
        {
            for (int i = 0; i < _list.Items.Count && i < Properties.Items.Count; i++)
                Properties.Items[i].CheckState = _list.GetItemChecked(i) ? CheckState.Checked : CheckState.Unchecked;
            RefreshEditValue();
        }
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemCheckedComboBoxEdit();
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;
        public void RefreshEditValue()
        {
            var v = string.Join(Properties.SeparatorChar + " ", Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value?.ToString()));
            _editValue = v;
            _box.Text = string.Join(Properties.SeparatorChar + " ", Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.ToString()));
            OnEditValueChanged();
        }
        protected override void ShowValue(object? value)
        {
            var parts = (value?.ToString() ?? "").Split(Properties.SeparatorChar).Select(p => p.Trim()).ToList();
            foreach (var i in Properties.Items) i.CheckState = parts.Contains(i.Value?.ToString() ?? "") ? CheckState.Checked : CheckState.Unchecked;
            _box.Text = string.Join(Properties.SeparatorChar + " ", Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.ToString()));
        }
        public void CheckAll() { foreach (var i in Properties.Items) i.CheckState = CheckState.Checked; RefreshEditValue(); }
        public void SetEditValue(object value) => EditValue = value;
    }

    public partial class DateEdit : PopupBaseEdit
    {
        /// <summary>
        /// No calendar drops down and MinValue and MaxValue are not enforced in this stub, unlike
        /// DevExpress's DateEdit.
        /// </summary>
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        public DateTime DateTime
        {
            get => _editValue is DateTime d ? d : (DateTime.TryParse(Text, System.Globalization.CultureInfo.GetCultureInfo("pt-BR"), System.Globalization.DateTimeStyles.None, out var p) ? p : DateTime.MinValue);
            set => EditValue = value;
        }
        protected override void ShowValue(object? value)
            => _box.Text = value is DateTime d ? d.ToString(string.IsNullOrEmpty(Properties.DisplayFormat.FormatString) ? "dd/MM/yyyy" : Properties.DisplayFormat.FormatString) : FormatValue(value);
    }

    public partial class CheckEdit : BaseEdit
    {
        private readonly System.Windows.Forms.CheckBox _check = new System.Windows.Forms.CheckBox { Dock = DockStyle.Fill };
        public CheckEdit()
        {
            Controls.Add(_check);
            _editValue = false;
            _check.CheckedChanged += (s, e) =>
            {
                if (_settingCheck) return;
                _editValue = _check.Checked ? Properties.ValueChecked : Properties.ValueUnchecked;
                OnEditValueChanged();
                CheckedChanged?.Invoke(this, EventArgs.Empty);
                Properties.RaiseCheckedChanged(this);
            };
        }
        private bool _settingCheck;
        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
        public override RepositoryItem PropertiesBase => Properties;
        public bool Checked { get => _check.Checked; set => EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked; }
        public CheckState CheckState { get => _check.CheckState; set => Checked = value == CheckState.Checked; }
        protected override void ShowValue(object? value)
        {
            _settingCheck = true;
            try { _check.Checked = Equals(value, Properties.ValueChecked) || value is true; } finally { _settingCheck = false; }
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }
        public override string Text { get => _check.Text; set => _check.Text = value; }
        public event EventHandler? CheckedChanged;
    }

    public partial class MemoEdit : TextEdit
    {
        public MemoEdit() { _box.Multiline = true; _box.ScrollBars = ScrollBars.Vertical; Height = 60; }
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        public string[] Lines { get => _box.Lines; set => _box.Lines = value; }
    }

    public partial class SpinEdit : ButtonEdit
    {
        /// <summary>
        /// This editor has no spin buttons, and MinValue, MaxValue and Increment are never applied,
        /// whereas DevExpress steps and limits the value with them.
        /// </summary>
        public decimal Value { get => Convert.ToDecimal(EditValue ?? 0m); set => EditValue = value; }
    }

    public partial class CalcEdit : PopupBaseEdit
    {
        /// <summary>
        /// No calculator pops up here and Precision is ignored, unlike DevExpress's CalcEdit.
        /// </summary>
        public decimal Value { get => decimal.TryParse(Text, out var d) ? d : Convert.ToDecimal(_editValue ?? 0m); set => EditValue = value; }
    }

    /// <summary>A progress bar: Position between Properties.Minimum and Properties.Maximum.</summary>
    public partial class ProgressBarControl : BaseEdit
    {
        private readonly System.Windows.Forms.ProgressBar _bar = new System.Windows.Forms.ProgressBar { Dock = DockStyle.Fill };
        public ProgressBarControl() { Controls.Add(_bar); Height = 24; }
        public RepositoryItemProgressBar Properties { get; } = new RepositoryItemProgressBar();
        public override RepositoryItem PropertiesBase => Properties;
        public int Position
        {
            get => _bar.Value;
            set
            {
                _bar.Minimum = Properties.Minimum;
                _bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
                _bar.Value = Math.Max(_bar.Minimum, Math.Min(_bar.Maximum, value));
            }
        }
        public void PerformStep() => Position += Properties.Step;
        /// <summary>
        /// Only stored here, while DevExpress mirrors the progress on the taskbar button.
        /// </summary>
        public bool ShowProgressInTaskBar { get; set; }
    }

    public partial class LookUpEdit : PopupBaseEdit
    {
        /// <summary>
        /// No lookup list is shown, and the text is EditValue formatted by DisplayFormat rather
        /// than the DisplayMember of the matching row, unlike DevExpress.
        /// </summary>
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
    }

    /// <summary>The base of DevExpress' buttons here (its ToolTip is the button's own).</summary>
    public partial class BaseControl : System.Windows.Forms.Button
    {
        public string ToolTip { get; set; } = "";
    }

    public partial class SimpleButton : BaseControl
    {
        /// <summary>
        /// ImageOptions, Appearance, ButtonStyle and AllowFocus are only stored and the WinForms
        /// button ignores them, unlike DevExpress's SimpleButton.
        /// </summary>
        public SimpleButton() { UseVisualStyleBackColor = true; }
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AllowFocus { get; set; } = true;
        public BorderStyles ButtonStyle { get; set; }
    }
    public partial class SimpleButtonImageOptions
    {
        public Image? Image { get; set; }
        public ImageAlignToText ImageToTextAlignment { get; set; }
        public DevExpress.XtraEditors.ImageLocation Location { get; set; }
    }
    public enum ImageAlignToText { None, LeftCenter, RightCenter, TopCenter, BottomCenter }
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    public partial class LabelControl : Label
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public partial class PanelControl : Panel
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public partial class GroupControl : GroupBox
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
    }

    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
    public enum WaitAnimationOptions { Default, Panel, Indicator }
    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum SplitCollapsePanel { None, Panel1, Panel2 }

    public partial class SplitGroupPanel : Panel, ISupportInitialize
    {
        public new BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Two panels and a splitter; Horizontal true puts them side by side.</summary>
    public partial class SplitContainerControl : Control, ISupportInitialize
    {
        private readonly SplitContainer _split = new SplitContainer { Dock = DockStyle.Fill };
        public SplitContainerControl()
        {
            Size = new Size(400, 300);
            _split.Panel1.Controls.Add(Panel1);
            _split.Panel2.Controls.Add(Panel2);
            Panel1.Dock = DockStyle.Fill; Panel2.Dock = DockStyle.Fill;
            Controls.Add(_split);
        }
        public SplitGroupPanel Panel1 { get; } = new SplitGroupPanel();
        public SplitGroupPanel Panel2 { get; } = new SplitGroupPanel();
        public bool Horizontal { get => _split.Orientation == Orientation.Vertical; set => _split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        private int _pos;
        public int SplitterPosition { get => _pos; set { _pos = value; ApplyPos(); } }
        private void ApplyPos()
        {
            try
            {
                var total = Horizontal ? _split.Width : _split.Height;
                if (_pos > 0 && _pos < total) _split.SplitterDistance = _pos;
            }
            catch (InvalidOperationException) { }
        }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); ApplyPos(); }
        /// <summary>
        /// FixedPanel, CollapsePanel, BorderStyle and Collapsed are only stored in this stub,
        /// whereas DevExpress keeps the fixed panel's size on resize and collapses the chosen panel
        /// when Collapsed is true.
        /// </summary>
        public SplitFixedPanel FixedPanel { get; set; }
        public SplitCollapsePanel CollapsePanel { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public bool IsSplitterFixed { get => _split.IsSplitterFixed; set => _split.IsSplitterFixed = value; }
        public SplitPanelVisibility PanelVisibility
        {
            get => _split.Panel1Collapsed ? SplitPanelVisibility.Panel2 : _split.Panel2Collapsed ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Both;
            set { _split.Panel1Collapsed = value == SplitPanelVisibility.Panel2; _split.Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }
        public int ScrollBarSmallChange { get; set; }
        public bool Collapsed { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class XtraScrollableControl : ScrollableControl { }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>A colour cell editor: ColorChanged fires when its editor's colour changes.</summary>
    public partial class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public event EventHandler? ColorChanged;
        internal void RaiseColorChanged(object sender) => ColorChanged?.Invoke(sender, EventArgs.Empty);
        public override BaseEdit CreateEditor() => new ColorEdit { Item = this };
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A colour editor: EditValue holds the colour (a Color, or a packed ARGB int).</summary>
    public partial class ColorEdit : PopupBaseEdit
    {
        internal RepositoryItemColorEdit? Item { get; set; }

        /// <summary>
        /// This stub shows no colour palette, so the colour changes only when set in code, unlike
        /// DevExpress's ColorEdit, which lets the user pick one from a drop-down.
        /// </summary>
        public Color Color
        {
            get => EditValue is Color c ? c : EditValue is int argb ? Color.FromArgb(argb) : Color.Empty;
            set { EditValue = value; Item?.RaiseColorChanged(this); }
        }
    }
}
