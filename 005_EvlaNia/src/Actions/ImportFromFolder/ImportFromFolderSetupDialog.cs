/*
 * Builds a setup dialog for an import-from-folder settings object. The constructor calls Display
 * to copy the settings into the controls. Event handlers then keep dependent controls enabled or
 * disabled as the user changes choices. On OK, CheckSettings validates the input and Save writes
 * the controls back into the same settings instance; any exception keeps the dialog open. The
 * Settings menu copies the current control state to the clipboard through a deep copy, and pastes
 * by calling Display again. Sub-settings such as the schedule, image conversion and page setup are
 * held in fields and edited through their own dialogs.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Discovery;
using MiroNor;
using EvlaNia.Dialogs;
using DevExpress.Spreadsheet;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using RaltaVik.Extensions;

namespace EvlaNia.Actions.ImportFromFolder
{
    internal partial class ImportFromFolderSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        readonly RaltaVik.AppSettings m_AppSettings;
        readonly ImportFromFolderSettings m_Settings;
        readonly EvlaNia.MetaServer.ServerInfo m_ServerInfo;
        private ScheduledProcessingSettings m_ScheduledProcessing;
        private EvlaNia.Actions.ConvertToImagePdf.ConvertToImagePdfSettings m_ConvertToImagePdf;
		private ImportPageSetupSettings m_ImportPageSetupSettings;
        /// <summary>
        /// Flag values in the same order as the seven lstFileTypes items, so CheckList and
        /// ListChecked can translate between checked rows and the stored FileTypes value.
        /// </summary>
        private readonly int[] FileTypes = new int[] { 2, 1, 4, 8, 32, 16, 64 };
        private readonly int[] FitTypes = new int[] { 2, 1, 4, 8 };
		
        /// <summary>
        /// Loads every control from the given settings. Handlers are attached in
        /// InitializeComponent, which runs first, so any assignment here that changes a value also
        /// refreshes the dependent enabled states. Mnu paste calls this with clipboard settings,
        /// which replaces the three held sub-settings objects too.
        /// </summary>
        private void Display(ImportFromFolderSettings settings)
		{
            txtDescription.Text = settings.Description;
            txtWatchedDirectory.Text = settings.WatchedDirectory.Trim();
            m_ScheduledProcessing = settings.ScheduledProcessing;
            // Only the first Run entry is shown as the scheduled-processing checkbox.
            chkScheduledProcessing.Checked = m_ScheduledProcessing.Run[0];
            chkInstantImport.Checked = settings.InstantImport;
            chkPrioritize.Checked = settings.Prioritize;
            chkLimit.Checked = settings.Limit;
            lstMaximum.Text = settings.Maximum.ToString();
            lstFileTypes.CheckList(settings.FileTypes, FileTypes);
            lstImportSequence.SelectedIndex = settings.ImportSequence;
            txtImportDelayS.Value = settings.ImportDelaySeconds;
            txtImportDate.SelectedIndex = settings.ImportDate;
            chkSubFolders.Checked = settings.OnlyImportFromSubfolders;
            lstDocCreation.SelectedIndex = settings.DocCreation;
            txtSubDirectoryDelayS.Value = settings.DocSubDirectoryDelaySeconds;
            txtSubDirectoryDate.SelectedIndex = settings.DocSubDirectoryDate;
            txtSubDirectoryFileName.Text = settings.DocSubDirectoryFileName;
            lstPasswords.Value = settings.Passwords;
            chkProcessInvalidFiles.Checked = settings.ProcessInvalidFiles;
            chkProcessPasswordProtectedFiles.Checked = settings.ProcessPasswordProtectedFiles;
			chkConvertToImage.Checked = settings.ConvertToImagePdf;
			m_ConvertToImagePdf = settings.ConvertToImagePdfSettings;
            m_ImportPageSetupSettings = settings.ImportPageSetupSettings;
            lstMetadataFileType.SelectedIndex = settings.MetadataFileType;
            chkLogProcessed.Checked = settings.LogProcessed;
            txtLogProcessedDirectory.Text = settings.LogProcessedDirectory.Trim();
            lstLogProcessedFileNameFormat.SelectedIndex = settings.LogProcessedFileNameFormat;
            // The radio group's second item, "Move file to:", is stored as true; "Delete file" is
            // stored as false.
            lstArchiveFile.SelectedIndex = settings.ArchiveFile ? 1 : 0;
            txtArchiveDirectory.Text = settings.ArchiveDirectory.Trim();
            chkDeleteEmptyDirectories.Checked = settings.DeleteEmptyDirectories;
		}
		
        /// <summary>
        /// Writes the controls into the given settings object. It is called on m_Settings by OK and
        /// on a deep copy by Copy. Settings fields with no control here keep their existing values.
        /// </summary>
        private void Save(ImportFromFolderSettings settings)
		{
			settings.Description = txtDescription.Text;
            settings.WatchedDirectory = txtWatchedDirectory.Text.Trim();
            settings.ScheduledProcessing = m_ScheduledProcessing;
            // This sets Run[0] on the object just assigned from m_ScheduledProcessing.
            settings.ScheduledProcessing.Run[0] = chkScheduledProcessing.Checked;
            settings.InstantImport = chkInstantImport.Checked;
            settings.Prioritize = chkPrioritize.Checked;
            settings.Limit = chkLimit.Checked;
            // lstMaximum only offers numeric items. An empty text makes Convert.ToInt32 throw,
            // which btnOK_Click reports as a message.
            settings.Maximum = Convert.ToInt32(lstMaximum.Text);
            settings.FileTypes = lstFileTypes.ListChecked(FileTypes);
            settings.ImportSequence = lstImportSequence.SelectedIndex;
            settings.ImportDelaySeconds = Convert.ToInt32(txtImportDelayS.Value);
            settings.ImportDate = txtImportDate.SelectedIndex;
            settings.OnlyImportFromSubfolders = chkSubFolders.Checked;
            settings.DocCreation = lstDocCreation.SelectedIndex;
            settings.DocSubDirectoryDelaySeconds = Convert.ToInt32(txtSubDirectoryDelayS.Value);
            settings.DocSubDirectoryDate = txtSubDirectoryDate.SelectedIndex;
            settings.DocSubDirectoryFileName = txtSubDirectoryFileName.Text;
            settings.Passwords = lstPasswords.Value;
            settings.ProcessInvalidFiles = chkProcessInvalidFiles.Checked;
            settings.ProcessPasswordProtectedFiles = chkProcessPasswordProtectedFiles.Checked;
			settings.ConvertToImagePdf = chkConvertToImage.Checked;
			settings.ConvertToImagePdfSettings = m_ConvertToImagePdf;
            settings.ImportPageSetupSettings = m_ImportPageSetupSettings;
			settings.MetadataFileType = lstMetadataFileType.SelectedIndex;
			settings.LogProcessed = chkLogProcessed.Checked;
            settings.LogProcessedDirectory = txtLogProcessedDirectory.Text.Trim();
			settings.LogProcessedFileNameFormat = lstLogProcessedFileNameFormat.SelectedIndex;
			settings.ArchiveFile = 1 == lstArchiveFile.SelectedIndex;
            settings.ArchiveDirectory = txtArchiveDirectory.Text.Trim();
            settings.DeleteEmptyDirectories = chkDeleteEmptyDirectories.Checked;
		}
		
        public ImportFromFolderSetupDialog(RaltaVik.AppSettings appSettings, ImportFromFolderSettings settings, string actionNumber, EvlaNia.MetaServer.ServerInfo serverInfo, Field[] fields, bool trace)
        {
            InitializeComponent();
			// The form is created fully transparent.
			Opacity = 0;
			// The caption combines the action number and the settings label. For example, "3" and
			// "Import" give "3 Import - Setup".
			Text = actionNumber + " " + settings.Label + " - Setup";
			m_AppSettings = appSettings;
			m_Settings = settings;
            m_ServerInfo = serverInfo;
            Display(m_Settings);
        }

		private void ImportFromFolderSetupDialog_Load(object sender, EventArgs e)
		{
			this.AllowResize(m_AppSettings.WindowSettings(this.Name), XtraFormExtension.ResizeMode.WidthAndHeight, -1, 500);
		}

        /// <summary>
        /// DialogResult is cleared first so that a validation or save failure leaves the modal
        /// dialog open. Only a full CheckSettings plus Save sets OK, which closes it.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.None;
            try
            {
                // Validation runs before Save, so rejected input never reaches m_Settings.
                CheckSettings();
				Save(m_Settings);
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, Text);
            }
        }
		
		/// <summary>
		/// Each check moves focus to the offending control before throwing. The exception message
		/// is what btnOK_Click shows to the user.
		/// </summary>
		private void CheckSettings()
		{
            if(string.IsNullOrEmpty(txtWatchedDirectory.Text.Trim()))
            {
                txtWatchedDirectory.Focus();
                throw new Exception("Please provide a folder.");
            }
            // A result of 0 means no file type row is checked.
            if(0 == lstFileTypes.ListChecked(FileTypes))
            {
                lstFileTypes.Focus();
                throw new Exception("Please select the type(s) of files to be processed.");
            }
        }
		
		/// <summary>
		/// Paste is offered only when the clipboard currently yields an ImportFromFolderSettings
		/// object.
		/// </summary>
		private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mnuPaste.Enabled = null != ClipBoard.FromClipboard<ImportFromFolderSettings>();
        }

		private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
			// Copying starts from a deep copy of m_Settings, so values without a control carry
			// over while m_Settings itself stays untouched until OK.
			ImportFromFolderSettings settings = m_Settings.DeepCopy();
			try
			{
                Save(settings);
				ClipBoard.ToClipboard(settings);
			}
			catch
			{
                // Any failure while saving or serialising produces this single generic message.
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
			}
        }

		private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// A null result means the clipboard held nothing usable, and the controls are left as
			// they are.
			ImportFromFolderSettings settings = ClipBoard.FromClipboard<ImportFromFolderSettings>();
			if(null == settings)
                return;
            Display(settings);
        }

        private void chkInstantImport_CheckedChanged(object sender, EventArgs e)
        {
            // The import limit applies only when documents are created per file (index 0) and
            // instant import is off. Per file with instant import checked disables both controls.
            chkLimit.Enabled = lstMaximum.Enabled = (0 == lstDocCreation.SelectedIndex && !chkInstantImport.Checked);
        }

        /// <summary>
        /// Recomputes enabled states from the chosen creation mode. Per file (0) enables the import
        /// delay, date and subfolder-only options. Per subfolder (1) enables the subfolder delay
        /// and date instead.
        /// </summary>
        private void lstDocCreation_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtImportDelayS.Enabled = txtImportDate.Enabled = chkSubFolders.Enabled = (0 == lstDocCreation.SelectedIndex);
            chkLimit.Enabled = lstMaximum.Enabled = (0 == lstDocCreation.SelectedIndex && !chkInstantImport.Checked);
            txtSubDirectoryDelayS.Enabled = txtSubDirectoryDate.Enabled = (1 == lstDocCreation.SelectedIndex);
            txtSubDirectoryFileName.Enabled = (2 == lstDocCreation.SelectedIndex);
        }

        private void chkLogProcessed_CheckedChanged(object sender, EventArgs e)
        {
            lblLogProcessedFileNameFormat.Enabled = lstLogProcessedFileNameFormat.Enabled = txtLogProcessedDirectory.Enabled = chkLogProcessed.Checked;
        }

        private void lstArchiveFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtArchiveDirectory.Enabled = (1 == lstArchiveFile.SelectedIndex);
        }

        private void txtWatchedDirectory_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Button index 0 is the combo drop-down and index 1 is the ellipsis browse button
            // added in the designer. Only the browse button opens a folder picker.
            if (1 == e.Button.Index)
            {
                RaltaVik.Utilities.BrowseForDirectory(txtWatchedDirectory);
            }
        }

        private void txtLogProcessedDirectory_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                RaltaVik.Utilities.BrowseForDirectory(txtLogProcessedDirectory);
            }
        }

        private void txtArchiveDirectory_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                RaltaVik.Utilities.BrowseForDirectory(txtArchiveDirectory);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.docs-portal.example/metaserver/help/import/020-020");
        }

        private void btnNetworkFolders_Click(object sender, EventArgs e)
        {
            // The network-folder dialog is given the server URL and shown modally over this form.
            using (NetworkFoldersDialog setupDialog = new NetworkFoldersDialog(m_AppSettings, m_ServerInfo.Url))
            {
                setupDialog.ShowDialog(this);
            }
        }

        private void lstImportSequence_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The third sequence, alphabetical by one subfolder level, forces per-subfolder
            // document creation and locks that choice. Setting SelectedIndex here runs
            // lstDocCreation_SelectedIndexChanged, so the delay and date controls switch along
            // with it.
            if (2 == lstImportSequence.SelectedIndex)
            {
                lstDocCreation.SelectedIndex = 1;
                lstDocCreation.Enabled = false;
            }
            else
            {
                lstDocCreation.Enabled = true;
            }
        }

        private void chkScheduledProcessing_CheckedChanged(object sender, EventArgs e)
        {
            btnScheduledProcessing.Enabled = chkScheduledProcessing.Checked;
        }

        private void btnScheduledProcessing_Click(object sender, EventArgs e)
        {
            // The held schedule object is passed to its own dialog and its result is not checked.
            // Save later writes whatever m_ScheduledProcessing refers to.
            using (ScheduledProcessingSetupDialog setupDialog = new ScheduledProcessingSetupDialog(m_AppSettings, m_ScheduledProcessing))
            {
                setupDialog.ShowDialog();
            }
        }

        private void chkConvertToImage_CheckedChanged(object sender, EventArgs e)
        {
            btnConvertSetup.Enabled = chkConvertToImage.Checked;
        }

        private void btnConvertSetup_Click(object sender, EventArgs e)
        {
            // This works the same way as the schedule setup: the held conversion settings are
            // passed in, and the dialog result is ignored.
            using (EvlaNia.Actions.ConvertToImagePdf.ConvertToImagePdfSetupDialog setupDialog =
                new EvlaNia.Actions.ConvertToImagePdf.ConvertToImagePdfSetupDialog(m_AppSettings, m_ConvertToImagePdf, ""))
            {
                setupDialog.ShowDialog();
            }
        }

        private void lstFileTypes_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Index 1 is the ellipsis button on the file-type list, whose tooltip reads "Page
            // Setup". It opens page setup for m_ImportPageSetupSettings.
            if (1 == e.Button.Index)
            {
                using (ImportPageSetupDialog dialog = new ImportPageSetupDialog(m_AppSettings, m_ImportPageSetupSettings))
                {
                    dialog.ShowDialog();
                }
            }
        }
    }
}
