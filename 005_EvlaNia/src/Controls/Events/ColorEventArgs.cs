/*
 * Pairs a ColorMode with the chosen color, both read-only.
 */
using System.Drawing;

namespace EvlaNia.Controls.Events
{
	public class ColorEventArgs : System.EventArgs
	{
		public readonly ColorMode ColorMode;
		public readonly Color Color;

		public ColorEventArgs(ColorMode colorMode, Color color)
		{
			this.ColorMode = colorMode;
			this.Color = color;
		}
	}
}
