// Stand-in for DevExpress.XtraEditors (DevExpress WinForms): forms, user controls, panels, group and split containers,
// labels, buttons and the message box, on plain System.Windows.Forms. Visual members (appearance, look and feel) hold their value.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class FormIconOptions : ImageOptions
    {
        readonly Form owner;
        internal FormIconOptions(Form owner) { this.owner = owner; }
        public bool ShowIcon { get => owner.ShowIcon; set => owner.ShowIcon = value; }
    }

    public class XtraForm : Form
    {
        public XtraForm() { IconOptions = new FormIconOptions(this); }
        public FormIconOptions IconOptions { get; }

        public Size MaximumClientSize
        {
            get => MaximumSize.IsEmpty ? Size.Empty : MaximumSize - (Size - ClientSize);
            set => MaximumSize = value.IsEmpty ? Size.Empty : value + (Size - ClientSize);
        }

        public Size MinimumClientSize
        {
            get => MinimumSize.IsEmpty ? Size.Empty : MinimumSize - (Size - ClientSize);
            set => MinimumSize = value.IsEmpty ? Size.Empty : value + (Size - ClientSize);
        }
    }

    public class XtraUserControl : UserControl
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
    }

    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl() { AutoScroll = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class BaseControl : Control, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        ToolTipController toolTipController;
        SuperToolTip superTip;

        /// <summary>The tool tip shared by the controls' SuperTip and ToolTip texts.</summary>
        internal static readonly ToolTip Hints = new ToolTip();

        public SuperToolTip SuperTip
        {
            get => superTip;
            set { superTip = value; Hints.SetToolTip(this, value?.ToString()); foreach (Control c in Controls) Hints.SetToolTip(c, value?.ToString()); }
        }

        public ToolTipController ToolTipController
        {
            get => toolTipController;
            set { toolTipController = value; value?.Serve(this); }
        }
    }

    public class BaseStyleControl : BaseControl
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class PanelControl : Panel, ISupportInitialize, Utils.Drawing.IPanelControlOwner
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        BorderStyles borderStyle;
        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public PanelControl() { BorderStyle = BorderStyles.Default; Appearance.Bind(this); }
    }

    /// <summary>Panel with a caption bar showing its Text.</summary>
    public class GroupControl : PanelControl, Utils.Drawing.IPanelControlOwner
    {
        const int CaptionHeight = 20;
        public GroupControl() { Padding = new Padding(2, CaptionHeight + 2, 2, 2); }
        protected virtual Utils.Drawing.ObjectPainter CreatePainter() => new Utils.Drawing.ObjectPainter();
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var r = new Rectangle(0, 0, Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, r);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(6, 0, Width - 6, CaptionHeight), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    public class SplitGroupPanel : GroupControl
    {
        public SplitGroupPanel() { Padding = Padding.Empty; BorderStyle = BorderStyles.NoBorder; Dock = DockStyle.Fill; }
        protected override void OnPaint(PaintEventArgs e) { }
    }

    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    /// <summary>Two panels and a splitter, over a WinForms SplitContainer. SplitterPosition is the size of the fixed panel
    /// (Panel2 when FixedPanel is Panel2, else Panel1).</summary>
    public class SplitContainerControl : BaseStyleControl
    {
        readonly SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
        SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;
        SplitPanelVisibility visibility;

        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel();
            Panel2 = new SplitGroupPanel();
            split.Panel1.Controls.Add(Panel1);
            split.Panel2.Controls.Add(Panel2);
            split.SplitterMoved += (s, e) =>
            {
                if (split.Capture || Applies(position)) position = -1;
                // Moved on a shown control only: the layout a form's InitializeComponent makes does not move it.
                if (IsHandleCreated) SplitterMoved?.Invoke(this, EventArgs.Empty);
                SplitterPositionChanged?.Invoke(this, EventArgs.Empty);
            };
            Controls.Add(split);
            split.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        }

        public SplitGroupPanel Panel1 { get; }
        public SplitGroupPanel Panel2 { get; }
        public event EventHandler SplitterMoved;
        public event EventHandler<EventArgs> SplitterPositionChanged;

        public bool Horizontal
        {
            get => split.Orientation == Orientation.Vertical;
            set => split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
        }

        public SplitFixedPanel FixedPanel
        {
            get => fixedPanel;
            set { fixedPanel = value; split.FixedPanel = (System.Windows.Forms.FixedPanel)value; }
        }

        int Extent => Horizontal ? split.Width : split.Height;
        int position = -1;

        /// <summary>Size of the fixed panel; kept when the control is still too small for it and applied when it grows.</summary>
        public int SplitterPosition
        {
            get
            {
                int actual = fixedPanel == SplitFixedPanel.Panel2 ? Extent - split.SplitterDistance - split.SplitterWidth : split.SplitterDistance;
                return position >= 0 && !Applies(position) ? position : actual;
            }
            set
            {
                position = value;
                Apply();
                SplitterPositionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        int Distance(int pos) => fixedPanel == SplitFixedPanel.Panel2 ? Extent - pos - split.SplitterWidth : pos;
        bool Applies(int pos) { int d = Distance(pos); return d >= split.Panel1MinSize && d <= Extent - split.Panel2MinSize - split.SplitterWidth; }

        void Apply()
        {
            if (position < 0 || !Applies(position)) return;
            try { split.SplitterDistance = Distance(position); } catch (InvalidOperationException) { } catch (ArgumentException) { }
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); Apply(); }

        public SplitPanelVisibility PanelVisibility
        {
            get => visibility;
            set
            {
                visibility = value;
                split.Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                split.Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }
    }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;
        BorderStyles borderStyle;
        public LabelControl() { AutoSize = true; Appearance.Bind(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None && value != LabelAutoSizeMode.Vertical; }
        }
        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder || value == BorderStyles.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
    }

    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl() { Cursor = Cursors.Hand; ForeColor = Color.Blue; }
        public event HyperlinkClickEventHandler HyperlinkClick;
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs { Link = Text });
        }
    }

    public class HtmlContentControl : BaseControl
    {
        Utils.Html.HtmlTemplate template;
        public Utils.Html.HtmlTemplate HtmlTemplate { get => template; set { template = value; Invalidate(); } }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var text = System.Text.RegularExpressions.Regex.Replace(template?.Template ?? "", "<[^>]*>", "");
            TextRenderer.DrawText(e.Graphics, System.Net.WebUtility.HtmlDecode(text), Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }
    }

    public enum ImageAlignToText { None, LeftCenter, TopCenter }
    public enum ImageLocation { Default, TopCenter, TopLeft, MiddleCenter, MiddleLeft }

    public class SimpleButtonImageOptions : ImageOptions
    {
        readonly Button owner;
        ImageLocation location;
        internal SimpleButtonImageOptions(Button owner) { this.owner = owner; }
        public Image Image { get => owner.Image; set => owner.Image = value; }
        public ImageAlignToText ImageToTextAlignment { get; set; }
        public ImageLocation Location
        {
            get => location;
            set
            {
                location = value;
                owner.ImageAlign = value == ImageLocation.MiddleLeft ? ContentAlignment.MiddleLeft : value == ImageLocation.TopLeft ? ContentAlignment.TopLeft
                    : value == ImageLocation.TopCenter ? ContentAlignment.TopCenter : ContentAlignment.MiddleCenter;
            }
        }
    }

    /// <summary>DevExpress button base: a WinForms Button (so it is an IButtonControl for AcceptButton/CancelButton).</summary>
    public class BaseButton : Button
    {
        ToolTipController toolTipController;
        SuperToolTip superTip;
        string toolTip;
        public BaseButton() { ImageOptions = new SimpleButtonImageOptions(this); Appearance.Bind(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; }
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; BaseControl.Hints.SetToolTip(this, value?.ToString() ?? toolTip); } }
        public ToolTipController ToolTipController { get => toolTipController; set { toolTipController = value; value?.Serve(this); } }
        public string ToolTip { get => toolTip; set { toolTip = value; BaseControl.Hints.SetToolTip(this, superTip?.ToString() ?? value); } }
    }

    public class SimpleButton : BaseButton
    {
        public bool AllowFocus { get => GetStyle(ControlStyles.Selectable); set => SetStyle(ControlStyles.Selectable, value); }
        public DefaultBoolean AllowHtmlDraw { get; set; }
        public BorderStyles ButtonStyle { get; set; }
        public new Image Image { get => base.Image; set => base.Image = value; }
    }

    /// <summary>Toggle button; buttons of one parent sharing a GroupIndex (not -1) act as a radio group.</summary>
    public class CheckButton : SimpleButton
    {
        bool isChecked;
        public int GroupIndex { get; set; } = -1;
        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard;
                if (value && GroupIndex != -1 && Parent != null)
                    foreach (Control c in Parent.Controls)
                        if (c is CheckButton other && other != this && other.GroupIndex == GroupIndex) other.Checked = false;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (GroupIndex == -1 || !Checked) Checked = !Checked;
            base.OnClick(e);
        }
    }

    public enum DropDownArrowStyle { Default, Show, Hide, SplitButton, ShowFocusOut, Hidden }

    /// <summary>Button with a drop-down part: a press on the arrow (the right 16 pixels; the whole button with the Show
    /// style) shows its DropDownControl (a PopupMenu or a PopupControlContainer) below the button.</summary>
    public class DropDownButton : SimpleButton
    {
        const int ArrowWidth = 16;
        public AppearanceObject AppearanceDropDownDisabled { get; } = new AppearanceObject();
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public object DropDownControl { get; set; }
        public XtraBars.BarManager MenuManager { get; set; }
        protected virtual ViewInfo.BaseStyleControlViewInfo CreateViewInfo() => new ViewInfo.DropDownButtonViewInfo(this);

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Show: the whole button opens the drop-down; Hide/Hidden: it only clicks; otherwise (split) the arrow part opens it.
            bool arrow = DropDownArrowStyle == DropDownArrowStyle.Show
                || (DropDownArrowStyle != DropDownArrowStyle.Hide && DropDownArrowStyle != DropDownArrowStyle.Hidden && e.X >= Width - ArrowWidth);
            if (arrow && DropDownControl != null && e.Button == MouseButtons.Left)
            {
                ShowDropDown();
                return;
            }
            base.OnMouseDown(e);
        }

        public void ShowDropDown()
        {
            var p = PointToScreen(new Point(0, Height));
            if (DropDownControl is XtraBars.PopupMenu menu) menu.ShowPopup(p);
            else if (DropDownControl is XtraBars.PopupControlContainer container) container.ShowPopup(p);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (DropDownControl == null || DropDownArrowStyle == DropDownArrowStyle.Hide || DropDownArrowStyle == DropDownArrowStyle.Hidden) return;
            int x = Width - ArrowWidth / 2 - 2, y = Height / 2;
            e.Graphics.FillPolygon(SystemBrushes.ControlText, new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) });
        }
    }

    public class XtraMessageShowingArgs : EventArgs
    {
        internal XtraMessageShowingArgs(Form form) { MessageBoxForm = form; }
        public Form MessageBoxForm { get; }
    }

    public class XtraMessageBoxArgs
    {
        public string Caption { get; set; }
        public string Text { get; set; }
        public event EventHandler<XtraMessageShowingArgs> Showing;
        internal void RaiseShowing(Form form) => Showing?.Invoke(this, new XtraMessageShowingArgs(form));
    }

    /// <summary>Message box: a small XtraForm with the text and the buttons asked for, whose labels come from
    /// Localizer.Active; Showing (of XtraMessageBoxArgs) gets the form before it is shown.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => Show(null, text, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(string text, string caption) => Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => Show(null, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => Show(null, text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(IWin32Window owner, string text) => Show(owner, text, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => Show(owner, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
            => Run(owner, text, caption, buttons, icon, defaultButton, null);
        public static DialogResult Show(XtraMessageBoxArgs args) => Run(null, args.Text, args.Caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, args);

        static DialogResult Run(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, XtraMessageBoxArgs args)
        {
            using (var form = new XtraForm { Text = caption ?? "", FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(12) })
            {
                var layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Dock = DockStyle.Fill };
                var image = icon == MessageBoxIcon.Error ? SystemIcons.Error : icon == MessageBoxIcon.Warning ? SystemIcons.Warning : icon == MessageBoxIcon.Question ? SystemIcons.Question : icon == MessageBoxIcon.Information ? SystemIcons.Information : null;
                layout.Controls.Add(new PictureBox { Image = image?.ToBitmap(), Size = image == null ? Size.Empty : new Size(36, 36), Margin = new Padding(0, 0, 8, 0) }, 0, 0);
                layout.Controls.Add(new Label { Text = text ?? "", AutoSize = true, MaximumSize = new Size(480, 0), Margin = new Padding(0, 4, 0, 12) }, 1, 0);
                var row = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
                var results = buttons == MessageBoxButtons.OKCancel ? new[] { DialogResult.OK, DialogResult.Cancel }
                    : buttons == MessageBoxButtons.YesNo ? new[] { DialogResult.Yes, DialogResult.No }
                    : buttons == MessageBoxButtons.YesNoCancel ? new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }
                    : buttons == MessageBoxButtons.RetryCancel ? new[] { DialogResult.Retry, DialogResult.Cancel }
                    : buttons == MessageBoxButtons.AbortRetryIgnore ? new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }
                    : new[] { DialogResult.OK };
                var controls = new SimpleButton[results.Length];
                for (int i = 0; i < results.Length; i++) controls[i] = new SimpleButton { Text = Label(results[i]), DialogResult = results[i], AutoSize = true, MinimumSize = new Size(75, 23) };
                foreach (var b in controls.Reverse()) row.Controls.Add(b);
                layout.Controls.Add(row, 0, 1);
                layout.SetColumnSpan(row, 2);
                form.Controls.Add(layout);
                int d = defaultButton == MessageBoxDefaultButton.Button3 ? 2 : defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
                form.AcceptButton = controls[Math.Min(d, controls.Length - 1)];
                form.ActiveControl = controls[Math.Min(d, controls.Length - 1)];
                var cancel = controls.FirstOrDefault(b => b.DialogResult == DialogResult.Cancel) ?? (controls.Length == 1 ? controls[0] : null);
                if (cancel != null) form.CancelButton = cancel;
                args?.RaiseShowing(form);
                return owner == null ? form.ShowDialog() : form.ShowDialog(owner);
            }
        }

        static string Label(DialogResult result)
        {
            var l = Localizer.Active;
            switch (result)
            {
                case DialogResult.OK: return l.GetLocalizedString(StringId.XtraMessageBoxOkButtonText);
                case DialogResult.Cancel: return l.GetLocalizedString(StringId.XtraMessageBoxCancelButtonText);
                case DialogResult.Yes: return l.GetLocalizedString(StringId.XtraMessageBoxYesButtonText);
                case DialogResult.No: return l.GetLocalizedString(StringId.XtraMessageBoxNoButtonText);
                default: return result.ToString();
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum StringId { XtraMessageBoxOkButtonText, XtraMessageBoxCancelButtonText, XtraMessageBoxYesButtonText, XtraMessageBoxNoButtonText }

    /// <summary>Supplies the editors' own texts; the code puts its own subclass in Active.</summary>
    public class Localizer
    {
        public static Localizer Active { get; set; } = new Localizer();
        public virtual string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                case StringId.XtraMessageBoxOkButtonText: return "OK";
                case StringId.XtraMessageBoxCancelButtonText: return "Cancel";
                case StringId.XtraMessageBoxYesButtonText: return "Yes";
                default: return "No";
            }
        }
    }
}
