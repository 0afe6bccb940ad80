namespace EvlaNia.Controls.Backstage
{
    partial class AboutControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutControl));
            this.lblServerVersion = new DevExpress.XtraEditors.LabelControl();
            this.txtError = new DevExpress.XtraEditors.TextEdit();
            this.lblCaption = new DevExpress.XtraEditors.LabelControl();
            this.txtServerVersion = new DevExpress.XtraEditors.LabelControl();
            this.txtClientVersion = new DevExpress.XtraEditors.LabelControl();
            this.lblClientVersion = new DevExpress.XtraEditors.LabelControl();
            this.btnVersionHistory = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtError.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblServerVersion
            // 
            resources.ApplyResources(this.lblServerVersion, "lblServerVersion");
            this.lblServerVersion.Name = "lblServerVersion";
            // 
            // txtError
            // 
            resources.ApplyResources(this.txtError, "txtError");
            this.txtError.Name = "txtError";
            this.txtError.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtError.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtError.Properties.Appearance.Font")));
            this.txtError.Properties.Appearance.Options.UseBackColor = true;
            this.txtError.Properties.Appearance.Options.UseFont = true;
            this.txtError.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtError.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtError.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtError.Properties.ReadOnly = true;
            this.txtError.TabStop = false;
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblCaption.Appearance.Font")));
            this.lblCaption.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.Name = "lblCaption";
            // 
            // txtServerVersion
            // 
            resources.ApplyResources(this.txtServerVersion, "txtServerVersion");
            this.txtServerVersion.Name = "txtServerVersion";
            // 
            // txtClientVersion
            // 
            resources.ApplyResources(this.txtClientVersion, "txtClientVersion");
            this.txtClientVersion.Name = "txtClientVersion";
            // 
            // lblClientVersion
            // 
            resources.ApplyResources(this.lblClientVersion, "lblClientVersion");
            this.lblClientVersion.Name = "lblClientVersion";
            // 
            // btnVersionHistory
            // 
            resources.ApplyResources(this.btnVersionHistory, "btnVersionHistory");
            this.btnVersionHistory.Name = "btnVersionHistory";
            this.btnVersionHistory.Click += new System.EventHandler(this.btnVersionHistory_Click);
            // 
            // AboutControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnVersionHistory);
            this.Controls.Add(this.txtClientVersion);
            this.Controls.Add(this.lblClientVersion);
            this.Controls.Add(this.txtServerVersion);
            this.Controls.Add(this.lblServerVersion);
            this.Controls.Add(this.txtError);
            this.Controls.Add(this.lblCaption);
            this.Name = "AboutControl";
            this.Load += new System.EventHandler(this.AboutControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtError.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblServerVersion;
        private DevExpress.XtraEditors.TextEdit txtError;
        private DevExpress.XtraEditors.LabelControl lblCaption;
        private DevExpress.XtraEditors.LabelControl txtServerVersion;
        private DevExpress.XtraEditors.LabelControl txtClientVersion;
        private DevExpress.XtraEditors.LabelControl lblClientVersion;
        private DevExpress.XtraEditors.SimpleButton btnVersionHistory;
    }
}
