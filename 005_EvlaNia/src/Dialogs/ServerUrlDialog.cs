using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.Dialogs
{
  /// <summary>
  /// The one server address to connect to when a setup screen's address formula names several.
  /// </summary>
  public class ServerUrlDialog : XtraForm
  {
    private readonly AppSettings m_AppSettings;
    private readonly TextEdit txtServerUrl;

    public string ServerUrl => txtServerUrl.Text.Trim();

    public ServerUrlDialog(AppSettings appSettings, string serverUrl)
    {
      m_AppSettings = appSettings;
      txtServerUrl = new TextEdit { Location = new Point(90, 12), Size = new Size(282, 20), Name = "txtServerUrl", Text = serverUrl ?? string.Empty };
      var btnOK = new SimpleButton { Location = new Point(216, 44), Size = new Size(75, 23), Text = "OK" };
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
      var btnCancel = new SimpleButton { DialogResult = DialogResult.Cancel, Location = new Point(297, 44), Size = new Size(75, 23), Text = "Cancel" };
      AcceptButton = btnOK;
      CancelButton = btnCancel;
      ClientSize = new Size(384, 79);
      Controls.AddRange(new Control[] { new LabelControl { Text = "Server:", Location = new Point(12, 15) }, txtServerUrl, btnOK, btnCancel });
      FormBorderStyle = FormBorderStyle.FixedDialog;
      IconOptions.ShowIcon = false;
      MaximizeBox = MinimizeBox = false;
      Name = "ServerUrlDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Server";
      Load += (sender, e) => this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None);
    }
  }
}
