/*
 * Collects workflow nodes and directed links, works out which nodes are fed by a valid chain, and
 * writes the result as graph-layout XML. AddNode and AddLink build two lists, and AddLink merges
 * repeated source-target pairs. Serialize runs a fixed-point pass that marks a node invalid when
 * nothing valid feeds it, and that invalidity spreads along the node's outgoing links. With no
 * module id or workflow name it returns only the invalid node ids. Otherwise it colours nodes and
 * edges by validity, saves a .msagl file under the module's Graphs data folder and returns its
 * path.
 */
using EvlaNia.Environment;
using EvlaNia.Graph;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;

namespace EvlaNia.Graph
{
	public class MsaglWriter : IGraphWriter
	{
		/// <summary>
		/// Both must be non-empty for Serialize to write a file; if either is empty, Serialize
		/// returns the invalid ids instead.
		/// </summary>
		private readonly string m_ModuleId;
		private readonly string m_WorkflowName;

		/// <summary>
		/// Not readonly because AddLink replaces the whole list to update the get-only source and
		/// target flags.
		/// </summary>
		private List<Node> Nodes = new List<Node>();
		private readonly List<Link> Links = new List<Link>();

		public MsaglWriter(string moduleId = "", string workflowName = "")
		{
			m_ModuleId = moduleId;
			m_WorkflowName = workflowName;
		}

		public void AddNode(string id, string label, Color highlightColor)
		{
			// The stored label starts with the id, so id "N1" with label "Import orders" gives "N1
			// Import orders", which Node.IsImporter reads.
			Nodes.Add(new Node(id, id + " " + label, highlightColor));
		}

		public void AddLink(string sourceId, string targetId, string label, bool isValid)
		{
			// IsSource and IsTarget have no setters, so every node is rebuilt with the flags OR-ed
			// in. Nodes added after this call start unflagged, and each rebuilt node starts with
			// IsValid true.
			Nodes = Nodes.Select(node => new Node(node.Id, node.Label, node.HighlightColor, sourceId == node.Id || node.IsSource, targetId == node.Id || node.IsTarget)).ToList();
			foreach (Link link in Links)
			{
				// Removing inside the foreach works only because the loop breaks right after;
				// continuing to enumerate would throw.
				if (sourceId == link.Source && targetId == link.Target)
				{
					Links.Remove(link);
					// Labels and validity combine: ("A","B","x",false) followed by
					// ("A","B","y",true) leaves one link labelled "x, y" that is valid.
					label = link.Label + ", " + label;
					if (link.IsValid)
					{
						isValid = true;
					}
					break;
				}
			}
			// A merged or new link always goes to the end of the list, which decides its place
			// among the written edges.
			Links.Add(new Link(sourceId, targetId, label, isValid));
		}

		public string Serialize()
		{
			bool changed;
			// Repeats until a full pass changes nothing, because invalidating one node can cut off
			// the nodes it feeds.
			do
			{
				changed = false;
				foreach (Node node in Nodes)
				{
					// Importers are never invalidated, so they are the roots from which downstream
					// nodes stay valid.
					if (node.IsValid && !node.IsImporter)
					{
						// Find if there is any link with valid inbound and no self-link (self-link does not count as valid feed in).
						if (!Links.Where(link => node.Id == link.Target).Any(link => link.IsValid && link.Source != link.Target))
						{
							// For Import I -> A -> B with all links valid, everything stays valid.
							// If A's only inbound link is invalid, A becomes invalid and its link
							// to B is cleared, so B is invalidated in this pass or a later one.
							changed = true;
							node.IsValid = false;
							// Only outgoing links are cleared; links into the invalid node keep
							// their validity.
							foreach (Link link in Links)
							{
								if (node.Id == link.Source && link.IsValid)
								{
									link.IsValid = false;
								}
							}
						}
					}
				}
			} while (changed);

			// Without both names no file is written, and the result is the invalid ids joined by
			// commas, e.g. "N4,N7", or an empty string when every node is valid.
			if (string.IsNullOrEmpty(m_ModuleId) || string.IsNullOrEmpty(m_WorkflowName))
			{
				List<string> invalidIds = Nodes.Where(node => !node.IsValid).Select(node => Convert.ToString(node.Id)).ToList();
				return string.Join(",", invalidIds);
			}

			var xmlDocument = new XmlDocument();
			xmlDocument.AppendChild(xmlDocument.CreateXmlDeclaration("1.0", "utf-8", null));
			XmlNode msaglGraphNode = xmlDocument.AppendChild(xmlDocument.CreateElement("MsaglGraph"));
			// Graph-wide attributes come first: a black border of width 2, a white background with
			// alpha 0, and top-to-bottom layering.
			XmlNode graphAttributeNode = msaglGraphNode.AppendChild(xmlDocument.CreateElement("GraphAttribute"));
			XmlNode graphBaseAttributeNode = graphAttributeNode.AppendChild(xmlDocument.CreateElement("BaseAttr"));
			graphBaseAttributeNode.AppendChild(xmlDocument.CreateElement("Styles"));
			XmlNode graphBaseAttributeColorNode = graphBaseAttributeNode.AppendChild(xmlDocument.CreateElement("Color")).AppendChild(xmlDocument.CreateElement("Color"));
			graphBaseAttributeColorNode.AppendChild(xmlDocument.CreateElement("A")).InnerText = "255";
			graphBaseAttributeColorNode.AppendChild(xmlDocument.CreateElement("R")).InnerText = "0";
			graphBaseAttributeColorNode.AppendChild(xmlDocument.CreateElement("G")).InnerText = "0";
			graphBaseAttributeColorNode.AppendChild(xmlDocument.CreateElement("B")).InnerText = "0";
			graphBaseAttributeNode.AppendChild(xmlDocument.CreateElement("LineWidth")).InnerText = "2";
			graphBaseAttributeNode.AppendChild(xmlDocument.CreateElement("ID"));

			graphAttributeNode.AppendChild(xmlDocument.CreateElement("MinNodeHeight")).InnerText = "9";
			graphAttributeNode.AppendChild(xmlDocument.CreateElement("MinNodeWidth")).InnerText = "13.5";
			graphAttributeNode.AppendChild(xmlDocument.CreateElement("AspectRatio")).InnerText = "0";
			graphAttributeNode.AppendChild(xmlDocument.CreateElement("Border")).InnerText = "0";
			XmlNode graphBackgroundColorNode = graphAttributeNode.AppendChild(xmlDocument.CreateElement("BackgroundColor")).AppendChild(xmlDocument.CreateElement("Color"));
			graphBackgroundColorNode.AppendChild(xmlDocument.CreateElement("A")).InnerText = "0";
			graphBackgroundColorNode.AppendChild(xmlDocument.CreateElement("R")).InnerText = "255";
			graphBackgroundColorNode.AppendChild(xmlDocument.CreateElement("G")).InnerText = "255";
			graphBackgroundColorNode.AppendChild(xmlDocument.CreateElement("B")).InnerText = "255";
			graphAttributeNode.AppendChild(xmlDocument.CreateElement("Margin")).InnerText = "10";
			graphAttributeNode.AppendChild(xmlDocument.CreateElement("OptimizeLabelPositions")).InnerText = "True";
			graphAttributeNode.AppendChild(xmlDocument.CreateElement("NodeSeparation")).InnerText = "9";
			graphAttributeNode.AppendChild(xmlDocument.CreateElement("LayerDirection")).InnerText = "TB";
			graphAttributeNode.AppendChild(xmlDocument.CreateElement("LayerSeparation")).InnerText = "36";

			msaglGraphNode.AppendChild(xmlDocument.CreateElement("Label"));
			msaglGraphNode.AppendChild(xmlDocument.CreateElement("Subgraphs"));

			// Each node is written with its id in ID, which the edges later refer to through
			// SourceNodeID and TargetNodeID.
			XmlNode nodesNode = msaglGraphNode.AppendChild(xmlDocument.CreateElement("Nodes"));
			foreach (Node node in Nodes)
			{
				XmlNode nodeNode = nodesNode.AppendChild(xmlDocument.CreateElement("Node"));
				XmlNode nodeAttributeNode = nodeNode.AppendChild(xmlDocument.CreateElement("NodeAttribute"));
				XmlNode nodeBaseAttributeNode = nodeAttributeNode.AppendChild(xmlDocument.CreateElement("BaseAttr"));
				nodeBaseAttributeNode.AppendChild(xmlDocument.CreateElement("Styles"));
				XmlNode nodeBaseAttributeColorNode = nodeBaseAttributeNode.AppendChild(xmlDocument.CreateElement("Color")).AppendChild(xmlDocument.CreateElement("Color"));
				nodeBaseAttributeColorNode.AppendChild(xmlDocument.CreateElement("A")).InnerText = "255";
				// Border colour as R,G,B: a valid non-importer is 0,128,0 (green), an importer is
				// 0,0,192 (blue), and an invalid node is 192,0,0 (red).
				nodeBaseAttributeColorNode.AppendChild(xmlDocument.CreateElement("R")).InnerText = node.IsValid ? "0" : "192";
				nodeBaseAttributeColorNode.AppendChild(xmlDocument.CreateElement("G")).InnerText = node.IsImporter || !node.IsValid ? "0" : "128";
				nodeBaseAttributeColorNode.AppendChild(xmlDocument.CreateElement("B")).InnerText = node.IsImporter ? "192" : "0";
				nodeBaseAttributeNode.AppendChild(xmlDocument.CreateElement("LineWidth")).InnerText = "2";
				nodeBaseAttributeNode.AppendChild(xmlDocument.CreateElement("ID")).InnerText = node.Id;
				// The fill copies all four channels of the colour passed to AddNode.
				XmlNode nodeFillcolorNode = nodeAttributeNode.AppendChild(xmlDocument.CreateElement("Fillcolor")).AppendChild(xmlDocument.CreateElement("Color"));
				nodeFillcolorNode.AppendChild(xmlDocument.CreateElement("A")).InnerText = node.HighlightColor.A.ToString();
				nodeFillcolorNode.AppendChild(xmlDocument.CreateElement("R")).InnerText = node.HighlightColor.R.ToString();
				nodeFillcolorNode.AppendChild(xmlDocument.CreateElement("G")).InnerText = node.HighlightColor.G.ToString();
				nodeFillcolorNode.AppendChild(xmlDocument.CreateElement("B")).InnerText = node.HighlightColor.B.ToString();
				nodeAttributeNode.AppendChild(xmlDocument.CreateElement("LabelMargin")).InnerText = "5";
				nodeAttributeNode.AppendChild(xmlDocument.CreateElement("Padding")).InnerText = "0";
				nodeAttributeNode.AppendChild(xmlDocument.CreateElement("Shape")).InnerText = "Box";
				// The chained assignment gives XRad and YRad the same value, 30 for importers and
				// 3 otherwise.
				nodeAttributeNode.AppendChild(xmlDocument.CreateElement("XRad")).InnerText = nodeAttributeNode.AppendChild(xmlDocument.CreateElement("YRad")).InnerText = node.IsImporter ? "30" : "3";

				XmlNode nodeLabelNode = nodeNode.AppendChild(xmlDocument.CreateElement("Label"));
				// Labels are padded with no-break spaces, two on each side for importers and one
				// for other nodes.
				nodeLabelNode.AppendChild(xmlDocument.CreateElement("Text")).InnerText = node.IsImporter ? "\u00A0\u00A0" + node.Label + "\u00A0\u00A0" : "\u00A0" + node.Label + "\u00A0";
				nodeLabelNode.AppendChild(xmlDocument.CreateElement("FontName")).InnerText = "Lucida Sans Unicode";
				XmlNode nodeLabelFontColorNode = nodeLabelNode.AppendChild(xmlDocument.CreateElement("FontColor")).AppendChild(xmlDocument.CreateElement("Color"));
				nodeLabelFontColorNode.AppendChild(xmlDocument.CreateElement("A")).InnerText = "255";
				nodeLabelFontColorNode.AppendChild(xmlDocument.CreateElement("R")).InnerText = "0";
				nodeLabelFontColorNode.AppendChild(xmlDocument.CreateElement("G")).InnerText = "0";
				nodeLabelFontColorNode.AppendChild(xmlDocument.CreateElement("B")).InnerText = "0";
				nodeLabelNode.AppendChild(xmlDocument.CreateElement("FontStyle")).InnerText = "0";
				nodeLabelNode.AppendChild(xmlDocument.CreateElement("FontSize")).InnerText = "9";
				nodeLabelNode.AppendChild(xmlDocument.CreateElement("Width")).InnerText = "0";
				nodeLabelNode.AppendChild(xmlDocument.CreateElement("Height")).InnerText = "0";
			}

			// Edges follow the link list order. Each edge and its label text are green 0,128,0
			// when valid and red 192,0,0 when not.
			XmlNode edgesNode = msaglGraphNode.AppendChild(xmlDocument.CreateElement("Edges"));
			foreach (Link link in Links)
			{
				XmlNode edgeNode = edgesNode.AppendChild(xmlDocument.CreateElement("Edge"));
				edgeNode.AppendChild(xmlDocument.CreateElement("SourceNodeID")).InnerText = link.Source;
				edgeNode.AppendChild(xmlDocument.CreateElement("TargetNodeID")).InnerText = link.Target;

				XmlNode edgeAttributeNode = edgeNode.AppendChild(xmlDocument.CreateElement("EdgeAttribute"));
				XmlNode edgeBaseAttributeNode = edgeAttributeNode.AppendChild(xmlDocument.CreateElement("BaseAttr"));
				edgeBaseAttributeNode.AppendChild(xmlDocument.CreateElement("Styles"));
				XmlNode edgeBaseAttributeColorNode = edgeBaseAttributeNode.AppendChild(xmlDocument.CreateElement("Color")).AppendChild(xmlDocument.CreateElement("Color"));
				edgeBaseAttributeColorNode.AppendChild(xmlDocument.CreateElement("A")).InnerText = "255";
				edgeBaseAttributeColorNode.AppendChild(xmlDocument.CreateElement("R")).InnerText = link.IsValid ? "0" : "192";
				edgeBaseAttributeColorNode.AppendChild(xmlDocument.CreateElement("G")).InnerText = link.IsValid ? "128" : "0";
				edgeBaseAttributeColorNode.AppendChild(xmlDocument.CreateElement("B")).InnerText = "0";
				edgeBaseAttributeNode.AppendChild(xmlDocument.CreateElement("LineWidth")).InnerText = "2";
				edgeBaseAttributeNode.AppendChild(xmlDocument.CreateElement("ID"));
				edgeAttributeNode.AppendChild(xmlDocument.CreateElement("EdgeSeparation")).InnerText = "1";
				edgeAttributeNode.AppendChild(xmlDocument.CreateElement("Weight")).InnerText = "1";
				edgeAttributeNode.AppendChild(xmlDocument.CreateElement("ArrowStyle")).InnerText = "NonSpecified";
				edgeAttributeNode.AppendChild(xmlDocument.CreateElement("ArrowStyle")).InnerText = "NonSpecified";
				edgeAttributeNode.AppendChild(xmlDocument.CreateElement("ArrowheadLength")).InnerText = "10";

				XmlNode edgeLabelNode = edgeNode.AppendChild(xmlDocument.CreateElement("Label"));
				// The text may hold several merged labels, as in "x, y".
				edgeLabelNode.AppendChild(xmlDocument.CreateElement("Text")).InnerText = link.Label;
				edgeLabelNode.AppendChild(xmlDocument.CreateElement("FontName")).InnerText = "Lucida Sans Unicode";
				XmlNode edgeLabelFontColorNode = edgeLabelNode.AppendChild(xmlDocument.CreateElement("FontColor")).AppendChild(xmlDocument.CreateElement("Color"));
				edgeLabelFontColorNode.AppendChild(xmlDocument.CreateElement("A")).InnerText = "255";
				edgeLabelFontColorNode.AppendChild(xmlDocument.CreateElement("R")).InnerText = link.IsValid ? "0" : "192";
				edgeLabelFontColorNode.AppendChild(xmlDocument.CreateElement("G")).InnerText = link.IsValid ? "128" : "0";
				edgeLabelFontColorNode.AppendChild(xmlDocument.CreateElement("B")).InnerText = "0";
				edgeLabelNode.AppendChild(xmlDocument.CreateElement("FontStyle")).InnerText = "0";
				edgeLabelNode.AppendChild(xmlDocument.CreateElement("FontSize")).InnerText = "9";
				edgeLabelNode.AppendChild(xmlDocument.CreateElement("Width")).InnerText = "0";
				edgeLabelNode.AppendChild(xmlDocument.CreateElement("Height")).InnerText = "0";
			}

			// Marks that the file carries no layout geometry.
			msaglGraphNode.AppendChild(xmlDocument.CreateElement("GeometryGraphIsPresent")).InnerText = "False";

			// The file is named after the workflow in the module's Graphs data subfolder, so
			// workflow "Daily" gives Daily.msagl, and XmlDocument.Save overwrites an existing
			// file.
			string graphsDir = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataSubDirectory, m_ModuleId, "Graphs");
			string fileName = Path.Combine(graphsDir, m_WorkflowName + ".msagl");
			xmlDocument.Save(fileName);
			return fileName;
		}

		/// <summary>
		/// A graph vertex. IsSource and IsTarget are fixed at construction, while IsValid starts
		/// true and Serialize clears it for nodes that nothing valid feeds.
		/// </summary>
		public class Node
		{
			public string Id;
			public string Label;
			/// <summary>
			/// True when the second space-separated word of Label is "Import", which with AddNode's
			/// "id label" form is the label's first word, provided the id has no spaces. A label
			/// with no space makes this throw IndexOutOfRangeException.
			/// </summary>
			public bool IsImporter => "Import" == Label.Split(' ')[1];
			public bool IsSource { get; }
			public bool IsTarget { get; }
			public bool IsValid = true; // Assume true until proven otherwise.
			public Color HighlightColor = Color.White;

			public Node()
			{
			}

			public Node(string id, string label, Color highlightColor, bool isSource = false, bool isTarget = false)
			{
				Id = id;
				Label = label;
				HighlightColor = highlightColor;
				IsSource = isSource;
				IsTarget = isTarget;
			}
		}

		/// <summary>
		/// A directed edge between node ids. AddLink sets IsValid, and Serialize clears it when the
		/// source node becomes invalid.
		/// </summary>
		public class Link
		{
			public string Source;
			public string Target;
			public string Label;
			public bool IsValid;

			public Link(string sourceId, string targetId, string label, bool isValid)
			{
				Source = sourceId;
				Target = targetId;
				Label = label;
				IsValid = isValid;
			}
		}
	}
}
