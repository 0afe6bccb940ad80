/*
 * Edits the decimal separator and sample text of a FormatTextAmount object and shows a live
 * formatted preview. The constructor loads the settings into the text boxes with Display. Edits
 * reach the caller's object only when OK passes CheckSettings and Save writes the boxes back. Copy
 * puts a deep copy, filled from the boxes, on the clipboard. Paste loads a clipboard object into
 * the boxes only, so the stored settings stay unchanged until OK.
 */
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;
using System;
using System.Windows.Forms;

namespace EvlaNia.OcrLib.Format.Amount
{
    public partial class FormatTextAmountSetupDialog : DevExpress.XtraEditors.XtraForm
    {              
        private readonly AppSettings m_AppSettings;
        /// <summary>
        /// The caller's object, changed in place only by Save after a successful OK.
        /// </summary>
        private readonly FormatTextAmount m_Settings;
              
        private void Display(FormatTextAmount settings)
        {                        
            txtDecimalSeparator.Text = settings.DecimalSeparator;
            txtExampleSource.Text = settings.Example;            
        }
      
        private void Save(FormatTextAmount settings)
        {        
            settings.DecimalSeparator = txtDecimalSeparator.Text;
            settings.Example = txtExampleSource.Text;
        }

        public FormatTextAmountSetupDialog(AppSettings appSettings, FormatTextAmount settings)
        {            
            InitializeComponent();

            Opacity = 0;

            m_AppSettings = appSettings;
            m_Settings = settings;

            // Setting the boxes raises their EditValueChanged handlers, so the preview reflects
            // the loaded values.
            Display(m_Settings);
        }
              
        private void FormatTextAmountSetupDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly);
        }

        private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Paste is enabled only when the clipboard holds a FormatTextAmount object.
            mnuPaste.Enabled = ClipBoard.FromClipboard<FormatTextAmount>() != null;
        }

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The copy is filled from the boxes, so unsaved edits go to the clipboard while
            // m_Settings stays as it was.
            var temp = m_Settings.DeepCopy();

            try
            {                             
                Save(temp);              
                temp.ToClipboard();
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }                       
        }

        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormatTextAmount temp = ClipBoard.FromClipboard<FormatTextAmount>();

            // A null result leaves the current box contents as they are.
            if (temp != null)            
                Display(temp);            
        }
        
        private void txtDecimalSeparator_EditValueChanged(object sender, EventArgs e)
        {
            UpdateExampleOutputFormat();
        }

        private void txtExampleSource_EditValueChanged(object sender, EventArgs e)
        {
            UpdateExampleOutputFormat();
        }

        private void UpdateExampleOutputFormat()
        {
            try
            {
                txtExampleOutput.Text = FormatTextAmount.Format(txtExampleSource.Text, false, decimalSeparator : txtDecimalSeparator.Text);
                // Reusing the separator box's colour undoes the red set by an earlier failure.
                txtExampleOutput.Appearance.ForeColor = txtDecimalSeparator.Properties.Appearance.ForeColor;
            }
            catch
            {
                // Any exception from Format shows Error in red instead of escaping the change
                // handler.
                txtExampleOutput.Text = "Error";
                txtExampleOutput.Appearance.ForeColor = System.Drawing.Color.Red;
            }
        }        

        private void btnOK_Click(object sender, EventArgs e)
        {            
            // Clearing DialogResult keeps the form open if the check or save throws; only full
            // success sets OK and closes it.
            DialogResult = DialogResult.None;

            try
            {
                CheckSettings();
                Save(m_Settings);               
                DialogResult = DialogResult.OK;
            }
            catch(Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        private void CheckSettings()
        {                               
            // The decimal separator symbol.
            if (string.IsNullOrEmpty(txtDecimalSeparator.Text.Trim()))
            {
                txtDecimalSeparator.Focus();
                // A separator made only of whitespace counts as empty; btnOK_Click shows this
                // message and Save is skipped.
                throw new Exception("Please enter the decimal symbol.");                
            }         
        }
        
        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://docs.example/metaserver/help/validate/040-080/#04-06-01");
        }
    }
}
