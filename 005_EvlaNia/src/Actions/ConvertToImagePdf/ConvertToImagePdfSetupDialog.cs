/*
 * Modal dialog that edits a ConvertToImagePdfSettings object in place. The constructor shows the
 * object's Description and JpegQuality in the controls. OK runs CheckSettings and then writes the
 * trimmed control values back into that same object. If either step throws, the message is shown
 * and the dialog stays open. Copy saves the current control values into a deep copy and puts it on
 * the clipboard. Paste only fills the controls, so m_Settings changes only when OK succeeds.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Actions.ConvertToFormat;

namespace EvlaNia.Actions.ConvertToImagePdf
{
    public partial class ConvertToImagePdfSetupDialog : XtraForm
    {
        readonly AppSettings m_AppSettings;
        readonly ConvertToImagePdfSettings m_Settings;

        void Display(ConvertToImagePdfSettings settings)
        {
            txtDescription.Text = settings.Description;
            txtJpegLevel.Text = Convert.ToString(settings.JpegQuality);
        }

        void Save(ConvertToImagePdfSettings settings)
        {
            settings.Description = txtDescription.Text.Trim();
            // Convert.ToInt32 throws on empty or non-numeric text; btnOK_Click and
            // mnuCopy_ItemClick both catch that.
            settings.JpegQuality = Convert.ToInt32(txtJpegLevel.Text.Trim());
        }

        public ConvertToImagePdfSetupDialog(AppSettings appSettings, ConvertToImagePdfSettings settings, string actionNumber = "")
        {
            InitializeComponent();
            Opacity = 0;

            // For example, action number "3" gives "3 <Label> - Setup"; an empty number gives
            // "<Label> - Setup".
            Text = string.IsNullOrEmpty(actionNumber) ? settings.Label + " - Setup" : actionNumber + " " + settings.Label + " - Setup";

            m_AppSettings = appSettings;
            m_Settings = settings;
            Display(m_Settings);
        }

        private void ConvertToImagePdfSetupDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly, -1, -1, true);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Reset to None so that an exception keeps the form open; OK is set only after Save
            // succeeds.
            DialogResult = DialogResult.None;

            try
            {
                CheckSettings();
                Save(m_Settings);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// Has no checks, so a bad JPEG value is caught only by the parse in Save.
        /// </summary>
        void CheckSettings()
        {
        }

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is enabled only when the clipboard yields a non-null
            // ConvertToImagePdfSettings.
            mnuPaste.Enabled = ClipBoard.FromClipboard<ConvertToImagePdfSettings>() != null;
        }

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The copy is taken so that copying leaves m_Settings untouched while Save overwrites
            // its description and quality.
            ConvertToImagePdfSettings settings = m_Settings.DeepCopy();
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
            ConvertToImagePdfSettings settings = ClipBoard.FromClipboard<ConvertToImagePdfSettings>();
            if (settings != null)
            {
                Display(settings);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.helpdesk.example/metaserver/help/convert/160-110");
        }
    }
}
