namespace EvlaNia.Actions.ExportToMetaMan
{
    partial class ExportToMetaManSetupDialog
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.grpSettings = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.btnFileSourceSetup = new DevExpress.XtraEditors.SimpleButton();
            this.lstFileSource = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lblFileSource = new DevExpress.XtraEditors.LabelControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
            this.grpApiSettings = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.btnConfigure = new DevExpress.XtraEditors.SimpleButton();
            this.numTimeout = new DevExpress.XtraEditors.SpinEdit();
            this.lblTimeout = new DevExpress.XtraEditors.LabelControl();
            this.numRetryCount = new DevExpress.XtraEditors.SpinEdit();
            this.lblRetryCount = new DevExpress.XtraEditors.LabelControl();
            this.numRetryDelay = new DevExpress.XtraEditors.SpinEdit();
            this.lblRetryDelay = new DevExpress.XtraEditors.LabelControl();
            this.chkStopOnError = new DevExpress.XtraEditors.CheckEdit();
            this.lstResponseField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblResponseField = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpSettings)).BeginInit();
            this.grpSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpApiSettings)).BeginInit();
            this.grpApiSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRetryCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRetryDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStopOnError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstResponseField.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Enabled = false;
            this.btnHelp.Location = new System.Drawing.Point(341, 238);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 4;
            this.btnHelp.Text = "Help";
            this.btnHelp.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(527, 238);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(434, 238);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 20000;
            // 
            // grpSettings
            // 
            this.grpSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSettings.Controls.Add(this.btnFileSourceSetup);
            this.grpSettings.Controls.Add(this.lstFileSource);
            this.grpSettings.Controls.Add(this.lblFileSource);
            this.grpSettings.Controls.Add(this.lblDescription);
            this.grpSettings.Controls.Add(this.txtDescription);
            this.grpSettings.Controls.Add(this.tipDescription);
            this.grpSettings.Location = new System.Drawing.Point(12, 1);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Size = new System.Drawing.Size(590, 76);
            this.grpSettings.TabIndex = 0;
            // 
            // btnFileSourceSetup
            // 
            this.btnFileSourceSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFileSourceSetup.Location = new System.Drawing.Point(506, 44);
            this.btnFileSourceSetup.Name = "btnFileSourceSetup";
            this.btnFileSourceSetup.Size = new System.Drawing.Size(75, 23);
            this.btnFileSourceSetup.TabIndex = 5;
            this.btnFileSourceSetup.Text = "Labels";
            this.btnFileSourceSetup.Click += new System.EventHandler(this.btnFileSourceSetup_Click);
            // 
            // lstFileSource
            // 
            this.lstFileSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFileSource.EditValue = "";
            this.lstFileSource.Location = new System.Drawing.Point(110, 46);
            this.lstFileSource.Name = "lstFileSource";
            this.lstFileSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFileSource.Properties.DropDownRows = 20;
            this.lstFileSource.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "PDF attachment"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "TIF attachment"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "JPG attachment"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "PNG attachment"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Excel attachment"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Word attachment"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Original Body PDF"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Email PDF"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Email EML"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Email MSG"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported PDF"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported TIF"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported JPG"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported PNG"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported Excel"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Imported Word"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Processed PDF"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Processed TIF")});
            this.lstFileSource.Properties.SelectAllItemVisible = false;
            this.lstFileSource.Size = new System.Drawing.Size(382, 20);
            this.lstFileSource.TabIndex = 4;
            // 
            // lblFileSource
            // 
            this.lblFileSource.Location = new System.Drawing.Point(9, 49);
            this.lblFileSource.Name = "lblFileSource";
            this.lblFileSource.Size = new System.Drawing.Size(55, 13);
            this.lblFileSource.TabIndex = 3;
            this.lblFileSource.Text = "File source:";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(9, 23);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(110, 20);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(471, 20);
            this.txtDescription.TabIndex = 2;
            // 
            // tipDescription
            // 
            this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(80, 18);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipDescription.SuperTip = superToolTip1;
            this.tipDescription.TabIndex = 1;
            // 
            // grpApiSettings
            // 
            this.grpApiSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpApiSettings.Controls.Add(this.btnConfigure);
            this.grpApiSettings.Controls.Add(this.numTimeout);
            this.grpApiSettings.Controls.Add(this.lblTimeout);
            this.grpApiSettings.Controls.Add(this.numRetryCount);
            this.grpApiSettings.Controls.Add(this.lblRetryCount);
            this.grpApiSettings.Controls.Add(this.numRetryDelay);
            this.grpApiSettings.Controls.Add(this.lblRetryDelay);
            this.grpApiSettings.Controls.Add(this.chkStopOnError);
            this.grpApiSettings.Controls.Add(this.lstResponseField);
            this.grpApiSettings.Controls.Add(this.lblResponseField);
            this.grpApiSettings.Location = new System.Drawing.Point(12, 83);
            this.grpApiSettings.Name = "grpApiSettings";
            this.grpApiSettings.Size = new System.Drawing.Size(590, 140);
            this.grpApiSettings.TabIndex = 1;
            this.grpApiSettings.Text = "REST API Settings";
            // 
            // btnConfigure
            // 
            this.btnConfigure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfigure.Location = new System.Drawing.Point(506, 23);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Size = new System.Drawing.Size(75, 23);
            this.btnConfigure.TabIndex = 0;
            this.btnConfigure.Text = "Configure...";
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // numTimeout
            // 
            this.numTimeout.EditValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numTimeout.Location = new System.Drawing.Point(110, 24);
            this.numTimeout.Name = "numTimeout";
            this.numTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.numTimeout.Properties.MaxValue = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numTimeout.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numTimeout.Size = new System.Drawing.Size(80, 20);
            this.numTimeout.TabIndex = 2;
            // 
            // lblTimeout
            // 
            this.lblTimeout.Location = new System.Drawing.Point(9, 27);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(75, 13);
            this.lblTimeout.TabIndex = 1;
            this.lblTimeout.Text = "Timeout (sec):";
            // 
            // numRetryCount
            // 
            this.numRetryCount.EditValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numRetryCount.Location = new System.Drawing.Point(110, 50);
            this.numRetryCount.Name = "numRetryCount";
            this.numRetryCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.numRetryCount.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numRetryCount.Properties.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numRetryCount.Size = new System.Drawing.Size(80, 20);
            this.numRetryCount.TabIndex = 4;
            // 
            // lblRetryCount
            // 
            this.lblRetryCount.Location = new System.Drawing.Point(9, 53);
            this.lblRetryCount.Name = "lblRetryCount";
            this.lblRetryCount.Size = new System.Drawing.Size(60, 13);
            this.lblRetryCount.TabIndex = 3;
            this.lblRetryCount.Text = "Retry count:";
            // 
            // numRetryDelay
            // 
            this.numRetryDelay.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numRetryDelay.Location = new System.Drawing.Point(310, 50);
            this.numRetryDelay.Name = "numRetryDelay";
            this.numRetryDelay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.numRetryDelay.Properties.MaxValue = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numRetryDelay.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRetryDelay.Size = new System.Drawing.Size(80, 20);
            this.numRetryDelay.TabIndex = 6;
            // 
            // lblRetryDelay
            // 
            this.lblRetryDelay.Location = new System.Drawing.Point(210, 53);
            this.lblRetryDelay.Name = "lblRetryDelay";
            this.lblRetryDelay.Size = new System.Drawing.Size(85, 13);
            this.lblRetryDelay.TabIndex = 5;
            this.lblRetryDelay.Text = "Retry delay (sec):";
            // 
            // chkStopOnError
            // 
            this.chkStopOnError.EditValue = true;
            this.chkStopOnError.Location = new System.Drawing.Point(110, 76);
            this.chkStopOnError.Name = "chkStopOnError";
            this.chkStopOnError.Properties.Caption = "Stop on error";
            this.chkStopOnError.Size = new System.Drawing.Size(150, 19);
            this.chkStopOnError.TabIndex = 7;
            // 
            // lstResponseField
            // 
            this.lstResponseField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstResponseField.Location = new System.Drawing.Point(110, 106);
            this.lstResponseField.Name = "lstResponseField";
            this.lstResponseField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstResponseField.Properties.DropDownRows = 15;
            this.lstResponseField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.lstResponseField.Size = new System.Drawing.Size(280, 20);
            this.lstResponseField.TabIndex = 9;
            // 
            // lblResponseField
            // 
            this.lblResponseField.Location = new System.Drawing.Point(9, 109);
            this.lblResponseField.Name = "lblResponseField";
            this.lblResponseField.Size = new System.Drawing.Size(96, 13);
            this.lblResponseField.TabIndex = 8;
            this.lblResponseField.Text = "Store response in:";
            // 
            // ExportToMetaManSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(614, 273);
            this.Controls.Add(this.grpApiSettings);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpSettings);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportToMetaManSetupDialog";
            this.ShowInTaskbar = false;
            this.Text = "Export to RestAPI - Setup";
            this.Load += new System.EventHandler(this.ExportToMetaManSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpSettings)).EndInit();
            this.grpSettings.ResumeLayout(false);
            this.grpSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpApiSettings)).EndInit();
            this.grpApiSettings.ResumeLayout(false);
            this.grpApiSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRetryCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRetryDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStopOnError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstResponseField.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpSettings;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.SimpleButton btnFileSourceSetup;
        private DevExpress.XtraEditors.CheckedComboBoxEdit lstFileSource;
        private DevExpress.XtraEditors.LabelControl lblFileSource;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpApiSettings;
        private DevExpress.XtraEditors.SimpleButton btnConfigure;
        private DevExpress.XtraEditors.SpinEdit numTimeout;
        private DevExpress.XtraEditors.LabelControl lblTimeout;
        private DevExpress.XtraEditors.SpinEdit numRetryCount;
        private DevExpress.XtraEditors.LabelControl lblRetryCount;
        private DevExpress.XtraEditors.SpinEdit numRetryDelay;
        private DevExpress.XtraEditors.LabelControl lblRetryDelay;
        private DevExpress.XtraEditors.CheckEdit chkStopOnError;
        private DevExpress.XtraEditors.ComboBoxEdit lstResponseField;
        private DevExpress.XtraEditors.LabelControl lblResponseField;
    }
}
