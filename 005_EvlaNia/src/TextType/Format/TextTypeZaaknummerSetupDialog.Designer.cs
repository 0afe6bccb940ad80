namespace EvlaNia.TextType.Format
{
	partial class TextTypeZaaknummerSetupDialog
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.lblUrl = new DevExpress.XtraEditors.LabelControl();
			this.txtUrl = new DevExpress.XtraEditors.TextEdit();
			this.txtApiKey = new DevExpress.XtraEditors.TextEdit();
			this.lblApiKey = new DevExpress.XtraEditors.LabelControl();
			this.txtApiInterface = new DevExpress.XtraEditors.TextEdit();
			this.lblApiInterface = new DevExpress.XtraEditors.LabelControl();
			this.btnTest = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtApiKey.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtApiInterface.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(457, 98);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(368, 98);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblUrl
			// 
			this.lblUrl.Location = new System.Drawing.Point(12, 15);
			this.lblUrl.Name = "lblUrl";
			this.lblUrl.Size = new System.Drawing.Size(17, 13);
			this.lblUrl.TabIndex = 0;
			this.lblUrl.Text = "Url:";
			// 
			// txtUrl
			// 
			this.txtUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtUrl.Location = new System.Drawing.Point(100, 12);
			this.txtUrl.Name = "txtUrl";
			this.txtUrl.Size = new System.Drawing.Size(432, 20);
			this.txtUrl.TabIndex = 1;
			// 
			// txtApiKey
			// 
			this.txtApiKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtApiKey.Location = new System.Drawing.Point(100, 64);
			this.txtApiKey.Name = "txtApiKey";
			this.txtApiKey.Size = new System.Drawing.Size(432, 20);
			this.txtApiKey.TabIndex = 5;
			// 
			// lblApiKey
			// 
			this.lblApiKey.Location = new System.Drawing.Point(12, 67);
			this.lblApiKey.Name = "lblApiKey";
			this.lblApiKey.Size = new System.Drawing.Size(39, 13);
			this.lblApiKey.TabIndex = 4;
			this.lblApiKey.Text = "Api key:";
			// 
			// txtApiInterface
			// 
			this.txtApiInterface.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtApiInterface.Location = new System.Drawing.Point(100, 38);
			this.txtApiInterface.Name = "txtApiInterface";
			this.txtApiInterface.Size = new System.Drawing.Size(432, 20);
			this.txtApiInterface.TabIndex = 3;
			// 
			// lblApiInterface
			// 
			this.lblApiInterface.Location = new System.Drawing.Point(12, 41);
			this.lblApiInterface.Name = "lblApiInterface";
			this.lblApiInterface.Size = new System.Drawing.Size(76, 13);
			this.lblApiInterface.TabIndex = 2;
			this.lblApiInterface.Text = "Api interface id:";
			// 
			// btnTest
			// 
			this.btnTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTest.Location = new System.Drawing.Point(279, 98);
			this.btnTest.Name = "btnTest";
			this.btnTest.Size = new System.Drawing.Size(75, 23);
			this.btnTest.TabIndex = 6;
			this.btnTest.Text = "Test";
			this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
			// 
			// TextTypeZaaknummerSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(544, 133);
			this.Controls.Add(this.btnTest);
			this.Controls.Add(this.txtApiInterface);
			this.Controls.Add(this.lblApiInterface);
			this.Controls.Add(this.txtApiKey);
			this.Controls.Add(this.lblApiKey);
			this.Controls.Add(this.txtUrl);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblUrl);
			this.IconOptions.ShowIcon = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TextTypeZaaknummerSetupDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Zaaknummer - Setup";
			this.Load += new System.EventHandler(this.TextTypeZaaknummerSetupDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtApiKey.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtApiInterface.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.LabelControl lblUrl;
		private DevExpress.XtraEditors.TextEdit txtUrl;
		private DevExpress.XtraEditors.TextEdit txtApiKey;
		private DevExpress.XtraEditors.LabelControl lblApiKey;
		private DevExpress.XtraEditors.TextEdit txtApiInterface;
		private DevExpress.XtraEditors.LabelControl lblApiInterface;
		private DevExpress.XtraEditors.SimpleButton btnTest;
	}
}
