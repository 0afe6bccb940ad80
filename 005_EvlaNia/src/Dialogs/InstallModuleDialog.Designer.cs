namespace EvlaNia.Dialogs
{
    partial class InstallModuleDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.txtPercentage = new DevExpress.XtraEditors.ProgressBarControl();
            this.txtMessage = new DevExpress.XtraEditors.LabelControl();
            this.timerLoad = new System.Windows.Forms.Timer(this.components);
            this.timerInstall = new System.Windows.Forms.Timer(this.components);
            this.timerVersion = new System.Windows.Forms.Timer(this.components);
            this.txtMessage2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtPercentage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(308, 65);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Yes";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(397, 65);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "No";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtPercentage
            // 
            this.txtPercentage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPercentage.Location = new System.Drawing.Point(101, 51);
            this.txtPercentage.Name = "txtPercentage";
            this.txtPercentage.Size = new System.Drawing.Size(282, 15);
            this.txtPercentage.TabIndex = 2;
            this.txtPercentage.Visible = false;
            // 
            // txtMessage
            // 
            this.txtMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMessage.Appearance.Options.UseTextOptions = true;
            this.txtMessage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtMessage.AutoEllipsis = true;
            this.txtMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtMessage.Location = new System.Drawing.Point(12, 18);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(460, 13);
            this.txtMessage.TabIndex = 0;
            this.txtMessage.UseMnemonic = false;
            // 
            // timerLoad
            // 
            this.timerLoad.Tick += new System.EventHandler(this.timerLoad_Tick);
            // 
            // timerInstall
            // 
            this.timerInstall.Tick += new System.EventHandler(this.timerInstall_Tick);
            // 
            // timerVersion
            // 
            this.timerVersion.Tick += new System.EventHandler(this.timerVersion_Tick);
            // 
            // txtMessage2
            // 
            this.txtMessage2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMessage2.Appearance.Options.UseTextOptions = true;
            this.txtMessage2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtMessage2.AutoEllipsis = true;
            this.txtMessage2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtMessage2.Location = new System.Drawing.Point(12, 41);
            this.txtMessage2.Name = "txtMessage2";
            this.txtMessage2.Size = new System.Drawing.Size(460, 13);
            this.txtMessage2.TabIndex = 1;
            this.txtMessage2.Text = "Do you want to download and install it now?";
            this.txtMessage2.UseMnemonic = false;
            // 
            // InstallModuleDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 100);
            this.Controls.Add(this.txtPercentage);
            this.Controls.Add(this.txtMessage2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btnOK);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InstallModuleDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Install";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InstallModuleDialog_FormClosing);
            this.Load += new System.EventHandler(this.InstallModuleDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtPercentage.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.ProgressBarControl txtPercentage;
        private DevExpress.XtraEditors.LabelControl txtMessage;
        private System.Windows.Forms.Timer timerLoad;
        private System.Windows.Forms.Timer timerInstall;
        private System.Windows.Forms.Timer timerVersion;
        private DevExpress.XtraEditors.LabelControl txtMessage2;
    }
}
