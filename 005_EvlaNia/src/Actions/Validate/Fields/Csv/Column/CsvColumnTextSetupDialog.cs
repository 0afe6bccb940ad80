/*
 * Sets up one text column of a CSV validation as a modal dialog. The constructor copies the given
 * CsvColumnText into the controls through Display, and OK checks the label and writes every
 * control back into that same object through Save. Extract-text settings, text-type settings and
 * the blacklist are edited in private copies by sub-dialogs and only handed to the settings object
 * by Save. The Settings menu copies the current control state to the clipboard or shows a pasted
 * one. Change handlers enable or disable controls that depend on a check box or list choice.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.MetaServer;
using EvlaNia.OcrLib;
using EvlaNia.TextType;

namespace EvlaNia.Actions.Validate.Fields.Csv.Column
{
    public partial class CsvColumnTextSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        private ExtractTextSettings m_ExtractTextSettings = new ExtractTextSettings();
        private readonly AppSettings m_AppSettings = null;
        private readonly CsvColumnText m_Settings = null;
        private readonly ServerInfo m_ServerInfo = null;
        private readonly Field[] m_Fields = null;
        // Blacklist edits are made in this copy and only handed back to the settings by Save.
        private readonly BlacklistSettings m_Blacklist = null;
        private System.Collections.Generic.IDictionary<Guid, byte[]> m_TextTypesSettings = null;

        public CsvColumnTextSetupDialog(AppSettings appSettings, CsvColumnText settings, ServerInfo serverInfo,
            string columnNumber, Field[] fields, Field[] columns)
        {
            InitializeComponent();

            Opacity = 0;
            m_AppSettings = appSettings;
            m_Settings = settings;
            m_ServerInfo = serverInfo;
            m_Fields = fields;
            m_Blacklist = settings.Blacklist.DeepCopy();

            // The title joins the column number and the stored label, so column "3" labelled
            // "Amount" reads "3 Amount - Setup".
            Text = columnNumber + " " + settings.Label + " - Setup";

            // The list must be filled before Display runs, because Display selects the stored type
            // from these items.
            lstTextType.Properties.Items.AddRange(TextTypes.ForValidate());

            Display(m_Settings);
        }

        private void Display(CsvColumnText settings)
        {
            txtLabel.Text = settings.Name;
            // The list index is the FieldView value, so the items' order must match that enum.
            lstView.SelectedIndex = (int)settings.View;
            chkExtractText.Checked = settings.AllowExtractText;
            // The list holds "Zoom" at index 0 and "Select Text" at index 1, so DefaultTool 0
            // shows index 1 and DefaultTool 1 shows index 0; Save applies the same inversion.
            lstDefaultTool.SelectedIndex = 1 - settings.DefaultTool;
            // Deep copies let the sub-dialogs edit these settings while Cancel still leaves the
            // caller's object untouched.
            m_ExtractTextSettings = settings.ExtractTextSettings.DeepCopy();
            chkAlwaysCheck.Checked = settings.AlwaysCheck;
            chkRequired.Checked = settings.Required;
            chkCheckIfBlank.Checked = settings.CheckIfBlank;
            chkCheckIfNotBlank.Checked = settings.CheckIfNotBlank;
            chkUppercase.Checked = settings.Uppercase;
            chkAlignRight.Checked = settings.AlignRight;
            m_TextTypesSettings = settings.TextTypesSettings.DeepCopy();
            lstTextType.SelectTypeId(settings.TextTypeId);
            chkBlacklist.Checked = settings.Blacklist.Enabled;
            lstCursor.SelectedIndex = (int)settings.CursorInfo;
        }

        private void Save(CsvColumnText settings)
        {
            settings.Name = txtLabel.Text.Trim();
            settings.View = (FieldView)lstView.SelectedIndex;
            settings.AllowExtractText = chkExtractText.Checked;
            settings.DefaultTool = 1 - lstDefaultTool.SelectedIndex;
            settings.ExtractTextSettings = m_ExtractTextSettings;
            settings.AlwaysCheck = chkAlwaysCheck.Checked;
            settings.Required = chkRequired.Checked;
            settings.CheckIfBlank = chkCheckIfBlank.Checked;
            settings.CheckIfNotBlank = chkCheckIfNotBlank.Checked;
            settings.Uppercase = chkUppercase.Checked;
            settings.AlignRight = chkAlignRight.Checked;
            settings.TextTypesSettings = m_TextTypesSettings;
            // With no type selected, the stored id becomes Guid.Empty.
            settings.TextTypeId = ((ITextType)lstTextType.SelectedItem)?.TypeId ?? Guid.Empty;
            settings.Blacklist = m_Blacklist;
            // Enabled is set after the hand-over, so it lands on the blacklist object the settings
            // now hold.
            settings.Blacklist.Enabled = chkBlacklist.Checked;
            settings.CursorInfo = (FieldCursorInfo)lstCursor.SelectedIndex;
        }

        private void CsvColumnTextSetupDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(this.Name));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Resetting to None keeps the dialog open when the check or Save throws; only a clean
            // run sets OK and closes it.
            DialogResult = DialogResult.None;
            try
            {
                CheckSettings();
                Save(m_Settings);
                DialogResult = DialogResult.OK;
            }
            catch (Exception rexception)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, rexception.Message, Text);
            }
        }

        private void CheckSettings()
        {
            // Focus moves to the label box before the throw, so the user lands on the field named
            // in the message that btnOK_Click shows.
            if (string.IsNullOrWhiteSpace(txtLabel.Text))
            {
                txtLabel.Focus();
                throw new Exception("Please enter the label.");
            }
        }

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is offered only when the clipboard yields a CsvColumnText.
            mnuPaste.Enabled = ClipBoard.FromClipboard<CsvColumnText>() != null;
        }

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Save fills a copy, so copying takes the unconfirmed control state without changing
            // m_Settings.
            var settings = m_Settings.DeepCopy<CsvColumnText>();

            try
            {
                Save(settings);
                ClipBoard.ToClipboard(settings);
            }
            catch
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CsvColumnText settings = ClipBoard.FromClipboard<CsvColumnText>();
            if (settings != null)
            {
                // Pasting only refreshes the controls; nothing reaches m_Settings until OK.
                Display(settings);
            }
        }

        private void lstView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 2 is "Read only", which disables the whole settings panel.
            panelSettings.Enabled = (2 != lstView.SelectedIndex);
        }

        private void chkExtractText_CheckedChanged(object sender, EventArgs e)
        {
            // The test button is enabled along with the others but stays hidden because it is not
            // visible.
            foreach (var control in new Control[] { btnExtractText, btnTestExtractText, lblDefaultTool, lstDefaultTool })
            {
                control.Enabled = chkExtractText.Checked;
            }
        }

        private void btnExtractText_Click(object sender, EventArgs e)
        {
            using (var dialog = new ExtractTextSetupDialog(m_AppSettings, m_ExtractTextSettings, m_ServerInfo))
            {
                dialog.ShowDialog();
            }
        }

        private void lstTextType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Button 1 is the ellipsis "Setup" button, usable only when the selected type reports
            // it has a setup.
            lstTextType.Properties.Buttons[1].Enabled = (lstTextType.SelectedItem != null) && ((ITextType)(lstTextType.SelectedItem)).HasSetup;
        }

        private void lstTextType_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                // The selected type is rebuilt from the copied settings dictionary, so the setup
                // starts from earlier edits.
                var textType = (ITextType)TextDeserializer.Deserialize(m_TextTypesSettings, (ISerializable)lstTextType.SelectedItem);
                if (textType.Setup(m_AppSettings, m_ServerInfo, new Field[0], true))
                {
                    // Only a confirmed setup is written back to the copied dictionary; Save passes
                    // it on later.
                    TextSerializer.Serialize(m_TextTypesSettings, (ISerializable)textType);
                }
            }
        }

        private void chkBlacklist_CheckedChanged(object sender, EventArgs e)
        {
            foreach (var control in new Control[] { btnBlacklist })
            {
                control.Enabled = chkBlacklist.Checked;
            }
        }

        private void btnBlacklist_Click(object sender, EventArgs e)
        {
            m_Blacklist.Setup(m_AppSettings, this, m_Fields);
        }

        private void chkAlwaysCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Always check disables the blank and not-blank boxes, but their checked states are
            // still saved.
            foreach (var control in new[] { chkCheckIfBlank, chkCheckIfNotBlank })
            {
                control.Enabled = !chkAlwaysCheck.Checked;
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help page through the shell, which hands the address to the default
            // handler.
            System.Diagnostics.Process.Start(@"https://www.dorrenia.com/metaserver/help/validate/040-080");
        }
    }
}
