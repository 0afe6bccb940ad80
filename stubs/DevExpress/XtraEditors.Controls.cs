// Stand-in for DevExpress.XtraEditors.Controls, .Mask and .Repository (DevExpress WinForms): editor buttons, item collections,
// event arguments, and the repository items that hold an editor's settings and create in-place editors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum ButtonPredefines { Ellipsis, Glyph, Down, Up, Left, Right, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, Close, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear, Separator, DropDown }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor, DisableTextEditing }

    public enum ShowDropDown { SingleClick, DoubleClick, Never }

    public enum CameraMenuItemVisibility { Auto, Always, Never }

    public class EditorButtonImageOptions : ImageOptions
    {
        public Image Image { get; set; }
    }

    /// <summary>A button of a button editor; its Index is its place in the editor's Buttons.</summary>
    public class EditorButton
    {
        bool enabled = true, visible = true;
        internal EditorButtonCollection Owner;
        internal event EventHandler Changed;

        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, Image image, SuperToolTip superTip) { Kind = kind; ImageOptions.Image = image; SuperTip = superTip; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
        {
            Kind = kind; Caption = caption; Width = width; this.enabled = enabled; this.visible = visible;
            ImageOptions = imageOptions ?? new EditorButtonImageOptions(); Shortcut = shortcut; ToolTip = toolTip; Tag = tag; SuperTip = superTip;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = -1;
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public EditorButtonImageOptions ImageOptions { get; set; } = new EditorButtonImageOptions();
        public int Index => Owner?.IndexOf(this) ?? -1;
        public bool Enabled { get => enabled; set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Visible { get => visible; set { visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class EditorButtonCollection : DXCollection<EditorButton>
    {
        protected override void InsertItem(int index, EditorButton item)
        {
            item.Owner = this;
            item.Changed += (s, e) => OnChanged();
            base.InsertItem(index, item);
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(bool accepted) { CloseMode = accepted ? PopupCloseMode.Normal : PopupCloseMode.Cancel; }
        public PopupCloseMode CloseMode { get; }
    }

    public enum PopupCloseMode { Normal, Cancel, Immediate, CloseUpKey }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; } = true;
    }

    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object link) { EditValue = link; }
        public object EditValue { get; set; }
    }

    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    public class BeforeShowMenuEventArgs : EventArgs
    {
        public BeforeShowMenuEventArgs(Utils.Menu.DXSubMenuItem menu) { Menu = menu; }
        public Utils.Menu.DXSubMenuItem Menu { get; }
    }

    public delegate void BeforeShowMenuEventHandler(object sender, BeforeShowMenuEventArgs e);

    public class ComboBoxItem { }

    /// <summary>A combo box's items (a CollectionBase, as the code casts it); tells the editor when it changes.</summary>
    public class ComboBoxItemCollection : CollectionBase
    {
        internal event EventHandler Changed;
        public object this[int index] { get => List[index]; set => List[index] = value; }
        public int Add(object item) => List.Add(item);
        public void AddRange(object[] items) { foreach (var i in items) List.Add(i); }
        public void AddRange(IEnumerable items) { foreach (var i in items) List.Add(i); }
        public void Insert(int index, object item) => List.Insert(index, item);
        public int IndexOf(object item) => List.IndexOf(item);
        public object[] ToArray() { var a = new object[Count]; List.CopyTo(a, 0); return a; }
        protected override void OnInsertComplete(int index, object value) => Changed?.Invoke(this, EventArgs.Empty);
        protected override void OnRemoveComplete(int index, object value) => Changed?.Invoke(this, EventArgs.Empty);
        protected override void OnSetComplete(int index, object oldValue, object newValue) => Changed?.Invoke(this, EventArgs.Empty);
        protected override void OnClearComplete() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class ListBoxItemCollection : DXCollection<object> { }

    public class CheckedListBoxItem
    {
        CheckState checkState;
        internal event EventHandler Changed;
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description) { this.checkState = checkState; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get => checkState; set { checkState = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public override string ToString() => Description ?? Value?.ToString() ?? "";
    }

    public class CheckedListBoxItemCollection : DXCollection<CheckedListBoxItem>
    {
        protected override void InsertItem(int index, CheckedListBoxItem item)
        {
            item.Changed += (s, e) => OnChanged();
            base.InsertItem(index, item);
        }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class RadioGroupItemCollection : DXCollection<RadioGroupItem> { }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan }

    public class MaskProperties
    {
        public bool BeepOnError { get; set; }
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
    }

    /// <summary>Mask settings as the designer writes them (manager name and its options); held as given.</summary>
    public class MaskSettings
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void Set(string name, object value) { values[name] = value; }
    }
}

namespace DevExpress.XtraEditors
{
    public enum ShowNullValuePromptOptions { Default = 0, NullValue = 1, EmptyValue = 2, EditorFocused = 4, EditorReadOnly = 8 }
    public enum ContextImageAlignment { Near, Far }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Controls;

    /// <summary>An editor's settings and events. Editors share the events of their repository item: the editor raises them,
    /// and an item set on a tree-list column or bar item creates the in-place editor (CreateEditor).</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        bool readOnly;
        internal event EventHandler PropertiesChanged;
        protected void OnPropertiesChanged() => PropertiesChanged?.Invoke(this, EventArgs.Empty);

        public bool AllowFocused { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public bool AutoHeight { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public string Name { get; set; }
        public string NullText { get; set; } = "";
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        public object Tag { get; set; }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler Enter;
        public event EventHandler Leave;

        internal void RaiseEditValueChanged(object editor) => EditValueChanged?.Invoke(editor, EventArgs.Empty);
        internal void RaiseEditValueChanging(object editor, ChangingEventArgs e) => EditValueChanging?.Invoke(editor, e);
        internal void RaiseEnter(object editor) => Enter?.Invoke(editor, EventArgs.Empty);
        internal void RaiseLeave(object editor) => Leave?.Invoke(editor, EventArgs.Empty);

        /// <summary>The editor this item describes, bound to this item.</summary>
        public virtual BaseEdit CreateEditor() => new TextEdit(this);

        /// <summary>The text an editor of this item shows for a value.</summary>
        public virtual string GetDisplayText(object value) => value == null || value is DBNull ? NullText : value.ToString();
    }

    public class ContextImageOptions : ImageOptions
    {
        public ContextImageAlignment Alignment { get; set; }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        char passwordChar;
        int maxLength;
        CharacterCasing casing;
        public CharacterCasing CharacterCasing { get => casing; set { casing = value; OnPropertiesChanged(); } }
        public ContextImageOptions ContextImageOptions { get; } = new ContextImageOptions();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
        public Mask.MaskSettings MaskSettings { get; } = new Mask.MaskSettings();
        public int MaxLength { get => maxLength; set { maxLength = value; OnPropertiesChanged(); } }
        public char PasswordChar { get => passwordChar; set { passwordChar = value; OnPropertiesChanged(); } }
        public bool UseMaskAsDisplayFormat { get; set; }
        public override BaseEdit CreateEditor() => new TextEdit(this);
        public override string GetDisplayText(object value)
        {
            if (value is IFormattable f && !string.IsNullOrEmpty(DisplayFormat.FormatString))
                return DisplayFormat.FormatString.Contains("{") ? string.Format(DisplayFormat.FormatString, value) : f.ToString(DisplayFormat.FormatString, null);
            return base.GetDisplayText(value);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit() { Buttons.Changed += (s, e) => OnPropertiesChanged(); }
        public bool AllowMouseWheel { get; set; } = true;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public ShowNullValuePromptOptions ShowNullValuePrompt { get; set; }
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnPropertiesChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonPressed(object editor, ButtonPressedEventArgs e) => ButtonPressed?.Invoke(editor, e);
        internal void RaiseButtonClick(object editor, ButtonPressedEventArgs e) => ButtonClick?.Invoke(editor, e);
        public override BaseEdit CreateEditor() => new ButtonEdit(this);
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public override BaseEdit CreateEditor() => new HyperLinkEdit(this);
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public int DropDownRows { get; set; } = 7;
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items.Changed += (s, e) => OnPropertiesChanged(); }
        public int ActionButtonIndex { get; set; }
        public bool AutoComplete { get; set; } = true;
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public bool Sorted { get; set; }
        public event ListBoxDrawItemEventHandler DrawItem;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseUp;
        public event CancelEventHandler QueryPopUp;
        public event EventHandler SelectedIndexChanged;
        internal bool HasDrawItem => DrawItem != null;
        internal void RaiseDrawItem(object editor, ListBoxDrawItemEventArgs e) => DrawItem?.Invoke(editor, e);
        internal void RaiseKeyPress(object editor, KeyPressEventArgs e) => KeyPress?.Invoke(editor, e);
        internal void RaiseMouseUp(object editor, MouseEventArgs e) => MouseUp?.Invoke(editor, e);
        internal void RaiseQueryPopUp(object editor, CancelEventArgs e) => QueryPopUp?.Invoke(editor, e);
        internal void RaiseSelectedIndexChanged(object editor) => SelectedIndexChanged?.Invoke(editor, EventArgs.Empty);
        public override BaseEdit CreateEditor() => new ComboBoxEdit(this);
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCheckedComboBoxEdit() { Items.Changed += (s, e) => OnPropertiesChanged(); }
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public bool SelectAllItemVisible { get; set; } = true;
        public ShowDropDown ShowDropDown { get; set; }
        public override BaseEdit CreateEditor() => new CheckedComboBoxEdit(this);
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public bool FocusPopupControl { get; set; } = true;
        public PopupContainerControl PopupControl { get; set; }
        public event EventHandler<ClosedEventArgs> Closed;
        public event EventHandler<EventArgs> Popup;
        internal void RaiseClosed(object editor, ClosedEventArgs e) => Closed?.Invoke(editor, e);
        internal void RaisePopup(object editor) => Popup?.Invoke(editor, EventArgs.Empty);
        public override BaseEdit CreateEditor() => new PopupContainerEdit(this);
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public bool AcceptsTab { get; set; }
        public bool HideSelection { get; set; } = true;
        public ScrollBars ScrollBars { get; set; }
        public event BeforeShowMenuEventHandler BeforeShowMenu;
        internal void RaiseBeforeShowMenu(object editor, BeforeShowMenuEventArgs e) => BeforeShowMenu?.Invoke(editor, e);
        public override BaseEdit CreateEditor() => new MemoEdit(this);
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal min, max;
        public decimal Increment { get; set; } = 1;
        public decimal MaxValue { get => max; set { max = value; OnPropertiesChanged(); } }
        public decimal MinValue { get => min; set { min = value; OnPropertiesChanged(); } }
        public override BaseEdit CreateEditor() => new SpinEdit(this);
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "Check";
        public string Caption { get => caption; set { caption = value; OnPropertiesChanged(); } }
        public HorzAlignment GlyphAlignment { get; set; }
        public event EventHandler CheckedChanged;
        public event EventHandler<EventArgs> CheckStateChanged;
        internal void RaiseCheckedChanged(object editor) { CheckedChanged?.Invoke(editor, EventArgs.Empty); CheckStateChanged?.Invoke(editor, EventArgs.Empty); }
        public override BaseEdit CreateEditor() => new CheckEdit(this);
        public override string GetDisplayText(object value) => value is bool b ? (b ? "Checked" : "Unchecked") : base.GetDisplayText(value);
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public override BaseEdit CreateEditor() => new PictureEdit(this);
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed += (s, e) => OnPropertiesChanged(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public override BaseEdit CreateEditor() => new RadioGroup(this);
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        int minimum, maximum = 10, tick = 1, large = 5;
        public bool AutoSize { get; set; }
        public AppearanceObject LabelAppearance { get; } = new AppearanceObject();
        public int LargeChange { get => large; set { large = value; OnPropertiesChanged(); } }
        public int Maximum { get => maximum; set { maximum = value; OnPropertiesChanged(); } }
        public int Minimum { get => minimum; set { minimum = value; OnPropertiesChanged(); } }
        public int TickFrequency { get => tick; set { tick = value; OnPropertiesChanged(); } }
        public override BaseEdit CreateEditor() => new TrackBarControl(this);
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public override BaseEdit CreateEditor() => new ProgressBarControl(this);
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public override BaseEdit CreateEditor() => new MarqueeProgressBarControl(this);
    }

    public class RepositoryItemCollection : DXCollection<RepositoryItem> { }
}
