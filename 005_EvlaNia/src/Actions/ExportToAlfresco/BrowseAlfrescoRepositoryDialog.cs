using System;
using System.Linq;
using System.Windows.Forms;
using EvlaNia.Actions.Validate;

namespace EvlaNia.Actions.ExportToAlfresco
{
    /// <summary>
    /// Picks a repository folder of the connected server. The tree starts at the repository root
    /// and reads a folder's subfolders when it is opened. Folder is the chosen path below the root
    /// ("/" for the root itself), the form the export's repository setting takes.
    /// </summary>
    public class BrowseAlfrescoRepositoryDialog : PlainSetupDialog
    {
        private readonly TreeView treeFolders = new TreeView { Height = 300, HideSelection = false };
        private readonly Folder m_Root;

        public string Folder { get; private set; }

        public BrowseAlfrescoRepositoryDialog(AlfrescoConnector connector, string folder) : base("Repository")
        {
            Folder = folder;
            m_Root = connector.MainRepository;
            treeFolders.Nodes.Add(Node(m_Root));
            treeFolders.BeforeExpand += (sender, e) =>
            {
                // The placeholder child is replaced by the folder's subfolders on first opening.
                if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null)
                {
                    e.Node.Nodes.Clear();
                    e.Node.Nodes.AddRange(connector.GetFolders((Folder)e.Node.Tag).Select(Node).ToArray());
                }
            };
            treeFolders.Nodes[0].Expand();
            Row("Folder", treeFolders);
        }

        protected override void Save()
        {
            if (treeFolders.SelectedNode == null) throw new Exception("Please select a folder.");
            string path = ((Folder)treeFolders.SelectedNode.Tag).Path;
            Folder = path.Length > m_Root.Path.Length ? path.Substring(m_Root.Path.Length) : "/";
        }

        private static TreeNode Node(Folder folder)
        {
            var node = new TreeNode(folder.Name) { Tag = folder };
            node.Nodes.Add(new TreeNode("..."));
            return node;
        }
    }
}
