/*
 * Shows barcode image-processing options held in a SoftekSettings object and writes them back into
 * that same object. The constructor builds the controls, stores both settings references and
 * copies each setting into its control through Display. Only the OK handler calls Save, so Cancel,
 * which closes through the designer's DialogResult.Cancel, leaves the settings object unchanged.
 */
using RaltaVik;
using RaltaVik.Extensions;
using System;
using System.Windows.Forms;

namespace EvlaNia.Actions.Extract.Extract.Barcode
{
    public partial class AdvancedImageProcessingSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        private readonly AppSettings m_AppSettings;
        private readonly SoftekSettings m_Settings;

        public AdvancedImageProcessingSetupDialog( AppSettings appSettings, SoftekSettings settings, EvlaNia.MetaServer.ServerInfo serverInfo, DateTime setupStart, Field[] fields )
        {
            this.InitializeComponent();
            this.Opacity = 0;

            // The names are assigned before Display sets lstOtherSettings.Value, so the list
            // already holds its names when the stored other settings arrive.
            this.lstOtherSettings.SettingNames = new string[]
            {
                "Code128SearchLevel",
                "DotDataMatrixSupport",
                "EdgeThreshold",
                "MedianFilterBias",
                "MedianFilterLevel",
                "QRCodeAutoMedianFilter",
                "QRCodeByteMode",
                "QRCodeReadInverted",
                "UseOld1DAlgorithms",
            };

            this.m_AppSettings = appSettings;
            this.m_Settings = settings;

            this.Display( this.m_Settings );
        }

        private void AdvancedImageProcessingSetupDialog_Load( object sender, EventArgs e )
        {
            // The window settings are looked up by the form's Name, which the designer sets to
            // "AdvancedImageProcessingSetupDialog".
            this.AllowResize( this.m_AppSettings.WindowSettings( this.Name ), XtraFormExtension.ResizeMode.WidthAndHeight, -1, -1, true );
        }

        private void btnOK_Click( object sender, EventArgs e )
        {
            this.Save( m_Settings );
            // btnOK has no DialogResult of its own, so this assignment closes the modal dialog. If
            // Save throws, the dialog stays open.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Each field maps to one control. Save mirrors this mapping field for field, so a field
        /// added here must also be added there.
        /// </summary>
        private void Display( SoftekSettings settings )
        {
            this.chkDespeckle.Checked = settings.Despeckle;
            this.txtFastScanLineJump.Value = settings.FastScanLineJump;
            this.txtGammaCorrection.Value = settings.GammaCorrection;
            this.txtLineJump.Value = settings.LineJump;
            this.chkMedianFilter.Checked = settings.MedianFilter;
            this.txtNoiseReduction.Value = settings.NoiseReduction;
            this.chkSkewedDatamatrix.Checked = settings.SkewedDatamatrix;
            this.chkSkewedLinear.Checked = settings.SkewedLinear;
            this.txtTimeout.Value = settings.TimeoutSeconds;
            this.chkUseFastScan.Checked = settings.UseFastScan;
            this.chkUseOverSampling.Checked = settings.UseOverSampling;
            this.lstOtherSettings.Value = settings.OtherSettings;
        }

        private void Save( SoftekSettings settings )
        {
            settings.Despeckle = this.chkDespeckle.Checked;
            // Convert.ToInt32 on a decimal rounds to the nearest whole number, with ties going to
            // the even one, so 2.5 becomes 2. The "##0" edit mask normally keeps the values whole
            // anyway.
            settings.FastScanLineJump = Convert.ToInt32( this.txtFastScanLineJump.Value );
            settings.GammaCorrection = Convert.ToInt32( this.txtGammaCorrection.Value );
            settings.LineJump = Convert.ToInt32( this.txtLineJump.Value );
            settings.MedianFilter = this.chkMedianFilter.Checked;
            settings.NoiseReduction = Convert.ToInt32( this.txtNoiseReduction.Value );
            settings.SkewedDatamatrix = this.chkSkewedDatamatrix.Checked;
            settings.SkewedLinear = this.chkSkewedLinear.Checked;
            settings.TimeoutSeconds = Convert.ToInt32( this.txtTimeout.Value );
            settings.UseFastScan = this.chkUseFastScan.Checked;
            settings.UseOverSampling = this.chkUseOverSampling.Checked;
            settings.OtherSettings = this.lstOtherSettings.Value;
        }
    }
}
