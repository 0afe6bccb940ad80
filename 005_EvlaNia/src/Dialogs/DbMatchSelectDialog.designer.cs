namespace EvlaNia.Dialogs
{
	partial class DbMatchSelectDialog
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DbMatchSelectDialog));
			lstOptions = new DevExpress.XtraEditors.RadioGroup();
			lblQuestion = new DevExpress.XtraEditors.LabelControl();
			btnCancel = new DevExpress.XtraEditors.SimpleButton();
			btnOK = new DevExpress.XtraEditors.SimpleButton();
			lblCheckLength = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)lstOptions.Properties).BeginInit();
			SuspendLayout();
			// 
			// lstOptions
			// 
			resources.ApplyResources(lstOptions, "lstOptions");
			lstOptions.Name = "lstOptions";
			lstOptions.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			lstOptions.Properties.Appearance.Options.UseBackColor = true;
			lstOptions.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			lstOptions.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("lstOptions.Properties.Items"), resources.GetString("lstOptions.Properties.Items1")), new DevExpress.XtraEditors.Controls.RadioGroupItem() });
			// 
			// lblQuestion
			// 
			resources.ApplyResources(lblQuestion, "lblQuestion");
			lblQuestion.Appearance.Options.UseTextOptions = true;
			lblQuestion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			lblQuestion.Name = "lblQuestion";
			// 
			// btnCancel
			// 
			resources.ApplyResources(btnCancel, "btnCancel");
			btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnCancel.Name = "btnCancel";
			// 
			// btnOK
			// 
			resources.ApplyResources(btnOK, "btnOK");
			btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			btnOK.Name = "btnOK";
			// 
			// lblCheckLength
			// 
			resources.ApplyResources(lblCheckLength, "lblCheckLength");
			lblCheckLength.Name = "lblCheckLength";
			// 
			// DbMatchSelectDialog
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Controls.Add(lblCheckLength);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Controls.Add(lblQuestion);
			Controls.Add(lstOptions);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			IconOptions.ShowIcon = false;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DbMatchSelectDialog";
			ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)lstOptions.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
		private DevExpress.XtraEditors.RadioGroup lstOptions;
		private DevExpress.XtraEditors.LabelControl lblQuestion;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.LabelControl lblCheckLength;
	}
}
