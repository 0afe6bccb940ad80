/*
 * Lets the user pick a destination folder from a remote folder tree, fetching each level's
 * subfolders only when its node is expanded. After the form loads, a one-shot timer adds the root
 * node and walks the initial path, expanding each matched node so the expand handler loads its
 * children before the next segment is searched. OK closes the dialog only when a node is focused,
 * and Folder then reads the path from that node's Tag.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;

namespace EvlaNia.Actions.ExportToCotranet
{
    public partial class BrowseCotranetFolderDialog : XtraForm
    {
        private readonly CotranetConnector m_Connector;
        private readonly string m_Folder;

        public string Folder
        {
            get
            {
                // Each node's Tag holds a Folder; CheckSettings refuses OK while no node is
                // focused.
                return ((Folder)this.lstFolders.FocusedNode.Tag).Path;
            }
        }

        public BrowseCotranetFolderDialog(
            CotranetConnector connector,
            string folder)
        {
            this.m_Connector = connector;
            this.m_Folder = folder;
            this.InitializeComponent();
        }

        private void BrowseCotranetFolderDialog_Load(object sender, EventArgs e)
        {
            this.timerLoad.Enabled = true;
        }

        private void timerLoad_Tick(object sender, EventArgs e)
        {
            // Disabled first so the load runs once; running it from the tick lets the form appear
            // before the connector calls.
            this.timerLoad.Enabled = false;
            using (new WaitCursor(this))
            {
                // The initial size becomes the smallest the user can shrink the dialog to.
                this.MinimumSize = new System.Drawing.Size(this.Size.Width, this.Size.Height);
                this.lstFolders.Nodes.Clear();
                DevExpress.XtraTreeList.Nodes.TreeListNode rootNode = this.lstFolders.AppendNode(new object[1]
                {
            CotranetConnector.RootFolder.Name
                }, (int)this.lstFolders.RootValue, CotranetConnector.RootFolder);
                try
                {
                    // Expanding the root fires BeforeExpand, which queries the connector again and
                    // fills in its children.
                    if (this.m_Connector.GetFolders((Folder)rootNode.Tag).Length != 0)
                    {
                        rootNode.HasChildren = true;
                        rootNode.Expanded = true;
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(this, ex.Message, this.Text);
                    return;
                }
                DevExpress.XtraTreeList.Nodes.TreeListNode parent = null;
                string[] segments = this.m_Folder.Split(new char[1]
                {
            '/'
                });
                // Index 1 is taken by the root without comparing names, so "/Root/A/B" splits into
                // "", "Root", "A", "B": index 1 picks the root, 2 matches "A" under it, 3 matches
                // "B".
                int index = 1;
                while (index < segments.Length)
                {
                    if (parent == null)
                    {
                        parent = rootNode;
                    }
                    else
                    {
                        bool found = false;
                        string folderName = segments[index].Trim();
                        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode childNode in parent.Nodes)
                        {
                            if (((Folder)childNode.Tag).Name == folderName)
                            {
                                parent = childNode;
                                found = true;
                                break;
                            }
                        }
                        // The walk stops at the first unmatched name, leaving focus on the deepest
                        // match.
                        if (!found)
                            break;
                    }
                    this.lstFolders.FocusedNode = parent;
                    this.lstFolders.Update();
                    // Expanding loads this node's children through BeforeExpand, so the next
                    // iteration has nodes to search.
                    parent.Expanded = true;
                    ++index;
                }
            }
        }

        private void lstFolders_BeforeExpand(object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs e)
        {
            using (new WaitCursor(this))
            {
                // Clearing first prevents duplicate children when a node is expanded again.
                e.Node.Nodes.Clear();
                try
                {
                    foreach (Folder folder in this.m_Connector.GetFolders((Folder)e.Node.Tag))
                    {
                        // Children are flagged expandable without querying, so an empty folder
                        // shows no children only once opened.
                        this.lstFolders.AppendNode(new object[1]
                        {
                           folder.Name
                        }, e.Node, folder).HasChildren = true;
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(this, ex.Message, this.Text);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With None the dialog stays open if the check throws; only a passing check sets OK
            // and closes it.
            this.DialogResult = DialogResult.None;
            try
            {
                this.CheckSettings();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, this.Text);
            }
        }

        private void CheckSettings()
        {
            if (this.lstFolders.FocusedNode != null)
                return;
            this.lstFolders.Focus();
            throw new Exception("Veuillez sélectionner un répertoire.");
        }
    }
}
