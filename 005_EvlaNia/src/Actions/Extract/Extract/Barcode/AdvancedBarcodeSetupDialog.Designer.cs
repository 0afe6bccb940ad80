namespace EvlaNia.Actions.Extract.Extract.Barcode
{
    partial class AdvancedBarcodeSetupDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.CheckedListBoxItem checkedListBoxItem1 = new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Left to right");
            DevExpress.XtraEditors.Controls.CheckedListBoxItem checkedListBoxItem2 = new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Top to bottom");
            DevExpress.XtraEditors.Controls.CheckedListBoxItem checkedListBoxItem3 = new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Right to left");
            DevExpress.XtraEditors.Controls.CheckedListBoxItem checkedListBoxItem4 = new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Bottom to top");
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
            this.tipScanDirection = new DevExpress.XtraEditors.PictureEdit();
            this.tipPattern = new DevExpress.XtraEditors.PictureEdit();
            this.tipQuietZoneSize = new DevExpress.XtraEditors.PictureEdit();
            this.tipBarcodesAtTopOfPage = new DevExpress.XtraEditors.PictureEdit();
            this.tipMinSpaceBarWidth = new DevExpress.XtraEditors.PictureEdit();
            this.lblMinSpaceBarWidth = new DevExpress.XtraEditors.LabelControl();
            this.chkConvertUPCEToEAN13 = new DevExpress.XtraEditors.CheckEdit();
            this.chkErrorCorrection = new DevExpress.XtraEditors.CheckEdit();
            this.lblMinSeparation = new DevExpress.XtraEditors.LabelControl();
            this.txtMinSpaceBarWidth = new DevExpress.XtraEditors.SpinEdit();
            this.txtMinSeparation = new DevExpress.XtraEditors.SpinEdit();
            this.chkBarcodesAtTopOfPage = new DevExpress.XtraEditors.CheckEdit();
            this.lblQuietZoneSize = new DevExpress.XtraEditors.LabelControl();
            this.txtQuietZoneSize = new DevExpress.XtraEditors.SpinEdit();
            this.lstScanDirection = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lblScanDirection = new DevExpress.XtraEditors.LabelControl();
            this.txtMinLength = new DevExpress.XtraEditors.SpinEdit();
            this.lblMinLength = new DevExpress.XtraEditors.LabelControl();
            this.txtMaxLength = new DevExpress.XtraEditors.SpinEdit();
            this.lblMaxLength = new DevExpress.XtraEditors.LabelControl();
            this.lblPattern = new DevExpress.XtraEditors.LabelControl();
            this.txtPattern = new DevExpress.XtraEditors.TextEdit();
            this.chkReadNumeric = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tipScanDirection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPattern.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipQuietZoneSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipBarcodesAtTopOfPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMinSpaceBarWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkConvertUPCEToEAN13.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkErrorCorrection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinSpaceBarWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinSeparation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBarcodesAtTopOfPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuietZoneSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstScanDirection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPattern.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReadNumeric.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tipScanDirection
            // 
            this.tipScanDirection.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipScanDirection.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipScanDirection.Location = new System.Drawing.Point(143, 163);
            this.tipScanDirection.Name = "tipScanDirection";
            this.tipScanDirection.Properties.AllowFocused = false;
            this.tipScanDirection.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipScanDirection.Properties.Appearance.Options.UseBackColor = true;
            this.tipScanDirection.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipScanDirection.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "This is the directions in which the barcode reader will look for barcodes in an im" +
    "age.";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipScanDirection.SuperTip = superToolTip1;
            this.tipScanDirection.TabIndex = 12;
            // 
            // tipPattern
            // 
            this.tipPattern.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipPattern.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipPattern.Location = new System.Drawing.Point(143, 137);
            this.tipPattern.Name = "tipPattern";
            this.tipPattern.Properties.AllowFocused = false;
            this.tipPattern.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipPattern.Properties.Appearance.Options.UseBackColor = true;
            this.tipPattern.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipPattern.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = "Enter a regular expression (POSIX extended).";
            superToolTip2.Items.Add(toolTipItem2);
            this.tipPattern.SuperTip = superToolTip2;
            this.tipPattern.TabIndex = 9;
            // 
            // tipQuietZoneSize
            // 
            this.tipQuietZoneSize.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipQuietZoneSize.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipQuietZoneSize.Location = new System.Drawing.Point(143, 189);
            this.tipQuietZoneSize.Name = "tipQuietZoneSize";
            this.tipQuietZoneSize.Properties.AllowFocused = false;
            this.tipQuietZoneSize.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipQuietZoneSize.Properties.Appearance.Options.UseBackColor = true;
            this.tipQuietZoneSize.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipQuietZoneSize.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = "This is the size, in pixels, of the space around a barcode.\r\n0 implies a quiet z" +
    "one equal to 10% of the image resolution (e.g. 30 pixels at 300 dpi).";
            superToolTip3.Items.Add(toolTipItem3);
            this.tipQuietZoneSize.SuperTip = superToolTip3;
            this.tipQuietZoneSize.TabIndex = 15;
            // 
            // tipBarcodesAtTopOfPage
            // 
            this.tipBarcodesAtTopOfPage.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipBarcodesAtTopOfPage.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipBarcodesAtTopOfPage.Location = new System.Drawing.Point(143, 33);
            this.tipBarcodesAtTopOfPage.Name = "tipBarcodesAtTopOfPage";
            this.tipBarcodesAtTopOfPage.Properties.AllowFocused = false;
            this.tipBarcodesAtTopOfPage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipBarcodesAtTopOfPage.Properties.Appearance.Options.UseBackColor = true;
            this.tipBarcodesAtTopOfPage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipBarcodesAtTopOfPage.Size = new System.Drawing.Size(24, 24);
            toolTipItem4.Text = "This should only be selected when either Multiple read is not selected or Maximum" +
    " barcodes is non zero. For other cases, it is recommended to not select this opt" +
    "ion. ";
            superToolTip4.Items.Add(toolTipItem4);
            this.tipBarcodesAtTopOfPage.SuperTip = superToolTip4;
            this.tipBarcodesAtTopOfPage.TabIndex = 1;
            // 
            // tipMinSpaceBarWidth
            // 
            this.tipMinSpaceBarWidth.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipMinSpaceBarWidth.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipMinSpaceBarWidth.Location = new System.Drawing.Point(143, 215);
            this.tipMinSpaceBarWidth.Name = "tipMinSpaceBarWidth";
            this.tipMinSpaceBarWidth.Properties.AllowFocused = false;
            this.tipMinSpaceBarWidth.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipMinSpaceBarWidth.Properties.Appearance.Options.UseBackColor = true;
            this.tipMinSpaceBarWidth.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipMinSpaceBarWidth.Size = new System.Drawing.Size(24, 24);
            toolTipItem5.Text = "This is the minimum size for a space between bars. \r\n0 will automatically select" +
    " the best value.";
            superToolTip5.Items.Add(toolTipItem5);
            this.tipMinSpaceBarWidth.SuperTip = superToolTip5;
            this.tipMinSpaceBarWidth.TabIndex = 18;
            // 
            // lblMinSpaceBarWidth
            // 
            this.lblMinSpaceBarWidth.Location = new System.Drawing.Point(12, 220);
            this.lblMinSpaceBarWidth.Name = "lblMinSpaceBarWidth";
            this.lblMinSpaceBarWidth.Size = new System.Drawing.Size(123, 13);
            this.lblMinSpaceBarWidth.TabIndex = 17;
            this.lblMinSpaceBarWidth.Text = "Minimum space bar width:";
            // 
            // chkConvertUPCEToEAN13
            // 
            this.chkConvertUPCEToEAN13.Location = new System.Drawing.Point(173, 9);
            this.chkConvertUPCEToEAN13.Name = "chkConvertUPCEToEAN13";
            this.chkConvertUPCEToEAN13.Properties.Caption = "Convert UPC-E to EAN13";
            this.chkConvertUPCEToEAN13.Size = new System.Drawing.Size(160, 19);
            this.chkConvertUPCEToEAN13.TabIndex = 0;
            // 
            // chkErrorCorrection
            // 
            this.chkErrorCorrection.Location = new System.Drawing.Point(173, 269);
            this.chkErrorCorrection.Name = "chkErrorCorrection";
            this.chkErrorCorrection.Properties.Caption = "Error correction";
            this.chkErrorCorrection.Size = new System.Drawing.Size(127, 19);
            this.chkErrorCorrection.TabIndex = 22;
            // 
            // lblMinSeparation
            // 
            this.lblMinSeparation.Location = new System.Drawing.Point(12, 246);
            this.lblMinSeparation.Name = "lblMinSeparation";
            this.lblMinSeparation.Size = new System.Drawing.Size(98, 13);
            this.lblMinSeparation.TabIndex = 20;
            this.lblMinSeparation.Text = "Minimum separation:";
            // 
            // txtMinSpaceBarWidth
            // 
            this.txtMinSpaceBarWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMinSpaceBarWidth.Location = new System.Drawing.Point(174, 217);
            this.txtMinSpaceBarWidth.Name = "txtMinSpaceBarWidth";
            this.txtMinSpaceBarWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtMinSpaceBarWidth.Properties.Mask.EditMask = "##0";
            this.txtMinSpaceBarWidth.Properties.MaxValue = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.txtMinSpaceBarWidth.Size = new System.Drawing.Size(75, 20);
            this.txtMinSpaceBarWidth.TabIndex = 19;
            // 
            // txtMinSeparation
            // 
            this.txtMinSeparation.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMinSeparation.Location = new System.Drawing.Point(174, 243);
            this.txtMinSeparation.Name = "txtMinSeparation";
            this.txtMinSeparation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtMinSeparation.Properties.Mask.EditMask = "##0";
            this.txtMinSeparation.Properties.MaxValue = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.txtMinSeparation.Size = new System.Drawing.Size(75, 20);
            this.txtMinSeparation.TabIndex = 21;
            // 
            // chkBarcodesAtTopOfPage
            // 
            this.chkBarcodesAtTopOfPage.Location = new System.Drawing.Point(173, 35);
            this.chkBarcodesAtTopOfPage.Name = "chkBarcodesAtTopOfPage";
            this.chkBarcodesAtTopOfPage.Properties.Caption = "Barcodes at top of page";
            this.chkBarcodesAtTopOfPage.Size = new System.Drawing.Size(160, 19);
            this.chkBarcodesAtTopOfPage.TabIndex = 2;
            // 
            // lblQuietZoneSize
            // 
            this.lblQuietZoneSize.Location = new System.Drawing.Point(12, 194);
            this.lblQuietZoneSize.Name = "lblQuietZoneSize";
            this.lblQuietZoneSize.Size = new System.Drawing.Size(77, 13);
            this.lblQuietZoneSize.TabIndex = 14;
            this.lblQuietZoneSize.Text = "Quiet zone size:";
            // 
            // txtQuietZoneSize
            // 
            this.txtQuietZoneSize.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtQuietZoneSize.Location = new System.Drawing.Point(174, 191);
            this.txtQuietZoneSize.Name = "txtQuietZoneSize";
            this.txtQuietZoneSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtQuietZoneSize.Properties.Mask.EditMask = "##0";
            this.txtQuietZoneSize.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtQuietZoneSize.Size = new System.Drawing.Size(75, 20);
            this.txtQuietZoneSize.TabIndex = 16;
            // 
            // lstScanDirection
            // 
            this.lstScanDirection.EditValue = "";
            this.lstScanDirection.Location = new System.Drawing.Point(174, 165);
            this.lstScanDirection.Name = "lstScanDirection";
            this.lstScanDirection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstScanDirection.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            checkedListBoxItem1,
            checkedListBoxItem2,
            checkedListBoxItem3,
            checkedListBoxItem4});
            this.lstScanDirection.Size = new System.Drawing.Size(164, 20);
            this.lstScanDirection.TabIndex = 13;
            // 
            // lblScanDirection
            // 
            this.lblScanDirection.Location = new System.Drawing.Point(12, 168);
            this.lblScanDirection.Name = "lblScanDirection";
            this.lblScanDirection.Size = new System.Drawing.Size(76, 13);
            this.lblScanDirection.TabIndex = 11;
            this.lblScanDirection.Text = "Scan directions:";
            // 
            // txtMinLength
            // 
            this.txtMinLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMinLength.Location = new System.Drawing.Point(174, 61);
            this.txtMinLength.Name = "txtMinLength";
            this.txtMinLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtMinLength.Properties.Mask.EditMask = "###0";
            this.txtMinLength.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.txtMinLength.Size = new System.Drawing.Size(75, 20);
            this.txtMinLength.TabIndex = 4;
            // 
            // lblMinLength
            // 
            this.lblMinLength.Location = new System.Drawing.Point(12, 64);
            this.lblMinLength.Name = "lblMinLength";
            this.lblMinLength.Size = new System.Drawing.Size(77, 13);
            this.lblMinLength.TabIndex = 3;
            this.lblMinLength.Text = "Minimum length:";
            // 
            // txtMaxLength
            // 
            this.txtMaxLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMaxLength.Location = new System.Drawing.Point(174, 87);
            this.txtMaxLength.Name = "txtMaxLength";
            this.txtMaxLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtMaxLength.Properties.Mask.EditMask = "###0";
            this.txtMaxLength.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.txtMaxLength.Size = new System.Drawing.Size(75, 20);
            this.txtMaxLength.TabIndex = 6;
            // 
            // lblMaxLength
            // 
            this.lblMaxLength.Location = new System.Drawing.Point(12, 90);
            this.lblMaxLength.Name = "lblMaxLength";
            this.lblMaxLength.Size = new System.Drawing.Size(81, 13);
            this.lblMaxLength.TabIndex = 5;
            this.lblMaxLength.Text = "Maximum length:";
            // 
            // lblPattern
            // 
            this.lblPattern.Location = new System.Drawing.Point(12, 142);
            this.lblPattern.Name = "lblPattern";
            this.lblPattern.Size = new System.Drawing.Size(40, 13);
            this.lblPattern.TabIndex = 8;
            this.lblPattern.Text = "Pattern:";
            // 
            // txtPattern
            // 
            this.txtPattern.Location = new System.Drawing.Point(174, 139);
            this.txtPattern.Name = "txtPattern";
            this.txtPattern.Size = new System.Drawing.Size(164, 20);
            this.txtPattern.TabIndex = 10;
            // 
            // chkReadNumeric
            // 
            this.chkReadNumeric.Location = new System.Drawing.Point(173, 113);
            this.chkReadNumeric.Name = "chkReadNumeric";
            this.chkReadNumeric.Properties.Caption = "Numeric barcode";
            this.chkReadNumeric.Size = new System.Drawing.Size(127, 19);
            this.chkReadNumeric.TabIndex = 7;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(263, 301);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(174, 301);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 24;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(85, 301);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 23;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // AdvancedBarcodeSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(350, 336);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tipScanDirection);
            this.Controls.Add(this.tipPattern);
            this.Controls.Add(this.tipQuietZoneSize);
            this.Controls.Add(this.tipBarcodesAtTopOfPage);
            this.Controls.Add(this.tipMinSpaceBarWidth);
            this.Controls.Add(this.lblMinSpaceBarWidth);
            this.Controls.Add(this.chkConvertUPCEToEAN13);
            this.Controls.Add(this.chkErrorCorrection);
            this.Controls.Add(this.lblMinSeparation);
            this.Controls.Add(this.txtMinSpaceBarWidth);
            this.Controls.Add(this.txtMinSeparation);
            this.Controls.Add(this.chkBarcodesAtTopOfPage);
            this.Controls.Add(this.lblQuietZoneSize);
            this.Controls.Add(this.txtQuietZoneSize);
            this.Controls.Add(this.lstScanDirection);
            this.Controls.Add(this.lblScanDirection);
            this.Controls.Add(this.txtMinLength);
            this.Controls.Add(this.lblMinLength);
            this.Controls.Add(this.txtMaxLength);
            this.Controls.Add(this.lblMaxLength);
            this.Controls.Add(this.lblPattern);
            this.Controls.Add(this.txtPattern);
            this.Controls.Add(this.chkReadNumeric);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedBarcodeSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Barcode - Setup";
            this.Load += new System.EventHandler(this.AdvancedBarcodeSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tipScanDirection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPattern.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipQuietZoneSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipBarcodesAtTopOfPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipMinSpaceBarWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkConvertUPCEToEAN13.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkErrorCorrection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinSpaceBarWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinSeparation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBarcodesAtTopOfPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuietZoneSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstScanDirection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPattern.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReadNumeric.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PictureEdit tipScanDirection;
        private DevExpress.XtraEditors.PictureEdit tipPattern;
        private DevExpress.XtraEditors.PictureEdit tipQuietZoneSize;
        private DevExpress.XtraEditors.PictureEdit tipBarcodesAtTopOfPage;
        private DevExpress.XtraEditors.PictureEdit tipMinSpaceBarWidth;
        private DevExpress.XtraEditors.LabelControl lblMinSpaceBarWidth;
        private DevExpress.XtraEditors.CheckEdit chkConvertUPCEToEAN13;
        private DevExpress.XtraEditors.CheckEdit chkErrorCorrection;
        private DevExpress.XtraEditors.LabelControl lblMinSeparation;
        private DevExpress.XtraEditors.SpinEdit txtMinSpaceBarWidth;
        private DevExpress.XtraEditors.SpinEdit txtMinSeparation;
        private DevExpress.XtraEditors.CheckEdit chkBarcodesAtTopOfPage;
        private DevExpress.XtraEditors.LabelControl lblQuietZoneSize;
        private DevExpress.XtraEditors.SpinEdit txtQuietZoneSize;
        private DevExpress.XtraEditors.CheckedComboBoxEdit lstScanDirection;
        private DevExpress.XtraEditors.LabelControl lblScanDirection;
        private DevExpress.XtraEditors.SpinEdit txtMinLength;
        private DevExpress.XtraEditors.LabelControl lblMinLength;
        private DevExpress.XtraEditors.SpinEdit txtMaxLength;
        private DevExpress.XtraEditors.LabelControl lblMaxLength;
        private DevExpress.XtraEditors.LabelControl lblPattern;
        private DevExpress.XtraEditors.TextEdit txtPattern;
        private DevExpress.XtraEditors.CheckEdit chkReadNumeric;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
    }
}
