using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.Dialogs
{
  /// <summary>
  /// The server address, user name and password a setup screen connects with when its own values
  /// are formulas evaluated only at run time; OK keeps what was entered.
  /// </summary>
  public class ServerConnectDialog : XtraForm
  {
    private readonly AppSettings m_AppSettings;
    private readonly TextEdit txtServerUrl;
    private readonly TextEdit txtUserName;
    private readonly TextEdit txtPassword;

    public string ServerUrl => txtServerUrl.Text.Trim();
    public string UserName => txtUserName.Text.Trim();
    public string Password => txtPassword.Text;

    public ServerConnectDialog(AppSettings appSettings, string serverUrl, string userName, string password)
    {
      m_AppSettings = appSettings;
      txtServerUrl = new TextEdit { Location = new Point(90, 12), Size = new Size(282, 20), Name = "txtServerUrl", Text = serverUrl ?? string.Empty };
      txtUserName = new TextEdit { Location = new Point(90, 38), Size = new Size(282, 20), Name = "txtUserName", Text = userName ?? string.Empty };
      txtPassword = new TextEdit { Location = new Point(90, 64), Size = new Size(282, 20), Name = "txtPassword", Text = password ?? string.Empty };
      txtPassword.Properties.PasswordChar = '*';
      var btnOK = new SimpleButton { Location = new Point(216, 96), Size = new Size(75, 23), Text = "OK" };
      btnOK.Click += (sender, e) =>
      {
        if (string.IsNullOrEmpty(ServerUrl))
        {
          txtServerUrl.Focus();
          XtraMessageBox.Show(this, "Please provide the server address.", Text);
          return;
        }
        DialogResult = DialogResult.OK;
      };
      var btnCancel = new SimpleButton { DialogResult = DialogResult.Cancel, Location = new Point(297, 96), Size = new Size(75, 23), Text = "Cancel" };
      AcceptButton = btnOK;
      CancelButton = btnCancel;
      ClientSize = new Size(384, 131);
      Controls.AddRange(new Control[] { new LabelControl { Text = "Server:", Location = new Point(12, 15) }, txtServerUrl,
        new LabelControl { Text = "User name:", Location = new Point(12, 41) }, txtUserName,
        new LabelControl { Text = "Password:", Location = new Point(12, 67) }, txtPassword, btnOK, btnCancel });
      FormBorderStyle = FormBorderStyle.FixedDialog;
      IconOptions.ShowIcon = false;
      MaximizeBox = MinimizeBox = false;
      Name = "ServerConnectDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Connect";
      Load += (sender, e) => this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None);
    }
  }
}
