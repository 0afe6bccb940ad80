/*
 * Lets a user edit the settings of an export-to-folder action in a DevExpress form. The settings
 * cover the disk or FTP destination, the FTP connection, which file sources to export, and two
 * optional index files. The constructor fills the directory lists with field labels and loads one
 * formatter for each index list. It then attaches preview evaluators to the three file-name
 * formula boxes and calls Display to copy the settings into the controls. Save writes control
 * values back into a caller's settings object. UpdateFileInfo refreshes the file-name previews
 * whenever the chosen file sources or their labels change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Document;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Actions.ExportToFolder.Formatter.File.Custom;
using EvlaNia.Dialogs;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using Rebex.Net;
using EvlaNia.Actions.ExportToFolder.Formatter.Document.Custom;

namespace EvlaNia.Actions.ExportToFolder
{
    public partial class ExportToFolderSetupDialog : DevExpress.XtraEditors.XtraForm
	{
		#region Private variables
		// Application Settings
		private readonly AppSettings m_AppSettings;
		// Global Settings
		private readonly ExportToFolderSettings m_Settings;
		// Instance Identifier
		private Guid m_InstanceId;
		// MetaServer
		private readonly ServerInfo m_ServerInfo;
		// Start time of the setup dialog
		private readonly DateTime m_SetupStart;
		// List of fields
		private readonly Field[] m_Fields;
		// Proxy Settings
		private ProxySettings m_Proxy;
		// File source labels
		private FileSourceLabelsSettings m_FileSourceLabels;
// ReSharper disable InconsistentNaming
		// E-mail logging
		private readonly bool m_LogEmail;
// ReSharper restore InconsistentNaming
		// Formatters settings
// ReSharper disable InconsistentNaming
		private readonly ISelectedFileFormatter[] m_DIndexFormatters;
// ReSharper restore InconsistentNaming
// ReSharper disable InconsistentNaming
		private readonly ISelectedFileFormatter[] m_FIndexFormatters;
// ReSharper restore InconsistentNaming
		private IDictionary<Guid, byte[]> m_FormattersSettings;
		// File types
		private readonly int[] FileTypes = new[] { 0x00000010, 0x00000200, 0x00000400, 0x00000800, 0x00100000, 0x00200000, 0x02000000, 0x00000020, 0x00000040, 0x00000080, 0x00000100, 0x00010000, 0x00001000, 0x00004000, 0x00008000, 0x00400000, 0x01000000, 0x04000000, 0x00002000, 0x00020000, 0x00040000 };
		// FTP password
		private string m_Password = string.Empty;
		// Controls
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl lblFileSource;
		private DevExpress.XtraEditors.LabelControl lblFileDiskDirectory;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnFtpTest;
		private DevExpress.XtraEditors.LabelControl lblFtpPort;
		private DevExpress.XtraEditors.ComboBoxEdit lstFtpSecurity;
		private DevExpress.XtraEditors.TextEdit txtFtpPort;
		private DevExpress.XtraEditors.LabelControl lblFtpSecurity;
		private DevExpress.XtraEditors.TextEdit txtFtpServerUrl;
		private DevExpress.XtraEditors.LabelControl lblFtpServerUrl;
		private DevExpress.XtraEditors.LabelControl lblFtpUserName;
		private DevExpress.XtraEditors.TextEdit txtFtpUserName;
		private DevExpress.XtraEditors.LabelControl lblFileFtpDirectory;
		private DevExpress.XtraEditors.ComboBoxEdit lstDestination;
		private DevExpress.XtraEditors.LabelControl lblFileFileName;
		private DevExpress.XtraBars.BarManager barManagerPopupMenu;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
		private DevExpress.XtraEditors.SimpleButton btnFileSourceSetup;
		private DevExpress.XtraEditors.CheckEdit chkDCreateIndex;
		private DevExpress.XtraTab.XtraTabControl tabFiles;
		private DevExpress.XtraTab.XtraTabPage pageFiles;
		private DevExpress.XtraTab.XtraTabControl tabDestination;
		private DevExpress.XtraTab.XtraTabPage pageDestination;
		private DevExpress.XtraEditors.LabelControl lblDestination;
		private DevExpress.XtraEditors.PanelControl panelFileFtp;
		private DevExpress.XtraEditors.PanelControl panelFileDisk;
		private DevExpress.XtraEditors.PanelControl panelSettingsFtp;
		private DevExpress.XtraEditors.PanelControl panelSettingsDisk;
		private DevExpress.XtraEditors.LabelControl lblDIndexFormat;
		private DevExpress.XtraTab.XtraTabPage pageEmailIndex;
		private DevExpress.XtraEditors.PanelControl panelDIndexFileDisk;
		private DevExpress.XtraEditors.LabelControl lblDIndexDiskDirectory;
		private DevExpress.XtraEditors.PanelControl panelDIndexFileFtp;
		private DevExpress.XtraEditors.LabelControl lblDIndexFtpDirectory;
		private DevExpress.XtraEditors.LabelControl lblDIndexFileName;
		private DevExpress.XtraEditors.PanelControl panelDIndexFile;
		private DevExpress.XtraEditors.SimpleButton btnProxy;
		private DevExpress.XtraTab.XtraTabPage pageFileIndex;
		private DevExpress.XtraEditors.DropDownButton btnSettings;
		private DevExpress.XtraBars.PopupMenu popupMenuSettings;
		private DevExpress.XtraBars.BarButtonItem mnuCopy;
		private DevExpress.XtraBars.BarButtonItem mnuPaste;
		private DevExpress.XtraEditors.PanelControl panelFIndexFile;
		private DevExpress.XtraEditors.LabelControl lblFIndexFormat;
		private DevExpress.XtraEditors.LabelControl lblFIndexFileName;
		private DevExpress.XtraEditors.PanelControl panelFIndexFileFtp;
		private DevExpress.XtraEditors.LabelControl lblFIndexFtpDirectory;
		private DevExpress.XtraEditors.PanelControl panelFIndexFileDisk;
		private DevExpress.XtraEditors.LabelControl lblFIndexDiskDirectory;
		private DevExpress.XtraEditors.CheckEdit chkFCreateIndex;
		private DevExpress.XtraEditors.ComboBoxEdit lstFileDiskDirectory;
		private DevExpress.XtraEditors.ComboBoxEdit lstFileFtpDirectory;
		private DevExpress.XtraEditors.ComboBoxEdit lstDIndexFtpDirectory;
		private DevExpress.XtraEditors.ComboBoxEdit lstDIndexDiskDirectory;
		private DevExpress.XtraEditors.ComboBoxEdit lstFIndexFtpDirectory;
		private DevExpress.XtraEditors.ComboBoxEdit lstFIndexDiskDirectory;
		private EvlaNia.Controls.Formula txtFileFileName;
		private EvlaNia.Controls.Formula txtDIndexFileName;
		private EvlaNia.Controls.Formula txtFIndexFileName;
		private DevExpress.XtraEditors.ComboBoxEdit lstDIndexFormat;
		private DevExpress.XtraEditors.ComboBoxEdit lstFIndexFormat;
		private DevExpress.XtraEditors.CheckedComboBoxEdit lstFileSource;
		private DevExpress.XtraEditors.CheckEdit chkFileExport;
		private DevExpress.XtraTab.XtraTabControl tabFileSource;
		private DevExpress.XtraTab.XtraTabPage pageFileSource;
		private DevExpress.XtraEditors.PanelControl panelFile;
		private DevExpress.XtraEditors.PanelControl panelBackFileSource;
		private DevExpress.XtraEditors.PanelControl panelBackDestination;
		private DevExpress.XtraEditors.ComboBoxEdit lstFNewCount;
		private DevExpress.XtraEditors.LabelControl lblFExists;
		private DevExpress.XtraEditors.ComboBoxEdit lstFDiskExists;
		private DevExpress.XtraEditors.CheckEdit chkFNew;
		private DevExpress.XtraEditors.LabelControl lblFNewCount;
		private DevExpress.XtraEditors.PanelControl panelFIndexFile2;
		private DevExpress.XtraEditors.ComboBoxEdit lstFFtpExists;
		private DevExpress.XtraEditors.PanelControl panelFNew;
		private DevExpress.XtraEditors.CheckEdit chkDontCreatePath;
		private DevExpress.XtraEditors.CheckEdit chkHighSpeed;
		private DevExpress.XtraEditors.LabelControl lblMinutes;
		private DevExpress.XtraEditors.LabelControl lblTimeout;
		private DevExpress.XtraEditors.SpinEdit txtInternetTimeout;
		private DevExpress.XtraEditors.PictureEdit tipDontCreatePath;
		private DevExpress.Utils.ToolTipController toolTipController;
		private DevExpress.XtraEditors.PanelControl panelFile2;
		private DevExpress.XtraEditors.ComboBoxEdit lstFileFtpExists;
		private DevExpress.XtraEditors.ComboBoxEdit lstFileDiskExists;
		private DevExpress.XtraEditors.LabelControl lblFileExists;
		private DevExpress.XtraEditors.CheckEdit chkFileFtpDownload;
		private DevExpress.XtraEditors.PictureEdit tipDescription;
		private DevExpress.XtraEditors.TextEdit txtDescription;
		private DevExpress.XtraEditors.LabelControl lblDescription;
		private DevExpress.XtraEditors.PictureEdit tipFileDiskExists;
		private DevExpress.XtraEditors.SimpleButton btnHelp;
		private DevExpress.XtraEditors.SimpleButton btnNetworkFolders;
		private DevExpress.XtraEditors.ComboBoxEdit txtFtpPassword;
		private DevExpress.XtraEditors.RadioGroup lstFtpPassword;
		private DevExpress.XtraEditors.ComboBoxEdit txtFtpKeyFileName;
		private DevExpress.XtraEditors.CheckedComboBoxEdit lstFtpTlsVersions;
		private DevExpress.XtraEditors.LabelControl txtFtpTlsVersions;
		#endregion

        /// <summary>
        /// Copies each setting into its control. The constructor calls it once, after the directory
        /// lists, formatters and preview evaluators exist, because the steps below select
        /// formatters and refresh previews through those evaluators.
        /// </summary>
        private void Display(ExportToFolderSettings settings)
		{
			// Set data values
			m_InstanceId = settings.InstanceId;
			txtDescription.Text = settings.Description;

			// Destination list index 0 is disk and 1 is FTP. Save maps any index other than 0 back
			// to ToFtp = true.
			lstDestination.SelectedIndex = settings.ToFtp ? 1 : 0;
			txtFtpServerUrl.Text = settings.FtpServer.Url.Trim();
			// This index must match the index of "lstFtpSecurity"
			lstFtpSecurity.SelectedIndex = new[] { 0, 1, 3, 2 }[settings.FtpServer.Security];
			// The security mapping just above swaps only the last two positions: Security 2
			// selects list index 3 and Security 3 selects index 2, while 0 and 1 map to
			// themselves. Because the array is its own inverse, Save reuses the same literal. A
			// Security value outside 0 to 3 throws IndexOutOfRangeException. The TLS versions are
			// applied as an integer flag set that Save reads back and casts to TlsVersion.
			lstFtpTlsVersions.CheckList((int)settings.FtpServer.SslAllowedVersions);
			// The port is shown as text here, and Save parses it back with Convert.ToInt32.
			txtFtpPort.Text = Convert.ToString(settings.FtpServer.Port);
			txtFtpUserName.Text = settings.FtpServer.UserName.Trim();
			// Radio index 0 means a password is used and any other index means it is not, matching
			// the == 0 test in Save.
			lstFtpPassword.SelectedIndex = settings.FtpServer.UsePassword ? 0 : 1;
			m_Password = settings.FtpServer.Password.Trim();
			txtFtpPassword.Text = settings.FtpServer.Password.Trim();
			txtFtpKeyFileName.Text = settings.FtpServer.KeyFileName;
			// Save writes m_Proxy, m_FileSourceLabels and m_FormattersSettings straight back to
			// the settings object. Proxy, label and formatter state therefore travels through
			// these fields rather than through controls.
			m_Proxy = settings.FtpServer.Proxy.DeepCopy();
			// m_FileSourceLabels must be set before any UpdateFileInfo call, because GetFileInfo
			// indexes its Labels by bit position.
			m_FileSourceLabels = settings.FileSourceLabels.DeepCopy();
			// The FileSource bitmask is applied to the checked list using the FileTypes table.
			// Save reads it back through the FileSource property, which uses the same table, so
			// both directions must keep that table unchanged.
			lstFileSource.CheckList(settings.FileSource, FileTypes);
			txtInternetTimeout.Value = settings.TimeoutSeconds;
			chkHighSpeed.Checked = settings.HighSpeed;
			chkDontCreatePath.Checked = settings.DoNotCreatePath;
			chkFileFtpDownload.Checked = settings.DownloadAndCompare;
			// File export
			chkFileExport.Checked = settings.FileExport;
			// These stored integers are plain list indexes, so reordering the items in either
			// combo changes what saved settings mean.
			lstFileDiskExists.SelectedIndex = settings.ImageFileDiskExists;
			lstFileFtpExists.SelectedIndex = settings.ImageFileFtpExists;
			// Directories are stored in tag form and shown in label form. Field.TagToLabel here
			// and Field.LabelToTag in Save both use m_Fields, so each directory round-trips
			// through the pair.
			lstFileDiskDirectory.Text = Field.TagToLabel(m_Fields, settings.FileDiskDirectory.Trim());
			lstFileFtpDirectory.Text = Field.TagToLabel(m_Fields, settings.FileFtpDirectory.Trim());
			txtFileFileName.Value = settings.FileFileName;
			// Document create index
			chkDCreateIndex.Checked = settings.DocCreateIndex;
			m_FormattersSettings = settings.FormattersSettings.DeepCopy();
			// Index 0 is the fallback for a DocIndexFormat that matches no loaded formatter. The
			// loop then replaces it with the first formatter whose TypeId matches and stops. With
			// one formatter loaded, an unknown id leaves that single formatter selected.
			lstDIndexFormat.SelectedIndex = 0; // First Formatter
			foreach (var formatter in m_DIndexFormatters.Where(formatter => settings.DocIndexFormat == formatter.TypeId))
			{
				lstDIndexFormat.SelectedItem = formatter;
				// This preview refresh depends on m_FileSourceLabels and lstFileSource, set
				// earlier in this method, and on the evaluators assigned in the constructor.
				UpdateFileInfo();
				break;
			}
			lstDIndexDiskDirectory.Text = Field.TagToLabel(m_Fields, settings.DocIndexDiskDirectory.Trim());
			lstDIndexFtpDirectory.Text = Field.TagToLabel(m_Fields, settings.DocIndexFtpDirectory.Trim());
			txtDIndexFileName.Value = settings.DocIndexFileName;
			// File create index
			chkFCreateIndex.Checked = settings.FileCreateIndex;
			// The file-index exists options use the same plain-index storage as the file-export
			// ones above.
			lstFDiskExists.SelectedIndex = settings.FileDiskExists;
			lstFFtpExists.SelectedIndex = settings.FileFtpExists;
			chkFNew.Checked = settings.FileNew;
			// FileCount is shown as a field label and saved as a tag, like the directories. The
			// count list offers the same field labels.
			lstFNewCount.Text = Field.TagToLabel(m_Fields, settings.FileCount.Trim());
			// Same fallback-then-match selection as the document index list, but without a preview
			// refresh.
			lstFIndexFormat.SelectedIndex = 0; // First Formatter
			foreach (var formatter in m_FIndexFormatters.Where(formatter => settings.FileIndexFormat == formatter.TypeId))
			{
				lstFIndexFormat.SelectedItem = formatter;
				break;
			}
			lstFIndexDiskDirectory.Text = Field.TagToLabel(m_Fields, settings.FileIndexDiskDirectory.Trim());
			lstFIndexFtpDirectory.Text = Field.TagToLabel(m_Fields, settings.FileIndexFtpDirectory.Trim());
			txtFIndexFileName.Value = settings.FileIndexFileName;
		}
        /// <summary>
        /// Writes every control value into the given settings object. Both formatter combos must
        /// have a selected item, which Display ensures by selecting index 0. Otherwise the casts
        /// below give null and reading TypeId throws.
        /// </summary>
        private void Save(ExportToFolderSettings settings)
		{
			// Save data values
			settings.InstanceId = Guid.Empty.Equals(m_InstanceId) ? Guid.NewGuid() : m_InstanceId;
			// The instance id assigned just above is kept as loaded unless it is Guid.Empty. In
			// that case the first save generates a new one, which later saves keep.
			settings.Description = txtDescription.Text.Trim();

			settings.ToFtp = lstDestination.SelectedIndex != 0;
            settings.FtpServer.Url = txtFtpServerUrl.Text.Trim();
			// This index must match the index of "lstFtpSecurity"
			settings.FtpServer.Security = new[] { 0, 1, 3, 2 }[lstFtpSecurity.SelectedIndex];
			// The checked TLS items come back as an integer flag set cast to TlsVersion, mirroring
			// the CheckList call in Display.
			settings.FtpServer.SslAllowedVersions = (TlsVersion)(lstFtpTlsVersions.ListChecked());
			// Convert.ToInt32 throws FormatException for an empty or non-numeric port. Save then
			// stops partway, and the settings already assigned above stay changed.
			settings.FtpServer.Port = Convert.ToInt32(txtFtpPort.Text.Trim());
			settings.FtpServer.UserName = txtFtpUserName.Text.Trim();
			settings.FtpServer.UsePassword = lstFtpPassword.SelectedIndex == 0;
			settings.FtpServer.Password = txtFtpPassword.Text.Trim();
			// The key file name is stored untrimmed, unlike the URL, user name and password.
			settings.FtpServer.KeyFileName = txtFtpKeyFileName.Text;
			settings.FtpServer.Proxy = m_Proxy;
			// FileSource is a property that reads the checked list on each access, so this
			// captures the selection at the moment of saving.
			settings.FileSource = FileSource;
			settings.FileSourceLabels = m_FileSourceLabels;
			// The spin value is a decimal, and Convert.ToInt32 rounds it to the nearest integer
			// with ties to even: 2.5 saves as 2 and 3.5 as 4.
			settings.TimeoutSeconds = Convert.ToInt32(txtInternetTimeout.Value);
			settings.HighSpeed = chkHighSpeed.Checked;
			settings.DoNotCreatePath = chkDontCreatePath.Checked;
			settings.DownloadAndCompare = chkFileFtpDownload.Checked;
			// File export
			settings.FileExport = chkFileExport.Checked;
			settings.ImageFileDiskExists = lstFileDiskExists.SelectedIndex;
			settings.ImageFileFtpExists = lstFileFtpExists.SelectedIndex;
			// LabelToTag reverses the TagToLabel conversion done in Display for the same control.
			settings.FileDiskDirectory = Field.LabelToTag(m_Fields, lstFileDiskDirectory.Text.Trim());
			settings.FileFtpDirectory = Field.LabelToTag(m_Fields, lstFileFtpDirectory.Text.Trim());
			settings.FileFileName = txtFileFileName.Value;
			// Document create index
			settings.DocCreateIndex = chkDCreateIndex.Checked;
			settings.FormattersSettings = m_FormattersSettings;
			// Only the TypeId of the selected formatter is stored. Display finds the formatter
			// again by matching this id against the loaded list.
			settings.DocIndexFormat = ((ISelectedFileFormatter)lstDIndexFormat.SelectedItem).TypeId;
			settings.DocIndexDiskDirectory = Field.LabelToTag(m_Fields, lstDIndexDiskDirectory.Text.Trim());
			settings.DocIndexFtpDirectory = Field.LabelToTag(m_Fields, lstDIndexFtpDirectory.Text.Trim());
			settings.DocIndexFileName = txtDIndexFileName.Value;
			// File create index
			settings.FileCreateIndex = chkFCreateIndex.Checked;
			settings.FileDiskExists = lstFDiskExists.SelectedIndex;
			settings.FileFtpExists = lstFFtpExists.SelectedIndex;
			settings.FileNew = chkFNew.Checked;
			settings.FileCount = Field.LabelToTag(m_Fields, lstFNewCount.Text.Trim());
			settings.FileIndexFormat = ((ISelectedFileFormatter)lstFIndexFormat.SelectedItem).TypeId;
			settings.FileIndexDiskDirectory = Field.LabelToTag(m_Fields, lstFIndexDiskDirectory.Text.Trim());
			settings.FileIndexFtpDirectory = Field.LabelToTag(m_Fields, lstFIndexFtpDirectory.Text.Trim());
			settings.FileIndexFileName = txtFIndexFileName.Value;
		}
        /// <summary>
        /// Recomputed from the checked list on every read, using FileTypes to turn the checked
        /// items into a bitmask. GetFileInfo reads it again for each bit it tests.
        /// </summary>
        private int FileSource => lstFileSource.ListChecked(FileTypes);

        /// <summary>
		/// Initializes a new instance of the form to setup the export to folder action within MetaStorm Process.
		/// </summary>
		/// <param name="settings">Settings to initialize form</param>
		/// <param name="actionNumber">Action number</param>
		/// <param name="logEmail">Logging for E-mail control</param>
		/// <param name="serverInfo">Server Information</param>
		/// <param name="fields">List of fields</param>
		/// <param name="appSettings">Application Settings</param>
		public ExportToFolderSetupDialog(AppSettings appSettings, ExportToFolderSettings settings, string actionNumber, ServerInfo serverInfo, Field[] fields, bool logEmail)
		{
			// Initialize variables
			InitializeComponent();
			Opacity = 0;
			// Set the window title
			Text = actionNumber + " " + settings.Label + " - Setup";
			// Set variables
			m_AppSettings = appSettings;
			m_Settings = settings;
			m_ServerInfo = serverInfo;
			// m_SetupStart is fixed once here, so all three previews are built from the same
			// timestamp.
			m_SetupStart = DateTime.Now;
			m_Fields = fields;
			m_LogEmail = logEmail;
			// Get destination disk directory labels
			string[] destinations = fields.Select(field => field.FieldLabel).ToArray();
			// Every field label is offered in the count list and in all six directory lists.
			lstFNewCount.Properties.Items.AddRange(destinations);
			// With no fields, only the two file directory combos get their dropdown button hidden
			// and disabled. The four index directory combos keep theirs, and all six still receive
			// the empty list.
			if (destinations.Length == 0)
			{
				lstFileDiskDirectory.Properties.Buttons[0].Enabled = lstFileDiskDirectory.Properties.Buttons[0].Visible = false;
				lstFileFtpDirectory.Properties.Buttons[0].Enabled = lstFileFtpDirectory.Properties.Buttons[0].Visible = false;
			}
			lstFileDiskDirectory.Properties.Items.AddRange(destinations);
			lstFileFtpDirectory.Properties.Items.AddRange(destinations);
			lstFIndexDiskDirectory.Properties.Items.AddRange(destinations);
			lstFIndexFtpDirectory.Properties.Items.AddRange(destinations);
			lstDIndexDiskDirectory.Properties.Items.AddRange(destinations);
			lstDIndexFtpDirectory.Properties.Items.AddRange(destinations);
			// Load Formatters
			m_DIndexFormatters = new ISelectedFileFormatter[]
			{
				new FormatterDCustomSettings()
			};
			// Each index list holds exactly one formatter, so Display's index 0 fallback and a
			// matching TypeId select the same item.
			lstDIndexFormat.Properties.Items.AddRange(m_DIndexFormatters);
			m_FIndexFormatters = new ISelectedFileFormatter[]
			{
				new FormatterFCustomSettings()
			};
			lstFIndexFormat.Properties.Items.AddRange(m_FIndexFormatters);
			// Example Values
			txtFileFileName.Evaluator = new EvaluateFileFileNamePreview(txtFileFileName);
			((EvaluateFileFileNamePreview)txtFileFileName.Evaluator).Evaluate(m_ServerInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields), null, 2, ".PDF");
			// Each evaluator is fed a preview document built from m_Fields and stamped ten minutes
			// before m_SetupStart. The file preview starts with ".PDF" and the two index previews
			// with ".TXT".
			txtDIndexFileName.Evaluator = new EvaluateDIndexFileNamePreview(txtDIndexFileName);
			((EvaluateDIndexFileNamePreview)txtDIndexFileName.Evaluator).Evaluate(m_ServerInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields), 2, ".TXT");
			// Display, called after these assignments, depends on them. UpdateFileInfo casts the
			// file and file-index evaluators to their preview types and sets properties on them,
			// which would fail if they were not yet assigned.
			txtFIndexFileName.Evaluator = new EvaluateFIndexFileNamePreview(txtFIndexFileName);
			((EvaluateFIndexFileNamePreview)txtFIndexFileName.Evaluator).Evaluate(m_ServerInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields), null, 2, ".TXT");
			// Display data information
			Display(m_Settings);
			// Extra control
			txtFtpPassword.Properties.Buttons[1].Visible = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
		}
        /// <summary>
        /// Sealed override that only forwards to the base property. Sealing it means the Text
        /// assignment in the constructor cannot run an override from a derived class.
        /// </summary>
        public sealed override string Text
		{
			get
			{
				// Return forms Text
				return base.Text;
			}
			set
			{
				// Set forms Text
				base.Text = value;
			}
		}
        /// <summary>
        /// Applies the stored window settings kept under this form's Name and lets the user change
        /// only the width.
        /// </summary>
        private void ExportToFolderSetupDialog_Load(object sender, EventArgs e)
		{
			// Resize form
			this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly, 1000);
		}
        #region Embedded Events
        /// <summary>
        /// Refreshes the previews when the file-source dropdown closes, so a changed selection
        /// shows up in the file-name preview.
        /// </summary>
        private void lstFileSource_Closed(object sender, ClosedEventArgs e)
		{
			UpdateFileInfo();
		}
        #endregion

        #region Embedded parameters / helper functions

		/// <summary>
		/// Update the file information based on the setting on the dialog.
		/// </summary>
		private void UpdateFileInfo()
		{
			// Both the file and the file-index previews receive the same joined source label. Only
			// the file preview receives the export extensions, for example ".XML or .EML".
			string sourceLabel, sourceExtensions, exportExtensions;
			GetFileInfo(out sourceLabel, out sourceExtensions, out exportExtensions);
			((EvaluateFileFileNamePreview)txtFileFileName.Evaluator).ImportFileLabel = ((EvaluateFIndexFileNamePreview)txtFIndexFileName.Evaluator).ImportFileLabel = sourceLabel;
			((EvaluateFileFileNamePreview)txtFileFileName.Evaluator).FileExtension = exportExtensions;
		}

		/// <summary>
		/// Get file information based on the setting on the dialog.
		/// </summary>
		/// <param name="sourceLabel">Source label list</param>
		/// <param name="sourceExtensions">Source extensions (disjoint) list</param>
		/// <param name="exportExtensions">Export extensions (subset) list</param>
		private void GetFileInfo(out string sourceLabel, out string sourceExtensions, out string exportExtensions)
		{
			// Get details
			List<string> labelList = new List<string>();
			// Each test checks one bit of FileSource, and bit n always pairs with Labels[n]: 512
			// is bit 9 and reads Labels[9]. Labels come out in the order of the tests, not in bit
			// order. Each extension is added at most once because of the Contains checks. Example:
			// FileSource 2 | 4 gives the label "Labels[1] or Labels[2]", source ".PDF" and export
			// ".PDF".
			List<string> sourceExtensionsList = new List<string>();
			List<string> exportExtensionsList = new List<string>();
			if ((1 & FileSource) != 0)
			{
				labelList.Add(m_FileSourceLabels.Labels[0]);
				if (!sourceExtensionsList.Contains(".XML"))
					sourceExtensionsList.Add(".XML");
				if (!exportExtensionsList.Contains(".XML"))
					exportExtensionsList.Add(".XML");
			}
			if ((2 & FileSource) != 0)
			{
				labelList.Add(m_FileSourceLabels.Labels[1]);
				if (!sourceExtensionsList.Contains(".PDF"))
					sourceExtensionsList.Add(".PDF");
				if (!exportExtensionsList.Contains(".PDF"))
					exportExtensionsList.Add(".PDF");
			}
			// Some sources add only an export extension and leave the source list unchanged. This
			// holds for this test and for the tests on 32, 64, 128, 256, 131072 and 262144.
			if ((4 & FileSource) != 0)
			{
				labelList.Add(m_FileSourceLabels.Labels[2]);
				if (!exportExtensionsList.Contains(".PDF"))
					exportExtensionsList.Add(".PDF");
			}
			if ((8 & FileSource) != 0)
			{
				labelList.Add(m_FileSourceLabels.Labels[3]);
				if (!sourceExtensionsList.Contains(".XML"))
					sourceExtensionsList.Add(".XML");
				if (!exportExtensionsList.Contains(".XML"))
					exportExtensionsList.Add(".XML");
			}
			if ((512 & FileSource) != 0)
			{
				labelList.Add(m_FileSourceLabels.Labels[9]);
				if (!sourceExtensionsList.Contains(".TIF"))
					sourceExtensionsList.Add(".TIF");
				if (!exportExtensionsList.Contains(".TIF"))
					exportExtensionsList.Add(".TIF");
			}
			if ((4096 & FileSource) != 0)
			{
				labelList.Add(m_FileSourceLabels.Labels[12]);
				if (!sourceExtensionsList.Contains(".TIF"))
					sourceExtensionsList.Add(".TIF");
				if (!exportExtensionsList.Contains(".TIF"))
					exportExtensionsList.Add(".TIF");
			}
			if ((16 & FileSource) != 0)
			{
				labelList.Add(m_FileSourceLabels.Labels[4]);
				if (!sourceExtensionsList.Contains(".PDF"))
					sourceExtensionsList.Add(".PDF");
				if (!exportExtensionsList.Contains(".PDF"))
					exportExtensionsList.Add(".PDF");
			}
			if ((65536 & FileSource) != 0)
			{
				labelList.Add(m_FileSourceLabels.Labels[16]);
				if (!sourceExtensionsList.Contains(".PDF"))
					sourceExtensionsList.Add(".PDF");
				if (!exportExtensionsList.Contains(".PDF"))
					exportExtensionsList.Add(".PDF");
			}
			if ((1024 & FileSource) != 0)
			{
				labelList.Add(m_FileSourceLabels.Labels[10]);
				if (!sourceExtensionsList.Contains(".JPG"))
					sourceExtensionsList.Add(".JPG");
				if (!exportExtensionsList.Contains(".JPG"))
					exportExtensionsList.Add(".JPG");
			}
			if ((16384 & FileSource) != 0)
			{
				labelList.Add(m_FileSourceLabels.Labels[14]);
				if (!sourceExtensionsList.Contains(".JPG"))
					sourceExtensionsList.Add(".JPG");
				if (!exportExtensionsList.Contains(".JPG"))
					exportExtensionsList.Add(".JPG");
			}
			if ((2048 & FileSource) != 0)
			{
				labelList.Add(m_FileSourceLabels.Labels[11]);
				if (!sourceExtensionsList.Contains(".PNG"))
					sourceExtensionsList.Add(".PNG");
				if (!exportExtensionsList.Contains(".PNG"))
					exportExtensionsList.Add(".PNG");
			}
			if ((32768 & FileSource) != 0)
			{
				labelList.Add(m_FileSourceLabels.Labels[15]);
				if (!sourceExtensionsList.Contains(".PNG"))
					sourceExtensionsList.Add(".PNG");
				if (!exportExtensionsList.Contains(".PNG"))
					exportExtensionsList.Add(".PNG");
			}
			if ((32 & FileSource) != 0)
			{
				labelList.Add(m_FileSourceLabels.Labels[5]);
				if (!exportExtensionsList.Contains(".PDF"))
					exportExtensionsList.Add(".PDF");
			}
			if ((64 & FileSource) != 0)
			{
				labelList.Add(m_FileSourceLabels.Labels[6]);
				if (!exportExtensionsList.Contains(".PDF"))
					exportExtensionsList.Add(".PDF");
			}
			// The 128 and 256 sources add mail extensions, ".EML" and ".MSG", to the export list
			// only.
			if ((128 & FileSource) != 0)
			{
				labelList.Add(m_FileSourceLabels.Labels[7]);
				if (!exportExtensionsList.Contains(".EML"))
					exportExtensionsList.Add(".EML");
			}
			if ((256 & FileSource) != 0)
			{
				labelList.Add(m_FileSourceLabels.Labels[8]);
				if (!exportExtensionsList.Contains(".MSG"))
					exportExtensionsList.Add(".MSG");
			}
			if ((8192 & FileSource) != 0)
			{
				labelList.Add(m_FileSourceLabels.Labels[13]);
				if (!sourceExtensionsList.Contains(".PDF"))
					sourceExtensionsList.Add(".PDF");
				if (!exportExtensionsList.Contains(".PDF"))
					exportExtensionsList.Add(".PDF");
			}
			if ((131072 & FileSource) != 0)
			{
				labelList.Add(m_FileSourceLabels.Labels[17]);
				if (!exportExtensionsList.Contains(".TIF"))
					exportExtensionsList.Add(".TIF");
			}
			if ((262144 & FileSource) != 0)
			{
				// Labels needs an entry at every index read, up to index 18 when bit 262144 is
				// set, or the lookup throws.
				labelList.Add(m_FileSourceLabels.Labels[18]);
				if (!exportExtensionsList.Contains(".JPG"))
					exportExtensionsList.Add(".JPG");
			}

			// An empty list joins to an empty string, so with no checked sources all three outputs
			// are empty. Example: FileSource 1 | 128 gives "Labels[0] or Labels[7]", source ".XML"
			// and export ".XML or .EML".
			sourceLabel = string.Join(" or ", labelList);
			sourceExtensions = string.Join(" or ", sourceExtensionsList);
			exportExtensions = string.Join(" or ", exportExtensionsList);
		}

		/// <summary>
		/// Opens the label editor on m_FileSourceLabels and refreshes the previews afterwards
		/// whatever the dialog returns, so any label change made there reaches the file-name
		/// previews.
		/// </summary>
		private void btnFileSourceSetup_Click(object sender, EventArgs e)
		{
			// Show dialog
			using (FileSourceLabelsDialog dialog = new FileSourceLabelsDialog(m_AppSettings, m_FileSourceLabels))
			{
				dialog.ShowDialog();
				// Update file information
				UpdateFileInfo();
			}
		}
        #endregion
    }
}
