/*
 * A setup dialog for exporting to SAP. It loads an ExportToSapSettings object into the controls
 * through Display and writes them back through Save when OK passes CheckSettings. Connect and Send
 * certificate use the connection fields without saving them; Connect also fills the repository
 * list. The Settings menu copies the current edits to the clipboard or pastes settings from it.
 * m_Password, together with the password box's second button, controls when the show-password
 * glyph may be used.
 */
using System;
using System.Windows.Forms;
using RaltaVik.Extensions;

namespace EvlaNia.Actions.ExportToSap {
    public partial class ExportToSapSetupDialog : DevExpress.XtraEditors.XtraForm {

        readonly RaltaVik.AppSettings m_AppSettings;
        readonly ExportToSapSettings m_Settings;
        readonly EvlaNia.MetaServer.ServerInfo m_ServerInfo;
        readonly DateTime m_SetupStart;
        readonly Field[] m_Fields;
        /// <summary>
        /// The password last loaded by Display. It is cleared once the user types a different
        /// password, and txtPassword_EditValueChanging compares against it.
        /// </summary>
        string m_Password = string.Empty;

        public ExportToSapSetupDialog(RaltaVik.AppSettings appSettings, ExportToSapSettings settings, string actionNumber, EvlaNia.MetaServer.ServerInfo serverInfo, Field[] fields) {
            this.InitializeComponent();
            this.Opacity = 0;
            this.Text = actionNumber + " " + settings.Label + " - Setup";
            m_AppSettings = appSettings;
            m_Settings = settings;
            m_ServerInfo = serverInfo;
            m_SetupStart = DateTime.Now;
            m_Fields = fields;
            // An empty Field goes first in each barcode list as the "no field" choice;
            // CheckSettings treats its Guid.Empty Id as nothing selected.
            this.lstLateBarcode.Properties.Items.Add(new Field());
            this.lstLateBarcode.Properties.Items.AddRange(fields);
            this.lstEarlyBarcode.Properties.Items.Add(new Field());
            this.lstEarlyBarcode.Properties.Items.AddRange(fields);
            // The formula editor gets an evaluator primed with the server info and the current
            // field values, so document type formulas can refer to these fields.
            this.txtDocumentType.Evaluator = new Evaluate.Values.EvaluateFields(null, Evaluate.EvaluateText.SyntaxType.Text);
            ((Evaluate.Values.EvaluateFields)this.txtDocumentType.Evaluator).Evaluate(serverInfo, Document.FieldValue.FieldValues(fields));
            // Display runs after both barcode lists are filled, so SelectTypeId can find the saved
            // fields.
            this.Display(m_Settings);
            // The show-password glyph is visible at open only if Ctrl and Shift are both held
            // while the dialog is constructed; otherwise a stored password cannot be revealed.
            this.txtPassword.Properties.Buttons[1].Visible = (RaltaVik.KeyBoard.IsControlKeyDown() && RaltaVik.KeyBoard.IsShiftKeyDown());
        }

        private void Display(ExportToSapSettings settings) {
            this.txtDescription.Text = settings.Description;
            this.txtClientNumber.Text = settings.ClientNumber;
            this.txtUserName.Text = settings.UserName.Trim();
            // m_Password is set before the text box so that txtPassword_EditValueChanging sees the
            // new value equal to m_Password and keeps the show-password glyph hidden, for a pasted
            // password too.
            m_Password = settings.Password.Trim();
            this.txtPassword.Text = settings.Password.Trim();
            this.lstLanguage.Text = settings.Language.Trim();
            this.txtSapServer.Text = settings.SapServer.Trim();
            this.txtSystemNumber.EditValue = settings.SystemNumber;
            this.txtGatewayHost.Text = settings.GatewayHost.Trim();
            this.txtGatewayService.Text = settings.GatewayService.Trim();
            this.chkLog.Checked = settings.Log;
            // List index 0 is "Processed PDF"; any other file source shows as index 1, "Processed
            // TIF".
            this.lstFileSource.SelectedIndex = (ExportFileSource.PDF == settings.FileSource) ? 0 : 1;
            this.lstDocumentClass.Text = settings.DocumentClass.Trim();
            this.lstRepository.Text = settings.RepositoryId.Trim();
            // The enum value is used as the radio index, so the items must stay in the order Late,
            // Early, EarlyWorkflow. Setting the index raises SelectedIndexChanged, which enables
            // the matching controls.
            this.radArchivingScenario.SelectedIndex = (int)settings.ArchivingScenario;
            this.chkInternalBarcode.Checked = settings.CheckInternalBarcode;
            this.lstLateBarcode.SelectTypeId(settings.LateBarcodeId);
            this.chkExternalBarcode.Checked = settings.CheckExternalBarcode;
            this.lstEarlyBarcode.SelectTypeId(settings.EarlyBarcodeId);
            this.txtDocumentType.Value = settings.DocumentType;
        }

        /// <summary>
        /// Writes every control into settings, trimming text. Conversion or cast failures throw;
        /// btnOK_Click and mnuCopy_ItemClick catch them.
        /// </summary>
        private void Save(ExportToSapSettings settings) {
            settings.Description = this.txtDescription.Text.Trim();
            settings.ClientNumber = this.txtClientNumber.Text.Trim();
            settings.UserName = this.txtUserName.Text.Trim();
            settings.Password = this.txtPassword.Text.Trim();
            settings.Language = this.lstLanguage.Text.Trim();
            settings.SapServer = this.txtSapServer.Text.Trim();
            settings.SystemNumber = Convert.ToInt32(this.txtSystemNumber.EditValue);
            settings.GatewayHost = this.txtGatewayHost.Text.Trim();
            settings.GatewayService = this.txtGatewayService.Text.Trim();
            settings.Log = this.chkLog.Checked;
            settings.FileSource = (this.lstFileSource.SelectedIndex == 0) ? ExportFileSource.PDF : ExportFileSource.TIF;
            settings.DocumentClass = this.lstDocumentClass.Text.Trim();
            settings.RepositoryId = this.lstRepository.Text.Trim();
            settings.ArchivingScenario = (MiroNor.ArchivingScenario)this.radArchivingScenario.SelectedIndex;
            settings.CheckInternalBarcode = this.chkInternalBarcode.Checked;
            // Selecting the empty first Field stores its Id, which CheckSettings rejects for the
            // Late scenario.
            settings.LateBarcodeId = ((Field)this.lstLateBarcode.SelectedItem).Id;
            settings.CheckExternalBarcode = this.chkExternalBarcode.Checked;
            settings.EarlyBarcodeId = ((Field)this.lstEarlyBarcode.SelectedItem).Id;
            settings.DocumentType = this.txtDocumentType.Value;
        }

        private void ExportToSapSetupDialog_Load(object sender, EventArgs e) {
            // Only the width can be resized; the window settings are keyed by the form's Name.
            this.AllowResize(m_AppSettings.WindowSettings(this.Name), RaltaVik.Extensions.XtraFormExtension.ResizeMode.WidthOnly);
        }

        private void ExportToSapSetupDialog_FormClosing(object sender, FormClosingEventArgs e) {
        }

        /// <summary>
        /// The outer catch handles failures that happen while the inner catch shows its message
        /// box.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e) {
            try {
                string title = "Missing information";
                try {
                    this.CheckConnectionSettings();
                    // Once validation passes, the title changes, so later errors are reported as
                    // connection failures rather than as missing input.
                    title = "Connection failed";
                    // The list is cleared before testing, so a failed connection leaves it empty
                    // instead of showing repositories from an earlier server.
                    this.lstRepository.Properties.Items.Clear();
                    string[] repositories = SapConnector.TestConnection(EvlaNia.DebugInfo.Log.FileName(this.chkLog.Checked, m_AppSettings.ModuleLabel, "Sap", ".Log"), this.txtClientNumber.Text.Trim(), this.txtUserName.Text.Trim(), this.txtPassword.Text.Trim(), this.txtSapServer.Text.Trim(), Convert.ToInt32(this.txtSystemNumber.EditValue), this.txtGatewayHost.Text.Trim(), this.txtGatewayService.Text.Trim(), this.lstLanguage.Text.Trim());
                    this.lstRepository.Properties.Items.AddRange(repositories);
                    DevExpress.XtraEditors.XtraMessageBox.Show("Connection successful.", "Connected", MessageBoxButtons.OK, MessageBoxIcon.Information);
                } catch (System.Exception exc) {
                    DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            } catch (System.Exception exc) {
                RaltaVik.Extensions.RalritorMessageBox.Show(exc, this.Text);
            }
        }

        /// <summary>
        /// Exactly one group is enabled: the late barcode controls, the early barcode controls, or
        /// the workflow document type. This matches radio indexes 0, 1 and 2.
        /// </summary>
        private void radArchivingScenario_SelectedIndexChanged(object sender, EventArgs e) {
            MiroNor.ArchivingScenario scenario = (MiroNor.ArchivingScenario)this.radArchivingScenario.SelectedIndex;
            this.lblBarcodeLate.Enabled = this.lstLateBarcode.Enabled = this.chkInternalBarcode.Enabled = (scenario == MiroNor.ArchivingScenario.Late);
            this.lblBarcodeEarly.Enabled = this.lstEarlyBarcode.Enabled = this.chkExternalBarcode.Enabled = (scenario == MiroNor.ArchivingScenario.Early);
            this.lblDocumentType.Enabled = this.txtDocumentType.Enabled = (scenario == MiroNor.ArchivingScenario.EarlyWorkflow);
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // Reset first so the form stays open when validation or saving throws; the OK button
            // sets no DialogResult of its own in the designer.
            this.DialogResult = DialogResult.None;
            try {
                this.CheckSettings();
                this.Save(m_Settings);
                this.DialogResult = DialogResult.OK;
            } catch (System.Exception exc) {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, exc.Message, this.Text);
            }
        }

        /// <summary>
        /// Runs the checks in screen order and stops at the first failure. It focuses the offending
        /// control and throws a message that btnOK_Click displays.
        /// </summary>
        private void CheckSettings() {
            this.CheckConnectionSettings();
            if (string.IsNullOrWhiteSpace(this.lstDocumentClass.Text)) {
                this.lstDocumentClass.Focus();
                throw new System.Exception("Please enter a Document class.");
            }
            if (string.IsNullOrWhiteSpace(this.lstRepository.Text)) {
                this.lstRepository.Focus();
                throw new System.Exception("Please enter an ArchiveLink Repository.");
            }
            switch (this.radArchivingScenario.SelectedIndex) {
                case (int)MiroNor.ArchivingScenario.Late:
                    if (Guid.Empty.Equals(((Field)this.lstLateBarcode.SelectedItem).Id)) {
                        this.radArchivingScenario.SelectedIndex = (int)MiroNor.ArchivingScenario.Late;
                        this.lstLateBarcode.Focus();
                        throw new System.Exception("Please select an index field for Barcode.");
                    }
                    break;
                case (int)MiroNor.ArchivingScenario.Early:
                    if (Guid.Empty.Equals(((Field)this.lstEarlyBarcode.SelectedItem).Id)) {
                        this.radArchivingScenario.SelectedIndex = (int)MiroNor.ArchivingScenario.Early;
                        this.lstEarlyBarcode.Focus();
                        throw new System.Exception("Please select an index field for Barcode.");
                    }
                    break;
                case (int)MiroNor.ArchivingScenario.EarlyWorkflow:
                    // The formula parts are joined before the whitespace test. For example, {" ",
                    // ""} joins to " " and is rejected.
                    if (null == this.txtDocumentType.Value || string.IsNullOrWhiteSpace(string.Concat(this.txtDocumentType.Value))) {
                        this.txtDocumentType.Focus();
                        throw new System.Exception("Please enter a Workflow document type.");
                    }
                    break;
            }
        }

        /// <summary>
        /// Only client, user, password, language and server are required. System number, gateway
        /// host and gateway service are passed on unchecked.
        /// </summary>
        private void CheckConnectionSettings() {
            if (string.IsNullOrWhiteSpace(this.txtClientNumber.Text)) {
                this.txtClientNumber.Focus();
                throw new System.Exception("Please enter a Client number.");
            }
            if (string.IsNullOrWhiteSpace(this.txtUserName.Text)) {
                this.txtUserName.Focus();
                throw new System.Exception("Please enter a User name.");
            }
            if (string.IsNullOrWhiteSpace(this.txtPassword.Text)) {
                this.txtPassword.Focus();
                throw new System.Exception("Please enter a Password.");
            }
            // SelectedIndex is -1 when the typed text matches none of the list items. A code
            // outside EN, DE, ES, FR, IT, such as "NL", is rejected.
            if (-1 == this.lstLanguage.SelectedIndex) {
                this.lstLanguage.Focus();
                throw new System.Exception("Please enter a two letter language code.");
            }
            if (string.IsNullOrWhiteSpace(this.txtSapServer.Text)) {
                this.txtSapServer.Focus();
                throw new System.Exception("Please enter a SAP server.");
            }
        }

        private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e) {
            // Paste is offered only when the clipboard holds data that reads back as
            // ExportToSapSettings.
            this.mnuPaste.Enabled = (null != RaltaVik.Extensions.ClipBoard.FromClipboard<ExportToSapSettings>());
        }

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // The copy starts from a deep copy of the loaded settings, so the unsaved edits go to
            // the clipboard without changing m_Settings. Anything Save does not write keeps its
            // loaded value.
            ExportToSapSettings settings = m_Settings.DeepCopy();
            try {
                this.Save(settings);
                RaltaVik.Extensions.ClipBoard.ToClipboard(settings);
            } catch {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Unable to copy to clipboard.", this.Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            ExportToSapSettings settings = RaltaVik.Extensions.ClipBoard.FromClipboard<ExportToSapSettings>();
            if (null != settings) {
                // Pasted values only fill the controls; they reach m_Settings only through OK.
                this.Display(settings);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e) {
            System.Diagnostics.Process.Start(@"https://www.vendor.example/metaserver/help/export/030-050");
        }

        private void txtPassword_Properties_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            // Pressing the visible glyph shows the plain text; the mouse-up handler below masks it
            // again.
            this.txtPassword.Properties.PasswordChar = '\0';
        }

        private void txtPassword_Properties_MouseUp(object sender, MouseEventArgs e) {
            this.txtPassword.Properties.PasswordChar = '#';
        }

        /// <summary>
        /// Runs only while the glyph is hidden. Editing a stored password wipes it instead of
        /// partly revealing it.
        /// </summary>
        private void txtPassword_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) {
            if (!this.txtPassword.Properties.Buttons[1].Visible) {
                // Example: with "secret" stored, a backspace gives "secre"; its length is not 1,
                // so the value becomes empty. Replacing the whole text with one typed character
                // keeps that character.
                if (!string.IsNullOrEmpty(m_Password) && (string)e.OldValue == m_Password && ((string)e.NewValue).Length != 1) {
                    e.NewValue = string.Empty;
                }
                if (m_Password != (string)e.NewValue) {
                    // The glyph is made visible before Text is set. Any nested EditValueChanging
                    // then finds it visible and returns, and from here on the user's own password
                    // can be revealed.
                    this.txtPassword.Properties.Buttons[1].Visible = true;
                    this.txtPassword.Text = (string)e.NewValue;
                    m_Password = "";
                }
            }
        }

        private void chkLog_MouseUp(object sender, MouseEventArgs e) {
            // Only a mouse click triggers the warning; toggling the box with the keyboard does
            // not.
            if (this.chkLog.Checked) {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, EvlaNia.DebugInfo.Log.WarningMessage(m_ServerInfo, m_AppSettings.ModuleLabel), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnCertificate_Click(object sender, EventArgs e) {
            using (new RaltaVik.WaitCursor(this)) {
                // As in btnConnect_Click, the title tells whether a failure came from missing
                // input or from the send itself.
                string title = "Missing information";
                try {
                    this.CheckConnectionSettings();
                    if (string.IsNullOrEmpty(this.lstRepository.Text.Trim())) {
                        this.lstRepository.Focus();
                        throw new System.Exception("Please enter an ArchiveLink Repository.");
                    }
                    title = "Failed to send certificate";
                    // The repository is checked trimmed but passed as typed.
                    SapConnector.SendCertificate(EvlaNia.DebugInfo.Log.FileName(this.chkLog.Checked, m_AppSettings.ModuleLabel, "Sap", ".Log"), this.txtClientNumber.Text.Trim(), this.txtUserName.Text.Trim(), this.txtPassword.Text.Trim(), this.txtSapServer.Text.Trim(), Convert.ToInt32(this.txtSystemNumber.EditValue), this.txtGatewayHost.Text.Trim(), this.txtGatewayService.Text.Trim(), this.lstLanguage.Text.Trim(), this.lstRepository.Text);
                    DevExpress.XtraEditors.XtraMessageBox.Show("Certificate successfully sent.", "Send Certificate", MessageBoxButtons.OK, MessageBoxIcon.Information);
                } catch (System.Exception exc) {
                    DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
