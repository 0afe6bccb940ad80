namespace EvlaNia.Dialogs
{
	partial class DocumentGoto2Dialog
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
			txtDocumentNumber = new DevExpress.XtraEditors.SpinEdit();
			lblDocumentNumber = new DevExpress.XtraEditors.LabelControl();
			btnCancel = new DevExpress.XtraEditors.SimpleButton();
			btnOK = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)txtDocumentNumber.Properties).BeginInit();
			SuspendLayout();
			// 
			// txtDocumentNumber
			// 
			txtDocumentNumber.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
			txtDocumentNumber.Location = new System.Drawing.Point(182, 12);
			txtDocumentNumber.Name = "txtDocumentNumber";
			txtDocumentNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			txtDocumentNumber.Properties.Mask.EditMask = "#####0";
			txtDocumentNumber.Properties.MaxValue = new decimal(new int[] { 1, 0, 0, 0 });
			txtDocumentNumber.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			txtDocumentNumber.Size = new System.Drawing.Size(75, 20);
			txtDocumentNumber.TabIndex = 5;
			// 
			// lblDocumentNumber
			// 
			lblDocumentNumber.Location = new System.Drawing.Point(12, 15);
			lblDocumentNumber.Name = "lblDocumentNumber";
			lblDocumentNumber.Size = new System.Drawing.Size(128, 13);
			lblDocumentNumber.TabIndex = 4;
			lblDocumentNumber.Text = "Document number (1-{0}):";
			// 
			// btnCancel
			// 
			btnCancel.Anchor =  System.Windows.Forms.AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Right;
			btnCancel.DialogResult =  System.Windows.Forms.DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(182, 46);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 7;
			btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			btnOK.Anchor =  System.Windows.Forms.AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Right;
			btnOK.DialogResult =  System.Windows.Forms.DialogResult.OK;
			btnOK.Location = new System.Drawing.Point(93, 46);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(75, 23);
			btnOK.TabIndex = 6;
			btnOK.Text = "OK";
			// 
			// DocumentGoto2Dialog
			// 
			AcceptButton = btnOK;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode =  System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(269, 81);
			Controls.Add(txtDocumentNumber);
			Controls.Add(lblDocumentNumber);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			FormBorderStyle =  System.Windows.Forms.FormBorderStyle.FixedSingle;
			IconOptions.ShowIcon = false;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DocumentGoto2Dialog";
			Opacity = 0D;
			ShowInTaskbar = false;
			Text = "Go To Document ";
			Load += DocumentGoto2Dialog_Load;
			((System.ComponentModel.ISupportInitialize)txtDocumentNumber.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.SpinEdit txtDocumentNumber;
		private DevExpress.XtraEditors.LabelControl lblDocumentNumber;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
	}
}
