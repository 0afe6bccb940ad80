using System.Drawing;

namespace EvlaNia.Graph
{
	/// <summary>Builds a drawing of a workflow (WorkflowDefinition.SaveAsGraph): its steps, the links between them, then the written file.</summary>
	public interface IGraphWriter
	{
		void AddNode(string id, string label, Color highlightColor);
		void AddLink(string sourceId, string targetId, string label, bool isValid);
		string Serialize();
	}
}
