#pragma warning disable CS0109 

namespace EvlaNia.Actions.Extract.Extract.Barcode
{
    partial class AdvancedImageProcessingSetupDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( AdvancedImageProcessingSetupDialog ) );
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            this.tipFastScanLineJump = new DevExpress.XtraEditors.PictureEdit();
            this.tipSkewedDatamatrix = new DevExpress.XtraEditors.PictureEdit();
            this.tipSkewedLinear = new DevExpress.XtraEditors.PictureEdit();
            this.tipLineJump = new DevExpress.XtraEditors.PictureEdit();
            this.tipUseFastScan = new DevExpress.XtraEditors.PictureEdit();
            this.tipGammaCorrection = new DevExpress.XtraEditors.PictureEdit();
            this.tipUseOverSampling = new DevExpress.XtraEditors.PictureEdit();
            this.tipMedianFilter = new DevExpress.XtraEditors.PictureEdit();
            this.tipDespeckle = new DevExpress.XtraEditors.PictureEdit();
            this.tipNoiseReduction = new DevExpress.XtraEditors.PictureEdit();
            this.lblFastScanLineJump = new DevExpress.XtraEditors.LabelControl();
            this.txtFastScanLineJump = new DevExpress.XtraEditors.SpinEdit();
            this.lblSeconds = new DevExpress.XtraEditors.LabelControl();
            this.chkUseFastScan = new DevExpress.XtraEditors.CheckEdit();
            this.chkSkewedLinear = new DevExpress.XtraEditors.CheckEdit();
            this.chkSkewedDatamatrix = new DevExpress.XtraEditors.CheckEdit();
            this.txtNoiseReduction = new DevExpress.XtraEditors.SpinEdit();
            this.lblTimeout = new DevExpress.XtraEditors.LabelControl();
            this.chkUseOverSampling = new DevExpress.XtraEditors.CheckEdit();
            this.lblNoiseReduction = new DevExpress.XtraEditors.LabelControl();
            this.txtTimeout = new DevExpress.XtraEditors.SpinEdit();
            this.chkMedianFilter = new DevExpress.XtraEditors.CheckEdit();
            this.chkDespeckle = new DevExpress.XtraEditors.CheckEdit();
            this.txtGammaCorrection = new DevExpress.XtraEditors.SpinEdit();
            this.lblGammaCorrection = new DevExpress.XtraEditors.LabelControl();
            this.lblLineJump = new DevExpress.XtraEditors.LabelControl();
            this.txtLineJump = new DevExpress.XtraEditors.SpinEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.lblOtherSettings = new DevExpress.XtraEditors.LabelControl();
            this.tipOtherSettings = new DevExpress.XtraEditors.PictureEdit();
            this.lstOtherSettings = new global::EvlaNia.Controls.SettingsList();
            ((System.ComponentModel.ISupportInitialize)(this.tipFastScanLineJump.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipSkewedDatamatrix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipSkewedLinear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipLineJump.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipUseFastScan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipGammaCorrection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipUseOverSampling.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMedianFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDespeckle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipNoiseReduction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFastScanLineJump.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseFastScan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkewedLinear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkewedDatamatrix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoiseReduction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseOverSampling.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMedianFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDespeckle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGammaCorrection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineJump.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipOtherSettings.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tipFastScanLineJump
            // 
            this.tipFastScanLineJump.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipFastScanLineJump.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipFastScanLineJump.Location = new System.Drawing.Point( 116, 267 );
            this.tipFastScanLineJump.Name = "tipFastScanLineJump";
            this.tipFastScanLineJump.Properties.AllowFocused = false;
            this.tipFastScanLineJump.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipFastScanLineJump.Properties.Appearance.Options.UseBackColor = true;
            this.tipFastScanLineJump.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipFastScanLineJump.Size = new System.Drawing.Size( 24, 24 );
            toolTipItem1.Text = "This is the frequency with which scan lines are sampled for a fast scan.\r\nThe default value is 25, to quickly capture any easy-to-read barcodes.\r\nDecreasing the value may decrease the overall speed.";
            superToolTip1.Items.Add( toolTipItem1 );
            this.tipFastScanLineJump.SuperTip = superToolTip1;
            this.tipFastScanLineJump.TabIndex = 25;
            // 
            // tipSkewedDatamatrix
            // 
            this.tipSkewedDatamatrix.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipSkewedDatamatrix.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipSkewedDatamatrix.Location = new System.Drawing.Point( 116, 59 );
            this.tipSkewedDatamatrix.Name = "tipSkewedDatamatrix";
            this.tipSkewedDatamatrix.Properties.AllowFocused = false;
            this.tipSkewedDatamatrix.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipSkewedDatamatrix.Properties.Appearance.Options.UseBackColor = true;
            this.tipSkewedDatamatrix.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipSkewedDatamatrix.Size = new System.Drawing.Size( 24, 24 );
            toolTipItem2.Text = "When selected, skewed Datamatrix barcodes are read without the need to set Skew t" +
    "olerance.";
            superToolTip2.Items.Add( toolTipItem2 );
            this.tipSkewedDatamatrix.SuperTip = superToolTip2;
            this.tipSkewedDatamatrix.TabIndex = 5;
            // 
            // tipSkewedLinear
            // 
            this.tipSkewedLinear.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipSkewedLinear.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipSkewedLinear.Location = new System.Drawing.Point( 116, 33 );
            this.tipSkewedLinear.Name = "tipSkewedLinear";
            this.tipSkewedLinear.Properties.AllowFocused = false;
            this.tipSkewedLinear.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipSkewedLinear.Properties.Appearance.Options.UseBackColor = true;
            this.tipSkewedLinear.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipSkewedLinear.Size = new System.Drawing.Size( 24, 24 );
            toolTipItem3.Text = "When selected, skewed linear barcodes are read without the need to set Skew toler" +
    "ance.\r\nThis property only relates to Codabar, Code 25, Code 39 and Code 128 bar" +
    "codes.";
            superToolTip3.Items.Add( toolTipItem3 );
            this.tipSkewedLinear.SuperTip = superToolTip3;
            this.tipSkewedLinear.TabIndex = 3;
            // 
            // tipLineJump
            // 
            this.tipLineJump.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipLineJump.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipLineJump.Location = new System.Drawing.Point( 116, 215 );
            this.tipLineJump.Name = "tipLineJump";
            this.tipLineJump.Properties.AllowFocused = false;
            this.tipLineJump.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipLineJump.Properties.Appearance.Options.UseBackColor = true;
            this.tipLineJump.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipLineJump.Size = new System.Drawing.Size( 24, 24 );
            toolTipItem4.Text = "This is the frequency with which scan lines are sampled when searching for barcod" +
    "es.\r\nIncreasing the value will increase the speed at which an image is processe" +
    "d but may decrease the read rate.";
            superToolTip4.Items.Add( toolTipItem4 );
            this.tipLineJump.SuperTip = superToolTip4;
            this.tipLineJump.TabIndex = 20;
            // 
            // tipUseFastScan
            // 
            this.tipUseFastScan.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipUseFastScan.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipUseFastScan.Location = new System.Drawing.Point( 116, 241 );
            this.tipUseFastScan.Name = "tipUseFastScan";
            this.tipUseFastScan.Properties.AllowFocused = false;
            this.tipUseFastScan.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipUseFastScan.Properties.Appearance.Options.UseBackColor = true;
            this.tipUseFastScan.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipUseFastScan.Size = new System.Drawing.Size( 24, 24 );
            toolTipItem5.Text = resources.GetString( "toolTipItem5.Text" );
            superToolTip5.Items.Add( toolTipItem5 );
            this.tipUseFastScan.SuperTip = superToolTip5;
            this.tipUseFastScan.TabIndex = 22;
            // 
            // tipGammaCorrection
            // 
            this.tipGammaCorrection.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipGammaCorrection.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipGammaCorrection.Location = new System.Drawing.Point( 116, 85 );
            this.tipGammaCorrection.Name = "tipGammaCorrection";
            this.tipGammaCorrection.Properties.AllowFocused = false;
            this.tipGammaCorrection.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipGammaCorrection.Properties.Appearance.Options.UseBackColor = true;
            this.tipGammaCorrection.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipGammaCorrection.Size = new System.Drawing.Size( 24, 24 );
            toolTipItem6.Text = "With a value other than 100, a gamma correction is applied to color images.";
            superToolTip6.Items.Add( toolTipItem6 );
            this.tipGammaCorrection.SuperTip = superToolTip6;
            this.tipGammaCorrection.TabIndex = 8;
            // 
            // tipUseOverSampling
            // 
            this.tipUseOverSampling.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipUseOverSampling.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipUseOverSampling.Location = new System.Drawing.Point( 116, 189 );
            this.tipUseOverSampling.Name = "tipUseOverSampling";
            this.tipUseOverSampling.Properties.AllowFocused = false;
            this.tipUseOverSampling.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipUseOverSampling.Properties.Appearance.Options.UseBackColor = true;
            this.tipUseOverSampling.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipUseOverSampling.Size = new System.Drawing.Size( 24, 24 );
            toolTipItem7.Text = "This forces to sample 3 scan lines at a time and take the average pixel value. It" +
    " is useful for images containing both black and white speckles.";
            superToolTip7.Items.Add( toolTipItem7 );
            this.tipUseOverSampling.SuperTip = superToolTip7;
            this.tipUseOverSampling.TabIndex = 17;
            // 
            // tipMedianFilter
            // 
            this.tipMedianFilter.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipMedianFilter.Location = new System.Drawing.Point( 116, 163 );
            this.tipMedianFilter.Name = "tipMedianFilter";
            this.tipMedianFilter.Properties.AllowFocused = false;
            this.tipMedianFilter.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipMedianFilter.Properties.Appearance.Options.UseBackColor = true;
            this.tipMedianFilter.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipMedianFilter.Size = new System.Drawing.Size( 24, 24 );
            toolTipItem8.Text = "This filter is useful for cleaning high resolution images that contain speckles o" +
    "f black and white. It is not recommended for images where the black bars or whi" +
    "te spaces are less than 2 pixels wide.";
            superToolTip8.Items.Add( toolTipItem8 );
            this.tipMedianFilter.SuperTip = superToolTip8;
            this.tipMedianFilter.TabIndex = 15;
            // 
            // tipDespeckle
            // 
            this.tipDespeckle.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDespeckle.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDespeckle.Location = new System.Drawing.Point( 116, 137 );
            this.tipDespeckle.Name = "tipDespeckle";
            this.tipDespeckle.Properties.AllowFocused = false;
            this.tipDespeckle.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDespeckle.Properties.Appearance.Options.UseBackColor = true;
            this.tipDespeckle.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDespeckle.Size = new System.Drawing.Size( 24, 24 );
            toolTipItem9.Text = "When Noise reduction is not zero this filter removes white speckles inside the ba" +
    "rs of a barcode before removing black marks from the \r\nspaces between bars.";
            superToolTip9.Items.Add( toolTipItem9 );
            this.tipDespeckle.SuperTip = superToolTip9;
            this.tipDespeckle.TabIndex = 13;
            // 
            // tipNoiseReduction
            // 
            this.tipNoiseReduction.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipNoiseReduction.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipNoiseReduction.Location = new System.Drawing.Point( 116, 111 );
            this.tipNoiseReduction.Name = "tipNoiseReduction";
            this.tipNoiseReduction.Properties.AllowFocused = false;
            this.tipNoiseReduction.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipNoiseReduction.Properties.Appearance.Options.UseBackColor = true;
            this.tipNoiseReduction.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipNoiseReduction.Size = new System.Drawing.Size( 24, 24 );
            toolTipItem10.Text = "The filter removes marks from bitonal image. A larger value will remove larger ma" +
    "rks from the \r\nimage, but may also destroy vital barcode information. A typica" +
    "l value is 10. ";
            superToolTip10.Items.Add( toolTipItem10 );
            this.tipNoiseReduction.SuperTip = superToolTip10;
            this.tipNoiseReduction.TabIndex = 11;
            // 
            // lblFastScanLineJump
            // 
            this.lblFastScanLineJump.Location = new System.Drawing.Point( 12, 272 );
            this.lblFastScanLineJump.Name = "lblFastScanLineJump";
            this.lblFastScanLineJump.Size = new System.Drawing.Size( 95, 13 );
            this.lblFastScanLineJump.TabIndex = 24;
            this.lblFastScanLineJump.Text = "Fast scan line jump:";
            // 
            // txtFastScanLineJump
            // 
            this.txtFastScanLineJump.EditValue = new decimal( new int[] {
            0,
            0,
            0,
            0} );
            this.txtFastScanLineJump.Location = new System.Drawing.Point( 147, 269 );
            this.txtFastScanLineJump.Name = "txtFastScanLineJump";
            this.txtFastScanLineJump.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
            this.txtFastScanLineJump.Properties.Mask.EditMask = "##0";
            this.txtFastScanLineJump.Properties.MaxValue = new decimal( new int[] {
            100,
            0,
            0,
            0} );
            this.txtFastScanLineJump.Size = new System.Drawing.Size( 75, 20 );
            this.txtFastScanLineJump.TabIndex = 26;
            // 
            // lblSeconds
            // 
            this.lblSeconds.Location = new System.Drawing.Point( 228, 13 );
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size( 39, 13 );
            this.lblSeconds.TabIndex = 2;
            this.lblSeconds.Text = "seconds";
            // 
            // chkUseFastScan
            // 
            this.chkUseFastScan.Location = new System.Drawing.Point( 146, 243 );
            this.chkUseFastScan.Name = "chkUseFastScan";
            this.chkUseFastScan.Properties.Caption = "Use fast scan";
            this.chkUseFastScan.Size = new System.Drawing.Size( 127, 19 );
            this.chkUseFastScan.TabIndex = 23;
            // 
            // chkSkewedLinear
            // 
            this.chkSkewedLinear.Location = new System.Drawing.Point( 146, 35 );
            this.chkSkewedLinear.Name = "chkSkewedLinear";
            this.chkSkewedLinear.Properties.Caption = "Read skewed linear";
            this.chkSkewedLinear.Size = new System.Drawing.Size( 150, 19 );
            this.chkSkewedLinear.TabIndex = 4;
            // 
            // chkSkewedDatamatrix
            // 
            this.chkSkewedDatamatrix.Location = new System.Drawing.Point( 146, 61 );
            this.chkSkewedDatamatrix.Name = "chkSkewedDatamatrix";
            this.chkSkewedDatamatrix.Properties.Caption = "Read skewed Datamatrix";
            this.chkSkewedDatamatrix.Size = new System.Drawing.Size( 150, 19 );
            this.chkSkewedDatamatrix.TabIndex = 6;
            // 
            // txtNoiseReduction
            // 
            this.txtNoiseReduction.EditValue = new decimal( new int[] {
            0,
            0,
            0,
            0} );
            this.txtNoiseReduction.Location = new System.Drawing.Point( 147, 113 );
            this.txtNoiseReduction.Name = "txtNoiseReduction";
            this.txtNoiseReduction.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
            this.txtNoiseReduction.Properties.Mask.EditMask = "##0";
            this.txtNoiseReduction.Properties.MaxValue = new decimal( new int[] {
            100,
            0,
            0,
            0} );
            this.txtNoiseReduction.Size = new System.Drawing.Size( 75, 20 );
            this.txtNoiseReduction.TabIndex = 12;
            // 
            // lblTimeout
            // 
            this.lblTimeout.Location = new System.Drawing.Point( 12, 12 );
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size( 42, 13 );
            this.lblTimeout.TabIndex = 0;
            this.lblTimeout.Text = "Timeout:";
            // 
            // chkUseOverSampling
            // 
            this.chkUseOverSampling.Location = new System.Drawing.Point( 146, 191 );
            this.chkUseOverSampling.Name = "chkUseOverSampling";
            this.chkUseOverSampling.Properties.Caption = "Use over sampling";
            this.chkUseOverSampling.Size = new System.Drawing.Size( 127, 19 );
            this.chkUseOverSampling.TabIndex = 18;
            // 
            // lblNoiseReduction
            // 
            this.lblNoiseReduction.Location = new System.Drawing.Point( 12, 116 );
            this.lblNoiseReduction.Name = "lblNoiseReduction";
            this.lblNoiseReduction.Size = new System.Drawing.Size( 78, 13 );
            this.lblNoiseReduction.TabIndex = 10;
            this.lblNoiseReduction.Text = "Noise reduction:";
            // 
            // txtTimeout
            // 
            this.txtTimeout.EditValue = new decimal( new int[] {
            0,
            0,
            0,
            0} );
            this.txtTimeout.Location = new System.Drawing.Point( 147, 9 );
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
            this.txtTimeout.Properties.Mask.EditMask = "##0";
            this.txtTimeout.Properties.MaxValue = new decimal( new int[] {
            100,
            0,
            0,
            0} );
            this.txtTimeout.Size = new System.Drawing.Size( 75, 20 );
            this.txtTimeout.TabIndex = 1;
            // 
            // chkMedianFilter
            // 
            this.chkMedianFilter.Location = new System.Drawing.Point( 146, 165 );
            this.chkMedianFilter.Name = "chkMedianFilter";
            this.chkMedianFilter.Properties.Caption = "Median filter";
            this.chkMedianFilter.Size = new System.Drawing.Size( 127, 19 );
            this.chkMedianFilter.TabIndex = 16;
            // 
            // chkDespeckle
            // 
            this.chkDespeckle.Location = new System.Drawing.Point( 146, 139 );
            this.chkDespeckle.Name = "chkDespeckle";
            this.chkDespeckle.Properties.Caption = "Despeckle";
            this.chkDespeckle.Size = new System.Drawing.Size( 127, 19 );
            this.chkDespeckle.TabIndex = 14;
            // 
            // txtGammaCorrection
            // 
            this.txtGammaCorrection.EditValue = new decimal( new int[] {
            0,
            0,
            0,
            0} );
            this.txtGammaCorrection.Location = new System.Drawing.Point( 147, 87 );
            this.txtGammaCorrection.Name = "txtGammaCorrection";
            this.txtGammaCorrection.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
            this.txtGammaCorrection.Properties.Mask.EditMask = "##0";
            this.txtGammaCorrection.Properties.MaxValue = new decimal( new int[] {
            999,
            0,
            0,
            0} );
            this.txtGammaCorrection.Size = new System.Drawing.Size( 75, 20 );
            this.txtGammaCorrection.TabIndex = 9;
            // 
            // lblGammaCorrection
            // 
            this.lblGammaCorrection.Location = new System.Drawing.Point( 12, 90 );
            this.lblGammaCorrection.Name = "lblGammaCorrection";
            this.lblGammaCorrection.Size = new System.Drawing.Size( 90, 13 );
            this.lblGammaCorrection.TabIndex = 7;
            this.lblGammaCorrection.Text = "Gamma correction:";
            // 
            // lblLineJump
            // 
            this.lblLineJump.Location = new System.Drawing.Point( 12, 220 );
            this.lblLineJump.Name = "lblLineJump";
            this.lblLineJump.Size = new System.Drawing.Size( 49, 13 );
            this.lblLineJump.TabIndex = 19;
            this.lblLineJump.Text = "Line jump:";
            // 
            // txtLineJump
            // 
            this.txtLineJump.EditValue = new decimal( new int[] {
            0,
            0,
            0,
            0} );
            this.txtLineJump.Location = new System.Drawing.Point( 147, 217 );
            this.txtLineJump.Name = "txtLineJump";
            this.txtLineJump.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
            this.txtLineJump.Properties.Mask.EditMask = "##0";
            this.txtLineJump.Properties.MaxValue = new decimal( new int[] {
            100,
            0,
            0,
            0} );
            this.txtLineJump.Size = new System.Drawing.Size( 75, 20 );
            this.txtLineJump.TabIndex = 21;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point( 382, 426 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 75, 23 );
            this.btnCancel.TabIndex = 31;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point( 293, 426 );
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size( 75, 23 );
            this.btnOK.TabIndex = 30;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
            // 
            // lblOtherSettings
            // 
            this.lblOtherSettings.Location = new System.Drawing.Point( 12, 298 );
            this.lblOtherSettings.Name = "lblOtherSettings";
            this.lblOtherSettings.Size = new System.Drawing.Size( 73, 13 );
            this.lblOtherSettings.TabIndex = 27;
            this.lblOtherSettings.Text = "Other settings:";
            // 
            // tipOtherSettings
            // 
            this.tipOtherSettings.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipOtherSettings.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipOtherSettings.Location = new System.Drawing.Point( 116, 293 );
            this.tipOtherSettings.Name = "tipOtherSettings";
            this.tipOtherSettings.Properties.AllowFocused = false;
            this.tipOtherSettings.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipOtherSettings.Properties.Appearance.Options.UseBackColor = true;
            this.tipOtherSettings.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipOtherSettings.Size = new System.Drawing.Size( 24, 24 );
            toolTipItem11.Text = "Please contact DorreNia for a detailed explanation.";
            superToolTip11.Items.Add( toolTipItem11 );
            this.tipOtherSettings.SuperTip = superToolTip11;
            this.tipOtherSettings.TabIndex = 28;
            // 
            // lstOtherSettings
            // 
            this.lstOtherSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.lstOtherSettings.Location = new System.Drawing.Point( 147, 295 );
            this.lstOtherSettings.Name = "lstOtherSettings";
            this.lstOtherSettings.Size = new System.Drawing.Size( 310, 119 );
            this.lstOtherSettings.TabIndex = 29;
            // 
            // AdvancedImageProcessingSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size( 464, 461 );
            this.Controls.Add( this.lstOtherSettings );
            this.Controls.Add( this.tipOtherSettings );
            this.Controls.Add( this.lblOtherSettings );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.btnOK );
            this.Controls.Add( this.tipFastScanLineJump );
            this.Controls.Add( this.tipSkewedDatamatrix );
            this.Controls.Add( this.tipSkewedLinear );
            this.Controls.Add( this.tipLineJump );
            this.Controls.Add( this.tipUseFastScan );
            this.Controls.Add( this.tipGammaCorrection );
            this.Controls.Add( this.tipUseOverSampling );
            this.Controls.Add( this.tipMedianFilter );
            this.Controls.Add( this.tipDespeckle );
            this.Controls.Add( this.tipNoiseReduction );
            this.Controls.Add( this.lblFastScanLineJump );
            this.Controls.Add( this.txtFastScanLineJump );
            this.Controls.Add( this.lblSeconds );
            this.Controls.Add( this.chkUseFastScan );
            this.Controls.Add( this.chkSkewedLinear );
            this.Controls.Add( this.chkSkewedDatamatrix );
            this.Controls.Add( this.txtNoiseReduction );
            this.Controls.Add( this.lblTimeout );
            this.Controls.Add( this.chkUseOverSampling );
            this.Controls.Add( this.lblNoiseReduction );
            this.Controls.Add( this.txtTimeout );
            this.Controls.Add( this.chkMedianFilter );
            this.Controls.Add( this.chkDespeckle );
            this.Controls.Add( this.txtGammaCorrection );
            this.Controls.Add( this.lblGammaCorrection );
            this.Controls.Add( this.lblLineJump );
            this.Controls.Add( this.txtLineJump );
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedImageProcessingSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Image Processing - Setup";
            this.Load += new System.EventHandler( this.AdvancedImageProcessingSetupDialog_Load );
            ((System.ComponentModel.ISupportInitialize)(this.tipFastScanLineJump.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipSkewedDatamatrix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipSkewedLinear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipLineJump.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipUseFastScan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipGammaCorrection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipUseOverSampling.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMedianFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDespeckle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipNoiseReduction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFastScanLineJump.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseFastScan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkewedLinear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkewedDatamatrix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoiseReduction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseOverSampling.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMedianFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDespeckle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGammaCorrection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineJump.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipOtherSettings.Properties)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PictureEdit tipFastScanLineJump;
        private DevExpress.XtraEditors.PictureEdit tipSkewedDatamatrix;
        private DevExpress.XtraEditors.PictureEdit tipSkewedLinear;
        private DevExpress.XtraEditors.PictureEdit tipLineJump;
        private DevExpress.XtraEditors.PictureEdit tipUseFastScan;
        private DevExpress.XtraEditors.PictureEdit tipGammaCorrection;
        private DevExpress.XtraEditors.PictureEdit tipUseOverSampling;
        private DevExpress.XtraEditors.PictureEdit tipMedianFilter;
        private DevExpress.XtraEditors.PictureEdit tipDespeckle;
        private DevExpress.XtraEditors.PictureEdit tipNoiseReduction;
        private DevExpress.XtraEditors.LabelControl lblFastScanLineJump;
        private DevExpress.XtraEditors.SpinEdit txtFastScanLineJump;
        private DevExpress.XtraEditors.LabelControl lblSeconds;
        private DevExpress.XtraEditors.CheckEdit chkUseFastScan;
        private DevExpress.XtraEditors.CheckEdit chkSkewedLinear;
        private DevExpress.XtraEditors.CheckEdit chkSkewedDatamatrix;
        private DevExpress.XtraEditors.SpinEdit txtNoiseReduction;
        private DevExpress.XtraEditors.LabelControl lblTimeout;
        private DevExpress.XtraEditors.CheckEdit chkUseOverSampling;
        private DevExpress.XtraEditors.LabelControl lblNoiseReduction;
        private DevExpress.XtraEditors.SpinEdit txtTimeout;
        private DevExpress.XtraEditors.CheckEdit chkMedianFilter;
        private DevExpress.XtraEditors.CheckEdit chkDespeckle;
        private DevExpress.XtraEditors.SpinEdit txtGammaCorrection;
        private DevExpress.XtraEditors.LabelControl lblGammaCorrection;
        private DevExpress.XtraEditors.LabelControl lblLineJump;
        private DevExpress.XtraEditors.SpinEdit txtLineJump;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.LabelControl lblOtherSettings;
        private DevExpress.XtraEditors.PictureEdit tipOtherSettings;
        private global::EvlaNia.Controls.SettingsList lstOtherSettings;
    }
}
