namespace EvlaNia.Actions.ConvertToImagePdf
{
    partial class ConvertToImagePdfSetupDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraBars.BarButtonItem mnuDefaults;
        private DevExpress.XtraEditors.LabelControl lblJpegLevel;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SpinEdit txtJpegLevel;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraEditors.PictureEdit tipJpeg;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.PictureEdit tipDescription;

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
            components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            btnHelp = new DevExpress.XtraEditors.SimpleButton();
            toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(components);
            mnuDefaults = new DevExpress.XtraBars.BarButtonItem();
            lblJpegLevel = new DevExpress.XtraEditors.LabelControl();
            barManagerPopupMenu = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            txtJpegLevel = new DevExpress.XtraEditors.SpinEdit();
            popupMenuSettings = new DevExpress.XtraBars.PopupMenu(components);
            btnSettings = new DevExpress.XtraEditors.DropDownButton();
            toolTipController = new DevExpress.Utils.ToolTipController(components);
            tipJpeg = new DevExpress.XtraEditors.PictureEdit();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            btnOK = new DevExpress.XtraEditors.SimpleButton();
            lblDescription = new DevExpress.XtraEditors.LabelControl();
            txtDescription = new DevExpress.XtraEditors.TextEdit();
            tipDescription = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)barManagerPopupMenu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtJpegLevel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuSettings).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tipJpeg.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDescription.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tipDescription.Properties).BeginInit();
            SuspendLayout();
            // 
            // btnHelp
            // 
            btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnHelp.Location = new System.Drawing.Point(101, 72);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new System.Drawing.Size(75, 23);
            btnHelp.TabIndex = 7;
            btnHelp.Text = "Help";
            btnHelp.Click += btnHelp_Click;
            // 
            // toolTipControllerPopupMenu
            // 
            toolTipControllerPopupMenu.AutoPopDelay = 20000;
            // 
            // mnuDefaults
            // 
            mnuDefaults.Caption = "Restore defaults";
            mnuDefaults.Id = 2;
            mnuDefaults.Name = "mnuDefaults";
            // 
            // lblJpegLevel
            // 
            lblJpegLevel.Location = new System.Drawing.Point(12, 41);
            lblJpegLevel.Name = "lblJpegLevel";
            lblJpegLevel.Size = new System.Drawing.Size(90, 13);
            lblJpegLevel.TabIndex = 3;
            lblJpegLevel.Text = "JPEG compression:";
            // 
            // barManagerPopupMenu
            // 
            barManagerPopupMenu.DockControls.Add(barDockControlTop);
            barManagerPopupMenu.DockControls.Add(barDockControlBottom);
            barManagerPopupMenu.DockControls.Add(barDockControlLeft);
            barManagerPopupMenu.DockControls.Add(barDockControlRight);
            barManagerPopupMenu.Form = this;
            barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] { mnuCopy, mnuPaste, mnuDefaults });
            barManagerPopupMenu.MaxItemId = 3;
            barManagerPopupMenu.ToolTipController = toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManagerPopupMenu;
            barDockControlTop.Size = new System.Drawing.Size(366, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 107);
            barDockControlBottom.Manager = barManagerPopupMenu;
            barDockControlBottom.Size = new System.Drawing.Size(366, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManagerPopupMenu;
            barDockControlLeft.Size = new System.Drawing.Size(0, 107);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(366, 0);
            barDockControlRight.Manager = barManagerPopupMenu;
            barDockControlRight.Size = new System.Drawing.Size(0, 107);
            // 
            // mnuCopy
            // 
            mnuCopy.Caption = "Copy";
            mnuCopy.Id = 0;
            mnuCopy.Name = "mnuCopy";
            mnuCopy.ItemClick += mnuCopy_ItemClick;
            // 
            // mnuPaste
            // 
            mnuPaste.Caption = "Paste";
            mnuPaste.Id = 1;
            mnuPaste.Name = "mnuPaste";
            mnuPaste.ItemClick += mnuPaste_ItemClick;
            // 
            // txtJpegLevel
            // 
            txtJpegLevel.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            txtJpegLevel.Location = new System.Drawing.Point(190, 38);
            txtJpegLevel.Name = "txtJpegLevel";
            txtJpegLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtJpegLevel.Properties.Mask.EditMask = "##0";
            txtJpegLevel.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            txtJpegLevel.Size = new System.Drawing.Size(75, 20);
            txtJpegLevel.TabIndex = 5;
            // 
            // popupMenuSettings
            // 
            popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(mnuCopy, true), new DevExpress.XtraBars.LinkPersistInfo(mnuPaste) });
            popupMenuSettings.Manager = barManagerPopupMenu;
            popupMenuSettings.Name = "popupMenuSettings";
            popupMenuSettings.BeforePopup += popupMenuSettings_BeforePopup;
            // 
            // btnSettings
            // 
            btnSettings.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            btnSettings.DropDownControl = popupMenuSettings;
            btnSettings.Location = new System.Drawing.Point(12, 72);
            btnSettings.Name = "btnSettings";
            btnSettings.Size = new System.Drawing.Size(75, 23);
            btnSettings.TabIndex = 6;
            btnSettings.Text = "Settings";
            // 
            // toolTipController
            // 
            toolTipController.AutoPopDelay = 20000;
            // 
            // tipJpeg
            // 
            tipJpeg.Cursor = System.Windows.Forms.Cursors.Default;
            tipJpeg.EditValue = Properties.Resources.Info;
            tipJpeg.Location = new System.Drawing.Point(114, 36);
            tipJpeg.Name = "tipJpeg";
            tipJpeg.Properties.AllowFocused = false;
            tipJpeg.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            tipJpeg.Properties.Appearance.Options.UseBackColor = true;
            tipJpeg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tipJpeg.Size = new System.Drawing.Size(24, 24);
            toolTipItem.Text = "A low value will generate smaller files but will decrease image quality.";
            superToolTip.Items.Add(toolTipItem);
            tipJpeg.SuperTip = superToolTip;
            tipJpeg.TabIndex = 4;
            tipJpeg.ToolTipController = toolTipController;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(279, 72);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 9;
            btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnOK.Location = new System.Drawing.Point(190, 72);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 8;
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            // 
            // lblDescription
            // 
            lblDescription.Location = new System.Drawing.Point(12, 15);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new System.Drawing.Size(57, 13);
            lblDescription.TabIndex = 0;
            lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtDescription.Location = new System.Drawing.Point(113, 12);
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new System.Drawing.Size(241, 20);
            txtDescription.TabIndex = 2;
            // 
            // tipDescription
            // 
            tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
            tipDescription.EditValue = Properties.Resources.Info;
            tipDescription.Location = new System.Drawing.Point(83, 10);
            tipDescription.Name = "tipDescription";
            tipDescription.Properties.AllowFocused = false;
            tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            tipDescription.Properties.Appearance.Options.UseBackColor = true;
            tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip2.Items.Add(toolTipItem2);
            tipDescription.SuperTip = superToolTip2;
            tipDescription.TabIndex = 1;
            tipDescription.ToolTipController = toolTipControllerPopupMenu;
            // 
            // ConvertToImagePdfSetupDialog
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(366, 107);
            Controls.Add(lblDescription);
            Controls.Add(txtDescription);
            Controls.Add(tipDescription);
            Controls.Add(btnHelp);
            Controls.Add(lblJpegLevel);
            Controls.Add(txtJpegLevel);
            Controls.Add(btnSettings);
            Controls.Add(tipJpeg);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ConvertToImagePdfSetupDialog";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Convert to Image PDF - Setup";
            Load += ConvertToImagePdfSetupDialog_Load;
            ((System.ComponentModel.ISupportInitialize)barManagerPopupMenu).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtJpegLevel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuSettings).EndInit();
            ((System.ComponentModel.ISupportInitialize)tipJpeg.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDescription.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)tipDescription.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
