using System.Drawing;

namespace EvlaNia.Graph
{
	/// <summary>
	/// Takes the steps and links of a workflow and writes them out as a graph.
	/// </summary>
	public interface IGraphWriter
	{
		void AddNode(string id, string label, Color highlightColor);
		void AddLink(string sourceId, string targetId, string label, bool isValid);
		string Serialize();
	}
}
