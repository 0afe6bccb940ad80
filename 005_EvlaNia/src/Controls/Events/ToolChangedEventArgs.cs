/*
 * Carries the ToolType reported by a tool change, in a read-only field.
 */
namespace EvlaNia.Controls.Events
{
	public class ToolChangedEventArgs : System.EventArgs
	{
		public readonly ToolType ToolType;

		public ToolChangedEventArgs(ToolType toolType)
		{
			this.ToolType = toolType;
		}
	}
}
