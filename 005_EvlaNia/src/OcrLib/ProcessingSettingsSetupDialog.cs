/*
 * Shows a ProcessingSettings object in the dialog's rotate and speed lists and its check boxes,
 * and writes the edited values back. The constructor displays the settings it receives. OK is the
 * only path that writes into that object. Copy and paste move settings through the clipboard:
 * copying captures the values on screen, and pasting only changes the display, so nothing is
 * stored until OK.
 */
namespace EvlaNia.OcrLib
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using RaltaVik;
    using RaltaVik.Extensions;

    public partial class ProcessingSettingsSetupDialog : XtraForm
    {
        private readonly AppSettings m_AppSettings;
        private readonly ProcessingSettings m_Settings;

        private void Display(ProcessingSettings settings)
        {
            // Each enum is cast straight to a list index, so the enum values must match the order
            // of the list items set in the designer.
            lstRotate.SelectedIndex = (int)settings.RotateType;
            chkDeskew.Checked = settings.Deskew;
            chkInvertText.Checked = settings.InvertText;
            chkInvertPage.Checked = settings.InvertPage;
            lstSpeed.SelectedIndex = (int)settings.SpeedType;
            chkRejectRubbish.Checked = settings.RejectRubbish;
            chkMergeBreakChars.Checked = settings.MergeBreakChars;
            chkOcrB.Checked = settings.OcrB;
            chkSectionPage.Checked = settings.SectionPage;
        }

        private void Save(ProcessingSettings settings)
        {
            settings.RotateType = (ExtractTextSettings.Rotate)lstRotate.SelectedIndex;
            settings.Deskew = chkDeskew.Checked;
            settings.InvertText = chkInvertText.Checked;
            settings.InvertPage = chkInvertPage.Checked;
            settings.SpeedType = (ExtractTextSettings.Speed)lstSpeed.SelectedIndex;
            settings.RejectRubbish = chkRejectRubbish.Checked;
            settings.MergeBreakChars = chkMergeBreakChars.Checked;
            settings.OcrB = chkOcrB.Checked;
            settings.SectionPage = chkSectionPage.Checked;
        }

        #region Construction

        public ProcessingSettingsSetupDialog(AppSettings appSettings, ProcessingSettings settings)
        {
            InitializeComponent();

            // Keeps the window invisible until the Load handler has applied the size stored under
            // the form's Name.
            this.Opacity = 0; // Get this message pump up and running before resizing below

            m_AppSettings = appSettings;
            m_Settings = settings;

            Display(m_Settings);
        }

        private void ProcessingSettingsSetupDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name));
        }

        #endregion

        #region Events

        #region General

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If Save throws, the result stays None and the dialog stays open instead of closing
            // with a partly written object.
            DialogResult = DialogResult.None;

            Save(m_Settings);

            DialogResult = DialogResult.OK;
        }

        #endregion

        #region Copy / Paste settings

        private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Paste is enabled only when the clipboard currently holds something that reads back
            // as ProcessingSettings.
            mnuPaste.Enabled = ClipBoard.FromClipboard<ProcessingSettings>() != null;
        }

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The values on screen are saved into a deep copy, so copying never changes m_Settings
            // before OK.
            ProcessingSettings copied = m_Settings.DeepCopy();

            try
            {
                Save(copied);

                ClipBoard.ToClipboard(copied);
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ProcessingSettings pasted = ClipBoard.FromClipboard<ProcessingSettings>();

            if (pasted != null)
            {
                // Only the controls change here; m_Settings is updated only if the user then
                // presses OK.
                Display(pasted);
            }
        }

        #endregion

        #region Help

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help page with the system's default handler for the address.
            Process.Start("https://help.example/metaserver/help/validate/040-080/#04-04");
        }

        #endregion

        #endregion
    }
}
