namespace EvlaNia.TextType.Format
{
	partial class TextTypeWeightedMod11SetupDialog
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
			this.lblMaxLength = new DevExpress.XtraEditors.LabelControl();
			this.txtMaxLength = new DevExpress.XtraEditors.SpinEdit();
			this.lblMinLength = new DevExpress.XtraEditors.LabelControl();
			this.txtMinLength = new DevExpress.XtraEditors.SpinEdit();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxLength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinLength.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblMaxLength
			// 
			this.lblMaxLength.Location = new System.Drawing.Point(12, 41);
			this.lblMaxLength.Name = "lblMaxLength";
			this.lblMaxLength.Size = new System.Drawing.Size(81, 13);
			this.lblMaxLength.TabIndex = 2;
			this.lblMaxLength.Text = "Maximum length:";
			// 
			// txtMaxLength
			// 
			this.txtMaxLength.EditValue = new decimal(new int[] { 12, 0, 0, 0 });
			this.txtMaxLength.Location = new System.Drawing.Point(147, 38);
			this.txtMaxLength.Name = "txtMaxLength";
			this.txtMaxLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtMaxLength.Properties.Mask.EditMask = "#0";
			this.txtMaxLength.Properties.MaxValue = new decimal(new int[] { 13, 0, 0, 0 });
			this.txtMaxLength.Properties.MinValue = new decimal(new int[] { 2, 0, 0, 0 });
			this.txtMaxLength.Size = new System.Drawing.Size(75, 20);
			this.txtMaxLength.TabIndex = 3;
			// 
			// lblMinLength
			// 
			this.lblMinLength.Location = new System.Drawing.Point(12, 15);
			this.lblMinLength.Name = "lblMinLength";
			this.lblMinLength.Size = new System.Drawing.Size(77, 13);
			this.lblMinLength.TabIndex = 0;
			this.lblMinLength.Text = "Minimum length:";
			// 
			// txtMinLength
			// 
			this.txtMinLength.EditValue = new decimal(new int[] { 12, 0, 0, 0 });
			this.txtMinLength.Location = new System.Drawing.Point(147, 12);
			this.txtMinLength.Name = "txtMinLength";
			this.txtMinLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtMinLength.Properties.Mask.EditMask = "#0";
			this.txtMinLength.Properties.MaxValue = new decimal(new int[] { 13, 0, 0, 0 });
			this.txtMinLength.Properties.MinValue = new decimal(new int[] { 2, 0, 0, 0 });
			this.txtMinLength.Size = new System.Drawing.Size(75, 20);
			this.txtMinLength.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(147, 72);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(58, 72);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// TextTypeWeightedMod11SetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(234, 107);
			this.Controls.Add(this.lblMaxLength);
			this.Controls.Add(this.txtMaxLength);
			this.Controls.Add(this.lblMinLength);
			this.Controls.Add(this.txtMinLength);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.IconOptions.ShowIcon = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TextTypeWeightedMod11SetupDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Weighted Mod 11 - Setup";
			this.Load += new System.EventHandler(this.TextTypeWeightedMod11SetupDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.txtMaxLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinLength.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.LabelControl lblMaxLength;
		private DevExpress.XtraEditors.SpinEdit txtMaxLength;
		private DevExpress.XtraEditors.LabelControl lblMinLength;
		private DevExpress.XtraEditors.SpinEdit txtMinLength;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
	}
}
