using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RaltaVik;
using RaltaVik.Extensions;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaNia.Dialogs
{
  /// <summary>
  /// The forerunner of SupportExpiredDialog: shown in the three months before the support contract
  /// ends; the user asks for a renewal and chooses when to be reminded again (NextReminder: 0 next
  /// week, 1 next month, 2 next year).
  /// </summary>
  public class SupportExpiringDialog : XtraForm
  {
    private readonly AppSettings m_AppSettings;
    private readonly string m_Expiration;
    private readonly string m_Serial;
    private readonly string m_Email;
    private readonly string m_Customer;

    private LabelControl txtMessage;
    private LabelControl lblRemind;
    private RadioGroup lstRemind;
    private SimpleButton btnEmail;
    private SimpleButton btnOK;
    private SimpleButton btnCancel;

    public int NextReminder => lstRemind.SelectedIndex;

    public SupportExpiringDialog(AppSettings appSettings, string expiration, string serial, string contact, string email, string customer)
    {
      InitializeComponent();
      m_AppSettings = appSettings;
      m_Expiration = expiration;
      m_Serial = serial;
      m_Email = email;
      m_Customer = customer;
      txtMessage.Text = string.Format("Your MetaServer support contract expires on {0}. To keep receiving updates and support, please contact {1} ({2}) to renew it.", expiration, contact, email);
    }

    private void SupportExpiringDialog_Load(object sender, EventArgs e)
    {
      this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None);
    }

    private void btnEmail_Click(object sender, EventArgs e)
    {
      Process.Start(Uri.EscapeUriString("mailto:" + m_Email + "?subject=Request for support renewal for " + m_Customer + " for MetaServer license " + m_Serial +
                                        "&body=Dear,\n\nPlease send me a proposal to renew the support for our MetaServer license with serial " + m_Serial + ".\n\n" +
                                        "Support expiration date: " + m_Expiration + "\nCustomer: " + m_Customer + "\n\nThank you."));
    }

    private void InitializeComponent()
    {
      txtMessage = new LabelControl();
      lblRemind = new LabelControl();
      lstRemind = new RadioGroup();
      btnEmail = new SimpleButton();
      btnOK = new SimpleButton();
      btnCancel = new SimpleButton();
      ((System.ComponentModel.ISupportInitialize)lstRemind.Properties).BeginInit();
      SuspendLayout();
      txtMessage.AutoSizeMode = LabelAutoSizeMode.None;
      txtMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      txtMessage.Location = new Point(12, 15);
      txtMessage.Name = "txtMessage";
      txtMessage.Size = new Size(460, 72);
      txtMessage.TabIndex = 0;
      lblRemind.Location = new Point(155, 93);
      lblRemind.Name = "lblRemind";
      lblRemind.TabIndex = 1;
      lblRemind.Text = "Remind me:";
      lstRemind.Location = new Point(223, 83);
      lstRemind.Name = "lstRemind";
      lstRemind.Properties.BorderStyle = BorderStyles.NoBorder;
      lstRemind.Properties.Items.AddRange(new[] {
        new RadioGroupItem(null, "Next week"),
        new RadioGroupItem(null, "Next month"),
        new RadioGroupItem(null, "Next year")});
      lstRemind.Size = new Size(172, 86);
      lstRemind.TabIndex = 2;
      btnEmail.Location = new Point(168, 176);
      btnEmail.Name = "btnEmail";
      btnEmail.Size = new Size(125, 23);
      btnEmail.TabIndex = 3;
      btnEmail.Text = "Request Renewal";
      btnEmail.Click += btnEmail_Click;
      btnOK.DialogResult = DialogResult.OK;
      btnOK.Location = new Point(308, 176);
      btnOK.Name = "btnOK";
      btnOK.Size = new Size(75, 23);
      btnOK.TabIndex = 4;
      btnOK.Text = "OK";
      btnCancel.DialogResult = DialogResult.Cancel;
      btnCancel.Location = new Point(397, 176);
      btnCancel.Name = "btnCancel";
      btnCancel.Size = new Size(75, 23);
      btnCancel.TabIndex = 5;
      btnCancel.Text = "Cancel";
      AcceptButton = btnOK;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = btnCancel;
      ClientSize = new Size(484, 211);
      Controls.Add(txtMessage);
      Controls.Add(lblRemind);
      Controls.Add(lstRemind);
      Controls.Add(btnEmail);
      Controls.Add(btnOK);
      Controls.Add(btnCancel);
      IconOptions.ShowIcon = false;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "SupportExpiringDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Warning: Support is expiring";
      Load += SupportExpiringDialog_Load;
      ((System.ComponentModel.ISupportInitialize)lstRemind.Properties).EndInit();
      ResumeLayout(false);
    }
  }
}
