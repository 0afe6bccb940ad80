// Stand-in for DevExpress.XtraBars.Ribbon (DevExpress WinForms): the ribbon (pages as tabs, each group a captioned tool
// strip of its item links), quick access toolbar, status bar, ribbon form and backstage view, on WinForms controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, Office2019 }
    public enum RibbonPageGroupAlignment { Default, Near, Far }

    public class RibbonAppearances { public AppearanceObject FormCaption { get; } = new AppearanceObject(); }
    public class RibbonPageImageOptions : ImageOptions { public Image Image { get; set; } }
    public class RibbonPageGroupImageOptions : ImageOptions { public Image Image { get; set; } }

    public class RibbonBarItems : BarItems
    {
        internal RibbonBarItems(BarManager manager) : base(manager) { }
        public event EventHandler<CollectionChangeEventArgs> CollectionChanged;
        protected override void InsertItem(int index, BarItem item)
        {
            base.InsertItem(index, item);
            CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Add, item));
        }
        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Remove, item));
        }
    }

    public class RibbonBarManager : BarManager
    {
        internal RibbonBarManager(RibbonControl ribbon) { }
        public bool UseAltKeyForMenu { get; set; } = true;
    }

    public class RibbonPageGroup : Component
    {
        string text = "";
        bool visible = true, enabled = true;
        internal GroupBox Box;
        public RibbonPageGroup() { ItemLinks.Changed += (s, e) => Ribbon?.Rebuild(); }
        public RibbonPageGroupAlignment Alignment { get; set; }
        public bool AllowTextClipping { get; set; } = true;
        public DefaultBoolean CaptionButtonVisible { get; set; }
        public RibbonPageGroupImageOptions ImageOptions { get; } = new RibbonPageGroupImageOptions();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public RibbonPage Page { get; internal set; }
        public RibbonControl Ribbon => Page?.Ribbon;
        public string Text { get => text; set { text = value; Ribbon?.Rebuild(); } }
        public bool Visible { get => visible; set { visible = value; Ribbon?.Rebuild(); } }
        public bool Enabled { get => enabled; set { enabled = value; if (Box != null) Box.Enabled = value; } }
    }

    public class RibbonPageGroupCollection : DXCollection<RibbonPageGroup>
    {
        readonly RibbonPage page;
        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }
        protected override void InsertItem(int index, RibbonPageGroup item) { item.Page = page; base.InsertItem(index, item); }
        protected override void OnChanged() { base.OnChanged(); page.Ribbon?.Rebuild(); }
    }

    public class RibbonPage : Component
    {
        string text = "";
        bool visible = true;
        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public RibbonPageGroupCollection Groups { get; }
        public RibbonPageImageOptions ImageOptions { get; } = new RibbonPageImageOptions();
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public RibbonControl Ribbon { get; internal set; }
        public string Text { get => text; set { text = value; Ribbon?.Rebuild(); } }
        public bool Visible { get => visible; set { visible = value; Ribbon?.Rebuild(); } }
    }

    public class RibbonPageCollection : DXCollection<RibbonPage>
    {
        readonly RibbonControl ribbon;
        internal RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }
        protected override void InsertItem(int index, RibbonPage item) { item.Ribbon = ribbon; base.InsertItem(index, item); }
        protected override void OnChanged() { base.OnChanged(); ribbon.Rebuild(); }
    }

    public class RibbonPageChangingEventArgs : CancelEventArgs
    {
        public RibbonPageChangingEventArgs(RibbonPage page) { Page = page; }
        public RibbonPage Page { get; }
    }

    public class RibbonCustomizationMenuEventArgs : EventArgs
    {
        public RibbonCustomizationMenuEventArgs(PopupMenu menu, ViewInfo.RibbonHitInfo hitInfo, BarItemLink link) { CustomizationMenu = menu; HitInfo = hitInfo; Link = link; }
        public PopupMenu CustomizationMenu { get; }
        public ViewInfo.RibbonHitInfo HitInfo { get; }
        public BarItemLink Link { get; }
        public bool ShowCustomizationMenu { get; set; } = true;
    }

    /// <summary>Quick access toolbar; its layout (the ids of its items) saves to and restores from a stream.</summary>
    public class RibbonQuickAccessToolbar
    {
        readonly RibbonControl ribbon;
        internal RibbonQuickAccessToolbar(RibbonControl ribbon) { this.ribbon = ribbon; ItemLinks.Changed += (s, e) => ribbon.Rebuild(); }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        public void SaveLayoutToStream(MemoryStream stream)
        {
            var w = new StreamWriter(stream);
            foreach (var l in ItemLinks) w.WriteLine($"{l.Item.Id}\t{(l.BeginGroup ? 1 : 0)}");
            w.Flush();
        }

        public void RestoreLayoutFromStream(MemoryStream stream)
        {
            var r = new StreamReader(stream);
            var links = new List<(BarItem, bool)>();
            string line;
            while ((line = r.ReadLine()) != null)
            {
                var parts = line.Split('\t');
                if (parts.Length < 2 || !int.TryParse(parts[0], out int id)) continue;
                var item = ribbon.Items.FirstOrDefault(i => i.Id == id);
                if (item != null) links.Add((item, parts[1] == "1"));
            }
            ItemLinks.Clear();
            foreach (var (item, group) in links) ItemLinks.Add(item, group);
        }
    }

    /// <summary>The ribbon: quick access toolbar, page tabs and, in each page, its groups' item links.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        readonly ToolStrip toolbarStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        RibbonPage selectedPage;
        bool rebuilding;

        public RibbonControl()
        {
            Manager = new RibbonBarManager(this);
            Items = new RibbonBarItems(Manager);
            Manager.Items = Items;
            Pages = new RibbonPageCollection(this);
            Toolbar = new RibbonQuickAccessToolbar(this);
            Dock = DockStyle.Top;
            Height = 116;
            Controls.Add(tabs);
            Controls.Add(toolbarStrip);
            tabs.Selecting += (s, e) =>
            {
                if (rebuilding || e.TabPage == null) return;
                var args = new RibbonPageChangingEventArgs((RibbonPage)e.TabPage.Tag);
                SelectedPageChanging?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
            tabs.SelectedIndexChanged += (s, e) =>
            {
                if (rebuilding) return;
                selectedPage = tabs.SelectedTab?.Tag as RibbonPage;
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            };
            tabs.MouseUp += (s, e) =>
            {
                if (e.Button != MouseButtons.Right || ShowCustomizationMenu == null) return;
                var menu = new PopupMenu();
                var args = new RibbonCustomizationMenuEventArgs(menu, new ViewInfo.RibbonHitInfo { HitTest = ViewInfo.RibbonHitTest.PageHeader }, null);
                ShowCustomizationMenu(this, args);
                if (args.ShowCustomizationMenu) menu.ShowPopup(tabs.PointToScreen(e.Location));
            };
        }

        public RibbonBarManager Manager { get; }
        public RibbonBarItems Items { get; }
        public RibbonPageCollection Pages { get; }
        public RibbonQuickAccessToolbar Toolbar { get; }
        public BarItemLinkCollection PageHeaderItemLinks { get; } = new BarItemLinkCollection();
        public RibbonStatusBar StatusBar { get; set; }
        public BarItem ExpandCollapseItem { get; } = new BarButtonItem();
        public BarItem SearchEditItem { get; } = new BarEditItem();
        public BackstageViewControl ApplicationButtonDropDownControl { get; set; }
        public XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new XtraEditors.Repository.RepositoryItemCollection();
        public ToolTipController ToolTipController { get; set; }
        public int MaxItemId { get => Manager.MaxItemId; set => Manager.MaxItemId = value; }
        public bool AllowMinimizeRibbon { get; set; } = true;
        public bool AutoSizeItems { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public bool ShowQatLocationSelector { get; set; } = true;
        public event EventHandler<EventArgs> SelectedPageChanged;
        public event EventHandler<RibbonPageChangingEventArgs> SelectedPageChanging;
        public event EventHandler<RibbonCustomizationMenuEventArgs> ShowCustomizationMenu;
        public event EventHandler<EventArgs> BeforeApplicationButtonContentControlShow;

        public RibbonPage SelectedPage
        {
            get => selectedPage ?? Pages.FirstOrDefault(p => p.Visible);
            set
            {
                var tab = tabs.TabPages.Cast<TabPage>().FirstOrDefault(t => t.Tag == value);
                if (tab != null) tabs.SelectedTab = tab;
                else selectedPage = value;
            }
        }

        public RibbonPageGroup GetGroupByName(string name) => Pages.SelectMany(p => p.Groups).FirstOrDefault(g => g.Name == name);

        /// <summary>Shows the backstage view over the form's client area.</summary>
        public void ShowApplicationButtonContentControl()
        {
            var backstage = ApplicationButtonDropDownControl;
            if (backstage == null) return;
            BeforeApplicationButtonContentControlShow?.Invoke(this, EventArgs.Empty);
            var form = FindForm();
            if (form != null && backstage.Parent != form) { backstage.Parent?.Controls.Remove(backstage); form.Controls.Add(backstage); }
            backstage.Dock = DockStyle.Fill;
            backstage.Visible = true;
            backstage.BringToFront();
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); }

        internal void Rebuild()
        {
            if (!IsHandleCreated) return;
            rebuilding = true;
            try
            {
                var keep = SelectedPage;
                BarItemLinkCollection.Reset(toolbarStrip.Items);
                Toolbar.ItemLinks.Fill(toolbarStrip.Items, false);
                toolbarStrip.Visible = toolbarStrip.Items.Count > 0;
                foreach (TabPage old in tabs.TabPages.Cast<TabPage>().ToList()) old.Dispose();
                tabs.TabPages.Clear();
                foreach (var page in Pages.Where(p => p.Visible))
                {
                    var tab = new TabPage(page.Text) { Tag = page };
                    var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
                    foreach (var group in page.Groups.Where(g => g.Visible))
                    {
                        var strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow };
                        group.ItemLinks.Fill(strip.Items, false);
                        var box = group.Box = new GroupBox { Text = group.Text, Enabled = group.Enabled, Tag = group, Size = new Size(Math.Max(80, strip.PreferredSize.Width + 16), 64) };
                        box.Controls.Add(strip);
                        flow.Controls.Add(box);
                    }
                    tab.Controls.Add(flow);
                    tabs.TabPages.Add(tab);
                    if (page == keep) tabs.SelectedTab = tab;
                }
            }
            finally { rebuilding = false; }
        }
    }

    public class RibbonStatusBar : Control
    {
        readonly StatusStrip strip = new StatusStrip { Dock = DockStyle.Fill };
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = 24;
            Controls.Add(strip);
            ItemLinks.Changed += (s, e) => Rebuild();
        }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonControl Ribbon { get; set; }
        public bool ShowSizeGrip { get => strip.SizingGrip; set => strip.SizingGrip = value; }
        void Rebuild() { BarItemLinkCollection.Reset(strip.Items); ItemLinks.Fill(strip.Items, false); }
    }

    public class RibbonForm : XtraEditors.XtraForm
    {
        RibbonControl ribbon;
        public RibbonControl Ribbon
        {
            get => ribbon;
            set { ribbon = value; if (value != null) value.Manager.Form = this; }
        }
        public virtual RibbonStatusBar StatusBar { get; set; }
    }

    public class BackstageViewClientControl : Panel { }

    public class BackstageViewItemBase : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; }
    }

    public class BackstageViewItemSeparator : BackstageViewItemBase { }

    public class BackstageViewTabItem : BackstageViewItemBase
    {
        internal BackstageViewControl Owner;
        public BackstageViewClientControl ContentControl { get; set; }
        public object Tag { get; set; }
        public bool Selected { get => Owner?.SelectedTab == this; set { if (value && Owner != null) Owner.SelectedTab = this; } }
    }

    public class BackstageViewItemCollection : DXCollection<BackstageViewItemBase>
    {
        readonly BackstageViewControl owner;
        internal BackstageViewItemCollection(BackstageViewControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, BackstageViewItemBase item)
        {
            if (item is BackstageViewTabItem tab) tab.Owner = owner;
            base.InsertItem(index, item);
            owner.Rebuild();
        }
    }

    /// <summary>Full-window page of tabs (a list on the left, the chosen tab's content on the right); Escape or Back hides it.</summary>
    public class BackstageViewControl : Control, ISupportInitialize
    {
        readonly ListBox list = new ListBox { Dock = DockStyle.Left, Width = 160, IntegralHeight = false };
        readonly Panel content = new Panel { Dock = DockStyle.Fill };
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        BackstageViewTabItem selected;

        public BackstageViewControl()
        {
            Items = new BackstageViewItemCollection(this);
            Visible = false;
            Controls.Add(content);
            Controls.Add(list);
            list.SelectedIndexChanged += (s, e) => { if (list.SelectedItem is TabEntry t) SelectedTab = t.Item; };
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) HideView(); };
        }

        public BackstageViewItemCollection Items { get; }
        public RibbonControl OwnerControl { get; set; }
        public event EventHandler<EventArgs> Hidden;

        public BackstageViewTabItem SelectedTab
        {
            get => selected;
            set
            {
                selected = value;
                content.Controls.Clear();
                if (value?.ContentControl != null) { value.ContentControl.Dock = DockStyle.Fill; content.Controls.Add(value.ContentControl); value.ContentControl.Visible = true; }
                for (int i = 0; i < list.Items.Count; i++) if (((TabEntry)list.Items[i]).Item == value && list.SelectedIndex != i) list.SelectedIndex = i;
            }
        }

        public int SelectedTabIndex
        {
            get => selected == null ? -1 : Items.IndexOf(selected);
            set => SelectedTab = value >= 0 && value < Items.Count ? Items[value] as BackstageViewTabItem : null;
        }

        public void HideView()
        {
            Visible = false;
            Hidden?.Invoke(this, EventArgs.Empty);
        }

        // The captions ApplyResources gives after the tabs are added are shown when the view shows.
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Mono scrolls a list that has no height yet to its selected item, and keeps that once it has one.
            if (Visible) { Rebuild(); SelectedTab = selected; list.TopIndex = 0; }
        }

        internal void Rebuild()
        {
            list.Items.Clear();
            foreach (var t in Items.OfType<BackstageViewTabItem>()) list.Items.Add(new TabEntry(t));
        }

        sealed class TabEntry
        {
            public TabEntry(BackstageViewTabItem item) { Item = item; }
            public BackstageViewTabItem Item { get; }
            public override string ToString() => Item.Caption ?? Item.Name;
        }
    }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    public enum RibbonHitTest { None, PageHeader, PageGroupCaption, Item, Toolbar }
    public class RibbonHitInfo { public RibbonHitTest HitTest { get; set; } }
}
