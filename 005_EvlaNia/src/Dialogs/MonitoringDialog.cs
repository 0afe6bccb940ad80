using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvlaNia.MetaServer;
using MiroNor;
using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.Dialogs
{
  /// <summary>
  /// The server's monitoring settings (what it records, into which folder and how often), read
  /// from the server's monitoring definition and written back to it on OK.
  /// </summary>
  public class MonitoringDialog : XtraForm
  {
    private readonly AppSettings m_AppSettings;
    private readonly ServerInfo m_ServerInfo;
    private readonly string m_FileName = Path.Combine(Path.GetTempPath(), "MetaServer.Monitoring");
    private Monitoring m_Monitoring = new Monitoring();

    private CheckEdit chkQueues;
    private CheckEdit chkMemory;
    private CheckEdit chkCpu;
    private TextEdit txtFolder;
    private TextEdit txtQueuesFileName;
    private SpinEdit txtDelay;

    public MonitoringDialog(AppSettings appSettings, ServerInfo serverInfo)
    {
      InitializeComponent();
      m_AppSettings = appSettings;
      m_ServerInfo = serverInfo;
    }

    private void MonitoringDialog_Load(object sender, EventArgs e)
    {
      this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None);
      try
      {
        using (new WaitCursor(this))
          Server.DownloadMonitoringDefinition(m_ServerInfo.Url, m_FileName);
        m_Monitoring = TextDeserializer.FromFile<Monitoring>(m_FileName);
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(this, ex.Message, Text);
      }
      chkQueues.Checked = m_Monitoring.MonitorQueues;
      chkMemory.Checked = m_Monitoring.MonitorMemory;
      chkCpu.Checked = m_Monitoring.MonitorCpu;
      txtFolder.Text = m_Monitoring.Folder;
      txtQueuesFileName.Text = m_Monitoring.QueuesFileName;
      txtDelay.Value = m_Monitoring.DelayMinutes;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      try
      {
        m_Monitoring = new Monitoring(txtFolder.Text.Trim(), (int)txtDelay.Value, chkQueues.Checked, txtQueuesFileName.Text.Trim(), chkMemory.Checked, chkCpu.Checked);
        TextSerializer.ToFile(m_Monitoring, m_FileName);
        using (new WaitCursor(this))
          Server.UploadMonitoringDefinition(m_ServerInfo.Url, m_FileName);
        DialogResult = DialogResult.OK;
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(this, ex.Message, Text);
      }
    }

    private void InitializeComponent()
    {
      chkQueues = new CheckEdit { Location = new Point(10, 12), Size = new Size(200, 19), Name = "chkQueues", Text = "Monitor queues" };
      chkMemory = new CheckEdit { Location = new Point(10, 37), Size = new Size(200, 19), Name = "chkMemory", Text = "Monitor memory" };
      chkCpu = new CheckEdit { Location = new Point(10, 62), Size = new Size(200, 19), Name = "chkCpu", Text = "Monitor CPU" };
      txtFolder = new TextEdit { Location = new Point(120, 90), Size = new Size(252, 20), Name = "txtFolder" };
      txtQueuesFileName = new TextEdit { Location = new Point(120, 116), Size = new Size(252, 20), Name = "txtQueuesFileName" };
      txtDelay = new SpinEdit { Location = new Point(120, 142), Size = new Size(80, 20), Name = "txtDelay" };
      txtDelay.Properties.MinValue = 1;
      txtDelay.Properties.MaxValue = 1440;
      var btnOK = new SimpleButton { Location = new Point(216, 176), Size = new Size(75, 23), Text = "OK" };
      btnOK.Click += btnOK_Click;
      var btnCancel = new SimpleButton { DialogResult = DialogResult.Cancel, Location = new Point(297, 176), Size = new Size(75, 23), Text = "Cancel" };
      AcceptButton = btnOK;
      CancelButton = btnCancel;
      ClientSize = new Size(384, 211);
      Controls.AddRange(new Control[] { chkQueues, chkMemory, chkCpu,
        new LabelControl { Text = "Folder:", Location = new Point(12, 93) }, txtFolder,
        new LabelControl { Text = "Queues file:", Location = new Point(12, 119) }, txtQueuesFileName,
        new LabelControl { Text = "Every (minutes):", Location = new Point(12, 145) }, txtDelay, btnOK, btnCancel });
      FormBorderStyle = FormBorderStyle.FixedDialog;
      IconOptions.ShowIcon = false;
      MaximizeBox = MinimizeBox = false;
      Name = "MonitoringDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Monitoring";
      Load += MonitoringDialog_Load;
    }
  }
}
