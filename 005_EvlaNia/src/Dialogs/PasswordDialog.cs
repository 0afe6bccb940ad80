using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EvlaNia.Dialogs
{
  /// <summary>
  /// Asks for the service password before the licence screen is reset. No password rule is known
  /// to this client, so every entry is refused and the dialog never ends with OK.
  /// </summary>
  public class PasswordDialog : XtraForm
  {
    private readonly string m_ServerUrl;
    private TextEdit txtPassword;
    private SimpleButton btnOK;
    private SimpleButton btnCancel;

    public PasswordDialog(string serverUrl)
    {
      InitializeComponent();
      m_ServerUrl = serverUrl;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.None;
      XtraMessageBox.Show(this, "Wrong password.", Text);
      txtPassword.Text = string.Empty;
      txtPassword.Focus();
    }

    private void InitializeComponent()
    {
      txtPassword = new TextEdit();
      btnOK = new SimpleButton();
      btnCancel = new SimpleButton();
      SuspendLayout();
      txtPassword.Location = new Point(90, 12);
      txtPassword.Name = "txtPassword";
      txtPassword.Properties.PasswordChar = '*';
      txtPassword.Size = new Size(282, 20);
      txtPassword.TabIndex = 1;
      btnOK.Location = new Point(208, 44);
      btnOK.Name = "btnOK";
      btnOK.Size = new Size(75, 23);
      btnOK.TabIndex = 2;
      btnOK.Text = "OK";
      btnOK.Click += btnOK_Click;
      btnCancel.DialogResult = DialogResult.Cancel;
      btnCancel.Location = new Point(297, 44);
      btnCancel.Name = "btnCancel";
      btnCancel.Size = new Size(75, 23);
      btnCancel.TabIndex = 3;
      btnCancel.Text = "Cancel";
      AcceptButton = btnOK;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = btnCancel;
      ClientSize = new Size(384, 79);
      Controls.AddRange(new Control[] { new LabelControl { Text = "Password:", Location = new Point(12, 15) }, txtPassword, btnOK, btnCancel });
      FormBorderStyle = FormBorderStyle.FixedDialog;
      IconOptions.ShowIcon = false;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "PasswordDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Password";
      ResumeLayout(false);
    }
  }
}
