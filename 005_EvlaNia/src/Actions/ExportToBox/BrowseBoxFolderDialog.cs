/*
 * Folder picker that shows the Box tree from the connection's root folder and pre-selects the path
 * it is given. The tree is built on a timer tick after the form loads, and each node's children
 * are fetched from Box when it is expanded. OK closes the dialog only once a node is focused, and
 * Folder returns that folder's Path.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;

namespace EvlaNia.Actions.ExportToBox
{
	public partial class BrowseBoxFolderDialog : XtraForm
	{
		private readonly BoxConnection m_Connection;
		private readonly string m_Folder;

		public string Folder => ((Folder) lstFolders.FocusedNode.Tag).Path;

		public BrowseBoxFolderDialog(BoxConnection connection, string folder)
		{
			m_Connection = connection;
			m_Folder = folder;

			InitializeComponent();
		}

		private void BrowseFolderDialog_Load(object sender, EventArgs e)
		{
			timerLoad.Enabled = true;
		}

		private void timerLoad_Tick(object sender, EventArgs e)
		{
			timerLoad.Enabled = false;

			using (new WaitCursor(this))
			{
				MinimumSize = new System.Drawing.Size(Size.Width, Size.Height);
				lstFolders.Nodes.Clear();

				TreeListNode entryNode;
				try
				{
					// The root only gets an expand button if Box reports at least one subfolder.
					// Expanding it runs BeforeExpand, which fills the children.
					entryNode = lstFolders.AppendNode(new object[] { m_Connection.MainFolder.Name }, (int) lstFolders.RootValue, m_Connection.MainFolder);
					if (BoxConnector.GetFolders(m_Connection, (Folder) entryNode.Tag).Length > 0)
					{
						entryNode.HasChildren = true;
						entryNode.Expanded = true;
					}
				}
				catch (Exception ex)
				{
					XtraMessageBox.Show(this, ex.Message, Text);
					return;
				}
				TreeListNode node = null;
				// The first path segment always stands for the root, whatever its text. Later
				// segments are matched to child names, so "All Files/Reports" focuses the root and
				// then its Reports child. The walk stops at the first segment with no matching
				// child, leaving the deepest match focused.
				var splittedFolder = m_Folder.Split(new char[] { '/' });
				foreach (var folder in splittedFolder)
				{
					if (node == null)
						node = entryNode;
					else
					{
						var found = false;
						foreach (TreeListNode child in node.Nodes)
						{
							if (((Folder) child.Tag).Name == folder)
							{
								node = child;
								found = true;
								break;
							}
						}
						if (!found)
							return;
					}
					lstFolders.FocusedNode = node;
					lstFolders.Update();
					node.Expanded = true;
				}
			}
		}

		private void lstFolders_BeforeExpand(object sender, BeforeExpandEventArgs e)
		{
			using (new WaitCursor(this))
			{
				e.Node.Nodes.Clear();
				try
				{
					// Every child is marked as having children without asking Box, so each folder
					// shows an expand button until it is opened.
					foreach (var folder in BoxConnector.GetFolders(m_Connection, (Folder) e.Node.Tag))
						lstFolders.AppendNode(new object[] { folder.Name }, e.Node, folder).HasChildren = true;
				}
				catch (Exception ex)
				{
					XtraMessageBox.Show(this, ex.Message, Text);
				}
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.None;
			try
			{
				CheckSettings();
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(this, ex.Message, Text);
			}
		}

		private void CheckSettings()
		{
			if (lstFolders.FocusedNode is null)
			{
				lstFolders.Focus();
				throw new Exception("Please select a Folder.");
			}
		}
	}
}
