using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Controls;
using EvlaNia.Evaluate.Values;
using static EvlaNia.Actions.ImportEmail.ImportEmailSettings;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Gmail;
using EvlaNia.Office;
using EvlaNia.MetaServer;
using EvlaNia.Actions.ConvertHtmlToPdf;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.Properties;
using EvlaNia.Actions.ConvertToImagePdf;

namespace EvlaNia.Actions.ImportEmail
{
	public partial class ImportEmailSetupDialog: XtraForm
	{
		/// <summary>
		/// Order matters: CheckList and ListChecked map list positions to these flags.
		/// </summary>
		readonly int[] FileTypes = new int[] { ImportEmailSettings.AttachFile.Xls, ImportEmailSettings.AttachFile.Pdf, ImportEmailSettings.AttachFile.Tiff, ImportEmailSettings.AttachFile.Rich, ImportEmailSettings.AttachFile.Img, ImportEmailSettings.AttachFile.Msg, ImportEmailSettings.AttachFile.RecPdf };
		readonly int[] FitTypes = new int[] { SetPageSizeSettings.FitModeImage.FitPage, SetPageSizeSettings.FitModeImage.FitWidth, SetPageSizeSettings.FitModeImage.FitHeight, SetPageSizeSettings.FitModeImage.Stretch };

		readonly AppSettings m_AppSettings;
		readonly ImportEmailSettings m_Settings;
		readonly ServerInfo m_ServerInfo;
		readonly OfficeManager m_OfficeManager = new OfficeManager();
		readonly OfficeConnector m_OfficeConnector = new OfficeConnector();

		readonly bool m_LogEmail;
		ImportEmailSettings.MergeBodyMode m_MergeBodyPerAttach;
		ImportEmailSettings.MergeBodyMode m_MergeBody;
		ConvertHtmlToPdfSettings m_ConvertBodySettings;
		ConvertToImagePdfSettings m_ConvertToImagePdf;
		ImportPageSetupSettings m_ImportPageSetupSettings;
		readonly GmailDataStore m_GmailDataStore;
		int lastSelectedIndex = -1;
		string m_Password = string.Empty;

		/// <summary>
		/// The four arrays below are indexed together, one entry per archive tab: processed,
		/// rejected, spam, deleted. ImapDestinations uses the same positions.
		/// </summary>
		readonly RadioGroup[] lstArchive;
		readonly ComboBoxEdit[] txtFolder;
		readonly Formula[] txtSubfolder;

		IContainer components;
		EvlaNia.Controls.CbGroupControl.CbGroupControl grpServer;
		SimpleButton btnTest;
		LabelControl lblPort;
		ComboBoxEdit lstSecurity;
		TextEdit txtPort;
		LabelControl lblSecurity;
		TextEdit txtUrl;
		LabelControl lblUrl;
		LabelControl lblUserName;
		LabelControl lblPassword;
		TextEdit txtUserName;
		SimpleButton btnCancel;
		SimpleButton btnOK;
		TextEdit txtName;
		LabelControl lblName;
		DropDownButton btnSettings;
		BarManager barManagerPopupMenu;
		BarDockControl barDockControlTop;
		BarDockControl barDockControlBottom;
		BarDockControl barDockControlLeft;
		BarDockControl barDockControlRight;
		BarButtonItem mnuCopy;
		BarButtonItem mnuPaste;
		ToolTipController toolTipControllerPopupMenu;
		PopupMenu popupMenuSettings;
		EvlaNia.Controls.CbGroupControl.CbGroupControl grpSettings;
		GroupControl panelProcessed;
		LabelControl lblPSubfolder;
		LabelControl lblPFolder;
		ComboBoxEdit txtPFolder;
		Formula txtPSubfolder;
		CheckedComboBoxEdit lstFileTypes;
		LabelControl lblFileTypes;
		LabelControl lblArchive;
		XtraTabControl tabArchive;
		XtraTabPage pageProcessed;
		RadioGroup lstPArchive;
		XtraTabPage pageRejected;
		RadioGroup lstRArchive;
		XtraTabPage pageSpam;
		RadioGroup lstSArchive;
		XtraTabPage pageDeleted;
		RadioGroup lstDArchive;
		GroupControl panelRejected;
		Formula txtRSubfolder;
		ComboBoxEdit txtRFolder;
		LabelControl lblESubfolder;
		LabelControl lblEFolder;
		GroupControl panelSpam;
		Formula txtSSubfolder;
		ComboBoxEdit txtSFolder;
		LabelControl lblSSubfolder;
		LabelControl lblSFolder;
		GroupControl panelDeleted;
		Formula txtDSubfolder;
		ComboBoxEdit txtDFolder;
		LabelControl lblDSubfolder;
		LabelControl lblDFolder;
		TextEdit txtReject;
		LabelControl lblReject;
		SimpleButton btnHelp;
		PictureEdit tipPasswords;
		LabelControl lblPasswords;
		StringList lstPasswords;
		ComboBoxEdit txtPassword;
		PictureEdit tipDescription;
		TextEdit txtDescription;
		LabelControl lblDescription;
		CheckEdit chkEnabled;
		ComboBoxEdit txtWatchedFolder;
		LabelControl lblWatchedFolder;
		LabelControl lblWatchedDirectory;
		ComboBoxEdit txtWatchedDirectory;
		PanelControl panelImap;
		PanelControl panelDisk;
		LabelControl lblSource;
		ComboBoxEdit lstSource;
		SimpleButton btnNetworkFolders;
		SpinEdit txtImportDelayS;
		LabelControl lblImportDelay;
		LabelControl lblDocCreation;
		ComboBoxEdit txtArchiveDirectory;
		CheckEdit chkDeleteEmptyDirectories;
		RadioGroup lstArchiveFile;
		LabelControl lblAfterImport;
		CheckEdit chkProcessInvalidFiles;
		BarButtonItem mnuCopyImap;
		CheckEdit chkProcessPasswordProtectedFiles;
		ComboBoxEdit lstMergeBody;
		ComboBoxEdit lstImport;
		LabelControl lblBody;
		LabelControl lblImport;
		GroupControl panelFileTypes;
		SimpleButton btnBodySetup;
		PictureEdit tipImport;
		SimpleButton btnConvertSetup;
		CheckEdit chkConvertToImage;
		PanelControl panelGmail;
		LabelControl lblGmailName;
		ComboBoxEdit txtGmailWatchedFolder;
		LabelControl lblGmailWatchedFolder;
		TextEdit txtGmailName;
		PictureEdit btnGmailConnect;
		LabelControl txtGmailUserName;
		SimpleButton btnGmailTest;
		PanelControl panelOffice;
		SimpleButton btnOfficeConnect;
		SimpleButton btnOfficeTest;
		LabelControl txtOfficeUserName;
		LabelControl lblOfficeName;
		ComboBoxEdit txtOfficeWatchedFolder;
		LabelControl lblOfficeWatchedFolder;
		TextEdit txtOfficeName;
		TextEdit txtOfficeMailbox;
		LabelControl lblOfficeMailbox;
		PictureEdit tipMailbox;
		PictureEdit tipArchiveValid;
		PictureEdit tipArchiveNoValid;
		PictureEdit tipArchiveDeleted;
		PictureEdit tipArchiveWithout;
		ComboBoxEdit lstGmailWhitelist;
		LabelControl lblGmailWhitelist;
		ComboBoxEdit lstWhitelist;
		LabelControl lblWhitelist;
		ComboBoxEdit lstOfficeWhitelist;
		LabelControl lblOfficeWhitelist;
		PictureEdit pictureEdit1;
		CheckEdit chkRepairPdf;

		public ImportEmailSetupDialog(AppSettings appSettings, ImportEmailSettings settings, string actionNumber, ServerInfo serverInfo, Field[] fields, bool logEmail): base()
		{
			InitializeComponent();
			// Kept fully transparent while the dialog is filled.
			Opacity = 0;

			Text = actionNumber + " " + settings.Label + " - Setup";
			m_AppSettings = appSettings;
			m_Settings = settings;
			m_ServerInfo = serverInfo;
			DateTime start = DateTime.Now;
			m_LogEmail = logEmail;

			// Google token storage is keyed on the meta server URL.
			m_GmailDataStore = new GmailDataStore(m_ServerInfo.Url);

			m_OfficeManager.MetaServerUrl = m_ServerInfo.Url;


			RefreshDatabases();

			lstArchive = new RadioGroup[] { lstPArchive, lstRArchive, lstSArchive, lstDArchive };
			txtFolder = new ComboBoxEdit[] { txtPFolder, txtRFolder, txtSFolder, txtDFolder };
			txtSubfolder = new Formula[] { txtPSubfolder, txtRSubfolder, txtSSubfolder, txtDSubfolder };

			// Subfolder formulas are previewed against a sample document dated ten minutes before
			// the dialog opened.
			var evaluateImap = new EvaluateEmail(properties: null, syntaxType: EvaluateText.SyntaxType.Text);
			evaluateImap.Evaluate(
				serverInfo: serverInfo,
				doc: Document.WfDocument.PreviewDocument(start - TimeSpan.FromMinutes(10), fields: fields)
			);
			foreach (var txt in txtSubfolder)
			{
				txt.Evaluator = evaluateImap;
			}

			Display(m_Settings);

			// The second password button appears only when Ctrl and Shift are held as the dialog
			// is built.
			txtPassword.Properties.Buttons[1].Visible = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
		}

		private void Display(ImportEmailSettings settings)
		{
			txtDescription.Text = settings.Description;

			// Forced on while the controls are loaded and only set to the stored value at the end,
			// so anything that reacts to the check box during loading sees the dialog as enabled.
			chkEnabled.Checked = true;

			// Combo position is found by indexing this table with the stored source value, so the
			// order here defines which item each stored source selects; it must match the table in
			// Source.
			lstSource.SelectedIndex = new int[] { ImportEmailSettings.AttachmentMode.ImapGmail, ImportEmailSettings.AttachmentMode.ImapOffice, ImportEmailSettings.AttachmentMode.Imap, ImportEmailSettings.AttachmentMode.Disk }[
				settings.Source];
			txtWatchedDirectory.Text = settings.WatchedDirectory;

			lstWhitelist.Text = settings.ImapServer.Whitelist.Trim();

			txtImportDelayS.Value = settings.ImportDelaySeconds;

			chkRepairPdf.Checked = settings.RepairPdf;
			chkProcessInvalidFiles.Checked = settings.ProcessInvalidFiles;
			chkProcessPasswordProtectedFiles.Checked = settings.ProcessPasswordProtectedFiles;
			chkConvertToImage.Checked = settings.ConvertToImagePdf;
			m_ConvertToImagePdf = settings.ConvertToImagePdfSettings;

			lstArchiveFile.SelectedIndex = settings.ArchiveFile ? 1 : 0;
			txtArchiveDirectory.Text = settings.ArchiveDirectory.Trim();
			chkDeleteEmptyDirectories.Checked = settings.DeleteEmptyDirectories;

			Display(settings.ImapServer);

			m_MergeBodyPerAttach = settings.MergeBodyPerAttach;
			m_MergeBody = settings.MergeBody;
			lstImport.SelectedIndex = (int) settings.Import;

			m_ConvertBodySettings = settings.ConvertBodySettings;

			lstFileTypes.CheckList(settings.FileTypes, FileTypes);
			lstPasswords.Value = settings.Passwords;
			m_ImportPageSetupSettings = settings.ImportPageSetupSettings;

			// Stops at the shorter of the four archive tabs and the stored destinations, so older
			// settings with fewer entries leave the remaining tabs untouched and extra entries are
			// ignored.
			for (int i = 0; i < txtFolder.Length && i < settings.ImapDestinations.Length; i++)
			{
				lstArchive[i].SelectedIndex = (int) settings.ImapDestinations[i].Archive;
				txtFolder[i].Text = settings.ImapDestinations[i].Folder.Trim();
				txtSubfolder[i].Value = settings.ImapDestinations[i].Subfolder;
			}

			txtReject.Text = settings.ErrorMessage;

			// Applied last, after every other control has been filled.
			chkEnabled.Checked = settings.Enabled;
		}

		private void Display(ImapServer settings)
		{
			txtName.Text = settings.InboxName.Trim();
			txtUrl.Text = settings.Url.Trim();
			// Wraps an out-of-range stored value onto an existing option instead of throwing; for
			// example with 3 options a stored 4 selects option 1.
			lstSecurity.SelectedIndex = settings.Security % lstSecurity.Properties.Items.Count; // In case the number of options increases in future.
			txtPort.Text = Convert.ToString(settings.Port);
			txtUserName.Text = settings.UserName.Trim();
			m_Password = settings.Password.Trim();
			txtPassword.Text = settings.Password.Trim();
			txtWatchedFolder.Text = settings.WatchedFolder.Trim();

			txtGmailName.Text = settings.InboxName.Trim();
			txtGmailUserName.Text = settings.UserName.Trim();
			txtGmailWatchedFolder.Text = settings.WatchedFolder.Trim();
			txtGmailWatchedFolder.Enabled = !string.IsNullOrEmpty(txtGmailUserName.Text);
			lstGmailWhitelist.Text = settings.Whitelist.Trim();

			txtOfficeName.Text = settings.InboxName.Trim();
			txtOfficeUserName.Text = settings.UserName.Trim();
			txtOfficeMailbox.Text = settings.Mailbox.Trim();
			txtOfficeWatchedFolder.Text = settings.WatchedFolder.Trim();
			txtOfficeWatchedFolder.Enabled = !string.IsNullOrEmpty(txtOfficeUserName.Text);
			lstOfficeWhitelist.Text = settings.Whitelist.Trim();
		}

		private int Source
		{
			get
			{
				// Maps the combo position back to a source code using the same order as the table
				// in Display(ImportEmailSettings); the two tables must stay in step or Save will
				// store a different source than the one shown.
				return new int[] { AttachmentMode.ImapGmail, AttachmentMode.ImapOffice, AttachmentMode.Imap, AttachmentMode.Disk }[lstSource.SelectedIndex];
			}
		}

		private void Save(ImportEmailSettings settings)
		{
			settings.Description = txtDescription.Text;

			settings.Enabled = chkEnabled.Checked;

			settings.Source = Source;
			settings.WatchedDirectory = txtWatchedDirectory.Text.Trim();

			// Cleared first so only the whitelist of the selected source survives; the matching
			// branch below sets it again. The disk source keeps it empty.
			settings.ImapServer.Whitelist = string.Empty;

			settings.ImportDelaySeconds = Convert.ToInt32(txtImportDelayS.Value);

			settings.RepairPdf = chkRepairPdf.Checked;
			settings.ProcessInvalidFiles = chkProcessInvalidFiles.Checked;
			settings.ProcessPasswordProtectedFiles = chkProcessPasswordProtectedFiles.Checked;
			settings.ConvertToImagePdf = chkConvertToImage.Checked;
			settings.ConvertToImagePdfSettings = m_ConvertToImagePdf;

			settings.ArchiveFile = lstArchiveFile.SelectedIndex == 1;
			settings.ArchiveDirectory = txtArchiveDirectory.Text.Trim();
			settings.DeleteEmptyDirectories = chkDeleteEmptyDirectories.Checked;

			settings.ImapServer.Url = txtUrl.Text.Trim();
			// Cleared so a mailbox is stored only for the Office source, which sets it below.
			settings.ImapServer.Mailbox = string.Empty;
			settings.ImapServer.Security = lstSecurity.SelectedIndex;
			// Throws FormatException on an empty or non-numeric port, and this happens for every
			// source, including the disk and OAuth sources that never show the port field.
			settings.ImapServer.Port = Convert.ToInt32(txtPort.Text.Trim());
			settings.ImapServer.Password = txtPassword.Text.Trim();

			// Gmail settings.
			if (Source == AttachmentMode.ImapGmail)
			{
				settings.ImapServer.Authentication = Authentication.OAuth2;
				settings.ImapServer.InboxName = txtGmailName.Text.Trim();
				settings.ImapServer.UserName = txtGmailUserName.Text.Trim();
				settings.ImapServer.WatchedFolder = txtGmailWatchedFolder.Text.Trim();
				settings.ImapServer.Whitelist = lstGmailWhitelist.Text.Trim();
			}

			// Office settings.
			if (Source == AttachmentMode.ImapOffice)
			{
				settings.ImapServer.Authentication = Authentication.Office;
				settings.ImapServer.Mailbox = txtOfficeMailbox.Text.Trim();
				settings.ImapServer.InboxName = txtOfficeName.Text.Trim();
				settings.ImapServer.UserName = txtOfficeUserName.Text.Trim();
				settings.ImapServer.WatchedFolder = txtOfficeWatchedFolder.Text.Trim();
				settings.ImapServer.Whitelist = lstOfficeWhitelist.Text.Trim();
			}

			// IMAP settings.
			if (Source == AttachmentMode.Imap)
			{
				settings.ImapServer.Authentication = Authentication.Login;
				settings.ImapServer.InboxName = txtName.Text.Trim();
				settings.ImapServer.UserName = txtUserName.Text.Trim();
				settings.ImapServer.WatchedFolder = txtWatchedFolder.Text.Trim();
				settings.ImapServer.Whitelist = lstWhitelist.Text.Trim();
			}

			// The combo index is cast directly to ImportMode, so the item order of lstImport must
			// follow the enum values.
			settings.Import = (ImportEmailSettings.ImportMode) lstImport.SelectedIndex;
			// The merge combo edits one of two stored modes depending on the import mode; the
			// other mode keeps its earlier value, so switching import mode does not lose either
			// choice.
			switch (lstImport.SelectedIndex)
			{
			case (int) ImportEmailSettings.ImportMode.Attachments:
				m_MergeBodyPerAttach = (ImportEmailSettings.MergeBodyMode) lstMergeBody.SelectedIndex;
				break;

			case (int) ImportEmailSettings.ImportMode.EmailBody:
			case (int) ImportEmailSettings.ImportMode.EmailBodyAndAttachments:
				m_MergeBody = (ImportEmailSettings.MergeBodyMode) lstMergeBody.SelectedIndex;
				break;
			}
			settings.MergeBodyPerAttach = m_MergeBodyPerAttach;
			settings.MergeBody = m_MergeBody;
			settings.ConvertBodySettings = m_ConvertBodySettings;

			settings.FileTypes = lstFileTypes.ListChecked(FileTypes);
			settings.Passwords = lstPasswords.Value;
			settings.ImportPageSetupSettings = m_ImportPageSetupSettings;

			// Always writes exactly one destination per archive tab (processed, rejected, spam,
			// deleted), whatever count was loaded.
			settings.ImapDestinations = new ImapDestination[txtFolder.Length];
			for (int i = 0; i < txtFolder.Length; i++)
			{
				settings.ImapDestinations[i] = new ImapDestination()
				{
					Archive = (ImapDestination.ArchiveMode) lstArchive[i].SelectedIndex,
					Folder = txtFolder[i].Text.Trim(),
					Subfolder = txtSubfolder[i].Value
				};
			}
			settings.ErrorMessage = txtReject.Text;
		}

		private void btnTest_Click(object sender, EventArgs e)
		{
			try
			{
				string watchedFolder = txtWatchedFolder.Text.Trim();
				if (string.IsNullOrEmpty(watchedFolder))
				{
					throw new Exception("No Watched Folder defined.");
				}

				// Connect() may return null without throwing; in that case no success message is
				// shown.
				using (var imap = Connect())
				{
					if (imap != null)
					{
						// Only counts unread messages in the watched folder; nothing is marked or
						// moved.
						int unread = imap.NotSeen(watchedFolder).Count;
						XtraMessageBox.Show(this,
							"Connection successful.\r\n\r\n" + string.Format(1 == unread ? "{0} unread message found in '{1}'." : "{0} unread messages found in '{1}'.", unread, watchedFolder),
							Text);
					}
				}
			}
			catch (Exception x)
			{
				RalritorMessageBox.Show(x, Text);
			}
		}

		private void btnGmailConnect_MouseDown(object sender, MouseEventArgs e)
		{
			btnGmailConnect.EditValue = Resources.GmailDown;
		}

		private void btnGmailConnect_MouseUp(object sender, MouseEventArgs e)
		{
			btnGmailConnect.EditValue = Resources.GmailEnabled;

			try
			{
				using (GmailConnect(forceLogin: true))
				{
				}
			}
			catch (Exception x)
			{
				RalritorMessageBox.Show(x, Text);
			}
		}

		/// <summary>
		/// Builds settings from the current controls and opens a Gmail browser. Errors are shown
		/// here and null is returned, so callers must check for null rather than expect an
		/// exception.
		/// </summary>
		private ImapServerBrowser GmailConnect(bool forceLogin = false)
		{
			ImapServerBrowser imapClient = null;
			try
			{
				try
				{
					using (new WaitCursor(this))
					{
						var settings = new ImportEmailSettings();
						Save(settings);
						if (forceLogin)
						{
							// Clearing the user name makes the browser start a new sign-in instead
							// of reusing the stored account.
							settings.ImapServer.UserName = "";
						}

						imapClient = new ImapServerBrowser(settings.ImapServer, m_GmailDataStore, m_LogEmail, m_AppSettings.ModuleLabel, GetType().Name);
						// Copies back the account and folder the browser placed into the temporary
						// settings, then enables folder selection now that a user is known.
						txtGmailUserName.Text = settings.ImapServer.UserName;
						txtGmailWatchedFolder.Text = settings.ImapServer.WatchedFolder;
						txtGmailWatchedFolder.Enabled = true;
					}
				}
				catch (Exception x)
				{
					throw new Exception("Unable to connect to Gmail: " + x.Message, x);
				}
			}
			catch (Exception x)
			{
				RalritorMessageBox.Show(x, Text);
			}
			return imapClient;
		}

		private void btnGmailTest_Click(object sender, EventArgs e)
		{
			try
			{
				using (var imap = GmailConnect(forceLogin: false))
				{
					if (imap != null)
					{
						string watchedFolder = txtGmailWatchedFolder.Text.Trim();
						if (string.IsNullOrEmpty(watchedFolder))
						{
							throw new Exception("No Watched Folder defined.");
						}

						int unread = imap.NotSeen(watchedFolder).Count;
						XtraMessageBox.Show(this,
							"Connection successful.\r\n\r\n" + string.Format(1 == unread ? "{0} unread message found in '{1}'." : "{0} unread messages found in '{1}'.", unread, watchedFolder),
							Text);
					}
				}
			}
			catch (Exception x)
			{
				RalritorMessageBox.Show(x, Text);
			}
		}

		private void btnOfficeConnect_Click(object sender, EventArgs e)
		{
			try
			{
				using (var imap = OfficeConnect(forceLogin: true))
				{
				}
			}
			catch (Exception x)
			{
				RalritorMessageBox.Show(x, Text);
			}
		}

		/// <summary>
		/// Unlike GmailConnect this rethrows on failure, so every caller needs its own catch.
		/// Returns null when the connector reports it is not connected.
		/// </summary>
		private ImapServerBrowser OfficeConnect(bool forceLogin = false)
		{
			ImapServerBrowser imapClient = null;
			try
			{
				using (new WaitCursor(this))
				{
					var settings = new ImportEmailSettings();
					Save(settings);
					if (forceLogin)
					{
						// Blanking the user name makes the next step run an interactive Login.
						txtOfficeUserName.Text = "";
					}

					if (string.IsNullOrEmpty(txtOfficeUserName.Text))
					{
						txtOfficeUserName.Text = m_OfficeConnector.Login();
					}

					var log = new Log(Log.DirectoryName(tempFolder: false, subfolder: m_AppSettings.ModuleLabel), "Office");
					m_OfficeConnector.Connect(log, txtOfficeUserName.Text); // Only need to query for authentication code once per connection.
					// The connector may report a different user name than the one passed in, so
					// its value is shown.
					txtOfficeUserName.Text = m_OfficeConnector.UserName;

					if (m_OfficeConnector.Connected)
					{
						// Building a browser without a token would fail later, so a clearer error
						// is raised here.
						if (string.IsNullOrEmpty(m_OfficeConnector.AccessToken))
						{
							throw new Exception("Missing access token");
						}
						imapClient = new ImapServerBrowser(settings.ImapServer, m_OfficeConnector, m_LogEmail, m_AppSettings.ModuleLabel, GetType().Name);
						// This overwrites the name just taken from the connector with the one
						// saved from the controls before connecting, which was captured before any
						// new login.
						txtOfficeUserName.Text = settings.ImapServer.UserName;
						txtOfficeWatchedFolder.Text = settings.ImapServer.WatchedFolder;
						txtOfficeWatchedFolder.Enabled = true;
					}
				}
			}
			catch (Exception x)
			{
				throw new Exception("Unable to connect to Office: " + x.Message, x);
			}
			return imapClient;
		}

		private void btnOfficeTest_Click(object sender, EventArgs e)
		{
			try
			{
				using (var imap = OfficeConnect(forceLogin: false))
				{
					if (imap != null)
					{
						string watchedFolder = txtOfficeWatchedFolder.Text.Trim();
						if (string.IsNullOrEmpty(watchedFolder))
						{
							throw new Exception("No Watched Folder defined.");
						}

						int unread = imap.NotSeen(watchedFolder).Count;
						XtraMessageBox.Show(this,
							"Connection successful.\r\n\r\n" + string.Format(1 == unread ? "{0} unread message found in '{1}'." : "{0} unread messages found in '{1}'.", unread, watchedFolder),
							Text);
					}
				}
			}
			catch (Exception x)
			{
				RalritorMessageBox.Show(x, Text);
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Keeps the form open unless validation and saving both succeed, since the OK button
			// would otherwise close it.
			DialogResult = DialogResult.None;

			try
			{
				// Validation runs before Save so a failed check leaves m_Settings unchanged. Save
				// can still throw part way through (for example on the port), leaving m_Settings
				// partly updated.
				CheckSettings();

				Save(m_Settings);

				DialogResult = DialogResult.OK;
			}
			catch (Exception x)
			{
				RalritorMessageBox.Show(x, Text);
			}
		}

		/// <summary>
		/// Throws with a user message and moves focus to the field at fault. Only the plain server
		/// source checks the connection fields; the OAuth sources only need a signed-in user and a
		/// folder.
		/// </summary>
		private void CheckSettings()
		{
			switch (Source)
			{
			case AttachmentMode.Imap:
				CheckConnectionSettings();
				// Not trimmed, so a folder made of spaces passes here but is saved as empty.
				if (string.IsNullOrEmpty(txtWatchedFolder.Text))
				{
					txtWatchedFolder.Focus();
					throw new Exception("Please select a folder.");
				}
				break;

			case AttachmentMode.Disk:
				if (string.IsNullOrEmpty(txtWatchedDirectory.Text.Trim()))
				{
					txtWatchedDirectory.Focus();
					throw new Exception("Please select a folder.");
				}
				break;

			case AttachmentMode.ImapGmail:
				if (string.IsNullOrEmpty(txtGmailUserName.Text))
				{
					btnGmailConnect.Focus();
					throw new Exception("Please sign in with Google.");
				}
				if (string.IsNullOrEmpty(txtGmailWatchedFolder.Text.Trim()))
				{
					txtGmailWatchedFolder.Focus();
					throw new Exception("Please select a folder.");
				}
				break;

			case AttachmentMode.ImapOffice:
				if (string.IsNullOrEmpty(txtOfficeUserName.Text))
				{
					btnOfficeConnect.Focus();
					throw new Exception("Please sign in.");
				}
				if (string.IsNullOrEmpty(txtOfficeWatchedFolder.Text.Trim()))
				{
					txtOfficeWatchedFolder.Focus();
					throw new Exception("Please select a folder.");
				}
				break;
			}

			// At least one attachment type must be ticked, whichever source is chosen.
			if (lstFileTypes.ListChecked() == 0)
			{
				lstFileTypes.Focus();
				throw new Exception("Please select the type(s) of attachments to be processed.");
			}
		}
	}
}
