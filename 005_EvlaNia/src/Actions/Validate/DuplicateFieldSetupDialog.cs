/*
 * Edits a DuplicateFieldSettings in a small dialog. The constructor shows the given object's
 * tooltip, and Copy and Paste move settings through the clipboard without changing that object.
 * Only OK writes the text box back into it. Display and Save are the two places that map between
 * the object and the control.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;

using Rectangle = System.Drawing.Rectangle;

namespace EvlaNia.Actions.Validate
{
    public partial class DuplicateFieldSetupDialog : XtraForm
    {
        readonly AppSettings m_AppSettings;
        readonly DuplicateFieldSettings m_Settings;

        void Display(DuplicateFieldSettings settings)
        {
            // Validation
            txtTooltip.Text = settings.Tooltip;
        }

        void Save(DuplicateFieldSettings settings)
        {
            // Validation
            settings.Tooltip = txtTooltip.Text;
        }

        public DuplicateFieldSetupDialog(AppSettings appSettings, DuplicateFieldSettings settings)
        {
            InitializeComponent();
            Opacity = 0;

            m_AppSettings = appSettings;
            m_Settings = settings;           

            Display(m_Settings);
        }

        /// <summary>
        /// Lets the user widen but not heighten the form, with window settings looked up by the
        /// form's Name.
        /// </summary>
        private void DuplicateFieldSetupDialog_Load(object sender, EventArgs e)
        {
            // Sizable window logic
            this.AllowResize(m_AppSettings.WindowSettings(this.Name), XtraFormExtension.ResizeMode.WidthOnly);
        }

        private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Paste is enabled only when the clipboard currently holds a readable
            // DuplicateFieldSettings.
            mnuPaste.Enabled = null != ClipBoard.FromClipboard<DuplicateFieldSettings>();
        }

        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The deep copy is filled from the text box, so unsaved edits go to the clipboard
            // while m_Settings stays as it was.
            var copy = m_Settings.DeepCopy();
            try
            {
                Save(copy);
                ClipBoard.ToClipboard(copy);
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", this.Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            DuplicateFieldSettings settings = ClipBoard.FromClipboard<DuplicateFieldSettings>();
            if (null != settings)
            {
                // Only the text box changes here; m_Settings takes the pasted value when OK is
                // pressed.
                Display(settings);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Reset to None first so that an exception from CheckSettings or Save keeps the dialog
            // open and shows a message; setting OK afterwards closes it.
            DialogResult = DialogResult.None;
            try
            {
                CheckSettings();

                Save(m_Settings);
                DialogResult = DialogResult.OK;
            }
            catch(Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, this.Text);
            }
        }

        void CheckSettings()
        {
            DialogResult = DialogResult.None;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Process.Start(@"https://help.vendor.example/metaserver/help/validate/040-080/#03-14");
        }   

    }// class
}
