/*
 * Edits an array of up to 24 file-source labels held in a FileSourceLabelsSettings object, one
 * TextEdit per array index. The constructor loads the labels into the boxes with Display, and OK
 * writes them back into the same settings object with Save. Copy and Paste move labels through the
 * clipboard via a separate settings copy, so neither touches the caller's object until OK
 * succeeds.
 */
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Dialogs
{
    public partial class FileSourceLabelsDialog : DevExpress.XtraEditors.XtraForm
    {
        #region Private Properties

        private readonly AppSettings m_AppSettings = null;

        private string[] txtLabels
        {
            get 
            { 
                // Each read trims every box, so saved labels never keep leading or trailing
                // spaces; the hidden boxes 0 to 3 are read and saved like the rest.
                return txtLabel.Select(f => f.Text.Trim()).ToArray(); 
            }

            set
            { 
                // Copies only as many entries as both sides hold: a 30-entry array fills all 24
                // boxes and drops 6, while a 10-entry array fills boxes 0 to 9.
                for(int i = 0; i < value.Length && i < txtLabel.Length; i++)
                    txtLabel[i].Text = value[i];
                // Clears the boxes past the end of a shorter array so no text from earlier
                // settings stays behind.
                for (int i = value.Length; i < txtLabel.Length; i++)
                    txtLabel[i].Text = string.Empty;
            }
        }

        private DevExpress.XtraEditors.TextEdit[] txtLabel
        {
            get 
            { 
                // Array position equals label index, so reordering this list changes which setting
                // each box edits.
                return new DevExpress.XtraEditors.TextEdit[] {  txtLabel0, txtLabel1,
                    txtLabel2, txtLabel3, txtLabel4, txtLabel5, txtLabel6, txtLabel7, txtLabel8, txtLabel9, txtLabel10, txtLabel11, txtLabel12, txtLabel13, txtLabel14, txtLabel15, 
                    txtLabel16, txtLabel17, txtLabel18, txtLabel19, txtLabel20, txtLabel21, txtLabel22, txtLabel23 }; 
            }
        }

        private readonly FileSourceLabelsSettings m_Settings = null;

        #endregion

        #region Private Methods

        private void Display(FileSourceLabelsSettings settings)
        {
            txtLabels = settings.Labels;
        }

        private void Save(FileSourceLabelsSettings settings)
        {
            settings.Labels = txtLabels;
        }

        #endregion

        #region XtraForm Constructor

        public FileSourceLabelsDialog(AppSettings appSettings, FileSourceLabelsSettings settings)
        {
            // The boxes must exist before Display writes into them.
            InitializeComponent();
            Opacity = 0;
            m_AppSettings = appSettings;
            m_Settings = settings;
            Display(m_Settings);
        }

        #endregion

        #region Form Events

        private void FileSourceLabelsDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The OK button's designer result is Cancel, so this is reset to None; if Save throws,
            // the dialog stays open and only a successful save closes it with OK.
            DialogResult = System.Windows.Forms.DialogResult.None;
            try
            {
                Save(m_Settings);
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception exception) 
            { 
                XtraMessageBox.Show(this, exception.Message, Text); 
            }
        }

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is offered only when the clipboard yields a FileSourceLabelsSettings object.
            mnuPaste.Enabled = ClipBoard.FromClipboard<FileSourceLabelsSettings>() != null;
        }

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The on-screen edits are saved into a deep copy, so copying leaves m_Settings
            // unchanged.
            FileSourceLabelsSettings settings = m_Settings.DeepCopy();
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
            FileSourceLabelsSettings settings = ClipBoard.FromClipboard<FileSourceLabelsSettings>();
            // Pasted labels only fill the boxes; they reach m_Settings only when OK is pressed.
            if (settings != null)
                Display(settings);
        }

        #endregion
    }
}
