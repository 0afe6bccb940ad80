using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EvlaNia.Dialogs
{
  /// <summary>
  /// Tells the administrator that the server has no licence: Activate (OK) leads to the licence
  /// page, Get Serial (Retry) to the vendor's serial page, Cancel to nothing.
  /// </summary>
  public class ServerNotLicensedDialog : XtraForm
  {
    private LabelControl lblMessage;
    private SimpleButton btnActivate;
    private SimpleButton btnSerial;
    private SimpleButton btnCancel;

    public ServerNotLicensedDialog(string message)
    {
      InitializeComponent();
      lblMessage.Text = message;
    }

    private void InitializeComponent()
    {
      lblMessage = new LabelControl();
      btnActivate = new SimpleButton();
      btnSerial = new SimpleButton();
      btnCancel = new SimpleButton();
      SuspendLayout();
      lblMessage.AutoSizeMode = LabelAutoSizeMode.None;
      lblMessage.Location = new Point(12, 15);
      lblMessage.Name = "lblMessage";
      lblMessage.Size = new Size(360, 40);
      lblMessage.TabIndex = 0;
      btnActivate.DialogResult = DialogResult.OK;
      btnActivate.Location = new Point(12, 64);
      btnActivate.Name = "btnActivate";
      btnActivate.Size = new Size(110, 23);
      btnActivate.TabIndex = 1;
      btnActivate.Text = "Activate License";
      btnSerial.DialogResult = DialogResult.Retry;
      btnSerial.Location = new Point(136, 64);
      btnSerial.Name = "btnSerial";
      btnSerial.Size = new Size(110, 23);
      btnSerial.TabIndex = 2;
      btnSerial.Text = "Get a Serial";
      btnCancel.DialogResult = DialogResult.Cancel;
      btnCancel.Location = new Point(297, 64);
      btnCancel.Name = "btnCancel";
      btnCancel.Size = new Size(75, 23);
      btnCancel.TabIndex = 3;
      btnCancel.Text = "Cancel";
      AcceptButton = btnActivate;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = btnCancel;
      ClientSize = new Size(384, 99);
      Controls.Add(lblMessage);
      Controls.Add(btnActivate);
      Controls.Add(btnSerial);
      Controls.Add(btnCancel);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      IconOptions.ShowIcon = false;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "ServerNotLicensedDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "MetaServer License";
      ResumeLayout(false);
    }
  }
}
