using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EvlaNia.Dialogs
{
  /// <summary>
  /// Offers the installer of the server's version: Download fetches it to the save location and
  /// ends the dialog with OK once the file is there; the caller then starts it.
  /// </summary>
  public class UpgradeDialog : XtraForm
  {
    private readonly string m_UpgradeUrl;
    private readonly string m_SaveLocation;
    private readonly WebClient m_Client = new WebClient();
    private readonly ProgressBarControl barProgress;
    private readonly SimpleButton btnDownload;

    public UpgradeDialog(string message, string versionInfo, string label, string upgradeUrl, string saveLocation)
    {
      m_UpgradeUrl = upgradeUrl;
      m_SaveLocation = saveLocation;
      var lblMessage = new LabelControl
      {
        AutoSizeMode = LabelAutoSizeMode.None,
        Location = new Point(12, 12),
        Size = new Size(400, 90),
        Text = message + "\r\n\r\n" + versionInfo + "\r\n\r\nDownload and install " + label + "?"
      };
      lblMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      barProgress = new ProgressBarControl { Location = new Point(12, 108), Size = new Size(400, 18) };
      btnDownload = new SimpleButton { Location = new Point(256, 136), Size = new Size(75, 23), Text = "Download" };
      btnDownload.Click += btnDownload_Click;
      var btnCancel = new SimpleButton { DialogResult = DialogResult.Cancel, Location = new Point(337, 136), Size = new Size(75, 23), Text = "Cancel" };
      AcceptButton = btnDownload;
      CancelButton = btnCancel;
      ClientSize = new Size(424, 171);
      Controls.AddRange(new Control[] { lblMessage, barProgress, btnDownload, btnCancel });
      FormBorderStyle = FormBorderStyle.FixedDialog;
      IconOptions.ShowIcon = false;
      MaximizeBox = MinimizeBox = false;
      Name = "UpgradeDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Upgrade";
      m_Client.DownloadProgressChanged += (sender, e) => barProgress.EditValue = e.ProgressPercentage;
      m_Client.DownloadFileCompleted += Client_DownloadFileCompleted;
      FormClosing += (sender, e) => m_Client.CancelAsync();
    }

    private void btnDownload_Click(object sender, EventArgs e)
    {
      btnDownload.Enabled = false;
      Directory.CreateDirectory(Path.GetDirectoryName(m_SaveLocation));
      m_Client.DownloadFileAsync(new Uri(m_UpgradeUrl), m_SaveLocation);
    }

    private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
    {
      if (e.Cancelled)
        return;
      if (null != e.Error)
      {
        btnDownload.Enabled = true;
        XtraMessageBox.Show(this, "Unable to download " + m_UpgradeUrl + ".\r\n\r\n" + e.Error.Message, Text);
        return;
      }
      DialogResult = DialogResult.OK;
    }
  }
}
