using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.Dialogs
{
  /// <summary>
  /// Runs a job on a background worker and shows the progress text it reports. A job that
  /// throws closes the dialog with Abort and leaves its exception in Exception; without a
  /// post-work step a finished job closes it with OK; the post-work step runs on the window's
  /// thread and its last message stays up until the user closes the dialog with OK.
  /// </summary>
  public class WaitDialog : XtraForm
  {
    public delegate void DoWorkHandler(WaitDialog dialog);
    public delegate void PostWorkHandler(WaitDialog dialog);

    private readonly DoWorkHandler m_DoWork;
    private readonly PostWorkHandler m_PostWork;
    private readonly BackgroundWorker m_Worker = new BackgroundWorker();

    private LabelControl lblProgress;
    private MarqueeProgressBarControl barProgress;
    private SimpleButton btnOK;

    public AppSettings AppSettings { get; }
    public IDictionary<string, object> Parameters { get; }
    public Exception Exception { get; private set; }

    public WaitDialog(AppSettings appSettings, string caption, DoWorkHandler doWork, PostWorkHandler postWork = null, IDictionary<string, object> parameters = null)
    {
      InitializeComponent();
      AppSettings = appSettings;
      m_DoWork = doWork;
      m_PostWork = postWork;
      Parameters = parameters ?? new Dictionary<string, object>();
      Text = caption;
      m_Worker.DoWork += (sender, e) => m_DoWork(this);
      m_Worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
    }

    /// <summary>
    /// Shows a message; the job may call it from its own thread.
    /// </summary>
    public void Progress(string message)
    {
      if (IsHandleCreated && InvokeRequired)
        BeginInvoke(new Action<string>(Progress), message);
      else
        lblProgress.Text = message;
    }

    private void WaitDialog_Load(object sender, EventArgs e)
    {
      this.AllowResize(AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly);
    }

    private void WaitDialog_Shown(object sender, EventArgs e)
    {
      m_Worker.RunWorkerAsync();
    }

    private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      if (null != e.Error)
      {
        Exception = e.Error;
        DialogResult = DialogResult.Abort;
        return;
      }
      if (null == m_PostWork)
      {
        DialogResult = DialogResult.OK;
        return;
      }
      try
      {
        m_PostWork(this);
      }
      catch (Exception ex)
      {
        Exception = ex;
        DialogResult = DialogResult.Abort;
        return;
      }
      barProgress.Visible = false;
      btnOK.Enabled = true;
      btnOK.Focus();
    }

    private void WaitDialog_FormClosing(object sender, FormClosingEventArgs e)
    {
      // The job cannot be stopped, so the window stays until it ends.
      e.Cancel = m_Worker.IsBusy;
    }

    private void InitializeComponent()
    {
      lblProgress = new LabelControl();
      barProgress = new MarqueeProgressBarControl();
      btnOK = new SimpleButton();
      SuspendLayout();
      lblProgress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      lblProgress.AutoSizeMode = LabelAutoSizeMode.None;
      lblProgress.Location = new Point(12, 12);
      lblProgress.Name = "lblProgress";
      lblProgress.Size = new Size(360, 32);
      lblProgress.TabIndex = 0;
      barProgress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      barProgress.Location = new Point(12, 50);
      barProgress.Name = "barProgress";
      barProgress.Size = new Size(360, 18);
      barProgress.TabIndex = 1;
      btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      btnOK.DialogResult = DialogResult.OK;
      btnOK.Enabled = false;
      btnOK.Location = new Point(297, 80);
      btnOK.Name = "btnOK";
      btnOK.Size = new Size(75, 23);
      btnOK.TabIndex = 2;
      btnOK.Text = "OK";
      AcceptButton = btnOK;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(384, 115);
      ControlBox = false;
      Controls.Add(lblProgress);
      Controls.Add(barProgress);
      Controls.Add(btnOK);
      IconOptions.ShowIcon = false;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "WaitDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Load += WaitDialog_Load;
      Shown += WaitDialog_Shown;
      FormClosing += WaitDialog_FormClosing;
      ResumeLayout(false);
    }
  }
}
