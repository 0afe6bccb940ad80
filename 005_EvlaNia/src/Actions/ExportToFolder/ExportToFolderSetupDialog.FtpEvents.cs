/*
 * Handles FTP option events for the export setup dialog: the chosen security entry decides whether
 * the password list is usable, and password-box edits are checked against the stored m_Password
 * before the box's second button is shown.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace EvlaNia.Actions.ExportToFolder
{
	public partial class ExportToFolderSetupDialog : DevExpress.XtraEditors.XtraForm
	{
		private void lstFtpSecurity_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Enabled only for the last security entry; with three items, only index 2.
			this.lstFtpPassword.Enabled = this.lstFtpSecurity.Properties.Items.Count - 1 == this.lstFtpSecurity.SelectedIndex;
			if (this.lstFtpPassword.Enabled == false)
				this.lstFtpPassword.SelectedIndex = 0;
		}
		
		private void txtFtpPassword_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			if (!this.txtFtpPassword.Properties.Buttons[1].Visible)
			{
				// Editing the stored password into anything other than one character clears the
				// field.
				if (!string.IsNullOrEmpty(m_Password) && (string)e.OldValue == m_Password && ((string)e.NewValue).Length != 1)
					e.NewValue = "";

				// Once the text differs, showing the button and clearing m_Password stops this
				// block from running again.
				if (m_Password != (string)e.NewValue)
				{
					this.txtFtpPassword.Properties.Buttons[1].Visible = true;
					this.txtFtpPassword.Text = (string)e.NewValue;
					m_Password = "";
				}
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			
			base.Dispose(disposing);
		}
	}
}
