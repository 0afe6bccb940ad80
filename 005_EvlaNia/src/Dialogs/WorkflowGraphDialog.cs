using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.Dialogs
{
  /// <summary>
  /// Shows the workflow graph file written by WorkflowDefinition.SaveAsGraph (MSAGL XML): each step
  /// with the links that leave it, as text, since no graph viewer is at hand.
  /// </summary>
  public class WorkflowGraphDialog : XtraForm
  {
    private readonly AppSettings m_AppSettings;
    private readonly MemoEdit txtGraph;

    public WorkflowGraphDialog(AppSettings appSettings, string graphFileName)
    {
      m_AppSettings = appSettings;
      txtGraph = new MemoEdit { Dock = DockStyle.Fill, Name = "txtGraph" };
      txtGraph.Properties.ReadOnly = true;
      txtGraph.Text = GraphText(XDocument.Load(graphFileName));
      ClientSize = new Size(600, 500);
      Controls.Add(txtGraph);
      IconOptions.ShowIcon = false;
      Name = "WorkflowGraphDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Workflow Graph";
      Load += (sender, e) => this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight);
    }

    private static string GraphText(XDocument graph)
    {
      var labels = graph.Descendants("Node").ToDictionary(
        node => (string)node.Element("NodeAttribute").Element("BaseAttr").Element("ID"),
        node => ((string)node.Element("Label")?.Element("Text") ?? string.Empty).Trim('\u00A0'));
      var text = new StringBuilder();
      foreach (var node in labels)
      {
        text.AppendLine(node.Key + ". " + node.Value);
        foreach (var edge in graph.Descendants("Edge").Where(edge => (string)edge.Element("SourceNodeID") == node.Key))
        {
          string target = (string)edge.Element("TargetNodeID");
          text.AppendLine("    " + (string)edge.Element("Label")?.Element("Text") + " → " + target + ". " + (labels.TryGetValue(target, out string label) ? label : string.Empty));
        }
      }
      return text.ToString();
    }
  }
}
