/*
 * Asks whether to install a module and, once confirmed, looks up its installer URL, downloads the
 * installer and runs it silently. Clicking Yes starts a chain of one-shot timers. The first
 * fetches the URL, and the second seeds m_Product at -1 and calls Downloaded, which starts the
 * asynchronous download and is called again by the WebClient when it completes. That second pass
 * renames the .part file or reports the error, then starts the install timer. m_DialogResult and
 * the Cancel button's enabled state decide when the dialog may close.
 */
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Environment;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Workflow.Database;

namespace EvlaNia.Dialogs
{
    public partial class InstallModuleDialog : XtraForm
    {
        private const string ResultInProgress =	"Downloading installer...";
		private const string ResultInstalling = "Installing module...";
		private const string ResultInstalled =	"Module successfully installed.";

        private readonly AppSettings m_AppSettings;
		private readonly Guid m_ModuleId;

		public delegate void SetProgress(string text);

        public string DownloadedFileName { get; private set; }
		public Exception Exception = null;

		private string m_InstallerUrl;

		private int m_Product;

		private WebClient m_WebClient;

		private readonly string m_DownloadDirectory;

		/// <summary>
		/// Applied when the dialog closes after an error or an early cancel. It starts as Cancel
		/// and becomes OK once an install attempt has finished.
		/// </summary>
		private DialogResult m_DialogResult = DialogResult.Cancel;

        public InstallModuleDialog(AppSettings appSettings, string caption, Guid moduleId, string message)
        {
            InitializeComponent();

            Opacity = 0.0;
			if (!string.IsNullOrEmpty(caption))
			{
				Text = caption;
			}
            m_AppSettings = appSettings;
			m_ModuleId = moduleId;
			txtMessage.Text = message;

			m_DownloadDirectory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.MyDownloads, "CaptureBites", "");
        }

        /// <summary>
        /// Can be called from any thread; a caller off the UI thread blocks until the UI thread has
        /// set the text.
        /// </summary>
        public void Progress(string text)
        {
			if (InvokeRequired)
			{
				Invoke(new SetProgress(Progress), [text]);
				return;
			}
			txtMessage.Text = text;
		}
                
		private void InstallModuleDialog_Load(object sender, EventArgs e)
		{
			this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// None stops the OK button's DialogResult from closing the form, so the dialog stays
			// open for the download.
			DialogResult = DialogResult.None;
			try
			{
				txtMessage.Text = ResultInProgress;
				txtMessage2.Text = "";
				txtPercentage.Visible = true;
				btnOK.Visible = false;
				btnCancel.Text = "Cancel";
				Update();

				timerVersion.Start();
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(this, ex.Message, Text);
			}
		}

		private void timerVersion_Tick(object sender, EventArgs e)
		{
			timerVersion.Stop();
			m_InstallerUrl = CaptureBitesDb.InstallerUrl("Searchable Pdf", m_ModuleId);
			timerLoad.Start();
		}

		private void timerLoad_Tick(object sender, EventArgs e)
		{
			timerLoad.Stop();
			m_Product = -1;
			// This successful completion with m_Product at -1 skips both result branches in
			// Downloaded and reaches the step that starts the download.
			Downloaded(null, new AsyncCompletedEventArgs(null, false, null));
		}

		/// <summary>
		/// m_Product counts passes. The seeded call raises it from -1 to 0 and starts the download.
		/// The completion call handles the result and raises it to 1, which resets it to -1 and
		/// starts the install timer, on success or failure alike.
		/// </summary>
		private void Downloaded(object sender, AsyncCompletedEventArgs e)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(() =>
				{
					Downloaded(sender, e);
				}));
				return;
			}

			if (e.Cancelled || e.Error != null)
			{
				var s = e.Error?.Message ?? string.Empty;
				if (e.Error is WebException webException && webException.Response != null && ((HttpWebResponse)webException.Response).StatusCode == HttpStatusCode.NotFound)
				{
					s = "File not found";
				}
				txtMessage.Text = s;
				Update();
				// The .part file can exist only on the completion pass, after a download was
				// started.
				if (0 <= m_Product)
				{
					Utilities.DeleteFile(DownloadedFileName + ".part");
				}
				DialogResult = m_DialogResult;
			}
			else if (0 <= m_Product)
			{
				Utilities.MoveFile(DownloadedFileName + ".part", DownloadedFileName, false);
				txtMessage.Text = ResultInstalling;
				txtPercentage.Visible = false;
				btnCancel.Enabled = btnCancel.Visible = false;
				Update();
			}
			if (0 == ++m_Product)
			{
				m_WebClient = new WebClient();
				m_WebClient.DownloadFileCompleted += Downloaded;
				m_WebClient.DownloadProgressChanged += Downloading;

				DownloadedFileName = Path.Combine(m_DownloadDirectory, Path.GetFileName(m_InstallerUrl));
				Utilities.DeleteFile(DownloadedFileName);
				Utilities.DeleteFile(DownloadedFileName + ".part");
				try
				{
					// If this throws, the handler is re-entered at once with the error as a
					// cancelled result while m_Product is still 0. The .part file is then removed
					// and the install timer still starts.
					m_WebClient.DownloadFileAsync(new(m_InstallerUrl), DownloadedFileName + ".part");
				}
				catch (Exception ex)
				{
					Downloaded(null, new AsyncCompletedEventArgs(ex, true, null));
				}
			}
			else
			{
				m_Product = -1;

				timerInstall.Start();
			}
		}

		private void Downloading(object sender, DownloadProgressChangedEventArgs e)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(() =>
				{
					Downloading(sender, e);
				}));
				return;
			}

			txtPercentage.EditValue = e.ProgressPercentage;
		}

		private void timerInstall_Tick(object sender, EventArgs e)
		{
			timerInstall.Stop();
			try
			{
				var installerPath = Path.Combine(m_DownloadDirectory, Path.GetFileName(m_InstallerUrl));
				var text = txtMessage.Text;
				// After a failed or cancelled download the message holds the error text instead,
				// so no installer runs and only that text is shown.
				if (ResultInstalling == txtMessage.Text)
				{
					DialogResult = DialogResult.Cancel;

					List<string> parameters = ["/s"];

					var info = new ProcessStartInfo
					{
						FileName = installerPath,
						Arguments = string.Join(" ", parameters)
					};
					var process = new Process { StartInfo = info };
					process.Start();
					// WaitForExit blocks the UI thread until the installer ends.
					process.WaitForExit();
					txtMessage.Text = "";
					if (process.ExitCode == 0)
					{
						text = ResultInstalled;
						DialogResult = DialogResult.OK;
					}
					else
					{
						// The error file is looked up relative to the current working directory;
						// an empty result leaves just "Failed".
						var message = ReadAndDeleteFile(@".\Error.txt");
						if (!string.IsNullOrEmpty(message))
						{
							message = ": " + message;
						}
						text = "Failed" + message;
					}
				}
				m_DialogResult = DialogResult.OK;
				// Every path reaches this throw, so the catch block below always shows the outcome
				// text.
				throw new Exception(text);
			}
			catch (Exception ex)
			{
				// When starting the installer fails with this message, DownloadFailedDialog is
				// shown instead of a message box.
				if (ex.Message == "The specified executable is not a valid application for this OS platform.")
				{
					using (DownloadFailedDialog dlg = new(m_AppSettings, m_InstallerUrl))
					{
						dlg.ShowDialog();
					}
				}
				else if (!string.IsNullOrEmpty(ex.Message))
				{
					XtraMessageBox.Show(this, ex.Message, Text);
				}
			}
			// FormClosing refuses to close while this button is disabled, so enabling it lets the
			// dialog close again.
			btnCancel.Enabled = true;
		}

		/// <summary>
		/// If the read fails, an empty string is returned and no delete is attempted.
		/// </summary>
		private string ReadAndDeleteFile(string fileName)
		{
			var msg = string.Empty;
			try
			{
				msg = File.ReadAllText(fileName);
				Utilities.DeleteFile(fileName);
			}
			catch { }
			return msg;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			timerLoad.Stop();
			// Before any download starts, this closes the dialog at once with m_DialogResult.
			// During a download, the cancellation comes back through Downloaded as a cancelled
			// result.
			if (m_WebClient == null)
			{
				DialogResult = m_DialogResult;
			}
			else
			{
				m_WebClient.CancelAsync();
			}
		}

		private void InstallModuleDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing is refused while Cancel is disabled, which is the case from a successful
			// download through the install.
			e.Cancel = !btnCancel.Enabled;
		}
	}
}
