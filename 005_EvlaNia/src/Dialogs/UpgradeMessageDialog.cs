using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EvlaNia.Dialogs
{
  /// <summary>
  /// Tells an operator that client and server versions differ and that the administrator of the
  /// server named must bring them to the same version.
  /// </summary>
  public class UpgradeMessageDialog : XtraForm
  {
    public UpgradeMessageDialog(string versionInfo, string serverUrl)
    {
      var lblMessage = new LabelControl
      {
        AutoSizeMode = LabelAutoSizeMode.None,
        Location = new Point(12, 12),
        Size = new Size(400, 90),
        Text = "This client is on a different version than MetaServer " + serverUrl + ".\r\n\r\n" + versionInfo
          + "\r\n\r\nPlease ask your administrator to install the same version on the server and on this computer."
      };
      lblMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      var btnOK = new SimpleButton { DialogResult = DialogResult.OK, Location = new Point(337, 110), Size = new Size(75, 23), Text = "OK" };
      AcceptButton = CancelButton = btnOK;
      ClientSize = new Size(424, 145);
      Controls.AddRange(new Control[] { lblMessage, btnOK });
      FormBorderStyle = FormBorderStyle.FixedDialog;
      IconOptions.ShowIcon = false;
      MaximizeBox = MinimizeBox = false;
      Name = "UpgradeMessageDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Version Mismatch";
    }
  }
}
