/*
 * Lets the user move the remote server's data folder to another drive of the same machine. After
 * the form loads, a one-shot timer fills the drive list from the server and focuses the current
 * drive, and the Move button is enabled only while a different drive is focused. Confirming runs
 * CopyDataFolder inside a wait dialog: stop the server, clear the destination, copy, record the
 * new drive, restart. DeleteSource can then remove the old folder. m_Drive keeps the old drive for
 * the whole life of the dialog.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using System.ServiceModel;
using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.Dialogs
{
	public partial class ServerDataFolderDialog : DevExpress.XtraEditors.XtraForm
	{
		private readonly RaltaVik.AppSettings m_AppSettings;
		private readonly MetaServer.ServerInfo m_ServerInfo;
		/// <summary>
		/// Read once from the server info at construction and never reassigned, so after a move it
		/// still names the old drive that the delete prompt and DeleteSource need.
		/// </summary>
		private readonly string m_Drive;
		//=================================================================================
		public ServerDataFolderDialog (RaltaVik.AppSettings appSettings, MetaServer.ServerInfo serverInfo)
		{
			InitializeComponent();
			this.Opacity = 0;

			m_AppSettings = appSettings;
			m_ServerInfo = serverInfo;

			m_Drive = m_ServerInfo.Info["SI.ServerDrive"];
			// The designer text holds a {0} placeholder, which receives the current drive.
			this.txtLocation.Text = string.Format(this.txtLocation.Text, m_Drive);
		}
		//-------------------------------------------------------------------------------
		private void timerLoad_Tick (object sender, EventArgs e)
		{
			// Stopped first so the drive query runs only once. Load starts the timer, so the form
			// finishes loading before this blocking server call.
			timerLoad.Stop();

			using (new RaltaVik.WaitCursor(this))
			{
				this.lstDrives.Nodes.Clear();

				DevExpress.XtraTreeList.Nodes.TreeListNode selectedNode = null;

				try
				{
					// Holding Ctrl and Shift while the list loads passes false instead of true as
					// the second argument to Drives.
					bool needColumnsFormatCase = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
					var drives = MetaServer.Server.Drives(m_ServerInfo.Url, !needColumnsFormatCase );
					foreach (var drive in drives)
					{
						// The first cell stays null because lstDrives_GetNodeDisplayValue supplies
						// the row number. Value[0] and Value[1] fill the Capacity and Free space
						// columns.
						var node = this.lstDrives.AppendNode(new object[] { null, drive.Key, RaltaVik.Utilities.FormatSize(drive.Value[0]), RaltaVik.Utilities.FormatSize(drive.Value[1]) }, -1);
						if (m_Drive == drive.Key)
						{
							selectedNode = node;
						}
					}
				}
				catch (Exception ex)
				{
					// Nodes appended before the failure stay in the list, and the focus step below
					// still runs on them.
					RalritorMessageBox.Show(ex, this.Text);
				}

				// Setting FocusedNode raises FocusedNodeChanged, which updates the Move button, so
				// focusing the current drive leaves Move disabled. With no nodes, nothing is
				// focused.
				if (selectedNode != null)
				{
					this.lstDrives.FocusedNode = selectedNode;
				}
				else
				{
					if (0 < this.lstDrives.Nodes.Count)
					{
						this.lstDrives.FocusedNode = this.lstDrives.Nodes[0];
					}
				}
			}
		}
		//-------------------------------------------------------------------------------
		private void ServerDataFolderDialog_Load (object sender, EventArgs e)
		{
			this.AllowResize(m_AppSettings.WindowSettings(this.Name), XtraFormExtension.ResizeMode.HeightOnly, -1, -1, true);

			timerLoad.Start();
		}
		//-------------------------------------------------------------------------------
		private void btnSize_Click (object sender, EventArgs e)
		{
			int[][] counts;

			long dataSize;

			using (new RaltaVik.WaitCursor(this))
			{
				// counts[0][0] is what the message below reports as the document count.
				counts = MetaServer.Server.DocumentCounts(m_ServerInfo.Url, "", null, null, null);
				dataSize = MetaServer.Server.DataDirectorySpaceUsed(m_ServerInfo.Url);
			}

			XtraMessageBox.Show(string.Format("MetaServer currently uses {0} for its workflows, {1} documents, databases...,", 
					RaltaVik.Utilities.FormatSize(dataSize), counts[0][0]), this.Text);
		}
		//-------------------------------------------------------------------------------
		private void btnOK_Click (object sender, EventArgs e)
		{
			// The designer gives btnOK DialogResult OK, which would close the form on click.
			// Resetting it keeps the dialog open when the user answers No or an error is caught,
			// and OK is set only after the move completes.
			this.DialogResult = DialogResult.None;

			try
			{
				// Button2 makes No the default answer.
				if (DialogResult.Yes == XtraMessageBox.Show(this, "Changing the data drive requires MetaServer to be stopped. We recommend to do it when MetaServer is not processing documents.\r\n\r\nDo you want to move the server data folder from the old drive " + m_Drive + " to the new drive " + this.SelectedDrive + "?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button2))
				{
					using (WaitDialog waitDialog = new WaitDialog(m_AppSettings, "Changing Server Data Drive", CopyDataFolder, null, new Dictionary<string, object>() { { "OldDrive", m_Drive }, { "NewDrive", this.SelectedDrive } }))
					{
						// Abort means the work method threw. Its exception is rethrown so the
						// catch below shows and logs it.
						if (DialogResult.Abort == waitDialog.ShowDialog())
						{
							throw waitDialog.Exception;
						}
					}

					// Deleting is offered only after the copy succeeded. Declining still ends with
					// OK and keeps the old folder.
					if (DialogResult.Yes == XtraMessageBox.Show(this, "The server data folder has been successfully copied to " + this.SelectedDrive + ".\r\n\r\nDo you want to delete the old server data folder on " + m_Drive + "?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button2))
					{
						using (WaitDialog waitDialog = new WaitDialog(m_AppSettings, "Changing Server Data Drive", DeleteSource, SourceDeleted, new Dictionary<string, object>() { { "OldDrive", m_Drive } }))
						{
							if (DialogResult.Abort == waitDialog.ShowDialog())
							{
								throw waitDialog.Exception;
							}
						}
					}

					this.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(this, ex.Message, this.Text);

				DebugInfo.LogException.WriteException(m_AppSettings.ModuleLabel, null, "MoveMetaServerDataFolder", "", ex, null);
			}
		}
		//-------------------------------------------------------------------------------
		private void CopyDataFolder (WaitDialog waitDialog)
		{
			IDictionary<string, object> parameters = waitDialog.Parameters;

			string oldDrive = (string)parameters["OldDrive"];
			string newDrive = (string)parameters["NewDrive"];

			// Holds the name of the stage in progress so the wrapped exception says which stage
			// failed.
			string step = "";
			bool serverStopped = false;
			try
			{
				step = "Stop Server";
				StopServer(waitDialog);
				serverStopped = true;

				step = "Delete Destination";
				DeleteDestination(waitDialog, newDrive);

				step = "Copy Source";
				CopySource(waitDialog, oldDrive, newDrive);

				// The cached server info and the server's own setting are both updated before the
				// restart.
				m_ServerInfo.Info["SI.ServerDrive"] = newDrive;
				MetaServer.Server.SetServerInfo(m_ServerInfo.Url, "SI.ServerDrive", newDrive);

				step = "Start Server";
				StartServer(waitDialog);
			}
			catch (Exception ex)
			{
				// A failure after the stop but before the restart triggers one restart attempt,
				// and any error from that attempt is swallowed so the original failure is the one
				// reported. A failure inside StartServer itself is not retried.
				if (serverStopped && "Start Server" != step)
				{
					try
					{
						StartServer(waitDialog);
					}
					catch (Exception)
					{
					}
				}
				throw new Exception("Failed to " + step + " when moving the server data folder.", ex);
			}
		}
		//..............................................................................
		private void DeleteSource (WaitDialog waitDialog)
		{
			string oldDrive = (string)waitDialog.Parameters["OldDrive"];

			string step = "";

			try
			{
				step = "Delete Source";

				waitDialog.Progress("Deleting source folder...");

				MetaServer.Server.DeleteDataDirectory(m_ServerInfo.Url, oldDrive);
			}
			catch (Exception ex)
			{
				throw new Exception("Failed to " + step + ".", ex);
			}
		}
		//..............................................................................
		private void SourceDeleted (WaitDialog waitDialog)
		{
			waitDialog.Progress("The old server data folder has been successfully deleted.");
		}
		//..............................................................................
		private void StopServer (WaitDialog waitDialog)
		{
			waitDialog.Progress("Stopping server...");
			// The server is paused with a message for callers before it is stopped.
			MetaServer.Server.PauseServer(m_ServerInfo.Url, true, "Please wait for all queues to pause and retry.");
			MetaServer.Server.StopServer(m_ServerInfo.Url);
		}
		//..............................................................................
		private void DeleteDestination (WaitDialog waitDialog, string newDrive)
		{
			waitDialog.Progress("Clearing destination folder...");
			MetaServer.Server.DeleteDataDirectory(m_ServerInfo.Url, newDrive);
		}
		//..............................................................................
		private void CopySource (WaitDialog waitDialog, string oldDrive, string newDrive)
		{
			waitDialog.Progress("Copying files...");

			MetaServer.Server.CopyDataDirectory(m_ServerInfo.Url, oldDrive, newDrive, "");

			// Records folder names already copied so the directory loop below skips them.
			List<string> folders = new List<string>();

			waitDialog.Progress("Copying folder: Documents...");
			folders.Add("Documents");
			CopyFolder(waitDialog, oldDrive, newDrive, "Documents");

			waitDialog.Progress("Copying folder: Sets...");
			folders.Add("Sets");
			CopyFolder(waitDialog, oldDrive, newDrive, "Sets");

			var dataDirectories = MetaServer.Server.DataDirectories(m_ServerInfo.Url, oldDrive);
			foreach (var folder in dataDirectories)
			{
				string folderName = System.IO.Path.GetFileName(folder);
				// "actions" is skipped in any letter case, while the already-copied check matches
				// case exactly. Example: with Documents, Sets, Actions and Reports on the old
				// drive, only Reports is copied here.
				if ("actions" != folderName.ToLower() && ! folders.Contains(folderName))
				{
					waitDialog.Progress("Copying folder: " + folderName + "...");

					folders.Add(folderName);
					MetaServer.Server.CopyDataDirectory(m_ServerInfo.Url, oldDrive, newDrive, folderName);
				}
			}
		}
		//..............................................................................
		private void CopyFolder (WaitDialog waitDialog, string oldDrive, string newDrive, string folderName)
		{
			// Copies in pages of 20, advancing start by the count returned until a page returns 0.
			// Example: 45 documents give pages of 20, 20, 5 and 0, with progress showing 20, 40
			// and then 45.
			int start = 0;
			while (true)
			{
				int count = MetaServer.Server.CopyDataDirectoryDocuments(m_ServerInfo.Url, oldDrive, newDrive, folderName, start, 20);
				if (0 == count)
				{
					break;
				}
				start += count;

				waitDialog.Progress(string.Format("Copying folder: {0}, {1} documents have been copied...", folderName, start));
			}
		}
		//..............................................................................
		private void StartServer (WaitDialog waitDialog)
		{
			waitDialog.Progress("Starting server...");
			MetaServer.Server.RestartServer(m_ServerInfo.Url, true, true);
		}
		//-------------------------------------------------------------------------------
		private void lstDrives_FocusedNodeChanged (object sender, FocusedNodeChangedEventArgs e)
		{
			// Move is enabled only when the focused drive differs from the current one. Example:
			// with current drive D: and E: focused, it is enabled.
			this.btnOK.Enabled = m_Drive != this.SelectedDrive;
		}
		//...............................................................................
		private string SelectedDrive
		{
			get
			{
				if (this.lstDrives.FocusedNode == null)
				{
					// An empty string when nothing is focused. It never equals a real drive name,
					// so it cannot match m_Drive.
					return "";
				}

				return (string)this.lstDrives.FocusedNode[this.colDrive];
			}
		}
		//-------------------------------------------------------------------------------
		private void lstDrives_GetNodeDisplayValue (object sender, GetNodeDisplayValueEventArgs e)
		{
			if (e.Column.VisibleIndex == 0)
			{
				// Converts the node's zero-based visible position to a one-based row number, so
				// the third visible row shows "3".
				int index = e.Column.TreeList.GetVisibleIndexByNode(e.Node) + 1;
				e.Value = Convert.ToString(index);
			}
		}
		//-------------------------------------------------------------------------------
		private void btnHelp_Click (object sender, EventArgs e)
		{
			// Opens the help page in the system's default handler for the link.
			System.Diagnostics.Process.Start("https://www.dorrenia.com/metaserver/help/server/#04");
		}
	}
}
