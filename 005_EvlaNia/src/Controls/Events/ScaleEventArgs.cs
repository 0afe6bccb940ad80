/*
 * Carries a single float scale factor in a read-only field.
 */
namespace EvlaNia.Controls.Events
{
	public class ScaleEventArgs : System.EventArgs
	{
		public readonly float Scale;

		public ScaleEventArgs(float scale)
		{
			this.Scale = scale;
		}
	}
}
