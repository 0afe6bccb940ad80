namespace EvlaNia.Dialogs
{
    partial class SupportExpiredDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.LabelControl lblRemind;
        private DevExpress.XtraEditors.LabelControl txtMessage;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnEmail;
        private DevExpress.XtraEditors.RadioGroup lstRemind;
        private DevExpress.XtraEditors.SimpleButton btnOK;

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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupportExpiredDialog));
            this.lblRemind = new DevExpress.XtraEditors.LabelControl();
            this.txtMessage = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnEmail = new DevExpress.XtraEditors.SimpleButton();
            this.lstRemind = new DevExpress.XtraEditors.RadioGroup();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lstRemind.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRemind
            // 
            this.lblRemind.Location = new System.Drawing.Point(155, 93);
            this.lblRemind.Name = "lblRemind";
            this.lblRemind.Size = new System.Drawing.Size(56, 13);
            this.lblRemind.TabIndex = 1;
            this.lblRemind.Text = "Remind me:";
            // 
            // txtMessage
            // 
            this.txtMessage.Appearance.Options.UseTextOptions = true;
            this.txtMessage.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.txtMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.txtMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtMessage.Location = new System.Drawing.Point(12, 15);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(460, 72);
            this.txtMessage.TabIndex = 0;
            this.txtMessage.Text = resources.GetString("txtMessage.Text");
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(397, 176);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // btnEmail
            // 
            this.btnEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEmail.Location = new System.Drawing.Point(168, 176);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(125, 23);
            this.btnEmail.TabIndex = 3;
            this.btnEmail.Text = "Request Renewal";
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // lstRemind
            // 
            this.lstRemind.Location = new System.Drawing.Point(223, 83);
            this.lstRemind.Name = "lstRemind";
            this.lstRemind.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lstRemind.Properties.Appearance.Options.UseBackColor = true;
            this.lstRemind.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstRemind.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Next week"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Next month"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Next year")});
            this.lstRemind.Size = new System.Drawing.Size(172, 86);
            this.lstRemind.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(308, 176);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            // 
            // SupportExpiredDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 211);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblRemind);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnEmail);
            this.Controls.Add(this.lstRemind);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SupportExpiredDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Warning: Support has expired";
            this.Load += new System.EventHandler(this.LicenseExpiring_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstRemind.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
