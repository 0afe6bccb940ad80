/*
 * Handles the user's actions in the email import setup dialog. It checks the connection fields,
 * copies and pastes settings through the clipboard, browses mailbox folders and shows the panel
 * for the chosen source. The generic folder pickers go through Connect, which checks the name and
 * address, saves the current form into a new settings object and opens a browser for the selected
 * Source. The Gmail and Office pickers call their own connect routines directly. The merge-body
 * selector is shared between import modes, so its value is kept per mode in fields whenever the
 * import choice changes.
 */
using RaltaVik;
using RaltaVik.Database.MetaServer;
using RaltaVik.Extensions;
using EvlaNia.Actions.ConvertHtmlToPdf;
using EvlaNia.Actions.ConvertToImagePdf;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.Controls.CbGroupControl;
using EvlaNia.Dialogs;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace EvlaNia.Actions.ImportEmail
{
    public partial class ImportEmailSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Throws on the first empty required field after moving focus to it, so the caller's catch
        /// shows the message while the cursor is already on that field. The name is checked before
        /// the address. Because of Trim, text made only of whitespace counts as empty.
        /// </summary>
        void CheckConnectionSettings()
        {
            if (string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                txtName.Focus();
                throw new Exception("Please provide a server name.");
            }

            if (string.IsNullOrEmpty(txtUrl.Text.Trim()))
            {
                txtUrl.Focus();
                throw new Exception("Please provide a server address.");
            }
        }

        /// <summary>
        /// Places all four source panels at the IMAP panel's position so that only their
        /// visibility, set in lstSource_SelectedIndexChanged, decides which one is seen. It then
        /// applies the stored window settings for this form's name.
        /// </summary>
        private void ImportEmailSetupDialog_Load(object sender, EventArgs e)
        {
            // overlapped controls
            panelGmail.Location = panelOffice.Location = panelImap.Location = panelDisk.Location = panelImap.Location;

            // set size
            this.AllowResize(m_AppSettings.WindowSettings(base.Name), XtraFormExtension.ResizeMode.WidthAndHeight, -1, 700, true);
        }

        private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Paste is enabled only if the clipboard holds a full settings object or a single IMAP
            // server, the two kinds that mnuPaste_ItemClick can display.
            this.mnuPaste.Enabled = RaltaVik.Extensions.ClipBoard.FromClipboard<ImportEmailSettings>() != null ||
                                    RaltaVik.Extensions.ClipBoard.FromClipboard<EvlaNia.Document.ImapServer>() != null;
        }

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Works on a deep copy so that Save writes the form's current values into the copy and
            // not into m_Settings. Any failure while saving or writing to the clipboard shows the
            // same generic message.
            ImportEmailSettings emailSettings = m_Settings.DeepCopy();

            try
            {
                Save(emailSettings);
                ClipBoard.ToClipboard(emailSettings);
            }
            catch
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Unable to copy to clipboard.", this.Text);
            }
        }

        private void mnuCopyImap_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same as mnuCopy, but only the IMAP server part of the saved copy is put on the
            // clipboard.
            ImportEmailSettings emailSettings = m_Settings.DeepCopy();

            try
            {
                Save(emailSettings);
                ClipBoard.ToClipboard(emailSettings.ImapServer);
            }
            catch
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Unable to copy to clipboard.", this.Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A full settings object takes precedence, and a lone IMAP server is tried only when
            // none is found. If the clipboard holds neither, nothing changes.
            ImportEmailSettings? emailSettings = ClipBoard.FromClipboard<ImportEmailSettings>();
            if (emailSettings != null)
            {
                Display(emailSettings);
                return;
            }

            EvlaNia.Document.ImapServer? imapServer = ClipBoard.FromClipboard<EvlaNia.Document.ImapServer>();
            if (imapServer != null)
            {
                Display(imapServer);
            }
        }

        private void txtFolder_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Connect shows its own error and returns null on failure, so in that case nothing is
            // browsed.
            ImapServerBrowser? server = Connect();
            if (server != null)
            {
                // The clicked edit supplies the starting folder and receives the selection. An
                // empty result leaves its text unchanged.
                Control control = (Control)sender;
                string selectedFolder = server.BrowseForDirectory(m_AppSettings, control.Text.Trim());
                if (!string.IsNullOrEmpty(selectedFolder))
                {
                    control.Text = selectedFolder;
                }
                server.Close(true);
            }
        }

        /// <summary>
        /// Returns an open browser or null. Errors from the empty-field check reach the outer catch
        /// unwrapped. A failure while connecting is wrapped with the server name first. Both kinds
        /// are shown here, so callers only need to test for null.
        /// </summary>
        private ImapServerBrowser? Connect()
        {
            ImapServerBrowser? server = null;
            try
            {
                CheckConnectionSettings();

                try
                {
                    using (new WaitCursor(this))
                    {
                        ImportEmailSettings settings = new ImportEmailSettings();

                        // Fills a new settings object from the form, so the connection uses the
                        // current unsaved edits without touching m_Settings.
                        Save(settings);

                        // Source 2 and 3 use the Gmail and Office routines. Every other value,
                        // including 1, builds a browser from the IMAP server fields just saved.
                        server = 2 == Source ? GmailConnect(false) :
                                 3 == Source ? OfficeConnect(false) :
                                 new ImapServerBrowser(settings.ImapServer, m_LogEmail, m_AppSettings.ModuleLabel, GetType().Name);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Unable to connect to " + txtName.Text + ".", ex);
                }
            }
            catch (Exception ex)
            {
                RalritorMessageBox.Show(ex, this.Text);
            }
            return server;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor.example/metaserver/help/import/020-010");
        }

        private void txtPassword_Properties_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // While the button is held, a mask character of '\0' shows the password as plain text.
            // Releasing the mouse masks it again with '#'.
            txtPassword.Properties.PasswordChar = '\0';
        }

        private void txtPassword_Properties_MouseUp(object sender, MouseEventArgs e)
        {
            txtPassword.Properties.PasswordChar = '#';
        }

        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // The server and settings groups are enabled and disabled together with the checkbox.
            grpServer.Enabled = grpSettings.Enabled = chkEnabled.Checked;
        }

        private void txtWatchedFolder_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the second button (index 1) browses. Exceptions are swallowed because Connect
            // already reports its own errors.
            if (e.Button.Index == 1)
            {
                try
                {
                    ImapServerBrowser? server = Connect();
                    if (server != null)
                    {
                        string selectedFolder = server.BrowseForDirectory(m_AppSettings, txtWatchedFolder.Text.Trim());
                        if (!string.IsNullOrEmpty(selectedFolder))
                        {
                            txtWatchedFolder.Text = selectedFolder;
                        }
                        server.Close(true);
                    }
                }
                catch
                {
                }
            }
        }

        private void txtGmailWatchedFolder_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                try
                {
                    // Calls GmailConnect directly, so the name and address checks in Connect are
                    // not applied. Any exception is ignored.
                    ImapServerBrowser? server = GmailConnect(false);
                    if (server != null)
                    {
                        string selectedFolder = server.BrowseForDirectory(m_AppSettings, txtGmailWatchedFolder.Text.Trim());
                        if (!string.IsNullOrEmpty(selectedFolder))
                        {
                            txtGmailWatchedFolder.Text = selectedFolder;
                        }
                        server.Close(true);
                    }
                }
                catch
                {
                }
            }
        }

        private void txtOfficeWatchedFolder_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                try
                {
                    // Calls OfficeConnect directly, without the checks in Connect. Any exception
                    // is ignored.
                    ImapServerBrowser? server = OfficeConnect(false);
                    if (server != null)
                    {
                        string selectedFolder = server.BrowseForDirectory(m_AppSettings, txtOfficeWatchedFolder.Text.Trim());
                        if (!string.IsNullOrEmpty(selectedFolder))
                        {
                            txtOfficeWatchedFolder.Text = selectedFolder;
                        }
                        server.Close(true);
                    }
                }
                catch
                {
                }
            }
        }

        private void lstSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each Source value shows and enables one panel: 0 IMAP, 1 disk, 2 Gmail, 3 Office.
            // Any other value hides all four. The archive label and tab are disabled only for
            // source 1.
            panelOffice.Visible = panelOffice.Enabled = (3 == Source);
            panelGmail.Visible = panelGmail.Enabled = (2 == Source);
            panelImap.Visible = panelImap.Enabled = (0 == Source);
            panelDisk.Visible = panelDisk.Enabled = (1 == Source); 
            lblArchive.Enabled = tabArchive.Enabled = !(1 == Source);
        }

        private void btnNetworkFolders_Click(object sender, EventArgs e)
        {
            // Lists the network folders of the connected server's URL in a single column.
            using (NetworkFoldersDialog dialog = new NetworkFoldersDialog(m_AppSettings, m_ServerInfo.Url) { Columns = 1 })
            {
                dialog.ShowDialog(this);
            }
        }

        private void txtWatchedDirectory_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                RaltaVik.Utilities.BrowseForDirectory(txtWatchedDirectory);
            }
        }

        private void lstArchiveFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The archive directory can be edited only when the second archive option is selected.
            txtArchiveDirectory.Enabled = (1 == lstArchiveFile.SelectedIndex);
        }

        private void txtArchiveDirectory_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                RaltaVik.Utilities.BrowseForDirectory(txtArchiveDirectory);
            }
        }

        private void lstImport_SelectedIndexChanged(object sender, EventArgs e)
        {
            // lastSelectedIndex still holds the import mode from before this change, so the
            // merge-body choice made in that mode is stored first. Mode 0 stores it in
            // m_MergeBodyPerAttach, and modes 1 and 2 store it in m_MergeBody. For example,
            // switching from 2 to 0 saves the current selection into m_MergeBody and then shows
            // m_MergeBodyPerAttach.
            switch (lastSelectedIndex)
            {
                case 0:
                    m_MergeBodyPerAttach = (ImportEmailSettings.MergeBodyMode)lstMergeBody.SelectedIndex;
                    break;
                case 1:
                case 2:
                    m_MergeBody = (ImportEmailSettings.MergeBodyMode)lstMergeBody.SelectedIndex;
                    break;
            }
            lastSelectedIndex = lstImport.SelectedIndex;

            // Mode 1 disables the merge-body list and the file types panel, but the list still
            // shows the value from m_MergeBody.
            lstMergeBody.Enabled = panelFileTypes.Enabled = !(1 == lstImport.SelectedIndex);
            lstMergeBody.SelectedIndex = (int)(0 == lstImport.SelectedIndex ? m_MergeBodyPerAttach : m_MergeBody);
        }

        private void btnBodySetup_Click(object sender, EventArgs e)
        {
            // Opens the body conversion setup on m_ConvertBodySettings. The dialog's result is not
            // checked here.
            using (ConvertHtmlToPdfSetupDialog dialog = new ConvertHtmlToPdfSetupDialog(m_AppSettings, m_ConvertBodySettings, "", false))
            {
                dialog.ShowDialog();
            }
        }

        private void txtPassword_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // This logic runs only while the second button is hidden. Once a change makes the text
            // differ from m_Password, the button is shown and m_Password is cleared, so the block
            // is skipped afterwards.
            if (!txtPassword.Properties.Buttons[1].Visible)
            {
                // If m_Password is set and the old text equals it, any edit whose result is not a
                // single character empties the field. For example, with m_Password "abc",
                // replacing the selected text with "x" keeps "x", but appending "d" to give "abcd"
                // clears the field.
                if (!String.IsNullOrEmpty(m_Password) && (string)e.OldValue == m_Password && ((string)e.NewValue).Length != 1)
                {
                    e.NewValue = String.Empty;
                }

                if (m_Password != (string)e.NewValue)
                {
                    txtPassword.Properties.Buttons[1].Visible = true;
                    txtPassword.Text = (string)e.NewValue;
                    m_Password = "";
                }
            }
        }

        private void btnConvertSetup_Click(object sender, EventArgs e)
        {
            // Opens the image PDF conversion setup on m_ConvertToImagePdf. The result is not
            // checked.
            using (ConvertToImagePdfSetupDialog dialog = new ConvertToImagePdfSetupDialog(m_AppSettings, m_ConvertToImagePdf, ""))
            {
                dialog.ShowDialog();
            }
        }

        private void lstWhitelist_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Each of the three whitelist buttons refreshes all three lists, not only its own.
            if (1 == e.Button.Index)
            {
                RefreshDatabases();
            }
        }

        private void lstGmailWhitelist_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                RefreshDatabases();
            }
        }

        private void lstOfficeWhitelist_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                RefreshDatabases();
            }
        }

        /// <summary>
        /// Fetches the database names once from the server URL and fills all three whitelist combos
        /// with the same items. Each list starts with an empty entry so that no database can be
        /// chosen. Existing items are cleared first, so repeated refreshes do not create
        /// duplicates.
        /// </summary>
        private void RefreshDatabases()
        {
            MetaServerDb db = new MetaServerDb();
            string[] databaseNames = db.GetDatabaseNames(m_ServerInfo.Url, true);

            foreach (DevExpress.XtraEditors.ComboBoxEdit stringList in new DevExpress.XtraEditors.ComboBoxEdit[] { lstWhitelist, lstGmailWhitelist, lstOfficeWhitelist })
            {
                stringList.Properties.Items.Clear();

                stringList.Properties.Items.Add(String.Empty);
                stringList.Properties.Items.AddRange(databaseNames);
            }
        }

        private void lstFileTypes_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                // The second button opens the page setup on m_ImportPageSetupSettings.
                using (ImportPageSetupDialog dialog = new ImportPageSetupDialog(m_AppSettings, m_ImportPageSetupSettings))
                {
                    dialog.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then continues
        /// with the base form's cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
