namespace EvlaNia.Actions.EditVrs
{
    public partial class EditVrsSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditVrsSetupDialog));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions lstCondition_Properties_Buttons_Button1_ImageOptions = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject lstCondition_Properties_Buttons_Button1_Appearance = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject lstCondition_Properties_Buttons_Button1_AppearanceHovered = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject lstCondition_Properties_Buttons_Button1_AppearanceDisabled = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject lstCondition_Properties_Buttons_Button1_AppearancePressed = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip lstCondition_Properties_Buttons_Button1_SuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            this.tipBwThickening.ToolTipController = this.toolTipControllerPopupMenu;
            this.chkBwConvertText.Location = new System.Drawing.Point(40, 199);
            this.chkBwConvertText.Name = "chkBwConvertText";
            this.chkBwConvertText.Properties.Caption = "Also convert text based PDF pages";
            this.chkBwConvertText.Size = new System.Drawing.Size(237, 19);
            this.chkBwConvertText.TabIndex = 35;
            this.chkBwConvertText.CheckedChanged += new System.EventHandler(this.chkBwConvertText_CheckedChanged);
            this.lstBwThickening.EditValue = "0";
            this.lstBwThickening.Location = new System.Drawing.Point(113, 121);
            this.lstBwThickening.Name = "lstBwThickening";
            this.lstBwThickening.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstBwThickening.Properties.DropDownRows = 15;
            this.lstBwThickening.Properties.Items.AddRange(new object[] {
            "-2",
            "-1",
            "0",
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.lstBwThickening.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstBwThickening.Size = new System.Drawing.Size(55, 20);
            this.lstBwThickening.TabIndex = 22;
            this.lstBwThickening.SelectedIndexChanged += new System.EventHandler(this.lstBwThickening_SelectedIndexChanged);
            this.lblBwThickening.Location = new System.Drawing.Point(9, 124);
            this.lblBwThickening.Name = "lblBwThickening";
            this.lblBwThickening.Size = new System.Drawing.Size(54, 13);
            this.lblBwThickening.TabIndex = 20;
            this.lblBwThickening.Text = "Thickening:";
            this.tipBwDespeckle.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipBwDespeckle.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipBwDespeckle.Location = new System.Drawing.Point(11, 145);
            this.tipBwDespeckle.Name = "tipBwDespeckle";
            this.tipBwDespeckle.Properties.AllowFocused = false;
            this.tipBwDespeckle.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipBwDespeckle.Properties.Appearance.Options.UseBackColor = true;
            this.tipBwDespeckle.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipBwDespeckle.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "Remove speckles\r\nCaution: High values may remove commas, periods or small text. Ra" +
    "nge 0-75";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipBwDespeckle.SuperTip = superToolTip1;
            this.tipBwDespeckle.TabIndex = 24;
            this.tipBwDespeckle.ToolTipController = this.toolTipControllerPopupMenu;
            this.lblBwNotBelowUnit.Location = new System.Drawing.Point(264, 228);
            this.lblBwNotBelowUnit.Name = "lblBwNotBelowUnit";
            this.lblBwNotBelowUnit.Size = new System.Drawing.Size(14, 13);
            this.lblBwNotBelowUnit.TabIndex = 1;
            this.lblBwNotBelowUnit.Text = "dpi";
            this.lblBwContrast.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblBwContrast.EditValue = global::EvlaNia.Properties.Resources.Contrast_16;
            this.lblBwContrast.Location = new System.Drawing.Point(6, 42);
            this.lblBwContrast.Name = "lblBwContrast";
            this.lblBwContrast.Properties.AllowFocused = false;
            this.lblBwContrast.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblBwContrast.Properties.Appearance.Options.UseBackColor = true;
            this.lblBwContrast.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblBwContrast.Size = new System.Drawing.Size(24, 24);
            this.lblBwContrast.TabIndex = 6;
            this.lblBwContrast.ToolTipController = this.toolTipControllerPopupMenu;
            this.lblBwDropOut.Location = new System.Drawing.Point(9, 98);
            this.lblBwDropOut.Name = "lblBwDropOut";
            this.lblBwDropOut.Size = new System.Drawing.Size(46, 13);
            this.lblBwDropOut.TabIndex = 17;
            this.lblBwDropOut.Text = "Drop out:";
            this.txtBwContrast.EditValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.txtBwContrast.Location = new System.Drawing.Point(113, 43);
            this.txtBwContrast.Name = "txtBwContrast";
            this.txtBwContrast.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtBwContrast.Properties.Mask.EditMask = "##0";
            this.txtBwContrast.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtBwContrast.Size = new System.Drawing.Size(55, 20);
            this.txtBwContrast.TabIndex = 9;
            this.txtBwContrast.EditValueChanged += new System.EventHandler(this.txtBwContrast_EditValueChanged);
            this.lstBwDropOut.EditValue = "None";
            this.lstBwDropOut.Location = new System.Drawing.Point(113, 95);
            this.lstBwDropOut.Name = "lstBwDropOut";
            this.lstBwDropOut.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstBwDropOut.Properties.DropDownRows = 15;
            this.lstBwDropOut.Properties.Items.AddRange(new object[] {
            "None",
            "Red",
            "Green",
            "Blue"});
            this.lstBwDropOut.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstBwDropOut.Size = new System.Drawing.Size(55, 20);
            this.lstBwDropOut.TabIndex = 19;
            this.lstBwDropOut.SelectedIndexChanged += new System.EventHandler(this.lstBwDropOut_SelectedIndexChanged);
            this.txtBwBrightness.EditValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.txtBwBrightness.Location = new System.Drawing.Point(113, 17);
            this.txtBwBrightness.Name = "txtBwBrightness";
            this.txtBwBrightness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtBwBrightness.Properties.Mask.EditMask = "##0";
            this.txtBwBrightness.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtBwBrightness.Size = new System.Drawing.Size(55, 20);
            this.txtBwBrightness.TabIndex = 5;
            this.txtBwBrightness.EditValueChanged += new System.EventHandler(this.txtBwBrightness_EditValueChanged);
            this.chkBwAutoContrast.Location = new System.Drawing.Point(40, 44);
            this.chkBwAutoContrast.Name = "chkBwAutoContrast";
            this.chkBwAutoContrast.Properties.Caption = "Auto";
            this.chkBwAutoContrast.Size = new System.Drawing.Size(53, 19);
            this.chkBwAutoContrast.TabIndex = 7;
            this.chkBwAutoContrast.CheckedChanged += new System.EventHandler(this.chkBwAutoContrast_CheckedChanged);
            this.chkBwAutoBrightness.Location = new System.Drawing.Point(40, 18);
            this.chkBwAutoBrightness.Name = "chkBwAutoBrightness";
            this.chkBwAutoBrightness.Properties.Caption = "Auto";
            this.chkBwAutoBrightness.Size = new System.Drawing.Size(53, 19);
            this.chkBwAutoBrightness.TabIndex = 3;
            this.chkBwAutoBrightness.CheckedChanged += new System.EventHandler(this.chkBwAutoBrightness_CheckedChanged);
            this.lstBwGamma.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstBwGamma.EditValue = 50;
            this.lstBwGamma.Enabled = false;
            this.lstBwGamma.Location = new System.Drawing.Point(165, 69);
            this.lstBwGamma.MenuManager = this.barManagerPopupMenu;
            this.lstBwGamma.Name = "lstBwGamma";
            this.lstBwGamma.Properties.Maximum = 100;
            this.lstBwGamma.Properties.TickFrequency = 5;
            this.lstBwGamma.Size = new System.Drawing.Size(126, 45);
            this.lstBwGamma.TabIndex = 16;
            this.lstBwGamma.Value = 50;
            this.lstBwGamma.Visible = false;
            this.txtPages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtPages.Location = new System.Drawing.Point(113, 35);
            this.txtPages.Name = "txtPages";
            this.txtPages.Size = new System.Drawing.Size(207, 20);
            this.txtPages.TabIndex = 8;
            this.txtPages.EditValueChanged += new System.EventHandler(this.txtPages_EditValueChanged);
            this.lblCondition.Location = new System.Drawing.Point(9, 7);
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.Size = new System.Drawing.Size(31, 13);
            this.lblCondition.TabIndex = 2;
            this.lblCondition.Text = "Apply:";
            this.lblPages.Location = new System.Drawing.Point(9, 38);
            this.lblPages.Name = "lblPages";
            this.lblPages.Size = new System.Drawing.Size(41, 13);
            this.lblPages.TabIndex = 6;
            this.lblPages.Text = "Page(s):";
            this.tipCondition.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipCondition.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipCondition.Location = new System.Drawing.Point(84, 2);
            this.tipCondition.Name = "tipCondition";
            this.tipCondition.Properties.AllowFocused = false;
            this.tipCondition.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipCondition.Properties.Appearance.Options.UseBackColor = true;
            this.tipCondition.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipCondition.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = "Only convert if the condition applies. ";
            superToolTip2.Items.Add(toolTipItem2);
            this.tipCondition.SuperTip = superToolTip2;
            this.tipCondition.TabIndex = 3;
            this.tipCondition.ToolTipController = this.toolTipControllerPopupMenu;
            this.pictureEdit8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.pictureEdit8.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit8.Location = new System.Drawing.Point(0, 29);
            this.pictureEdit8.MenuManager = this.barManagerPopupMenu;
            this.pictureEdit8.Name = "pictureEdit8";
            this.pictureEdit8.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit8.Size = new System.Drawing.Size(326, 1);
            this.pictureEdit8.TabIndex = 5;
            this.tipPages.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipPages.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipPages.Location = new System.Drawing.Point(84, 33);
            this.tipPages.Name = "tipPages";
            this.tipPages.Properties.AllowFocused = false;
            this.tipPages.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipPages.Properties.Appearance.Options.UseBackColor = true;
            this.tipPages.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipPages.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = resources.GetString("toolTipItem39.Text");
            superToolTip3.Items.Add(toolTipItem3);
            this.tipPages.SuperTip = superToolTip3;
            this.tipPages.TabIndex = 7;
            this.tipPages.ToolTipController = this.toolTipControllerPopupMenu;
            this.lstCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lstCondition.Location = new System.Drawing.Point(113, 4);
            this.lstCondition.Name = "lstCondition";
            toolTipItem4.Text = "Select a field and a value";
            lstCondition_Properties_Buttons_Button1_SuperTip.Items.Add(toolTipItem4);
            this.lstCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, lstCondition_Properties_Buttons_Button1_ImageOptions, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), lstCondition_Properties_Buttons_Button1_Appearance, lstCondition_Properties_Buttons_Button1_AppearanceHovered, lstCondition_Properties_Buttons_Button1_AppearanceDisabled, lstCondition_Properties_Buttons_Button1_AppearancePressed, "", null, lstCondition_Properties_Buttons_Button1_SuperTip, DevExpress.Utils.ToolTipAnchor.Default)});
            this.lstCondition.Properties.DropDownRows = 30;
            this.lstCondition.Properties.Items.AddRange(new object[] {
            "Always",
            "If field value is blank",
            "If field value is not blank",
            "If field value is equal to",
            "If field value is not equal to",
            "If field value is greater than",
            "If field value is greater than or equal to",
            "If field value is less than",
            "If field value is less than or equal to"});
            this.lstCondition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstCondition.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstCondition_Properties_ButtonClick);
            this.lstCondition.Size = new System.Drawing.Size(207, 20);
            this.lstCondition.TabIndex = 4;
            this.lstCondition.SelectedIndexChanged += new System.EventHandler(this.lstCondition_SelectedIndexChanged);
            this.lineRight.Location = new System.Drawing.Point(-3, 6);
            this.lineRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lineRight.Name = "lineRight";
            this.lineRight.Size = new System.Drawing.Size(7, 85);
            this.lineRight.TabIndex = 0;
            this.lineRight.TabStop = false;
            this.grpTest.Appearance.Options.UseTextOptions = true;
            this.grpTest.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpTest.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.grpTest.Location = new System.Drawing.Point(5, 80);
            this.grpTest.Name = "grpTest";
            this.grpTest.Size = new System.Drawing.Size(75, 13);
            this.grpTest.TabIndex = 1;
            this.grpTest.Text = "Test";
            this.btnTest.AllowFocus = false;
            this.btnTest.Appearance.Options.UseTextOptions = true;
            this.btnTest.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnTest.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnTest.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnTest.DropDownControl = this.popupMenuTest;
            this.btnTest.ImageOptions.Image = global::EvlaNia.Properties.Resources.Test_32;
            this.btnTest.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnTest.Location = new System.Drawing.Point(5, 3);
            this.btnTest.MenuManager = this.barManagerPopupMenu;
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(76, 74);
            this.btnTest.TabIndex = 2;
            this.btnTest.TabStop = false;
            this.btnTest.Tag = "Test";
            this.btnTest.Text = "Test";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            this.popupMenuTest.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.chkAutoTest)});
            this.popupMenuTest.Manager = this.barManagerPopupMenu;
            this.popupMenuTest.Name = "popupMenuTest";
            this.verticalLine4.Location = new System.Drawing.Point(81, 6);
            this.verticalLine4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.verticalLine4.Name = "verticalLine4";
            this.verticalLine4.Size = new System.Drawing.Size(7, 85);
            this.verticalLine4.TabIndex = 3;
            this.verticalLine4.TabStop = false;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(1012, 583);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(923, 583);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.timerAutoTest.Tick += new System.EventHandler(this.timerAutoTest_Tick);
            this.timerPageChanged.Interval = 500;
            this.timerPageChanged.Tick += new System.EventHandler(this.timerPageChanged_Tick);
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(834, 583);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1099, 618);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.splitResult);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MinimizeBox = false;
            this.Name = "EditVrsSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Galtarix VRS - Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditVrsSetupDialog_FormClosing);
            this.Load += new System.EventHandler(this.EditVrsSetupDialog_Load);
            this.SizeChanged += new System.EventHandler(this.EditVrsSetupDialog_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditVrsSetupDialog_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.EditVrsSetupDialog_KeyUp);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.EditVrsSetupDialog_Layout);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBlankDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitResult.Panel1)).EndInit();
            this.splitResult.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitResult.Panel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitResult)).EndInit();
            this.splitResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel1)).EndInit();
            this.splitSettings.Panel1.ResumeLayout(false);
            this.splitSettings.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings.Panel2)).EndInit();
            this.splitSettings.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitSettings)).EndInit();
            this.splitSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuBlankDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDeskew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpViewer)).EndInit();
            this.grpViewer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).EndInit();
            this.lstMruContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstMru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSettings)).EndInit();
            this.grpSettings.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageIsBlank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColorDetected.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBW.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageCoversPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConverted.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDetect)).EndInit();
            this.grpDetect.ResumeLayout(false);
            this.grpDetect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtColorDetectObjectsLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColorDetectObjects.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit13.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipColorDetectContent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColorIgnoreBgColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColorDetectContentLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipColorIgnoreBgColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipColorDetectObjects.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpColor)).EndInit();
            this.grpColor.ResumeLayout(false);
            this.grpColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipColorSmoothingLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColorSmoothingLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipColorGamma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblColorGamma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColorGamma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstColorGamma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstColorGamma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipColorSmoothing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipColorSnapToWhite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipColorContrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipColorBrightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblColorBrightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblColorContrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColorContrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColorBrightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColorSnapToWhite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColorSmoothing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBw)).EndInit();
            this.grpBw.ResumeLayout(false);
            this.grpBw.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBwEdgeAggressiveness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBwDespeckle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBwSpeckleHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipBwGamma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipBwNotBelow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBwGamma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipBwConvertText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBwGamma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipBwDropout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipBwContrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipBwBrightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBwAutoContrastLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBwSpeckleWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBwNotBelowDpi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBwBrightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBwNotBelow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipBwThickening.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBwConvertText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstBwThickening.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipBwDespeckle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBwContrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBwContrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstBwDropOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBwBrightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBwAutoContrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBwAutoBrightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstBwGamma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstBwGamma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipPages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTest)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
