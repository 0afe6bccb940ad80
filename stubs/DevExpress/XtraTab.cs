// Stand-in for DevExpress.XtraTab (DevExpress WinForms): tab control and pages over WinForms TabControl/TabPage. A page's
// PageVisible takes it out of the shown tabs; ShowTabHeader=False hides the headers; SelectedPageChanged is raised on a change.
// Painters, registrators and view infos only hold their value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public interface IXtraTab { }
    public interface IXtraTabPage { }

    public class PageAppearance { public AppearanceObject PageClient { get; } = new AppearanceObject(); }

    public class XtraTabPage : TabPage, IXtraTabPage
    {
        bool pageVisible = true;
        internal XtraTabControl Owner;
        public PageAppearance Appearance { get; } = new PageAppearance();
        public bool PageEnabled { get => Enabled; set => Enabled = value; }
        public bool PageVisible { get => pageVisible; set { pageVisible = value; Owner?.ShowPages(); } }
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>All pages of the control, in order (hidden pages included).</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly List<XtraTabPage> list = new List<XtraTabPage>();
        readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public int Count => list.Count;
        public XtraTabPage this[int index] => list[index];
        public void Add(XtraTabPage page) { if (list.Contains(page)) return; page.Owner = owner; list.Add(page); owner.ShowPages(); }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
        public int IndexOf(XtraTabPage page) => list.IndexOf(page);
        public IEnumerator<XtraTabPage> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class XtraTabControl : TabControl, IXtraTab, System.ComponentModel.ISupportInitialize
    {
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }
        DefaultBoolean showTabHeader = DefaultBoolean.Default;
        XtraTabPage lastPage, pendingPage;
        bool showing;

        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }

        public new XtraTabPageCollection TabPages { get; }
        public XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public XtraEditors.Controls.BorderStyles BorderStylePage { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public string PaintStyleName { get; set; }
        public DefaultBoolean ShowHeaderFocus { get; set; }
        public event TabPageChangedEventHandler SelectedPageChanged;

        public DefaultBoolean ShowTabHeader
        {
            get => showTabHeader;
            set
            {
                showTabHeader = value;
                bool hide = value == DefaultBoolean.False;
                Appearance = hide ? TabAppearance.FlatButtons : TabAppearance.Normal;
                SizeMode = hide ? TabSizeMode.Fixed : TabSizeMode.Normal;
                ItemSize = hide ? new Size(0, 1) : Size.Empty;
            }
        }

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set
            {
                // The designer names the selected page before it adds the pages: it is chosen once shown.
                if (value != null && !base.TabPages.Contains(value)) { pendingPage = value; return; }
                pendingPage = null;
                SelectedTab = value;
            }
        }

        public int SelectedTabPageIndex
        {
            get => SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage);
            set => SelectedTabPage = value >= 0 && value < TabPages.Count ? TabPages[value] : null;
        }

        internal void ShowPages()
        {
            showing = true;
            try
            {
                var selected = SelectedTab;
                var wanted = TabPages.Where(p => p.PageVisible).ToList();
                if (!wanted.SequenceEqual(base.TabPages.Cast<TabPage>()))
                {
                    SuspendLayout();
                    base.TabPages.Clear();
                    foreach (var p in wanted) base.TabPages.Add(p);
                    if (pendingPage != null && wanted.Contains(pendingPage)) { SelectedTab = pendingPage; pendingPage = null; }
                    else if (selected != null && wanted.Contains(selected)) SelectedTab = selected;
                    ResumeLayout();
                }
            }
            finally { showing = false; }
            OnSelectedIndexChanged(EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var page = SelectedTabPage;
            if (showing || page == lastPage) return;
            var prev = lastPage;
            lastPage = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, page));
        }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public class BaseTabPageViewInfo { public AppearanceObject PaintAppearanceClient { get; } = new AppearanceObject(); }

    public class BaseTabPageViewInfoCollection
    {
        readonly Dictionary<IXtraTabPage, BaseTabPageViewInfo> pages = new Dictionary<IXtraTabPage, BaseTabPageViewInfo>();
        public BaseTabPageViewInfo this[IXtraTabPage page] => page == null ? null : pages.TryGetValue(page, out var v) ? v : pages[page] = new BaseTabPageViewInfo();
    }

    public class BaseTabHeaderViewInfo { public BaseTabPageViewInfoCollection AllPages { get; } = new BaseTabPageViewInfoCollection(); }

    public class BaseTabControlViewInfo
    {
        public bool FillPageClient { get; set; } = true;
        public BaseTabHeaderViewInfo HeaderInfo { get; } = new BaseTabHeaderViewInfo();
        public Rectangle PageBounds { get; set; }
        public Rectangle PageClientBounds { get; set; }
        public AppearanceObject PaintAppearance { get; } = new AppearanceObject();
        public IXtraTabPage SelectedTabPage { get; set; }
    }
}

namespace DevExpress.XtraTab.Drawing
{
    public class TabDrawArgs
    {
        public Utils.Drawing.GraphicsCache Cache { get; set; }
        public ViewInfo.BaseTabControlViewInfo ViewInfo { get; set; }
    }

    public class BaseTabPainter
    {
        public BaseTabPainter(IXtraTab tabControl) { TabControl = tabControl; }
        public IXtraTab TabControl { get; }
        protected virtual void DrawTabPage(TabDrawArgs e) { }
        protected bool IsNeedDrawRect(TabDrawArgs e, Rectangle r) => !r.IsEmpty;
    }

    public class SkinTabPainter : BaseTabPainter
    {
        public SkinTabPainter(IXtraTab tabControl) : base(tabControl) { }
    }
}

namespace DevExpress.XtraTab.Registrator
{
    public class BaseViewInfoRegistrator
    {
        public virtual string ViewName => "";
        public virtual Drawing.BaseTabPainter CreatePainter(IXtraTab tabControl) => new Drawing.BaseTabPainter(tabControl);
    }

    public class SkinViewInfoRegistrator : BaseViewInfoRegistrator
    {
        public override string ViewName => "Skin";
        public override Drawing.BaseTabPainter CreatePainter(IXtraTab tabControl) => new Drawing.SkinTabPainter(tabControl);
    }

    /// <summary>The registered tab paint styles, by view name.</summary>
    public class PaintStyleCollection
    {
        readonly Dictionary<string, BaseViewInfoRegistrator> styles = new Dictionary<string, BaseViewInfoRegistrator>();
        public static PaintStyleCollection DefaultPaintStyles { get; } = new PaintStyleCollection();
        public void Add(BaseViewInfoRegistrator registrator) => styles[registrator.ViewName] = registrator;
    }
}
