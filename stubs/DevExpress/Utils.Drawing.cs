// Stand-in for DevExpress.Utils.Menu, .Drawing, DevExpress.LookAndFeel and DevExpress.Skins (DevExpress WinForms): menu items
// (shown as WinForms context menus), the graphics cache, and the look-and-feel, skin and painter objects, which only hold their value.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.Utils.Menu
{
    public interface IDXMenuItem { object Tag { get; set; } }

    public class DXMenuItem : IDXMenuItem
    {
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) { Caption = caption; Click += click; }
        public string Caption { get; set; }
        public bool BeginGroup { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public event EventHandler Click;

        internal virtual ToolStripItem ToToolStripItem()
        {
            var item = new ToolStripMenuItem(Caption) { Enabled = Enabled, Visible = Visible, Tag = Tag };
            item.Click += (s, e) => Click?.Invoke(this, EventArgs.Empty);
            return item;
        }
    }

    public class DXMenuItemCollection : DXCollection<DXMenuItem> { }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem(string caption) : base(caption) { }
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        internal override ToolStripItem ToToolStripItem()
        {
            var item = (ToolStripMenuItem)base.ToToolStripItem();
            Fill(item.DropDownItems);
            return item;
        }

        void Fill(ToolStripItemCollection target)
        {
            foreach (var i in Items)
            {
                if (i.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(i.ToToolStripItem());
            }
        }

        /// <summary>The items as a WinForms context menu.</summary>
        public ContextMenuStrip ToContextMenu()
        {
            var menu = new ContextMenuStrip();
            Fill(menu.Items);
            return menu;
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

    /// <summary>Graphics with cached pens and brushes.</summary>
    public class GraphicsCache
    {
        readonly Dictionary<Color, Pen> pens = new Dictionary<Color, Pen>();
        readonly Dictionary<Color, Brush> brushes = new Dictionary<Color, Brush>();
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
        public Pen GetPen(Color color) => pens.TryGetValue(color, out var p) ? p : pens[color] = new Pen(color);
        public Brush GetSolidBrush(Color color) => brushes.TryGetValue(color, out var b) ? b : brushes[color] = new SolidBrush(color);
        public void DrawLine(Pen pen, Point a, Point b) => Graphics.DrawLine(pen, a, b);
        public void FillRectangle(Brush brush, Rectangle r) => Graphics.FillRectangle(brush, r);
    }

    public class ObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
        public ObjectState State { get; set; }
    }

    public class GroupObjectInfoArgs : ObjectInfoArgs { }

    public class ObjectPainter
    {
        public virtual void CalcObjectBounds(ObjectInfoArgs e) { }
    }

    public class GroupObjectPainter : ObjectPainter { }

    /// <summary>Owner of a group painter (the group control).</summary>
    public interface IPanelControlOwner { }

    public class SkinGroupObjectPainter : GroupObjectPainter
    {
        public SkinGroupObjectPainter(IPanelControlOwner owner, Skins.ISkinProvider provider) { Provider = provider; }
        public Skins.ISkinProvider Provider { get; }
    }

    public class BorderPainter : ObjectPainter { }

    public class SkinGroupBorderPainter : BorderPainter
    {
        public SkinGroupBorderPainter(SkinGroupObjectPainter groupPainter, Skins.ISkinProvider provider) { Provider = provider; }
        public Skins.ISkinProvider Provider { get; }
        protected virtual Skins.SkinElement GetPanelSkinElement(GroupObjectInfoArgs info) => null;
    }

    public class DrawElementInfo
    {
        public ObjectInfoArgs ElementInfo { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class DrawElementInfoCollection : DXCollection<DrawElementInfo> { }
}

namespace DevExpress.LookAndFeel
{
    public enum ActiveLookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    /// <summary>Skin and style settings; the stand-in keeps them and raises StyleChanged when they change.</summary>
    public class UserLookAndFeel : Skins.ISkinProvider
    {
        string skinName = "DevExpress Style";
        LookAndFeelStyle style = LookAndFeelStyle.Skin;
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public static void ForceCompactUIMode(bool force, bool update) { Default.CompactUIModeForced = force; }

        public UserLookAndFeel ActiveLookAndFeel => UseDefaultLookAndFeel && this != Default ? Default : this;
        public ActiveLookAndFeelStyle ActiveStyle => (ActiveLookAndFeelStyle)Enum.Parse(typeof(ActiveLookAndFeelStyle), ActiveLookAndFeel.Style.ToString());
        public string ActiveSvgPaletteName { get; set; } = "";
        public bool CompactUIModeForced { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public string SkinName { get => skinName; set { skinName = value; StyleChanged?.Invoke(this, EventArgs.Empty); } }
        public LookAndFeelStyle Style { get => style; set { style = value; StyleChanged?.Invoke(this, EventArgs.Empty); } }
        public event EventHandler StyleChanged;

        public void SetSkinStyle(string skinName) => SetSkinStyle(skinName, "");
        public void SetSkinStyle(string skinName, string paletteName)
        {
            ActiveSvgPaletteName = paletteName ?? "";
            style = LookAndFeelStyle.Skin;
            SkinName = skinName;
        }
    }
}

namespace DevExpress.Skins
{
    public interface ISkinProvider { }

    public class SkinElement
    {
        public SkinElement(string name) { Name = name; }
        public string Name { get; }
    }

    public class Skin
    {
        readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();
        public SkinElement this[string name] => elements.TryGetValue(name, out var e) ? e : elements[name] = new SkinElement(name);
    }

    public class CommonSkins
    {
        static readonly Skin skin = new Skin();
        public const string SkinGroupPanel = "GroupPanel";
        public static Skin GetSkin(ISkinProvider provider) => skin;
    }

    public enum SkinIconsSize { Small, Large }

    public static class SkinCollectionHelper
    {
        /// <summary>Skin preview icons are not drawn by the stand-in: a blank icon of the size asked.</summary>
        public static Image GetSkinIcon(string skinName, SkinIconsSize size) => new Bitmap(size == SkinIconsSize.Large ? 32 : 16, size == SkinIconsSize.Large ? 32 : 16);
    }
}
