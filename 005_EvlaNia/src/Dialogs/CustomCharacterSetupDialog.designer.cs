using System.Windows.Forms;

namespace EvlaNia.Dialogs
{
	public partial class CustomCharacterSetupDialog : DevExpress.XtraEditors.XtraForm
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
			btnCancel = new DevExpress.XtraEditors.SimpleButton();
			btnOK = new DevExpress.XtraEditors.SimpleButton();
			lblCharacter = new DevExpress.XtraEditors.LabelControl();
			txtCharacter = new DevExpress.XtraEditors.TextEdit();
			((System.ComponentModel.ISupportInitialize)txtCharacter.Properties).BeginInit();
			SuspendLayout();
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(190, 46);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 3;
			btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new System.Drawing.Point(101, 46);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(75, 23);
			btnOK.TabIndex = 2;
			btnOK.Text = "OK";
			btnOK.Click += btnOK_Click;
			// 
			// lblCharacter
			// 
			lblCharacter.Location = new System.Drawing.Point(12, 15);
			lblCharacter.Name = "lblCharacter";
			lblCharacter.Size = new System.Drawing.Size(52, 13);
			lblCharacter.TabIndex = 0;
			lblCharacter.Text = "Character:";
			// 
			// txtCharacter
			// 
			txtCharacter.Location = new System.Drawing.Point(101, 12);
			txtCharacter.Name = "txtCharacter";
			txtCharacter.Size = new System.Drawing.Size(35, 20);
			txtCharacter.TabIndex = 1;
			// 
			// CustomCharacterSetupDialog
			// 
			AcceptButton = btnOK;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(277, 81);
			Controls.Add(txtCharacter);
			Controls.Add(lblCharacter);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "CustomCharacterSetupDialog";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Custom Character - Setup";
			Load += CustomCharacterSetupDialog_Load;
			((System.ComponentModel.ISupportInitialize)txtCharacter.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.LabelControl lblCharacter;
		private DevExpress.XtraEditors.TextEdit txtCharacter;
	}
}
