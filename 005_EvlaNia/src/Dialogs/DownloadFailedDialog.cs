using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;

namespace EvlaNia.Dialogs
{
  /// <summary>
  /// The module installer could not be started: the user gets its address to download it by hand.
  /// </summary>
  public class DownloadFailedDialog : XtraForm
  {
    public DownloadFailedDialog(AppSettings appSettings, string installerUrl)
    {
      var lblMessage = new LabelControl
      {
        AutoSizeMode = LabelAutoSizeMode.None,
        Location = new Point(12, 12),
        Size = new Size(400, 40),
        Text = "The installer could not be downloaded completely. Please download it from the address below and run it."
      };
      lblMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      var txtUrl = new TextEdit { Location = new Point(12, 58), Size = new Size(319, 20), Text = installerUrl };
      txtUrl.Properties.ReadOnly = true;
      var btnOpen = new SimpleButton { Location = new Point(337, 56), Size = new Size(75, 23), Text = "Open" };
      btnOpen.Click += (sender, e) => Process.Start(installerUrl);
      var btnOK = new SimpleButton { DialogResult = DialogResult.OK, Location = new Point(337, 84), Size = new Size(75, 23), Text = "OK" };
      AcceptButton = CancelButton = btnOK;
      ClientSize = new Size(424, 119);
      Controls.AddRange(new Control[] { lblMessage, txtUrl, btnOpen, btnOK });
      FormBorderStyle = FormBorderStyle.FixedDialog;
      IconOptions.ShowIcon = false;
      MaximizeBox = MinimizeBox = false;
      Name = "DownloadFailedDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Download Failed";
    }
  }
}
