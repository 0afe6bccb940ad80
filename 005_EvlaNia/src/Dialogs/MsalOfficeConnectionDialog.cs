/*
 * Lists the Office 365 accounts that the server reports as needing to reconnect, and lets the user
 * reconnect them or look up what uses an account. The form is built with zero opacity, and Load
 * starts a timer whose first tick fills the list from the server. If the list comes back empty,
 * the dialog closes itself. A successful Connect sets a flag and restarts the timer to reload the
 * list, and on closing that flag shows a reminder to restart the server.
 */
using EvlaNia.Office;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using EvlaNia.MetaServer;
using EvlaNia.WorkflowService;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace EvlaNia.Dialogs
{
	public partial class MsalOfficeConnectionDialog : XtraForm
	{
		private readonly AppSettings m_AppSettings;
		private readonly ServerInfo m_ServerInfo;
		private readonly OfficeManager m_OfficeManager = new OfficeManager();
		private bool m_Reconnected = false;

		public MsalOfficeConnectionDialog(AppSettings appSettings, ServerInfo serverInfo)
		{
			InitializeComponent();

			Opacity = 0;

			m_AppSettings = appSettings;
			m_ServerInfo = serverInfo;
			m_OfficeManager.MetaServerUrl = serverInfo.Url;
		}

		private void MsalOfficeConnectionDialog_Load(object sender, EventArgs e)
		{
			this.AllowResize(m_AppSettings.WindowSettings(Name));

			timerRefresh.Start();
		}

		private void timerRefresh_Tick(object sender, EventArgs e)
		{
			// The timer is stopped first so each Start causes exactly one reload; btnConnect_Click
			// restarts it after a login.
			timerRefresh.Stop();

			using (WaitCursor wc = new WaitCursor(this))
			{
				lstUsers.Items.Clear();

				try
				{
					foreach (string userName in Server.NonMsalOfficeUsers(m_ServerInfo.Url))
					{
						lstUsers.Items.Add(userName);
					}

					// An empty list means no account needs reconnecting, so there is nothing to
					// show.
					if (lstUsers.Items.Count == 0)
					{
						Close();
					}
				}
				catch (Exception ex)
				{
					// On error the list stays cleared and the dialog stays open.
					XtraMessageBox.Show(this, ex.Message, Text);
				}
			}
		}

		private void btnConnect_Click(object sender, EventArgs e)
		{
			try
			{
				OfficeConnector officeConnector = new OfficeConnector();

				officeConnector.Login();

				// Reached only if Login did not throw; a failed login leaves the flag and the list
				// unchanged.
				m_Reconnected = true;

				timerRefresh.Start();
			}
			catch (Exception ex)
			{
				ex.Show(Text);
			}
		}

		private void lstUsers_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The list button works only with a selection, and btnList_Click checks the selection
			// again anyway.
			btnList.Enabled = (lstUsers.SelectedItem != null);
		}

		private void btnList_Click(object sender, EventArgs e)
		{
			if (lstUsers.SelectedItem != null)
			{
				string userName = (lstUsers.SelectedItem as string);

				try
				{
					Office365Users(userName, out List<string> classTypes, out List<string> message);

					if (message.Count > 0)
					{
						// For example, when both kinds are in use this gives "workflows and
						// tasks", always in that order because workflows are added first.
						string items = string.Join(" and ", classTypes);

						message.Insert(0, "The Office 365 user '" + userName + "' is in use by the following " + items + ".");

						message.Add("");

						XtraMessageBox.Show(string.Join("\r\n", message), Text);
					}
					else
					{
						XtraMessageBox.Show("The user '" + userName + "' is currently not in use.", Text);
					}
				}
				catch (Exception ex)
				{
					XtraMessageBox.Show(this, ex.Message, Text);
				}
			}
		}

		/// <summary>
		/// Index 0 of the server's result holds workflow ids and index 1 holds task ids. Each id
		/// costs one more server call to fetch its name, which is listed tab-indented under a
		/// heading. message stays empty when both arrays are empty, and the caller reads that as
		/// the user not being in use.
		/// </summary>
		private void Office365Users(string userName, out List<string> classTypes, out List<string> message)
		{
			Guid[][] guids = Server.Office365Users(m_ServerInfo.Url, userName);

			classTypes = new List<string>();
			message = new List<string>();

			if (guids[0].Length > 0)
			{
				classTypes.Add("workflows");

				message.Add("");
				message.Add("Workflows:");
				message.Add("");

				message.AddRange(guids[0]
					.Select((guid) => { return Server.WorkflowHeader(m_ServerInfo.Url, guid); })
					.Select((workflow) => { return "\t" + workflow.Name; }));
			}

			if (guids[1].Length > 0)
			{
				classTypes.Add("tasks");

				message.Add("");
				message.Add("Tasks:");
				message.Add("");

				message.AddRange(guids[1]
					.Select((guid) => { return Server.TaskHeader(m_ServerInfo.Url, guid); })
					.Select((task) => { return "\t" + task.Name; }));
			}
		}

		private void MsalOfficeConnectionDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (m_Reconnected)
			{
				XtraMessageBox.Show(this, "One or more Office 365 connections have been renewed.\r\n\r\nPlease restart the Server.", Text);
			}
		}
	}
}
