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
  /// Runs a job on a background worker that the user may cancel. A finished job closes the dialog
  /// with OK; a job that throws closes it with Abort and its exception in Exception; a cancelled
  /// job closes it with Abort and no exception, keeping what the job did until it stopped.
  /// </summary>
  public class WaitCancelDialog : XtraForm
  {
    public delegate void DoWorkHandler(BackgroundWorker worker, WaitCancelDialog dialog);

    private readonly AppSettings m_AppSettings;
    private readonly DoWorkHandler m_DoWork;
    private readonly BackgroundWorker m_Worker = new BackgroundWorker { WorkerSupportsCancellation = true };

    private LabelControl lblProgress;
    private MarqueeProgressBarControl barProgress;
    private SimpleButton btnCancel;
    // The worker clears its CancellationPending before it reports the end, so the request is kept here.
    private bool m_Cancelled;

    public IDictionary<string, object> Parameters { get; }
    public Exception Exception { get; private set; }

    public WaitCancelDialog(AppSettings appSettings, string caption, DoWorkHandler doWork, IDictionary<string, object> parameters = null)
    {
      InitializeComponent();
      m_AppSettings = appSettings;
      m_DoWork = doWork;
      Parameters = parameters ?? new Dictionary<string, object>();
      Text = caption;
      m_Worker.DoWork += (sender, e) => m_DoWork(m_Worker, this);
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

    private void WaitCancelDialog_Load(object sender, EventArgs e)
    {
      this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly);
    }

    private void WaitCancelDialog_Shown(object sender, EventArgs e)
    {
      m_Worker.RunWorkerAsync();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      btnCancel.Enabled = false;
      m_Cancelled = true;
      m_Worker.CancelAsync();
    }

    private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      Exception = e.Error;
      DialogResult = null != e.Error || m_Cancelled ? DialogResult.Abort : DialogResult.OK;
    }

    private void WaitCancelDialog_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Closing asks the job to stop; the window goes once it has.
      if (m_Worker.IsBusy)
      {
        e.Cancel = true;
        btnCancel_Click(sender, e);
      }
    }

    private void InitializeComponent()
    {
      lblProgress = new LabelControl();
      barProgress = new MarqueeProgressBarControl();
      btnCancel = new SimpleButton();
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
      btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      btnCancel.Location = new Point(297, 80);
      btnCancel.Name = "btnCancel";
      btnCancel.Size = new Size(75, 23);
      btnCancel.TabIndex = 2;
      btnCancel.Text = "Cancel";
      btnCancel.Click += btnCancel_Click;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(384, 115);
      Controls.Add(lblProgress);
      Controls.Add(barProgress);
      Controls.Add(btnCancel);
      IconOptions.ShowIcon = false;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "WaitCancelDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Load += WaitCancelDialog_Load;
      Shown += WaitCancelDialog_Shown;
      FormClosing += WaitCancelDialog_FormClosing;
      ResumeLayout(false);
    }
  }
}
