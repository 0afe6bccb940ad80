/*
 * Supplies a tab painter that fills the selected page's client area instead of running the base
 * page drawing. It also supplies a registrator that exposes that painter under the view name
 * "TabWithoutBorder".
 */
using DevExpress.XtraTab;
using DevExpress.XtraTab.Drawing;
using DevExpress.XtraTab.Registrator;

namespace EvlaNia.Controls.TabWithoutBorder
{
    public class MySkinTabPainter : SkinTabPainter
    {
        #region Constructors
        public MySkinTabPainter(IXtraTab tabControl)
            : base(tabControl)
        {
        }
        #endregion

        #region methods
        /// <summary>
        /// Base drawing is not called; when the page rectangle needs drawing and the view asks for
        /// a filled client, only the client bounds are painted.
        /// </summary>
        protected override void DrawTabPage(TabDrawArgs e)
        {
            if (base.IsNeedDrawRect(e, e.ViewInfo.PageBounds) && e.ViewInfo.FillPageClient)
            {
                // The selected page's client appearance is used when found; otherwise the view's
                // paint appearance fills the area.
                var page = e.ViewInfo.HeaderInfo.AllPages[e.ViewInfo.SelectedTabPage];
                (page?.PaintAppearanceClient ?? e.ViewInfo.PaintAppearance).FillRectangle(e.Cache, e.ViewInfo.PageClientBounds);
            }
        }
        #endregion
    }
    public class MySkinViewInfoRegistrator : SkinViewInfoRegistrator
    {
        public override string ViewName => "TabWithoutBorder";

        public override BaseTabPainter CreatePainter(IXtraTab tabControl)
        {
            return new MySkinTabPainter(tabControl);
        }
    }
}
