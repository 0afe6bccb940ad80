// Stand-in for DevExpress.Utils (DevExpress WinForms): appearance objects, tool tips, shortcuts and the collection base the
// other stand-in types use. Built on plain System.Windows.Forms; visual members only hold their value.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>List of items that tells its owner when it changes (the DevExpress collections the code fills).</summary>
    public class DXCollection<T> : Collection<T>
    {
        public event EventHandler Changed;
        public void AddRange(IEnumerable<T> items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
        protected virtual void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class AppearanceObject
    {
        Color backColor, foreColor;
        Font font = Control.DefaultFont;
        internal event EventHandler Changed;
        public Color BackColor { get => backColor; set { backColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color BorderColor { get; set; }
        public Font Font { get => font; set { font = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Changed?.Invoke(this, EventArgs.Empty); } }

        /// <summary>Shows the set colours and font on a control, now and whenever they change.</summary>
        internal void Bind(Control target)
        {
            void apply()
            {
                // Controls that cannot be see-through keep their own colour for a transparent one.
                if (!backColor.IsEmpty && (backColor.A == 255 || target is Label || target is Panel || target is ButtonBase)) target.BackColor = backColor;
                if (!foreColor.IsEmpty) target.ForeColor = foreColor;
                if (font != null && font != Control.DefaultFont) target.Font = font;
            }
            Changed += (s, e) => apply();
            apply();
        }
        public Image Image { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public Color GetForeColor() => ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor;

        public StringFormat GetStringFormat()
        {
            var f = new StringFormat();
            f.Alignment = TextOptions.HAlignment == HorzAlignment.Center ? StringAlignment.Center
                : TextOptions.HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            f.LineAlignment = TextOptions.VAlignment == VertAlignment.Center ? StringAlignment.Center
                : TextOptions.VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Near;
            if (TextOptions.WordWrap == WordWrap.NoWrap) f.FormatFlags |= StringFormatFlags.NoWrap;
            return f;
        }

        public SizeF CalcTextSize(Drawing.GraphicsCache cache, StringFormat format, string text, int width)
            => cache.Graphics.MeasureString(text ?? "", Font, width, format);

        public void DrawString(Drawing.GraphicsCache cache, string text, Rectangle bounds, StringFormat format)
            => cache.Graphics.DrawString(text ?? "", Font, cache.GetSolidBrush(GetForeColor()), bounds, format);

        public void FillRectangle(Drawing.GraphicsCache cache, Rectangle bounds)
        {
            if (!BackColor.IsEmpty) cache.FillRectangle(cache.GetSolidBrush(BackColor), bounds);
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public enum DefaultBoolean { True = 0, False = 1, Default = 2 }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
    }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum WordWrap { Default, Wrap, NoWrap }

    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public Trimming Trimming { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Link { get; set; }
    }

    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    public class ImageOptions
    {
        public Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class ToolTipItem
    {
        public DefaultBoolean AllowHtmlText { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ToolTipItemImageOptions ImageOptions { get; } = new ToolTipItemImageOptions();
        public int LeftIndent { get; set; }
        public string Text { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem { }

    public class ToolTipItemImageOptions : ImageOptions
    {
        public Image Image { get; set; }
    }

    public class ToolTipItemCollection : DXCollection<ToolTipItem> { }

    public class ToolTipSetupItem
    {
        public string Text { get; set; }
    }

    public class SuperToolTipSetupArgs
    {
        public ToolTipSetupItem Title { get; } = new ToolTipSetupItem();
    }

    /// <summary>Rich tool tip: a list of title and text items; shown as their joined text.</summary>
    public class SuperToolTip
    {
        public DefaultBoolean AllowHtmlText { get; set; }
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();

        public void Setup(SuperToolTipSetupArgs args)
        {
            Items.Clear();
            if (!string.IsNullOrEmpty(args.Title.Text)) Items.Add(new ToolTipTitleItem { Text = args.Title.Text });
        }

        public override string ToString()
        {
            var lines = new List<string>();
            foreach (var i in Items) if (!string.IsNullOrEmpty(i.Text)) lines.Add(i.Text);
            return string.Join(Environment.NewLine, lines);
        }
    }

    public class ThumbnailImageEventArgs : EventArgs
    {
        public ThumbnailImageEventArgs(int dataSourceIndex) { DataSourceIndex = dataSourceIndex; }
        public int DataSourceIndex { get; }
        public Image ThumbnailImage { get; set; }
    }

    public delegate void ThumbnailImageEventHandler(object sender, ThumbnailImageEventArgs e);

    public enum ToolTipAnchor { Default, Object, Cursor }

    public enum ToolTipLocation { Default, TopCenter, BottomRight }

    public enum ToolTipType { Default, Standard, SuperTip, Flyout }

    /// <summary>What a hover shows: the object it belongs to and its text.</summary>
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public object Object { get; }
        public string Text { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position)
        { SelectedControl = control; ControlMousePosition = position; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
        public Control SelectedControl { get; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public SuperToolTip SuperTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
    }

    /// <summary>Tool tip manager over a WinForms ToolTip: shows hints and asks the code, on hover over a control it serves,
    /// what to show (GetActiveObjectInfo).</summary>
    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        readonly HashSet<Control> served = new HashSet<Control>();
        object lastObject;

        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public int AutoPopDelay { get => tip.AutoPopDelay; set => tip.AutoPopDelay = value; }
        public bool KeepWhileHovered { get; set; }
        public Control SelectedControl { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>Called by controls whose ToolTipController is this one; surface is the part that gets the mouse
        /// (the control itself, or the native control it hosts).</summary>
        internal void Serve(Control control, Control surface = null)
        {
            surface = surface ?? control;
            if (control == null || !served.Add(surface)) return;
            surface.MouseMove += (s, e) =>
            {
                SelectedControl = control;
                if (GetActiveObjectInfo == null) return;
                var p = control.PointToClient(surface.PointToScreen(e.Location));
                var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, p);
                GetActiveObjectInfo(this, args);
                if (args.Info == null) { lastObject = null; tip.Hide(surface); return; }
                if (Equals(args.Info.Object, lastObject)) return;
                lastObject = args.Info.Object;
                tip.Show(args.Info.Text, surface, e.Location.X + 12, e.Location.Y + 18);
            };
            surface.MouseLeave += (s, e) => { lastObject = null; tip.Hide(surface); };
        }

        public void ShowHint(string text, Point screenPoint)
        {
            var c = SelectedControl ?? Form.ActiveForm;
            if (c == null) return;
            SelectedControl = c;
            tip.Show(text, c, c.PointToClient(screenPoint));
        }

        public void ShowHint(ToolTipControllerShowEventArgs args, Point screenPoint) => ShowHint(args.SuperTip?.ToString() ?? "", screenPoint);

        public void HideHint()
        {
            if (SelectedControl != null) tip.Hide(SelectedControl);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.Utils.Html
{
    public class HtmlTemplate
    {
        public string Template { get; set; }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>Vector image from resources; the stand-in keeps the resource's bytes and draws nothing.</summary>
    public class SvgImage
    {
        public byte[] Data { get; private set; }

        public static SvgImage FromResources(string name, System.Reflection.Assembly assembly)
        {
            using (var s = assembly.GetManifestResourceStream(name))
            {
                if (s == null) return null;
                var ms = new System.IO.MemoryStream();
                s.CopyTo(ms);
                return new SvgImage { Data = ms.ToArray() };
            }
        }
    }
}

namespace DevExpress.Utils.Taskbar
{
    /// <summary>Windows taskbar helper; the overlay icon only holds its value.</summary>
    public class TaskbarAssistant : Component
    {
        public Image OverlayIcon { get; set; }
        public Control ParentControl { get; set; }
    }
}

namespace DevExpress.Data.Mask
{
    public class NumericMaskManager { }
}

namespace DevExpress.Export
{
    public enum ClipboardMode { Default, PlainText, Formatted }
}

namespace DevExpress.XtraPrinting
{
    public class PdfExportOptions { }
}
