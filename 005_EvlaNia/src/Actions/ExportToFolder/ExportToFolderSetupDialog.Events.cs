/*
 * Handles the events and checks of a setup dialog for exporting files, an email index and a file
 * index, either to disk or over FTPS/SFTP. The destination list decides which disk or FTP panels
 * are shown and which path syntax the file-name editors use. The remote browse buttons and the
 * test button all go through Connect, which builds a DestRebexSftp or DestRebexFtps from the
 * connection controls and the proxy settings in m_Proxy. OK runs CheckSettings, which throws on
 * the first problem and moves to the offending tab and control, and only then calls Save on
 * m_Settings. The formatter lists keep their per-formatter setup in m_FormattersSettings, and the
 * file-name preview evaluators use that formatter's default extension.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions.ExportToFolder.Destination;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.DebugInfo;
using EvlaNia.Dialogs;
using EvlaNia.Evaluate;
using Color = System.Drawing.Color;

namespace EvlaNia.Actions.ExportToFolder
{
	public partial class ExportToFolderSetupDialog : XtraForm
	{
        /// <summary>
        /// Index 0 of lstDestination is treated as disk, and any other index as FTP, so each
        /// control below belongs to exactly one of the two modes.
        /// </summary>
        private void lstDestination_SelectedIndexChanged(object sender, EventArgs e)
        {
            var ftp = (lstDestination.SelectedIndex != 0);

            // The chained assignments give every disk panel and option list the same Enabled and
            // Visible value, so hidden controls are also disabled.
            panelSettingsDisk.Enabled = panelSettingsDisk.Visible =
                panelFileDisk.Enabled = panelFileDisk.Visible =
                    panelDIndexFileDisk.Enabled = panelDIndexFileDisk.Visible =
                        panelFIndexFileDisk.Enabled = panelFIndexFileDisk.Visible =
                            tipFileDiskExists.Enabled = tipFileDiskExists.Visible =
                                lstFileDiskExists.Enabled = lstFileDiskExists.Visible =
                                        lstFDiskExists.Enabled = lstFDiskExists.Visible = !ftp;

            panelSettingsFtp.Enabled = panelSettingsFtp.Visible =
                panelFileFtp.Enabled = panelFileFtp.Visible =
                    panelDIndexFileFtp.Enabled = panelDIndexFileFtp.Visible =
                        panelFIndexFileFtp.Enabled = panelFIndexFileFtp.Visible =
                                lstFileFtpExists.Enabled = lstFileFtpExists.Visible =
                                    chkFileFtpDownload.Enabled = chkFileFtpDownload.Visible =
                                        lstFFtpExists.Enabled = lstFFtpExists.Visible = ftp;

            // Remote paths are checked as Unix paths and disk paths as Windows paths, and all
            // three file-name editors always get the same syntax.
            EvaluateText.SyntaxType syntax = ftp ? EvaluateText.SyntaxType.UnixPath : EvaluateText.SyntaxType.WindowsPath;
            txtFileFileName.Syntax = txtDIndexFileName.Syntax = txtFIndexFileName.Syntax = syntax;
        }

        /// <summary>
        /// Button index 1 is the browse button. The chosen folder replaces the text only if the
        /// browse returns a non-empty value, so a cancel keeps the current entry.
        /// </summary>
        private void lstFileDiskDirectory_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                using (var destination = new DestDisk())
                {
                    var value = destination.BrowseForDirectory(m_AppSettings,
                        lstFileDiskDirectory.Text.Trim());
                    if (!string.IsNullOrEmpty(value))
                    {
                        lstFileDiskDirectory.Text = value;
                    }
                }
            }
        }

        /// <summary>
        /// Picks the proxy type names offered by the proxy dialog from the selected security index.
        /// Indexes 0 to 2 get the FTP proxy names, index 3 gets the general proxy names, and any
        /// other index leaves the list empty. The dialog edits m_Proxy, which Connect reads.
        /// </summary>
        private void btnProxy_Click(object sender, EventArgs e)
        {
            var proxyTypeNames = new List<string>();
            switch (lstFtpSecurity.SelectedIndex)
            {
                case 0:
                case 1:
                case 2:
                    proxyTypeNames.AddRange(Enum.GetNames(typeof (Rebex.Net.FtpProxyType)));
                    break;

                case 3:
                    proxyTypeNames.AddRange(Enum.GetNames(typeof (Rebex.Net.ProxyType)));
                    break;
            }
            using (var dlg = new ProxySetupDialog(m_AppSettings, m_Proxy, proxyTypeNames.ToArray()))
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Connect(false) shows either the error or the "Successfully connected." message itself,
        /// and the using block disposes any destination it returns at once.
        /// </summary>
        private void btnFtpTest_Click(object sender, EventArgs e)
        {
            using (var destination = Connect(false)) { }
        }

        /// <summary>
        /// The connection opened by Connect(true) is used only to browse and is then closed with
        /// Close(true). If Connect fails it returns null after showing the error, so nothing else
        /// happens.
        /// </summary>
        private void lstFileFtpDirectory_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                var destination = Connect(true);
                if (destination != null)
                {
                    var value = destination.BrowseForDirectory(m_AppSettings, lstFileFtpDirectory.Text.Trim());
                    if (!string.IsNullOrEmpty(value))
                    {
                        lstFileFtpDirectory.Text = value;
                    }
                    destination.Close(true);
                }
            }
        }

        /// <summary>
        /// DialogResult is reset to None first, so the dialog stays open when CheckSettings or Save
        /// throws and the message is shown. OK is set only after both succeed.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.None;
            try
            {
                CheckSettings();

                Save(m_Settings);

                DialogResult = DialogResult.OK;
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(this, exc.Message, Text);
            }
        }

        /// <summary>
        /// Checks the settings in a fixed order and throws on the first failure. Before each group
        /// of checks, page and control record where the user must go, so the catch block can select
        /// that tab and focus that control before rethrowing to btnOK_Click.
        /// </summary>
        private void CheckSettings()
        {
            DevExpress.XtraTab.XtraTabPage page = null;
            Control control = null;

            try
            {
                #region Destination & File
                // FileSource above zero means at least one file source is selected. The directory
                // is required and must not name a missing field, but only for disk; the FTP
                // directory is not checked here.
                if (0 < FileSource)
                {
                    page = pageFiles;
                    control = lstFileDiskDirectory;
                    if (0 == lstDestination.SelectedIndex && string.IsNullOrWhiteSpace(lstFileDiskDirectory.Text))
                    {
                        throw new Exception("Please provide a destination folder.");
                    }
                    if (0 == lstDestination.SelectedIndex && Field.InvalidLabelTag(m_Fields, lstFileDiskDirectory.Text.Trim()))
                    {
                        throw new Exception("Field does not exist.");
                    }
                    // The Value getter of txtFileFileName is read only for its side effects: if it
                    // throws, control already points at this editor, so the catch focuses it.
                    control = txtFileFileName;
                    _ = txtFileFileName.Value;
                }
                // With a disk destination, the ProcessedTif bit of FileSource may not be combined
                // with an exists-mode for which IsWithin(2, 3) holds, which the message calls
                // Append and Prepend.
                if (lstDestination.SelectedIndex == 0)
                    if (((int)FileSourceSettings.Enum.ProcessedTif & FileSource) != 0 &&
                        lstFileDiskExists.SelectedIndex.IsWithin(2, 3))
                    {
                        page = pageFiles;
                        control = lstFileDiskExists;
                        throw new Exception("The Append and Prepend modes are not allowed when the File source includes Processed TIF.");
                    }
                if (lstDestination.SelectedIndex == 0)
                {
                    // The three listed tags count as the sequence number. They are refused when
                    // the exists-mode satisfies IsWithin(1, 4). When file export is on and index 0
                    // is chosen, at least one of them is required.
                    if (lstFileDiskExists.SelectedIndex.IsWithin(1, 4) &&
                    EvaluateText.ContainsTag(txtFileFileName.Value, new[] { "SeNu", "SNW0", "SNWS" }))
                    {
                        throw new Exception(string.Format("The sequence number is not allowed in {0} mode.", lstFileDiskExists.SelectedItem));
                    }
                    if (chkFileExport.Checked &&
                        0 == lstFileDiskExists.SelectedIndex &&
                        !EvaluateText.ContainsTag(txtFileFileName.Value, new[] { "SeNu", "SNW0", "SNWS" }))
                    {
                        throw new Exception(string.Format("One of the 'Export/File/Sequence number' options must be used when in '{0}' mode.", lstFileDiskExists.SelectedItem));
                    }
                }
                #endregion

                // The email-index folder is checked only for disk destinations, even though
                // the tab exists for both.
                if (0 == lstDestination.SelectedIndex)
                {
                    // Email Index
                    if (chkDCreateIndex.Checked)
                    {
                        page = pageEmailIndex;
                        control = lstDIndexDiskDirectory;
                        if (string.IsNullOrEmpty(lstDIndexDiskDirectory.Text))
                        {
                            throw new Exception("Please provide a destination folder.");
                        }
                        if (Field.InvalidLabelTag(m_Fields, lstDIndexDiskDirectory.Text.Trim()))
                        {
                            throw new Exception("Field does not exist.");
                        }
                        control = txtDIndexFileName;
                        _ = txtDIndexFileName.Value;
                    }
                }
                // File Index
                if (chkFCreateIndex.Checked)
                {
                    // With chkFNew checked, the document count must be filled and must not name a
                    // missing field. This runs for both destinations.
                    if (chkFNew.Checked)
                    {
                        page = pageFileIndex;
                        control = lstFNewCount;
                        if (string.IsNullOrEmpty(lstFNewCount.Text))
                        {
                            throw new Exception("Please provide a document count.");
                        }
                        if (Field.InvalidLabelTag(m_Fields, lstFNewCount.Text.Trim()))
                        {
                            throw new Exception("Field does not exist.");
                        }
                    }

                    // page and control are set again here because the chkFNew block above may have
                    // been skipped.
                    page = pageFileIndex;
                    control = lstFIndexDiskDirectory;
                    if (0 == lstDestination.SelectedIndex && string.IsNullOrEmpty(lstFIndexDiskDirectory.Text))
                    {
                        throw new Exception("Please provide a destination folder.");
                    }
                    if (0 == lstDestination.SelectedIndex && Field.InvalidLabelTag(m_Fields, lstFIndexDiskDirectory.Text.Trim()))
                    {
                        throw new Exception("Field does not exist.");
                    }
                    control = txtFIndexFileName;
                    _ = txtFIndexFileName.Value;

                    // These are the same sequence-number rules as for the file export, but they
                    // use lstFDiskExists, where the forbidden range is IsWithin(1, 3).
                    if (lstDestination.SelectedIndex == 0)
                    {
                        if (lstFDiskExists.SelectedIndex.IsWithin(1, 3) &&
                        EvaluateText.ContainsTag(txtFIndexFileName.Value, new[] { "SeNu", "SNW0", "SNWS" }))
                        {
                            throw new Exception(string.Format("The sequence number is not allowed in {0} mode.", lstFDiskExists.SelectedItem));
                        }
                        if (0 == lstFDiskExists.SelectedIndex &&
                        !EvaluateText.ContainsTag(txtFIndexFileName.Value, new[] { "SeNu", "SNW0", "SNWS" }))
                        {
                            throw new Exception(string.Format("One of the 'Export/File/Sequence number' options must be used when in '{0}' mode.", lstFDiskExists.SelectedItem));
                        }
                    }
                }
            }
            catch
            {
                // Switches to the failing tab and calls Update so the page is drawn before focus
                // moves. control is null-checked because it may never have been set before the
                // exception.
                tabFiles.SelectedTabPage = page;
                Update();
                control?.Focus();
                throw;
            }
        }

        /// <summary>
        /// Builds a destination from the connection controls. Any exception, including a bad port
        /// number from Convert.ToInt32, is shown in a message box, and the method then returns
        /// whatever was assigned, which is null if construction failed. With noSuccessMessage
        /// false, a success is reported by throwing a message through the same catch, so the built
        /// destination is still returned.
        /// </summary>
        private IDestination Connect(bool noSuccessMessage)
        {
            IDestination destination = null;
            try
            {
                // WaitCursor is disposed when the using block ends, which restores the cursor
                // before any message box appears.
                using (new WaitCursor(this))
                {
                    // Common settings
                    CheckConnectionSettings();
                    // Protocol
                    if (((lstFtpSecurity.Properties.Items).Count - 1) == lstFtpSecurity.SelectedIndex)
                    {
                        // Used when the last entry of lstFtpSecurity is selected. Password index 0
                        // means password sign-in; any other index passes the key file instead.
                        destination = new DestRebexSftp(txtFtpServerUrl.Text.Trim(), Convert.ToInt32(txtFtpPort.Text.Trim()),
                            txtFtpUserName.Text.Trim(), 0 == lstFtpPassword.SelectedIndex, txtFtpPassword.Text.Trim(), txtFtpKeyFileName.Text,
                            m_Proxy.ProxyType, m_Proxy.ProxyHost, m_Proxy.ProxyPort, m_Proxy.ProxyUserName, m_Proxy.ProxyPassword,
                            Convert.ToInt32(txtInternetTimeout.Value), chkHighSpeed.Checked, chkDontCreatePath.Checked,
                            Log.FileName(m_LogEmail, m_AppSettings.ModuleLabel, GetType().Name, ".CBMSSFtp"));
                    }
                    else
                    {
                        // For the other security entries, the selected index itself is passed as
                        // the FTPS mode, and the checked TLS versions are cast to
                        // Rebex.Net.TlsVersion.
                        destination = new DestRebexFtps(txtFtpServerUrl.Text.Trim(), Convert.ToInt32(txtFtpPort.Text.Trim()),
                            txtFtpUserName.Text.Trim(), txtFtpPassword.Text.Trim(), lstFtpSecurity.SelectedIndex, (Rebex.Net.TlsVersion)lstFtpTlsVersions.ListChecked(),
                            m_Proxy.ProxyType, m_Proxy.ProxyHost, m_Proxy.ProxyPort, m_Proxy.ProxyUserName, m_Proxy.ProxyPassword,
                            Convert.ToInt32(txtInternetTimeout.Value), chkHighSpeed.Checked, chkDontCreatePath.Checked,
                            Log.FileName(m_LogEmail, m_AppSettings.ModuleLabel, GetType().Name, ".CBMSFtpS"));
                    }

                    // Completion
                    if (!noSuccessMessage)
                    {
                        // NO OK or Cancel
                        throw new Exception("Successfully connected.");
                    }
                }
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(this, exc.Message, Text);
            }
            return destination;
        }

        /// <summary>
        /// Called first in Connect. It focuses the empty field and throws, and Connect turns that
        /// into a message box.
        /// </summary>
        private void CheckConnectionSettings()
        {
            // Destination
            if (string.IsNullOrEmpty(txtFtpServerUrl.Text.Trim()))
            {
                txtFtpServerUrl.Focus();
                throw new Exception("Please provide a Server address.");
            }
            if (string.IsNullOrEmpty(txtFtpUserName.Text.Trim()))
            {
                txtFtpUserName.Focus();
                throw new Exception("Please enter a valid User name.");
            }
        }

        /// <summary>
        /// The email-index panel is editable only while creating that index is checked.
        /// </summary>
        private void chkDCreateIndex_CheckedChanged(object sender, EventArgs e)
        {
            panelDIndexFile.Enabled = chkDCreateIndex.Checked;
        }

        private void lstDIndexFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Button 1, the setup button, is enabled only when the selected formatter can be
            // customized. The preview is then refreshed with the new formatter's extension.
            lstDIndexFormat.Properties.Buttons[1].Enabled = ((ISelectedFileFormatter)lstDIndexFormat.SelectedItem).IsCustomizable;
            UpdateDIndexPreview();
        }

        /// <summary>
        /// The formatter is rebuilt from its saved settings in m_FormattersSettings, edited in its
        /// own setup, and written back only when Setup returns true. A max preview line count of -1
        /// is passed for the email index.
        /// </summary>
        private void lstDIndexFormat_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                var formatter = (ISelectedFileFormatter)TextDeserializer.Deserialize(m_FormattersSettings, (ISelectedFileFormatter)lstDIndexFormat.SelectedItem);
                if (formatter.Setup(m_AppSettings, this, (lstDestination.SelectedIndex == 0), m_ServerInfo, m_SetupStart, m_Fields, -1))
                {
                    TextSerializer.Serialize(m_FormattersSettings, formatter);
                    UpdateDIndexPreview();
                }
            }
        }

        /// <summary>
        /// Copies the selected formatter's default extension into the preview evaluator of the
        /// email-index file-name editor, so the preview shows the matching extension.
        /// </summary>
        private void UpdateDIndexPreview()
        {
            var indexGenerator = (ISelectedFileFormatter)TextDeserializer.Deserialize(
                m_FormattersSettings, (ISelectedFileFormatter)lstDIndexFormat.SelectedItem);
            ((Evaluate.Values.EvaluateDIndexFileNamePreview)txtDIndexFileName.Evaluator).FileExtension = indexGenerator.DefaultExtension;
        }

        /// <summary>
        /// Disk folders are browsed locally, with no connection, unlike the FTP browse handlers.
        /// </summary>
        private void lstDIndexDiskDirectory_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                Utilities.BrowseForDirectory(lstDIndexDiskDirectory);
            }
        }

        /// <summary>
        /// Works the same way as the file-folder FTP browse, but fills the email-index FTP
        /// directory.
        /// </summary>
        private void lstDIndexFtpDirectory_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                var destination = Connect(true);
                if (destination != null)
                {
                    var value = destination.BrowseForDirectory(m_AppSettings, lstDIndexFtpDirectory.Text.Trim());
                    if (!string.IsNullOrEmpty(value))
                    {
                        lstDIndexFtpDirectory.Text = value;
                    }
                    destination.Close(true);
                }
            }
        }

        private void chkFCreateIndex_CheckedChanged(object sender, EventArgs e)
        {
            panelFIndexFile.Enabled = panelFIndexFile2.Enabled = chkFCreateIndex.Checked;
        }

        private void lstFDiskExists_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Despite its name, this follows chkFNew: the count label and list are editable only while
        /// it is checked.
        /// </summary>
        private void chkFNewAfter_CheckedChanged(object sender, EventArgs e)
        {
            lblFNewCount.Enabled = lstFNewCount.Enabled = chkFNew.Checked;
        }

        private void lstFIndexFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstFIndexFormat.Properties.Buttons[1].Enabled = ((ISelectedFileFormatter)lstFIndexFormat.SelectedItem).IsCustomizable;
            UpdateFIndexPreview();
        }

        private void lstFIndexFormat_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                var formatter = (ISelectedFileFormatter)TextDeserializer.Deserialize(m_FormattersSettings, (ISelectedFileFormatter)lstFIndexFormat.SelectedItem);
                // Allows three preview lines when the index file exists-mode is index 2 on disk or
                // index 3 on FTP, and one line otherwise. For example, a disk destination with
                // lstFDiskExists at 2 gives 3, and at 0 gives 1.
                int maxPreviewLineCount = ((0 == lstDestination.SelectedIndex) ? 2 == lstFDiskExists.SelectedIndex : 3 == lstFFtpExists.SelectedIndex) ? 3 : 1;
                if (formatter.Setup(m_AppSettings, this, (lstDestination.SelectedIndex == 0), m_ServerInfo, m_SetupStart, m_Fields, maxPreviewLineCount))
                {
                    TextSerializer.Serialize(m_FormattersSettings, formatter);
                    UpdateFIndexPreview();
                }
            }
        }

        /// <summary>
        /// Works like UpdateDIndexPreview, but for the file-index evaluator and formatter list.
        /// </summary>
        private void UpdateFIndexPreview()
        {
            var indexGenerator = (ISelectedFileFormatter)TextDeserializer.Deserialize(
                m_FormattersSettings, (ISelectedFileFormatter)lstFIndexFormat.SelectedItem);
            ((Evaluate.Values.EvaluateFIndexFileNamePreview)txtFIndexFileName.Evaluator).FileExtension = indexGenerator.DefaultExtension;
        }

        private void lstFIndexDiskDirectory_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                Utilities.BrowseForDirectory(lstFIndexDiskDirectory);
            }
        }

        private void lstFIndexFtpDirectory_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                var destination = Connect(true);
                if (destination != null)
                {
                    var value = destination.BrowseForDirectory(m_AppSettings, lstFIndexFtpDirectory.Text.Trim());
                    if (!string.IsNullOrEmpty(value))
                    {
                        lstFIndexFtpDirectory.Text = value;
                    }
                    destination.Close(true);
                }
            }
        }

        /// <summary>
        /// Paste is enabled only if the clipboard currently holds ExportToFolderSettings.
        /// </summary>
        private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mnuPaste.Enabled = ClipBoard.FromClipboard<ExportToFolderSettings>() != null;
        }

        /// <summary>
        /// Save writes into a deep copy, so copying never changes m_Settings, even when the form
        /// holds unchecked values. Any failure is reduced to one generic message.
        /// </summary>
        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var settings = m_Settings.DeepCopy<ExportToFolderSettings>();
            try
            {
                Save(settings);
                ClipBoard.ToClipboard(settings);
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExportToFolderSettings value = ClipBoard.FromClipboard<ExportToFolderSettings>();
            if (value != null)
            {
                // The pasted settings take this dialog's instance id before being displayed, so
                // they do not keep the id of the instance they were copied from.
                value.InstanceId = m_InstanceId;
                Display(value);
            }
        }

        private void chkFileExport_CheckedChanged(object sender, EventArgs e)
        {
            panelFile.Enabled = panelFile2.Enabled = chkFileExport.Checked;
        }

        /// <summary>
        /// Wraps the picked field name as a field tag, for example "Customer" becomes "{ Field,
        /// Customer }". If the item is already such a tag, the result would start with "{ Field, {
        /// Field, ", so the text is left unchanged. The handlers below apply the same rule to the
        /// other directory lists and to the document count.
        /// </summary>
        private void lstFileDiskDirectory_SelectedIndexChanged(object sender, EventArgs e)
        {
            var value = string.Format("{{ Field, {0} }}", lstFileDiskDirectory.SelectedItem);
            if (!value.StartsWith("{ Field, { Field, "))
            {
                lstFileDiskDirectory.Text = value;
            }
        }

        private void lstFileFtpDirectory_SelectedIndexChanged(object sender, EventArgs e)
        {
            var value = string.Format("{{ Field, {0} }}", lstFileFtpDirectory.SelectedItem);
            if (!value.StartsWith("{ Field, { Field, "))
            {
                lstFileFtpDirectory.Text = value;
            }
        }

        private void lstDIndexDiskDirectory_SelectedIndexChanged(object sender, EventArgs e)
        {
            var value = string.Format("{{ Field, {0} }}", lstDIndexDiskDirectory.SelectedItem);
            if (!value.StartsWith("{ Field, { Field, "))
            {
                lstDIndexDiskDirectory.Text = value;
            }
        }

        private void lstDIndexFtpDirectory_SelectedIndexChanged(object sender, EventArgs e)
        {
            var value = string.Format("{{ Field, {0} }}", lstDIndexFtpDirectory.SelectedItem);
            if (!value.StartsWith("{ Field, { Field, "))
            {
                lstDIndexFtpDirectory.Text = value;
            }
        }

        private void lstFIndexDiskDirectory_SelectedIndexChanged(object sender, EventArgs e)
        {
            var value = string.Format("{{ Field, {0} }}", lstFIndexDiskDirectory.SelectedItem);
            if (!value.StartsWith("{ Field, { Field, "))
            {
                lstFIndexDiskDirectory.Text = value;
            }
        }

        private void lstFIndexFtpDirectory_SelectedIndexChanged(object sender, EventArgs e)
        {
            var value = string.Format("{{ Field, {0} }}", lstFIndexFtpDirectory.SelectedItem);
            if (!value.StartsWith("{ Field, { Field, "))
            {
                lstFIndexFtpDirectory.Text = value;
            }
        }

        private void lstCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            var value = string.Format("{{ Field, {0} }}", lstFNewCount.SelectedItem);
            if (!value.StartsWith("{ Field, { Field, "))
            {
                lstFNewCount.Text = value;
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Process.Start("https://help.example/metaserver/help/export/030-020");
        }

        private void btnNetworkFolders_Click(object sender, EventArgs e)
        {
            using (var dlg = new NetworkFoldersDialog(m_AppSettings, m_ServerInfo.Url))
            {
                dlg.ShowDialog(this);
            }
        }

        private void txtFtpPassword_Properties_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // A PasswordChar of '\0' shows the password as plain text while the button is held.
            // MouseUp restores the mask.
            txtFtpPassword.Properties.PasswordChar = '\0';
        }

        private void txtFtpPassword_Properties_MouseUp(object sender, MouseEventArgs e)
        {
            txtFtpPassword.Properties.PasswordChar = '#';
        }

        /// <summary>
        /// Index 0 selects password sign-in, so exactly one of the password and key-file editors is
        /// enabled at any time.
        /// </summary>
        private void lstFtpPassword_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtFtpPassword.Enabled = (0 == lstFtpPassword.SelectedIndex);
            txtFtpKeyFileName.Enabled = !(0 == lstFtpPassword.SelectedIndex);
        }

        /// <summary>
        /// Button 1 opens a file dialog filtered to .pvk key files, with an all-files fallback.
        /// </summary>
        private void txtFtpKeyFileName_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                Utilities.BrowseForFile(txtFtpKeyFileName, "Select a Key File", "PVK|*.pvk|All files (*.*)|*.*");
            }
        }
	}
}
