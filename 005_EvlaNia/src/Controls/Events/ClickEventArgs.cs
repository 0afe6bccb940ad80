/*
 * Carries a click point and optional text, which is empty by default.
 */
using System.Drawing;

namespace EvlaNia.Controls.Events
{
	public class ClickEventArgs : System.EventArgs
	{
		public readonly Point Location;
		public readonly string Text;

		public ClickEventArgs(Point location, string text = "")
		{
			this.Location = location;
			this.Text = text;
		}
	}
}
