using System;

namespace EvlaNia.Tasks.RestartActions
{
	/// <summary>A restartable action as the restart-actions list shows it: its type id and label.</summary>
	public class DisplayAction
	{
		public Guid ActionId;
		public string Name;
		public override string ToString() => Name;
	}
}
