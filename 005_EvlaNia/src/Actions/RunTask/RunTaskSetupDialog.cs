/*
 * Lets the user pick the task that a run-task action starts. The constructor reads task headers
 * from the server, fills the list sorted by name, then shows the given settings. OK checks the
 * selection before saving into those settings. Copy and Paste exchange settings through the
 * clipboard without changing them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.Actions.RunTask
{
	public partial class RunTaskSetupDialog : XtraForm
	{
		readonly AppSettings m_AppSettings;
		readonly RunTaskSettings m_Settings;

		readonly EvlaNia.MetaServer.ServerInfo m_ServerInfo;

        public RunTaskSetupDialog(AppSettings appSettings, RunTaskSettings settings, string actionNumber, EvlaNia.MetaServer.ServerInfo serverInfo, Guid workflowId, string workflowName, Field[] fields)
        {
			InitializeComponent();
			Opacity = 0;

			Text = string.Concat(actionNumber, " ", settings.Label, " - Setup");

			m_AppSettings = appSettings;
			m_Settings = settings;

			m_ServerInfo = serverInfo;

			List<EvlaNia.WorkflowService.RemoteTask> tasks = new List<EvlaNia.WorkflowService.RemoteTask>();
			foreach (Guid id in EvlaNia.MetaServer.Server.ListTaskIds(m_ServerInfo.Url))
			{
				EvlaNia.WorkflowService.RemoteTask task = EvlaNia.MetaServer.Server.TaskHeader(m_ServerInfo.Url, id);
				// A task is kept only if no kept task has its name (ignoring case) or its id, so
				// the first one wins: 'Build' then 'BUILD' keeps only 'Build'.
				if (tasks.All(t => string.Compare(t.Name, task.Name, true) != 0 && !t.Id.Equals(task.Id)))
					tasks.Add(task);
			}

			lstTasks.Properties.Items.Clear();
			foreach (EvlaNia.WorkflowService.RemoteTask task in from t in tasks orderby t.Name select t)
				lstTasks.Properties.Items.Add(new DisplayTask(task));

			// This runs after the items are added, because it selects the stored task among them.
			Display(m_Settings);
        }

		void RunTaskSetupDialog_Load(object sender, EventArgs e)
		{
			WindowSettings windowSettings = m_AppSettings.WindowSettings(Name);
			this.AllowResize(windowSettings, XtraFormExtension.ResizeMode.WidthOnly);
		}

		void btnOK_Click(object sender, EventArgs e)
		{
			// Set to None first so a failed check or save leaves the dialog open; only reaching
			// the OK assignment closes it.
			DialogResult = DialogResult.None;

			try
			{
				CheckSettings();
				Save(m_Settings);
				DialogResult = DialogResult.OK;
			}
			catch(Exception error) 
			{
				XtraMessageBox.Show(this, error.Message, this.Text);
			}
		}

		void CheckSettings()
		{
			if (lstTasks.SelectedItem == null)
			{
				lstTasks.Focus();
				throw new Exception("No task selected.");
			}
		}

		void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
		{
			// Paste is enabled only when the clipboard holds something readable as
			// RunTaskSettings.
			this.mnuPaste.Enabled = ClipBoard.FromClipboard<RunTaskSettings>() != null;
		}

		void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Saving into a deep copy leaves m_Settings unchanged; with no task selected, Save
			// throws and the catch shows the message.
			RunTaskSettings settings = m_Settings.DeepCopy();
			try
			{
				Save(settings);
				((MiroNor.ISerializable)settings).ToClipboard();
			}
			catch
			{
				XtraMessageBox.Show(this, "Unable to copy to clipboard.", this.Text);
			}
		}

		void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			RunTaskSettings settings = ClipBoard.FromClipboard<RunTaskSettings>();
			// Pasting only fills the controls; m_Settings changes only when OK succeeds.
			if (settings != null)
				Display(settings);
		}

		void btnHelp_Click(object sender, EventArgs e)
		{
			Process.Start("https://www.vendor.example/metaserver/help/run/170-020");
		}
	}
}
