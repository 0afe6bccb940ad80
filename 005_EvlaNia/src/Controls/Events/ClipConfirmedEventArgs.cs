/*
 * Carries a page size and a confirmed clip rectangle, both in the Cm units their names give.
 */
using System.Drawing;

namespace EvlaNia.Controls.Events
{
	public class ClipConfirmedEventArgs : System.EventArgs
	{
		public readonly SizeF PageSizeCm;
		public readonly RectangleF ClipCm;

		public ClipConfirmedEventArgs(SizeF pageSizeCm, RectangleF clipCm)
		{
			this.PageSizeCm = pageSizeCm;
			this.ClipCm = clipCm;
		}
	}
}
