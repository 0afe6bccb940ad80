/*
 * Swaps a custom painter into a DevExpress group control while a skin is active. CreatePainter
 * falls back to the base painter when LookAndFeel is null or not in skin style.
 * CbGroupBorderPainter draws the panel with the common skin's group panel element, whatever the
 * group info passed in.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;

namespace EvlaNia.Controls.CbGroupControl
{
	public class CbGroupControl : GroupControl
	{
		protected override ObjectPainter CreatePainter()
		{
			if (this.LookAndFeel == null || this.LookAndFeel.ActiveStyle != ActiveLookAndFeelStyle.Skin)
				return base.CreatePainter();

			return new CbGroupObjectPainter(this, this.LookAndFeel.ActiveLookAndFeel);
		}
	}

	public class CbGroupBorderPainter : SkinGroupBorderPainter
	{
		public CbGroupBorderPainter(SkinGroupObjectPainter groupPainter, ISkinProvider provider) : base(groupPainter, provider)
		{
		}

		protected override SkinElement GetPanelSkinElement(GroupObjectInfoArgs info)
		{
			return CommonSkins.GetSkin(this.Provider)[CommonSkins.SkinGroupPanel];
		}
	}
}
