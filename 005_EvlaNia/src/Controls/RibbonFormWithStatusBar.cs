/*
 * Ribbon form that ignores any attempt to set StatusBar to the bar stored in BarIgnored.
 */
using DevExpress.XtraBars.Ribbon;

namespace EvlaNia.Controls
{
	public class RibbonFormWithStatusBar : RibbonForm
	{
		public RibbonStatusBar BarIgnored
		{
			get;
			set;
		}

		public override RibbonStatusBar StatusBar
		{
			get => base.StatusBar;
			set
			{
				if (BarIgnored != value)
				{
					base.StatusBar = value;
				}
			}
		}
	}
}
