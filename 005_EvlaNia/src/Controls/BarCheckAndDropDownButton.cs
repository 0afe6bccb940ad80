/*
 * A DevExpress bar button that can act as a check button that toggles, as a drop-down, or both,
 * plus a link view info and a painter for its links. When the arrow part of a link is drawn, the
 * painter removes the drop-down flag from the state before drawing adornments.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Painters;
using DevExpress.XtraBars.Styles;
using DevExpress.XtraBars.ViewInfo;
using System.Windows.Forms;

namespace EvlaNia.Controls {
	internal class BarCheckAndDropDownButton : BarButtonItem {
		public bool ActAsCheck { get; set; }

		public BarCheckAndDropDownButton() {
			ActAsCheck = true;
			ButtonStyle = BarButtonStyle.Check;
		}

		public override bool CanDown {
			get {
				// The button can stay down if the base allows it, or if it acts as a check while
				// in Check style.
				return base.CanDown || ActAsCheck && ButtonStyle == BarButtonStyle.Check;
			}
		}

		protected void OnClick(BarItemLink link) {
			// In DropDown style a click does not toggle, so the checked state is left unchanged.
			if(ActAsCheck && ButtonStyle != BarButtonStyle.DropDown)
				Toggle();

			base.OnClick(link, (MouseEventArgs)null);
		}
	}

	public class BarCheckAndDropDownButtonLinkViewInfo : BarButtonLinkViewInfo {

		public BarCheckAndDropDownButtonLinkViewInfo(BarDrawParameters parameters, BarItemLink link) : base(parameters, link) {
		}
	}
	public class BarCheckAndDropDownButtonLinkPainter : BarButtonOffice2003LinkPainter {

		public BarCheckAndDropDownButtonLinkPainter(BarManagerPaintStyle style) : base(style) {
		}

		protected override void DrawLinkAdornments(BarLinkPaintArgs e, BarLinkState drawState) {

			if(e.LinkInfo.IsDrawPart(BarLinkParts.Arrow))
				drawState &= ~BarLinkState.DropDown;

			base.DrawLinkAdornments(e, drawState);
		}
	}
}
