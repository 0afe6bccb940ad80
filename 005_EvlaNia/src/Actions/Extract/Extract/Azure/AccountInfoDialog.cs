using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Actions.Extract.Extract.Azure.OAuth;

namespace EvlaNia.Actions.Extract.Extract.Azure
{
	public partial class AccountInfoDialog : XtraForm
	{
		private readonly AppSettings		m_AppSettings;
		private readonly Connection			m_Connection;

		public AccountInfoDialog(AppSettings appSettings, Connection connection)
		{
			InitializeComponent();

			m_AppSettings = appSettings;
			m_Connection = connection;
		}

		/// <summary>
		/// Loading is deferred to a timer so the dialog is painted before the blocking service call
		/// runs.
		/// </summary>
		private void AccountInfoDialog_Load(object sender, EventArgs e)
		{
			this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None);

			timerLoad.Start();
		}

		private void timerLoad_Tick(object sender, EventArgs e)
		{
			// Stopped first so the tick, and the call, happen only once per dialog.
			timerLoad.Stop();

			try
			{
				using (new WaitCursor(this))
				{
					var accountInfo = Connector.AccountInfo(m_Connection);

					txtMaximumCalls.Text = accountInfo.MaximumCalls.ToString();

					txtUsedCalls.Text = accountInfo.UsedCalls.ToString();

					// Derived locally, e.g. maximum 5000 and used 1200 shows 3800; it goes
					// negative if used exceeds maximum.
					txtRemainingCalls.Text = (accountInfo.MaximumCalls - accountInfo.UsedCalls).ToString();

					txtResetCycle.Text = accountInfo.ResetCycleDays.ToString();

					txtResetTime.Text = "Remaining calls will be reset to maximum on " + accountInfo.ResetTime.ToShortDateString();
				}
			}
			catch (Exception ex)
			{
				// Any failure, including sign-in or parse errors, is shown in a message box and
				// the dialog stays open.
				XtraMessageBox.Show(ex.Message, Text);
			}
		}
	}
}
