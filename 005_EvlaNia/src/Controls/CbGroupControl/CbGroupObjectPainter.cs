using DevExpress.Skins;
using DevExpress.Utils.Drawing;

namespace EvlaNia.Controls.CbGroupControl
{
    /// <summary>
    /// The skin group painter of CbGroupControl: the group is drawn as the skin does it, its
    /// border by CbGroupBorderPainter.
    /// </summary>
    public class CbGroupObjectPainter : SkinGroupObjectPainter
    {
        public CbGroupObjectPainter(IPanelControlOwner owner, ISkinProvider provider) : base(owner, provider)
        {
            BorderPainter = new CbGroupBorderPainter(this, provider);
        }

        public CbGroupBorderPainter BorderPainter { get; }
    }
}
