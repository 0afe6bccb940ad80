/*
 * Lets the user edit a barcode-reader settings object in place. The constructor copies its values
 * into the controls through Display. OK writes the controls back through Save before closing,
 * while Cancel closes through the button's preset DialogResult without writing anything, so the
 * object keeps its old values. Load applies the stored window settings kept under the form's Name.
 */
using System;
using System.Windows.Forms;
using RaltaVik.Extensions;
using EvlaNia.MetaServer;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace EvlaNia.Actions.Extract.Extract.Barcode
{
    public partial class AdvancedBarcodeSetupDialog : XtraForm
    {
        /// <summary>
        /// Supplies the per-window settings used when the form loads.
        /// </summary>
        readonly RaltaVik.AppSettings m_AppSettings;
        /// <summary>
        /// Caller-owned object that Save changes directly, so the caller sees the edits without a
        /// return value.
        /// </summary>
        readonly RaltaVik.SoftekSettings m_Settings;

        /// <summary>
        /// Fills the controls from the settings. Scan direction goes through CheckList, and Save
        /// reads it back with ListChecked, so the two must stay matched.
        /// </summary>
        void Display(RaltaVik.SoftekSettings settings)
        {
            // Barcodes at top of page.
            chkBarcodesAtTopOfPage.Checked = settings.BarcodesAtTopOfPage;
            // Convert UPC-E to EAN13.
            chkConvertUPCEToEAN13.Checked = settings.ConvertUPCEToEAN13;
            // Error correction.
            chkErrorCorrection.Checked = settings.ErrorCorrection;
            // Max length.
            txtMaxLength.Value = settings.MaxLength;
            // Min length.
            txtMinLength.Value = settings.MinLength;
            // Min separation.
            txtMinSeparation.Value = settings.MinSeparation;
            // Min space bar width.
            txtMinSpaceBarWidth.Value = settings.MinSpaceBarWidth;
            // Pattern.
            txtPattern.Text = settings.Pattern;
            // Quiet zone size.
            txtQuietZoneSize.Value = settings.QuietZoneSize;
            // Read numeric.
            chkReadNumeric.Checked = settings.ReadNumeric;
            // Scan direction.
            lstScanDirection.CheckList(settings.ScanDirection);
        }
        /// <summary>
        /// Converts the spin values with Convert.ToInt32. The designer masks and maximums (4, 100,
        /// 300, 9999) keep them whole and small, so the conversion cannot overflow.
        /// </summary>
        void Save(RaltaVik.SoftekSettings settings)
        {
            // Barcodes at top of page.
            settings.BarcodesAtTopOfPage = chkBarcodesAtTopOfPage.Checked;
            // Convert UPC-E to EAN13.
            settings.ConvertUPCEToEAN13 = chkConvertUPCEToEAN13.Checked;
            // Error correction.
            settings.ErrorCorrection = chkErrorCorrection.Checked;
            // Max length.
            settings.MaxLength = Convert.ToInt32(txtMaxLength.Value);
            // Min length.
            settings.MinLength = Convert.ToInt32(txtMinLength.Value);
            // Min separation.
            settings.MinSeparation = Convert.ToInt32(txtMinSeparation.Value);
            // Min space bar width.
            settings.MinSpaceBarWidth = Convert.ToInt32(txtMinSpaceBarWidth.Value);
            // Pattern.
            settings.Pattern = txtPattern.Text;
            // Quiet zone size.
            settings.QuietZoneSize = Convert.ToInt32(txtQuietZoneSize.Value);
            // Read numeric.
            settings.ReadNumeric = chkReadNumeric.Checked;
            // Scan direction.
            settings.ScanDirection = lstScanDirection.ListChecked();
        }

        public AdvancedBarcodeSetupDialog(RaltaVik.AppSettings appSettings, RaltaVik.SoftekSettings settings,
                                          ServerInfo serverInfo, DateTime setupStart, Field[] fields
                                          )
        {
            InitializeComponent();

            // The form starts fully transparent.
            Opacity = 0d;

            m_AppSettings = appSettings;
            m_Settings = settings;

            // Runs after the fields are assigned so Display can read the settings.
            Display(m_Settings);
        }

        private void AdvancedBarcodeSetupDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None, -1, -1, true);
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            Save(m_Settings);
            // Setting DialogResult on the modal form closes it. btnOK has no preset DialogResult,
            // so Save runs first.
            DialogResult = DialogResult.OK;
        }
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help page for this dialog as a URL.
            System.Diagnostics.Process.Start("https://www.docs-vendor.example/metaserver/help/extract/120-110/#03-02");
        }
    }
}
