using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EvlaNia.Dialogs
{
  /// <summary>
  /// The sign-in window needs the WebView2 runtime, which this computer lacks: Download opens
  /// Microsoft's installer page.
  /// </summary>
  public class WebView2DownloadDialog : XtraForm
  {
    private const string DownloadUrl = "https://developer.microsoft.com/microsoft-edge/webview2/";

    public WebView2DownloadDialog()
    {
      var lblMessage = new LabelControl
      {
        AutoSizeMode = LabelAutoSizeMode.None,
        Location = new Point(12, 12),
        Size = new Size(400, 40),
        Text = "Signing in needs the Microsoft Edge WebView2 runtime, which is not installed on this computer. Please download and install it, then connect again."
      };
      lblMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      var btnDownload = new SimpleButton { Location = new Point(256, 60), Size = new Size(75, 23), Text = "Download" };
      btnDownload.Click += (sender, e) => Process.Start(DownloadUrl);
      var btnOK = new SimpleButton { DialogResult = DialogResult.OK, Location = new Point(337, 60), Size = new Size(75, 23), Text = "OK" };
      AcceptButton = CancelButton = btnOK;
      ClientSize = new Size(424, 95);
      Controls.AddRange(new Control[] { lblMessage, btnDownload, btnOK });
      FormBorderStyle = FormBorderStyle.FixedDialog;
      IconOptions.ShowIcon = false;
      MaximizeBox = MinimizeBox = false;
      Name = "WebView2DownloadDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "WebView2 Runtime";
    }
  }
}
