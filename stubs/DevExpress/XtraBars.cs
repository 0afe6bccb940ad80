// Stand-in for DevExpress.XtraBars (DevExpress WinForms): the bar manager, bar items and their links, popup menus and
// popup containers, on WinForms ToolStrips. A bar item's click (from a menu, a tool bar or PerformClick) raises ItemClick with
// the item; a popup menu shows its item links at a point; painters and view infos only hold their value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarCanDockStyle { Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class BarItemImageOptions : ImageOptions
    {
        internal event EventHandler Changed;
        Image image, largeImage;
        public Image Image { get => image; set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int ImageIndex { get; set; } = -1;
        public Image LargeImage { get => largeImage; set { largeImage = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int LargeImageIndex { get; set; } = -1;
    }

    public class BarItemAppearances
    {
        public AppearanceObject Disabled { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
    }

    /// <summary>A command: shown through links in menus and bars; ItemClick is raised when the user (or PerformClick) clicks it.</summary>
    public class BarItem : Component
    {
        string caption = "";
        bool enabled = true;
        BarItemVisibility visibility;
        readonly List<ToolStripItem> views = new List<ToolStripItem>();

        public BarItem() { ImageOptions.Changed += (s, e) => Refresh(); }

        public BarManager Manager { get; set; }
        public int Id { get; set; } = -1;
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public string Hint { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();
        public Image Glyph { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public Image LargeGlyph { get => ImageOptions.LargeImage; set => ImageOptions.LargeImage = value; }
        public string Caption { get => caption; set { caption = value ?? ""; Refresh(); } }
        public bool Enabled { get => enabled; set { enabled = value; Refresh(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Refresh(); } }
        public event ItemClickEventHandler ItemClick;

        public void PerformClick() => OnClick(null, null);

        protected virtual void OnClick(BarItemLink link, MouseEventArgs e)
        {
            if (!Enabled) return;
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
        }

        internal virtual BarItemLink CreateLink() => new BarItemLink(this);

        /// <summary>The item as a WinForms menu/tool strip item, kept in step with the item.</summary>
        internal virtual ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            ToolStripItem view = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            view.Click += (s, e) => OnClick(link, null);
            return Track(view, link);
        }

        protected ToolStripItem Track(ToolStripItem view, BarItemLink link)
        {
            view.Tag = link;
            views.Add(view);
            view.Disposed += (s, e) => views.Remove(view);
            UpdateView(view);
            return view;
        }

        protected void Refresh() { foreach (var v in views.ToArray()) UpdateView(v); }

        protected virtual void UpdateView(ToolStripItem view)
        {
            var link = view.Tag as BarItemLink;
            view.Text = link?.Caption ?? Caption;
            view.Enabled = Enabled && (link?.Enabled ?? true);
            view.Visible = Visibility != BarItemVisibility.Never && Visibility != BarItemVisibility.OnlyInCustomizing && (link?.Visible ?? true);
            view.Image = ImageOptions.Image;
            view.ToolTipText = Hint ?? SuperTip?.ToString();
        }
    }

    public class BarBaseButtonItem : BarItem
    {
        bool down;
        public int GroupIndex { get; set; }
        public event ItemClickEventHandler DownChanged;
        public virtual bool CanDown => false;

        public bool Down
        {
            get => down;
            set
            {
                if (down == value) return;
                down = value;
                if (value && GroupIndex != 0 && Manager != null)
                    foreach (var other in Manager.Items.OfType<BarBaseButtonItem>())
                        if (other != this && other.GroupIndex == GroupIndex) other.Down = false;
                Refresh();
                OnDownChanged();
            }
        }

        protected virtual void OnDownChanged() => DownChanged?.Invoke(this, new ItemClickEventArgs(this, null));

        public void Toggle() => Down = !Down;

        protected override void OnClick(BarItemLink link, MouseEventArgs e)
        {
            if (!Enabled) return;
            if (CanDown) { if (GroupIndex == 0 || !Down) Toggle(); }
            base.OnClick(link, e);
        }

        protected override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            if (view is ToolStripMenuItem m) m.Checked = down;
            else if (view is ToolStripButton b) b.Checked = down;
        }
    }

    public class BarButtonItem : BarBaseButtonItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Caption = caption; manager?.Items.Add(this); }
        public bool ActAsDropDown { get; set; }
        public BarButtonStyle ButtonStyle { get; set; }
        public PopupMenu DropDownControl { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public Ribbon.RibbonItemStyles RibbonStyle { get; set; }
        public override bool CanDown => ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown;
        internal override BarItemLink CreateLink() => new BarButtonItemLink(this);

        protected override void OnClick(BarItemLink link, MouseEventArgs e)
        {
            if (ActAsDropDown && DropDownControl != null) { DropDownControl.ShowPopup(Cursor.Position); return; }
            base.OnClick(link, e);
        }

        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            if (DropDownControl == null || (ButtonStyle != BarButtonStyle.DropDown && ButtonStyle != BarButtonStyle.CheckDropDown)) return base.CreateView(link, inMenu);
            var split = new ToolStripSplitButton();
            split.ButtonClick += (s, e) => OnClick(link, null);
            split.DropDownOpening += (s, e) => { BarItemLinkCollection.Reset(split.DropDownItems); DropDownControl.Fill(split.DropDownItems); };
            split.DropDownItems.Add(new ToolStripSeparator());
            return Track(split, link);
        }

        protected override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            if (view is ToolStripMenuItem m && ItemShortcut != null)
            {
                try { m.ShortcutKeys = ItemShortcut.Key; } catch (InvalidEnumArgumentException) { m.ShortcutKeyDisplayString = ItemShortcut.Key.ToString(); }
            }
        }
    }

    public class BarCheckItem : BarBaseButtonItem
    {
        public override bool CanDown => true;
        public bool Checked { get => Down; set => Down = value; }
        public event ItemClickEventHandler CheckedChanged;
        protected override void OnDownChanged()
        {
            base.OnDownChanged();
            CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null));
        }
    }

    public class BarStaticItem : BarItem
    {
        public BarItemLinkAlignment Alignment { get; set; }
        internal override BarItemLink CreateLink() => new BarStaticItemLink(this);
        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            var label = new ToolStripStatusLabel { Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left };
            label.Click += (s, e) => OnClick(link, null);
            return Track(label, link);
        }
    }

    /// <summary>An editor on a bar: the repository item's editor, hosted in the tool strip; EditValue is its value.</summary>
    public class BarEditItem : BarItem
    {
        object editValue;
        XtraEditors.BaseEdit editor;
        public XtraEditors.Repository.RepositoryItem Edit { get; set; }
        public int Width { get; set; } = 100;
        /// <summary>The editor's width (the designer's resources name it so).</summary>
        public int EditWidth { get => Width; set => Width = value; }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                if (editor != null && !Equals(editor.EditValue, value)) editor.EditValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            if (Edit == null) return base.CreateView(link, inMenu);
            editor = Edit.CreateEditor();
            editor.Width = Width;
            editor.InitValue(editValue);
            editor.EditValueChanged += (s, e) => EditValue = editor.EditValue;
            return Track(new ToolStripControlHost(editor) { AutoSize = false, Width = Width }, link);
        }

        protected override void UpdateView(ToolStripItem view)
        {
            if (view is ToolStripControlHost host) { host.Enabled = Enabled; host.Visible = Visibility != BarItemVisibility.Never; }
            else base.UpdateView(view);
        }
    }

    public class BarLinkContainerItem : BarItem
    {
        public BarLinkContainerItem() { LinksPersistInfo = new LinksInfo(ItemLinks); }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
    }

    public class BarSubItem : BarLinkContainerItem
    {
        public BarSubItem() { }
        public BarSubItem(BarManager manager, string caption) { Caption = caption; manager?.Items.Add(this); }

        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            ToolStripDropDownItem view = inMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            view.DropDownItems.Add(new ToolStripSeparator());
            view.DropDownOpening += (s, e) => { BarItemLinkCollection.Reset(view.DropDownItems); ItemLinks.Fill(view.DropDownItems); };
            return Track(view, link);
        }
    }

    /// <summary>An item placed in a menu, bar or group; caption, visibility and enabled state default to the item's.</summary>
    public class BarItemLink
    {
        string caption;
        bool visible = true, enabled = true;
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        public int ItemId => Item.Id;
        public bool BeginGroup { get; set; }
        public string Caption { get => caption ?? Item.Caption; set => caption = value; }
        public bool Visible { get => visible; set => visible = value; }
        public bool Enabled { get => enabled; set => enabled = value; }
    }

    public class BarBaseButtonItemLink : BarItemLink
    {
        internal BarBaseButtonItemLink(BarBaseButtonItem item) : base(item) { }
    }

    public class BarButtonItemLink : BarBaseButtonItemLink
    {
        internal BarButtonItemLink(BarButtonItem item) : base(item) { }
        public new BarButtonItem Item => (BarButtonItem)base.Item;
    }

    public class BarStaticItemLink : BarItemLink
    {
        internal BarStaticItemLink(BarStaticItem item) : base(item) { }
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        readonly List<BarItemLink> list = new List<BarItemLink>();
        internal event EventHandler Changed;
        public int Count => list.Count;
        public BarItemLink this[int index] => list[index];
        public BarItemLink Add(BarItem item) => Add(item, false);
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = item.CreateLink();
            link.BeginGroup = beginGroup;
            list.Add(link);
            Changed?.Invoke(this, EventArgs.Empty);
            return link;
        }
        public void Remove(BarItemLink link) { if (list.Remove(link)) Changed?.Invoke(this, EventArgs.Empty); }
        public void Clear() { list.Clear(); Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>Empties a WinForms item list, letting go of its items.</summary>
        internal static void Reset(ToolStripItemCollection items)
        {
            foreach (var i in items.Cast<ToolStripItem>().ToList()) i.Dispose();
            items.Clear();
        }

        /// <summary>Adds the visible links to a WinForms item list.</summary>
        internal void Fill(ToolStripItemCollection target, bool inMenu = true)
        {
            foreach (var link in list)
            {
                var item = link.Item;
                if (item.Visibility == BarItemVisibility.Never || item.Visibility == BarItemVisibility.OnlyInCustomizing) continue;
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(item.CreateView(link, inMenu));
            }
        }

        public IEnumerator<BarItemLink> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    /// <summary>The designer's list of links: each one added becomes a link of the owner.</summary>
    public class LinksInfo : DXCollection<LinkPersistInfo>
    {
        readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
        protected override void InsertItem(int index, LinkPersistInfo item)
        {
            base.InsertItem(index, item);
            if (item.Item != null) links.Add(item.Item, item.BeginGroup);
        }
    }

    public class BarItems : DXCollection<BarItem>
    {
        readonly BarManager manager;
        internal BarItems(BarManager manager) { this.manager = manager; }
        protected override void InsertItem(int index, BarItem item)
        {
            if (Contains(item)) return;
            base.InsertItem(index, item);
            if (manager != null)
            {
                item.Manager = manager;
                if (item.Id < 0) item.Id = manager.GetNewItemId();
            }
        }
        public BarItem this[string name] => this.FirstOrDefault(i => i.Name == name);
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    /// <summary>A tool bar, main menu or status bar: its item links shown in a ToolStrip, MenuStrip or StatusStrip.</summary>
    public class Bar
    {
        public Bar() { LinksPersistInfo = new LinksInfo(ItemLinks); ItemLinks.Changed += (s, e) => Manager?.RefreshBars(); }
        public BarManager Manager { get; internal set; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarOptions OptionsBar { get; } = new BarOptions();
        public bool Visible { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }

        internal ToolStrip CreateStrip()
        {
            ToolStrip strip = Manager?.MainMenu == this ? new MenuStrip() : Manager?.StatusBar == this ? new StatusStrip() : new ToolStrip();
            strip.Dock = System.Windows.Forms.DockStyle.Top;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            ItemLinks.Fill(strip.Items, strip is MenuStrip);
            return strip;
        }
    }

    public class Bars : DXCollection<Bar>
    {
        readonly BarManager manager;
        internal Bars(BarManager manager) { this.manager = manager; }
        protected override void InsertItem(int index, Bar item) { base.InsertItem(index, item); item.Manager = manager; manager.RefreshBars(); }
    }

    /// <summary>A side of the form where bars dock; shows the manager's bars of its side.</summary>
    public class BarDockControl : Control
    {
        public BarDockControl() { Height = 0; TabStop = false; }
        public BarManager Manager { get; set; }
        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); Manager?.RefreshBars(); }

        internal void ShowBars(IEnumerable<Bar> bars)
        {
            SuspendLayout();
            foreach (var old in Controls.Cast<Control>().ToList()) old.Dispose();
            int height = 0;
            foreach (var bar in bars.Reverse())
            {
                var strip = bar.CreateStrip();
                Controls.Add(strip);
                height += strip.PreferredSize.Height;
            }
            if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) Height = height;
            ResumeLayout();
        }
    }

    public class BarDockControls : DXCollection<BarDockControl> { }

    /// <summary>Owns the bar items of a form or control: gives them ids, shows its bars in the dock controls and runs the
    /// items' shortcuts when the form gets their keys.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        Control form;
        int initCount;
        public BarManager() { Items = new BarItems(this); Bars = new Bars(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }

        public Bars Bars { get; }
        public BarDockControls DockControls { get; } = new BarDockControls();
        public BarItems Items { get; internal set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new XtraEditors.Repository.RepositoryItemCollection();
        public bool ShowScreenTipsInMenus { get; set; }
        public ToolTipController ToolTipController { get; set; }

        public Control Form
        {
            get => form;
            set
            {
                if (form is Form old) old.KeyDown -= FormKeyDown;
                form = value;
                if (form is Form f) { f.KeyPreview = true; f.KeyDown += FormKeyDown; }
            }
        }

        /// <summary>The next free item id (MaxItemId is the next id to give).</summary>
        internal int GetNewItemId() => MaxItemId++;

        void FormKeyDown(object sender, KeyEventArgs e)
        {
            var item = Items.OfType<BarButtonItem>().FirstOrDefault(i => i.ItemShortcut != null && i.ItemShortcut.Key == e.KeyData && i.Enabled && i.Visibility != BarItemVisibility.Never);
            if (item == null) return;
            item.PerformClick();
            e.Handled = true;
        }

        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0) initCount--; RefreshBars(); }

        internal void RefreshBars()
        {
            if (initCount > 0) return;
            foreach (var dock in DockControls.Where(d => d.Parent != null))
            {
                var side = dock.Dock == DockStyle.Bottom ? BarDockStyle.Bottom : dock.Dock == DockStyle.Left ? BarDockStyle.Left : dock.Dock == DockStyle.Right ? BarDockStyle.Right : BarDockStyle.Top;
                dock.ShowBars(Bars.Where(b => b.Visible && b.DockStyle == side).OrderBy(b => b.DockRow));
            }
        }
    }

    public class PopupMenuBase : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public PopupMenuBase() { LinksPersistInfo = new LinksInfo(ItemLinks); }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        internal void Fill(ToolStripItemCollection target) => ItemLinks.Fill(target);
    }

    /// <summary>Context menu of item links, shown by ShowPopup at a screen point after BeforePopup (which may cancel it).</summary>
    public class PopupMenu : PopupMenuBase
    {
        ContextMenuStrip menu;
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public PopupMenu(BarManager manager) { Manager = manager; }
        public Ribbon.RibbonControl Ribbon { get; set; }
        public event CancelEventHandler BeforePopup;
        public event EventHandler CloseUp;
        public event EventHandler Popup;

        public void ShowPopup(Point screenPoint)
        {
            var args = new CancelEventArgs();
            BeforePopup?.Invoke(this, args);
            if (args.Cancel) return;
            HidePopup();
            menu?.Dispose();
            menu = new ContextMenuStrip();
            Fill(menu.Items);
            menu.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            Popup?.Invoke(this, EventArgs.Empty);
            menu.Show(screenPoint);
        }

        public void ShowPopup(BarManager manager, Point screenPoint) { Manager = manager; ShowPopup(screenPoint); }

        public void HidePopup() { if (menu != null && menu.Visible) menu.Close(); }
    }

    /// <summary>A panel of controls shown as a drop-down window at a screen point.</summary>
    public class PopupControlContainer : Panel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        ToolStripDropDown dropDown;
        XtraEditors.Controls.BorderStyles borderStyle;
        public PopupControlContainer() { Visible = false; }
        public PopupControlContainer(IContainer container) : this() { }
        public BarManager Manager { get; set; }
        public Size FormMinimumSize { get; set; }
        public event EventHandler<CancelEventArgs> BeforePopup;
        public event EventHandler<EventArgs> Popup;
        public event EventHandler CloseUp;

        public new XtraEditors.Controls.BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public void ShowPopup(Point screenPoint)
        {
            var args = new CancelEventArgs();
            BeforePopup?.Invoke(this, args);
            if (args.Cancel) return;
            HidePopup();
            Parent?.Controls.Remove(this);
            Visible = true;
            if (!FormMinimumSize.IsEmpty) Size = new Size(Math.Max(Width, FormMinimumSize.Width), Math.Max(Height, FormMinimumSize.Height));
            var host = new ToolStripControlHost(this) { AutoSize = false, Size = Size, Margin = Padding.Empty, Padding = Padding.Empty };
            dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            dropDown.Items.Add(host);
            dropDown.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            Popup?.Invoke(this, EventArgs.Empty);
            dropDown.Show(screenPoint);
        }

        public void HidePopup() { if (dropDown != null && dropDown.Visible) dropDown.Close(); }
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public Ribbon.RibbonAppearances AppearancesRibbon { get; } = new Ribbon.RibbonAppearances();
        public Docking2010.DockingProperties PropertiesDocking { get; } = new Docking2010.DockingProperties();
    }

    public class DefaultBarAndDockingController : Component
    {
        public DefaultBarAndDockingController(IContainer container) { container?.Add(this); }
        public BarAndDockingController Controller { get; } = new BarAndDockingController();
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public class DockingProperties { public Views.DockingViewStyle ViewStyle { get; set; } }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public enum DockingViewStyle { Classic, Light }
}

namespace DevExpress.XtraBars.Helpers
{
    /// <summary>Skin choosers: the stand-in draws no skins; the menu offers the current skin.</summary>
    public static class SkinHelper
    {
        public static void InitSkinPopupMenu(BarSubItem menu)
        {
            var item = new BarCheckItem { Caption = LookAndFeel.UserLookAndFeel.Default.SkinName, Checked = true };
            item.ItemClick += (s, e) => LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(item.Caption);
            menu.ItemLinks.Add(item);
        }

        public static void InitSkinPaletteGallery(BarButtonItem item) { }
    }
}

namespace DevExpress.XtraBars.Styles
{
    public class BarManagerPaintStyle { }
}

namespace DevExpress.XtraBars.ViewInfo
{
    [Flags] public enum BarLinkState { Normal = 0, Highlighted = 1, Pressed = 2, Checked = 4, Disabled = 8, DropDown = 16 }
    public enum BarLinkParts { Bounds, Glyph, Caption, Arrow }
    public class BarDrawParameters { }

    public class BarLinkViewInfo
    {
        public BarLinkViewInfo(BarDrawParameters parameters, BarItemLink link) { Link = link; }
        public BarItemLink Link { get; }
        public bool IsDrawPart(BarLinkParts part) => part != BarLinkParts.Arrow || (Link?.Item is BarButtonItem b && b.DropDownControl != null);
    }

    public class BarButtonLinkViewInfo : BarLinkViewInfo
    {
        public BarButtonLinkViewInfo(BarDrawParameters parameters, BarItemLink link) : base(parameters, link) { }
    }

    public class BarLinkPaintArgs { public BarLinkViewInfo LinkInfo { get; set; } }
}

namespace DevExpress.XtraBars.Painters
{
    public class BarLinkPainter
    {
        public BarLinkPainter(Styles.BarManagerPaintStyle style) { }
        protected virtual void DrawLinkAdornments(ViewInfo.BarLinkPaintArgs e, ViewInfo.BarLinkState drawState) { }
    }

    public class BarButtonOffice2003LinkPainter : BarLinkPainter
    {
        public BarButtonOffice2003LinkPainter(Styles.BarManagerPaintStyle style) : base(style) { }
    }
}
