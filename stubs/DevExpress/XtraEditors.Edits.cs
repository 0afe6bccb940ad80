// Stand-in for DevExpress.XtraEditors editors (DevExpress WinForms): BaseEdit and the text, button, combo, checked combo,
// popup container, memo, spin, check, picture, radio, track bar and progress editors, and the list box. Each editor is a
// Control hosting a native WinForms control; EditValue is the value set or typed, and EditValueChanging/EditValueChanged
// (and the repository item's events) are raised when it changes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : BaseControl
    {
        readonly RepositoryItem properties;
        object editValue;
        protected bool Updating;

        protected BaseEdit(RepositoryItem item)
        {
            properties = item;
            item.PropertiesChanged += (s, e) => OnPropertiesChanged();
            Size = new Size(100, 20);
        }

        /// <summary>The native control this editor hosts.</summary>
        protected Control Inner { get; private set; }

        public RepositoryItem Properties => properties;
        public XtraBars.BarManager MenuManager { get; set; }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public virtual object EditValue { get => editValue; set => SetEditValue(value, true); }

        /// <summary>Takes a new value (from code, or from the user when fromControl); false when EditValueChanging cancelled it.</summary>
        protected bool SetEditValue(object value, bool updateControl)
        {
            if (Equals(editValue, value)) { if (updateControl) PushValue(); return true; }
            var args = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, args);
            properties.RaiseEditValueChanging(this, args);
            if (args.Cancel) { PushValue(); return false; }
            editValue = args.NewValue;
            if (updateControl || !Equals(args.NewValue, value)) PushValue();
            OnEditValueChanged();
            return true;
        }

        /// <summary>Sets the value shown without raising the change events (an in-place editor taking its item's value).</summary>
        internal void InitValue(object value) { editValue = value; PushValue(); }

        void PushValue()
        {
            if (Updating) return;
            Updating = true;
            try { UpdateControl(editValue); } finally { Updating = false; }
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
        }

        /// <summary>Shows the value in the hosted control.</summary>
        protected virtual void UpdateControl(object value) { }

        protected virtual void OnPropertiesChanged() { }

        protected void Host(Control c)
        {
            Inner = c;
            c.Dock = DockStyle.Fill;
            c.KeyDown += (s, e) => OnKeyDown(e);
            c.KeyUp += (s, e) => OnKeyUp(e);
            c.KeyPress += (s, e) => OnKeyPress(e);
            c.MouseDown += (s, e) => OnMouseDown(Translate(c, e));
            c.MouseUp += (s, e) => OnMouseUp(Translate(c, e));
            c.MouseMove += (s, e) => OnMouseMove(Translate(c, e));
            c.MouseClick += (s, e) => OnMouseClick(Translate(c, e));
            c.MouseDoubleClick += (s, e) => OnMouseDoubleClick(Translate(c, e));
            c.Click += (s, e) => OnClick(e);
            c.DoubleClick += (s, e) => OnDoubleClick(e);
            c.GotFocus += (s, e) => properties.RaiseEnter(this);
            c.LostFocus += (s, e) => properties.RaiseLeave(this);
            properties.Appearance.Bind(c);
            Controls.Add(c);
        }

        MouseEventArgs Translate(Control c, MouseEventArgs e)
        {
            var p = PointToClient(c.PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Inner != null && Inner.CanFocus) Inner.Focus();
        }

        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); if (Inner != null) Inner.BackColor = BackColor; }
        protected override void OnForeColorChanged(EventArgs e) { base.OnForeColorChanged(e); if (Inner != null) Inner.ForeColor = ForeColor; }

        public override string Text
        {
            get => Properties.GetDisplayText(EditValue);
            set => EditValue = value;
        }

        internal virtual ViewInfo.BaseEditViewInfo CreateViewInfo() => new ViewInfo.BaseEditViewInfo { Bounds = ClientRectangle };
    }

    public class TextEdit : BaseEdit
    {
        BorderStyles borderStyle;

        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        internal TextEdit(RepositoryItem item) : base(item)
        {
            var inner = CreateInner();
            MaskBox = inner as TextBox;
            Host(inner);
            inner.TextChanged += (s, e) =>
            {
                if (!Updating) TakeText(inner.Text);
                base.OnTextChanged(EventArgs.Empty);
            };
            inner.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right && MaskBox != null) ShowMenu(e.Location); };
            ApplyProperties();
        }

        protected virtual Control CreateInner() => new TextBox();

        /// <summary>The text the user typed becomes the value.</summary>
        protected virtual void TakeText(string text) => SetEditValue(text, false);

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        public TextBox MaskBox { get; }

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; if (MaskBox != null) MaskBox.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D; }
        }

        public bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }

        public override string Text
        {
            get => Inner.Text;
            set => Inner.Text = value ?? "";
        }

        public string SelectedText { get => MaskBox?.SelectedText ?? ""; set { if (MaskBox != null) MaskBox.SelectedText = value; } }
        public int SelectionStart { get => MaskBox?.SelectionStart ?? 0; set { if (MaskBox != null) MaskBox.SelectionStart = value; } }
        public int SelectionLength { get => MaskBox?.SelectionLength ?? 0; set { if (MaskBox != null) MaskBox.SelectionLength = value; } }

        protected override void UpdateControl(object value)
        {
            Inner.Text = value == null || value is DBNull ? "" : Properties.GetDisplayText(value);
        }

        protected override void OnPropertiesChanged() => ApplyProperties();

        protected virtual void ApplyProperties()
        {
            if (MaskBox == null) return;
            MaskBox.ReadOnly = Properties.ReadOnly;
            MaskBox.PasswordChar = Properties.PasswordChar;
            MaskBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            MaskBox.CharacterCasing = Properties.CharacterCasing;
        }

        /// <summary>The editor's right-click menu (cut, copy, paste, select all), which the code may extend (BeforeShowMenu).</summary>
        void ShowMenu(Point location)
        {
            var menu = new DXSubMenuItem("");
            menu.Items.Add(new DXMenuItem("Cut", (s, e) => MaskBox.Cut()) { Enabled = !MaskBox.ReadOnly && MaskBox.SelectionLength > 0 });
            menu.Items.Add(new DXMenuItem("Copy", (s, e) => MaskBox.Copy()) { Enabled = MaskBox.SelectionLength > 0 });
            menu.Items.Add(new DXMenuItem("Paste", (s, e) => MaskBox.Paste()) { Enabled = !MaskBox.ReadOnly });
            menu.Items.Add(new DXMenuItem("Select All", (s, e) => MaskBox.SelectAll()) { BeginGroup = true });
            if (Properties is RepositoryItemMemoEdit memo) memo.RaiseBeforeShowMenu(this, new BeforeShowMenuEventArgs(menu));
            menu.ToContextMenu().Show(MaskBox, location);
        }

        internal override ViewInfo.BaseEditViewInfo CreateViewInfo() => new ViewInfo.TextEditViewInfo { Bounds = ClientRectangle, MaskBoxRect = Inner.Bounds };
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : this(new RepositoryItemMemoEdit()) { }
        internal MemoEdit(RepositoryItem item) : base(item) { MaskBox.Multiline = true; ApplyProperties(); }
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        public string[] Lines { get => MaskBox.Lines; set => MaskBox.Lines = value; }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!(base.Properties is RepositoryItemMemoEdit p)) return;
            MaskBox.ScrollBars = p.ScrollBars;
            MaskBox.AcceptsTab = p.AcceptsTab;
            MaskBox.HideSelection = p.HideSelection;
        }
    }

    /// <summary>Text editor with buttons on its right; pressing one raises ButtonPressed and ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
        readonly List<(EditorButton Button, Button Control)> shown = new List<(EditorButton, Button)>();

        public ButtonEdit() : this(new RepositoryItemButtonEdit()) { }
        internal ButtonEdit(RepositoryItem item) : base(item)
        {
            Controls.Add(buttonPanel);
            buttonPanel.SendToBack();
            LayoutButtons();
        }

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>A button's shortcut, pressed in the editor, clicks the button.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || !(base.Properties is RepositoryItemButtonEdit p)) return;
            var button = p.Buttons.FirstOrDefault(b => b.Visible && b.Enabled && b.Shortcut != null && b.Shortcut.Key != Keys.None && b.Shortcut.Key == e.KeyData);
            if (button == null) return;
            PerformButtonClick(button);
            e.Handled = e.SuppressKeyPress = true;
        }
        public event ButtonPressedEventHandler ButtonPressed;

        /// <summary>Buttons the hosted control shows itself (a combo's or spin's own arrows) are not drawn again.</summary>
        protected virtual bool ShowsOwnButton(EditorButton button) => false;

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            LayoutButtons();
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (MaskBox == null || !(base.Properties is RepositoryItemButtonEdit p)) return;
            MaskBox.ReadOnly = p.ReadOnly || p.TextEditStyle == TextEditStyles.DisableTextEditor;
            MaskBox.Visible = p.TextEditStyle != TextEditStyles.HideTextEditor;
        }

        void LayoutButtons()
        {
            if (buttonPanel == null || !(base.Properties is RepositoryItemButtonEdit p)) return;
            buttonPanel.Controls.Clear();
            shown.Clear();
            foreach (var b in p.Buttons)
            {
                if (!b.Visible || ShowsOwnButton(b)) continue;
                var c = new Button { Text = Glyph(b), Width = b.Width > 0 ? b.Width : 22, Height = Math.Max(16, Height - 2), Enabled = b.Enabled, Margin = Padding.Empty, Padding = Padding.Empty, Image = b.ImageOptions?.Image };
                var button = b;
                c.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) PerformButtonPressed(button); };
                c.Click += (s, e) => PerformButtonClick(button);
                buttonPanel.Controls.Add(c);
                shown.Add((b, c));
            }
            buttonPanel.Visible = shown.Count > 0;
        }

        static string Glyph(EditorButton b)
        {
            if (!string.IsNullOrEmpty(b.Caption)) return b.Caption;
            switch (b.Kind)
            {
                case ButtonPredefines.Ellipsis: return "...";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "-";
                case ButtonPredefines.OK: return "OK";
                case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "x";
                case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "^";
                case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "<";
                case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return ">";
                case ButtonPredefines.Redo: return "R";
                case ButtonPredefines.Undo: return "U";
                case ButtonPredefines.Glyph: return "";
                default: return "v";
            }
        }

        internal void PerformButtonPressed(EditorButton button)
        {
            var args = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, args);
            Properties.RaiseButtonPressed(this, args);
        }

        /// <summary>Raises ButtonClick for the button; a drop-down button of a popup editor opens its popup instead.</summary>
        public virtual void PerformButtonClick(EditorButton button)
        {
            var args = new ButtonPressedEventArgs(button);
            ButtonClick?.Invoke(this, args);
            Properties.RaiseButtonClick(this, args);
        }

        public ViewInfo.ButtonEditViewInfo GetViewInfo() => (ViewInfo.ButtonEditViewInfo)CreateViewInfo();

        internal override ViewInfo.BaseEditViewInfo CreateViewInfo()
        {
            var info = NewViewInfo();
            info.Bounds = ClientRectangle;
            info.MaskBoxRect = Inner.Bounds;
            foreach (var (b, c) in shown)
                info.RightButtons.Add(new Drawing.EditorButtonObjectInfoArgs(b) { Bounds = RectangleToClient(c.RectangleToScreen(c.ClientRectangle)) });
            return info;
        }

        internal virtual ViewInfo.ButtonEditViewInfo NewViewInfo() => new ViewInfo.ButtonEditViewInfo();
    }

    public class HyperLinkEdit : ButtonEdit
    {
        public HyperLinkEdit() : this(new RepositoryItemHyperLinkEdit()) { }
        internal HyperLinkEdit(RepositoryItem item) : base(item)
        {
            MaskBox.ForeColor = Color.Blue;
            MaskBox.Cursor = Cursors.Hand;
            MaskBox.Click += (s, e) =>
            {
                var args = new OpenLinkEventArgs(EditValue);
                OpenLink?.Invoke(this, args);
            };
        }
        public new RepositoryItemHyperLinkEdit Properties => (RepositoryItemHyperLinkEdit)base.Properties;
        public event OpenLinkEventHandler OpenLink;
    }

    /// <summary>Editor with a drop-down window (opened by its Combo/DropDown button or ShowPopup).</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        ToolStripDropDown dropDown;
        internal PopupBaseEdit(RepositoryItem item) : base(item) { }

        public event ClosedEventHandler Closed;
        public bool IsPopupOpen => dropDown != null && dropDown.Visible;

        /// <summary>The control shown in the drop-down window.</summary>
        protected virtual Control CreatePopupControl() => null;

        protected static bool IsDropDownKind(EditorButton b) => b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown || b.Kind == ButtonPredefines.Down;

        public override void PerformButtonClick(EditorButton button)
        {
            if (IsDropDownKind(button)) { if (IsPopupOpen) ClosePopup(); else ShowPopup(); return; }
            base.PerformButtonClick(button);
        }

        public virtual void ShowPopup()
        {
            var content = CreatePopupControl();
            if (content == null) return;
            OnPopupShowing();
            var host = new ToolStripControlHost(content) { AutoSize = false, Size = content.Size, Margin = Padding.Empty, Padding = Padding.Empty };
            dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true };
            dropDown.Items.Add(host);
            bool accepted = true;
            dropDown.Closing += (s, e) => accepted = e.CloseReason != ToolStripDropDownCloseReason.Keyboard;
            dropDown.Closed += (s, e) => { OnPopupClosed(accepted); dropDown.Items.Clear(); };
            dropDown.Show(this, new Point(0, Height));
        }

        public virtual void ClosePopup() { dropDown?.Close(ToolStripDropDownCloseReason.CloseCalled); }

        protected virtual void OnPopupShowing() { }

        protected virtual void OnPopupClosed(bool accepted) => Closed?.Invoke(this, new ClosedEventArgs(accepted));
    }

    /// <summary>Combo box over a WinForms ComboBox: EditValue is the chosen item (or the typed text), SelectedIndex its
    /// place in Properties.Items.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        ComboBox combo;
        int lastIndex = -1;

        public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }
        internal ComboBoxEdit(RepositoryItem item) : base(item)
        {
            combo.SelectionChangeCommitted += (s, e) => SetEditValue(combo.SelectedItem, false);
            combo.DropDown += (s, e) =>
            {
                var args = new CancelEventArgs();
                QueryPopUp?.Invoke(this, args);
                Properties.RaiseQueryPopUp(this, args);
                if (args.Cancel) BeginInvoke((Action)(() => combo.DroppedDown = false));
            };
            combo.DropDownClosed += (s, e) => OnPopupClosed(true);
            combo.KeyPress += (s, e) => Properties.RaiseKeyPress(this, e);
            combo.MouseUp += (s, e) => Properties.RaiseMouseUp(this, e);
            combo.DrawItem += DrawComboItem;
            SyncItems();
        }

        protected override Control CreateInner() => combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, IntegralHeight = false };

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        public new BorderStyles BorderStyle { get; set; }
        public bool ShowToolTips { get; set; }
        public event CancelEventHandler QueryPopUp;
        public event EventHandler SelectedIndexChanged;
        public new event ListBoxDrawItemEventHandler DrawItem;

        protected override bool ShowsOwnButton(EditorButton b) => IsDropDownKind(b);

        /// <summary>Setting the text chooses the item showing it, or else takes the text as the value (which a list
        /// that takes no typing cannot show, so it is read from the value).</summary>
        public override string Text
        {
            get => combo.DropDownStyle == ComboBoxStyle.DropDownList && combo.SelectedIndex < 0 ? Properties.GetDisplayText(EditValue) : base.Text;
            set
            {
                var item = Properties.Items.Cast<object>().FirstOrDefault(i => i?.ToString() == value);
                EditValue = item ?? value;
            }
        }

        public int SelectedIndex
        {
            get => IndexOfValue(EditValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }

        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : EditValue; }
            set => EditValue = value;
        }

        int IndexOfValue(object value)
        {
            if (value == null) return -1;
            var items = Properties.Items;
            for (int i = 0; i < items.Count; i++) if (Equals(items[i], value)) return i;
            return -1;
        }

        protected override void TakeText(string text)
        {
            if (combo.SelectedIndex >= 0 && combo.SelectedIndex < Properties.Items.Count && Equals(combo.Text, combo.SelectedItem?.ToString()))
                SetEditValue(Properties.Items[combo.SelectedIndex], false);
            else
                SetEditValue(text, false);
        }

        protected override void UpdateControl(object value)
        {
            int i = IndexOfValue(value);
            if (i >= 0 && i < combo.Items.Count) combo.SelectedIndex = i;
            else { combo.SelectedIndex = -1; combo.Text = value == null ? "" : value.ToString(); }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int i = SelectedIndex;
            if (i == lastIndex) return;
            lastIndex = i;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseSelectedIndexChanged(this);
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            SyncItems();
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (combo == null || !(base.Properties is RepositoryItemComboBox p)) return;
            combo.DropDownStyle = p.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            combo.Enabled = !p.ReadOnly;
            combo.MaxDropDownItems = Math.Max(1, p.DropDownRows);
        }

        void SyncItems()
        {
            if (combo == null || !(base.Properties is RepositoryItemComboBox p)) return;
            var items = p.Items.ToArray();
            if (combo.Items.Count == items.Length && items.Select((x, i) => ReferenceEquals(combo.Items[i], x)).All(b => b)) return;
            Updating = true;
            try
            {
                combo.BeginUpdate();
                combo.Items.Clear();
                combo.Items.AddRange(items);
                combo.Sorted = false;
                combo.DrawMode = DrawItem != null || p.HasDrawItem ? DrawMode.OwnerDrawFixed : DrawMode.Normal;
                combo.EndUpdate();
                UpdateControl(EditValue);
            }
            finally { Updating = false; }
        }

        void DrawComboItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            var args = new ListBoxDrawItemEventArgs(e, combo.Items[e.Index], e.Index);
            DrawItem?.Invoke(this, args);
            Properties.RaiseDrawItem(this, args);
            if (!args.Handled) args.DefaultDraw();
        }

        public override void ShowPopup() { combo.Focus(); combo.DroppedDown = true; }
        public override void ClosePopup() { combo.DroppedDown = false; }

        internal override ViewInfo.ButtonEditViewInfo NewViewInfo() => new ViewInfo.ComboBoxViewInfo();
    }

    /// <summary>Drop-down list of check boxes; the text lists the checked items, EditValue their values joined by ", ".</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        public CheckedComboBoxEdit() : this(new RepositoryItemCheckedComboBoxEdit()) { }
        internal CheckedComboBoxEdit(RepositoryItem item) : base(item)
        {
            MaskBox.ReadOnly = true;
            MaskBox.Click += (s, e) => ShowPopup();
            if (!Properties.Buttons.Any(IsDropDownKind)) Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            ShowChecked();
        }

        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            ShowChecked();
        }

        void ShowChecked()
        {
            if (MaskBox == null || !(base.Properties is RepositoryItemCheckedComboBoxEdit p)) return;
            var on = p.Items.Where(i => i.CheckState == CheckState.Checked).ToList();
            Updating = true;
            try { MaskBox.Text = string.Join(", ", on.Select(i => i.ToString())); } finally { Updating = false; }
            SetEditValue(string.Join(", ", on.Select(i => i.Value?.ToString())), false);
        }

        protected override void TakeText(string text) { }

        protected override void UpdateControl(object value)
        {
            var wanted = new HashSet<string>((value as string ?? "").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0));
            foreach (var i in Properties.Items) i.CheckState = wanted.Contains(i.Value?.ToString() ?? "") ? CheckState.Checked : CheckState.Unchecked;
        }

        protected override Control CreatePopupControl()
        {
            var list = new CheckedListBox { CheckOnClick = true, Width = Math.Max(Width, 120), IntegralHeight = false };
            foreach (var i in Properties.Items) list.Items.Add(i, i.CheckState == CheckState.Checked);
            list.Height = Math.Min(Properties.Items.Count, Math.Max(1, Properties.DropDownRows)) * list.ItemHeight + 6;
            list.ItemCheck += (s, e) => ((CheckedListBoxItem)list.Items[e.Index]).CheckState = e.NewValue;
            return list;
        }
    }

    public class PopupContainerControl : PanelControl
    {
        public PopupContainerControl() { Visible = false; }
    }

    /// <summary>Editor whose drop-down shows the PopupContainerControl set in its properties.</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        public PopupContainerEdit() : this(new RepositoryItemPopupContainerEdit()) { }
        internal PopupContainerEdit(RepositoryItem item) : base(item)
        {
            if (!Properties.Buttons.Any(IsDropDownKind)) Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }

        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;
        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;

        protected override Control CreatePopupControl()
        {
            var c = Properties.PopupControl;
            if (c == null) return null;
            c.Parent?.Controls.Remove(c);
            c.Visible = true;
            return c;
        }

        protected override void OnPopupShowing()
        {
            Popup?.Invoke(this, EventArgs.Empty);
            Properties.RaisePopup(this);
        }

        protected override void OnPopupClosed(bool accepted)
        {
            var args = new CloseUpEventArgs(EditValue) { AcceptValue = accepted };
            CloseUp?.Invoke(this, args);
            if (args.AcceptValue) EditValue = args.Value;
            base.OnPopupClosed(accepted);
            Properties.RaiseClosed(this, new ClosedEventArgs(accepted));
        }
    }

    /// <summary>Number editor over a NumericUpDown, kept within MinValue..MaxValue (both 0: no bounds).</summary>
    public class SpinEdit : ButtonEdit
    {
        NumericUpDown spin;

        public SpinEdit() : this(new RepositoryItemSpinEdit()) { }
        internal SpinEdit(RepositoryItem item) : base(item)
        {
            spin.ValueChanged += (s, e) => { if (!Updating) SetEditValue(spin.Value, false); };
            ApplyBounds();
            SetEditValue(0m, true);
        }

        protected override Control CreateInner() => spin = new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue, DecimalPlaces = 0 };
        protected override void TakeText(string text) { }
        protected override bool ShowsOwnButton(EditorButton b) => true;

        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        public decimal Value
        {
            get => EditValue == null || EditValue is DBNull ? 0m : Convert.ToDecimal(EditValue);
            set => EditValue = value;
        }

        public override object EditValue
        {
            get => base.EditValue;
            set => base.EditValue = value == null || value is DBNull ? value : (object)Clamp(Convert.ToDecimal(value));
        }

        decimal Clamp(decimal v)
        {
            var p = Properties;
            if (p.MinValue == 0 && p.MaxValue == 0) return v;
            return Math.Max(p.MinValue, Math.Min(p.MaxValue, v));
        }

        void ApplyBounds()
        {
            if (spin == null || !(base.Properties is RepositoryItemSpinEdit p)) return;
            bool bounded = !(p.MinValue == 0 && p.MaxValue == 0);
            Updating = true;
            try
            {
                spin.Minimum = bounded ? p.MinValue : decimal.MinValue;
                spin.Maximum = bounded ? p.MaxValue : decimal.MaxValue;
                spin.Increment = p.Increment;
                spin.ReadOnly = p.ReadOnly;
                int places = BitConverter.GetBytes(decimal.GetBits(p.Increment)[3])[2];
                spin.DecimalPlaces = places;
            }
            finally { Updating = false; }
            if (bounded && base.EditValue != null && !(base.EditValue is DBNull)) EditValue = base.EditValue;
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            ApplyBounds();
        }

        protected override void UpdateControl(object value)
        {
            var v = value == null || value is DBNull ? 0m : Convert.ToDecimal(value);
            spin.Value = Math.Max(spin.Minimum, Math.Min(spin.Maximum, v));
        }
    }

    /// <summary>Check box editor: EditValue is Checked (a bool); the caption is Properties.Caption.</summary>
    public class CheckEdit : BaseEdit
    {
        readonly CheckBox box = new CheckBox { AutoSize = false };

        public CheckEdit() : this(new RepositoryItemCheckEdit()) { }
        internal CheckEdit(RepositoryItem item) : base(item)
        {
            Host(box);
            box.CheckStateChanged += (s, e) => { if (!Updating) SetEditValue(box.CheckState == CheckState.Indeterminate ? null : (object)box.Checked, false); };
            box.Text = Properties.Caption;
            InitValue(false);
        }

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        public bool Checked { get => EditValue is bool b && b; set => EditValue = value; }

        public CheckState CheckState
        {
            get => EditValue is bool b ? (b ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate;
            set => EditValue = value == CheckState.Indeterminate ? null : (object)(value == CheckState.Checked);
        }

        public override string Text { get => Properties.Caption; set => Properties.Caption = value; }

        protected override void UpdateControl(object value)
        {
            box.CheckState = value is bool b ? (b ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseCheckedChanged(this);
        }

        protected override void OnPropertiesChanged()
        {
            box.Text = Properties.Caption;
            box.Enabled = !Properties.ReadOnly;
        }
    }

    /// <summary>Image editor over a PictureBox; EditValue is the image.</summary>
    public class PictureEdit : BaseEdit
    {
        readonly PictureBox box = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom };

        public PictureEdit() : this(new RepositoryItemPictureEdit()) { }
        internal PictureEdit(RepositoryItem item) : base(item) { Host(box); }

        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;
        public Image Image { get => EditValue as Image; set => EditValue = value; }
        protected override void UpdateControl(object value) { box.Image = value as Image; }
        public override string Text { get => ""; set { } }
    }

    /// <summary>Radio buttons for Properties.Items; EditValue is the chosen item's Value.</summary>
    public class RadioGroup : BaseEdit
    {
        readonly Panel panel = new Panel();
        readonly List<RadioButton> buttons = new List<RadioButton>();
        int lastIndex = -1;

        public RadioGroup() : this(new RepositoryItemRadioGroup()) { }
        internal RadioGroup(RepositoryItem item) : base(item) { Host(panel); Build(); }

        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { for (int i = 0; i < Properties.Items.Count; i++) if (Equals(ItemValue(i), EditValue)) return i; return -1; }
            set => EditValue = value >= 0 && value < Properties.Items.Count ? ItemValue(value) : null;
        }

        /// <summary>An item without a value stands for itself, so items with no values are still told apart.</summary>
        object ItemValue(int index) => Properties.Items[index].Value ?? Properties.Items[index];

        protected override void OnPropertiesChanged() => Build();
        protected override void OnResize(EventArgs e) { base.OnResize(e); Arrange(); }
        // Descriptions the code sets on the items before the form shows are taken up when it shows.
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Build(); }

        void Build()
        {
            if (!(base.Properties is RepositoryItemRadioGroup p)) return;
            panel.Controls.Clear();
            buttons.Clear();
            for (int i = 0; i < p.Items.Count; i++)
            {
                int index = i;
                var b = new RadioButton { Text = p.Items[i].Description, Enabled = p.Items[i].Enabled && !p.ReadOnly, AutoSize = false };
                b.CheckedChanged += (s, e) => { if (b.Checked && !Updating) SetEditValue(ItemValue(index), false); };
                buttons.Add(b);
                panel.Controls.Add(b);
            }
            Arrange();
            Updating = true;
            try { UpdateControl(EditValue); } finally { Updating = false; }
        }

        void Arrange()
        {
            int n = buttons.Count;
            if (n == 0) return;
            bool column = panel.Height >= n * 20;
            for (int i = 0; i < n; i++)
                buttons[i].Bounds = column ? new Rectangle(4, i * panel.Height / n, panel.Width - 8, Math.Max(18, panel.Height / n))
                    : new Rectangle(4 + i * (panel.Width - 8) / n, 0, (panel.Width - 8) / n, panel.Height);
        }

        protected override void UpdateControl(object value)
        {
            int index = SelectedIndex;
            for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == index;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int i = SelectedIndex;
            if (i == lastIndex) return;
            lastIndex = i;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        public override string Text { get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i].Description : ""; } set { } }
    }

    /// <summary>Slider over a WinForms TrackBar; EditValue is its int Value.</summary>
    public class TrackBarControl : BaseEdit
    {
        readonly TrackBar bar = new TrackBar { TickStyle = TickStyle.BottomRight };

        public TrackBarControl() : this(new RepositoryItemTrackBar()) { }
        internal TrackBarControl(RepositoryItem item) : base(item)
        {
            Host(bar);
            bar.ValueChanged += (s, e) => { if (!Updating) SetEditValue(bar.Value, false); };
            OnPropertiesChanged();
            SetEditValue(bar.Value, false);
        }

        public new RepositoryItemTrackBar Properties => (RepositoryItemTrackBar)base.Properties;
        public int Value { get => EditValue == null ? 0 : Convert.ToInt32(EditValue); set => EditValue = value; }

        public override object EditValue
        {
            get => base.EditValue;
            set => base.EditValue = value == null ? value : (object)Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, Convert.ToInt32(value)));
        }

        protected override void UpdateControl(object value) { bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, value == null ? 0 : Convert.ToInt32(value))); }

        protected override void OnPropertiesChanged()
        {
            var p = Properties;
            bar.Minimum = p.Minimum;
            bar.Maximum = Math.Max(p.Minimum, p.Maximum);
            bar.TickFrequency = Math.Max(1, p.TickFrequency);
            bar.LargeChange = Math.Max(1, p.LargeChange);
            bar.Enabled = !p.ReadOnly;
        }
    }

    public class ZoomTrackBarControl : TrackBarControl { }

    public class ProgressBarControl : BaseEdit
    {
        readonly ProgressBar bar = new ProgressBar();
        public ProgressBarControl() : this(new RepositoryItemProgressBar()) { }
        internal ProgressBarControl(RepositoryItem item) : base(item) { Host(bar); }
        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;
        protected override void UpdateControl(object value)
        {
            bar.Minimum = Properties.Minimum; bar.Maximum = Properties.Maximum;
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, value == null ? 0 : Convert.ToInt32(value)));
        }
    }

    public class MarqueeProgressBarControl : BaseEdit
    {
        public MarqueeProgressBarControl() : this(new RepositoryItemMarqueeProgressBar()) { }
        internal MarqueeProgressBarControl(RepositoryItem item) : base(item) { Host(new ProgressBar { Style = ProgressBarStyle.Marquee }); }
        public new RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)base.Properties;
    }

    public class VScrollBar : System.Windows.Forms.VScrollBar { }

    public enum HotTrackSelectMode { SelectItemOnHover, SelectItemOnClick, SelectItemOnHotTrack, SelectItemOnHotTrackEx }

    public class BaseListBoxControl : ListBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public int ItemCount => base.Items.Count;
    }

    /// <summary>List box over a WinForms ListBox; Items is kept in step with the shown list.</summary>
    public class ListBoxControl : BaseListBoxControl
    {
        EventHandler<ListBoxDrawItemEventArgs> drawItem;
        BorderStyles borderStyle;

        public ListBoxControl()
        {
            IntegralHeight = false;
            Items.Changed += (s, e) =>
            {
                var selected = SelectedItem;
                BeginUpdate();
                base.Items.Clear();
                base.Items.AddRange(Items.ToArray());
                EndUpdate();
                if (selected != null && base.Items.Contains(selected)) SelectedItem = selected;
            };
        }

        public new ListBoxItemCollection Items { get; } = new ListBoxItemCollection();
        public bool HotTrackItems { get; set; }
        public HotTrackSelectMode HotTrackSelectMode { get; set; }
        public bool ShowFocusRect { get; set; } = true;

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public new event EventHandler<ListBoxDrawItemEventArgs> DrawItem
        {
            add { drawItem += value; DrawMode = DrawMode.OwnerDrawFixed; }
            remove { drawItem -= value; }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= base.Items.Count) return;
            var args = new ListBoxDrawItemEventArgs(e, base.Items[e.Index], e.Index);
            drawItem?.Invoke(this, args);
            if (!args.Handled) args.DefaultDraw();
        }

        public ViewInfo.BaseListBoxViewInfo GetViewInfo() => new ViewInfo.BaseListBoxViewInfo { ItemHeight = ItemHeight, Bounds = ClientRectangle };
    }

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        readonly DrawItemEventArgs e;
        internal ListBoxDrawItemEventArgs(DrawItemEventArgs e, object item, int index)
        {
            this.e = e; Item = item; Index = index; Bounds = e.Bounds;
            Cache = new Utils.Drawing.GraphicsCache(e.Graphics);
            Appearance.Font = e.Font; Appearance.ForeColor = e.ForeColor; Appearance.BackColor = e.BackColor;
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public Rectangle Bounds { get; }
        public Utils.Drawing.GraphicsCache Cache { get; }
        public bool Handled { get; set; }
        public int Index { get; }
        public object Item { get; }
        public ViewInfo.BaseListBoxViewInfo.ItemInfo GetItemInfo() => new ViewInfo.BaseListBoxViewInfo.ItemInfo { Index = Index, Bounds = Bounds };

        public void DefaultDraw()
        {
            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, Item?.ToString() ?? "", Appearance.Font ?? e.Font, e.Bounds, Appearance.GetForeColor(), TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            e.DrawFocusRectangle();
            Handled = true;
        }
    }

    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);
}
