using System;
using System.Drawing;
using System.Windows.Forms;
using ActivationShared;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.Dialogs
{
  /// <summary>
  /// Edits the proxy the licence and Azure requests go through; OK writes the values back into the
  /// settings object the caller passed.
  /// </summary>
  public class LicenseProxySetupDialog : XtraForm
  {
    private readonly AppSettings m_AppSettings;
    private readonly LicenseProxySettings m_Proxy;

    private RadioGroup lstType;
    private TextEdit txtHost;
    private SpinEdit txtPort;
    private TextEdit txtUserName;
    private TextEdit txtPassword;
    private SimpleButton btnOK;
    private SimpleButton btnCancel;

    public LicenseProxySetupDialog(AppSettings appSettings, LicenseProxySettings proxy)
    {
      InitializeComponent();
      m_AppSettings = appSettings;
      m_Proxy = proxy;
      lstType.SelectedIndex = (int)proxy.Type;
      txtHost.Text = proxy.Host;
      txtPort.Value = proxy.Port;
      txtUserName.Text = proxy.UserName;
      txtPassword.Text = proxy.Password;
      EnableSettings();
    }

    private void LicenseProxySetupDialog_Load(object sender, EventArgs e)
    {
      this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None);
    }

    private void EnableSettings()
    {
      txtHost.Enabled = txtPort.Enabled = txtUserName.Enabled = txtPassword.Enabled =
        ActivationAgent.ProxyType.FromSettings == (ActivationAgent.ProxyType)lstType.SelectedIndex;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      m_Proxy.Type = (ActivationAgent.ProxyType)lstType.SelectedIndex;
      m_Proxy.Host = txtHost.Text.Trim();
      m_Proxy.Port = (int)txtPort.Value;
      m_Proxy.UserName = txtUserName.Text.Trim();
      m_Proxy.Password = txtPassword.Text;
    }

    private static LabelControl Label(string text, int top) => new LabelControl { Text = text, Location = new Point(12, top + 3) };

    private void InitializeComponent()
    {
      lstType = new RadioGroup();
      txtHost = new TextEdit();
      txtPort = new SpinEdit();
      txtUserName = new TextEdit();
      txtPassword = new TextEdit();
      btnOK = new SimpleButton();
      btnCancel = new SimpleButton();
      SuspendLayout();
      lstType.Location = new Point(100, 12);
      lstType.Name = "lstType";
      lstType.Properties.BorderStyle = BorderStyles.NoBorder;
      lstType.Properties.Items.AddRange(new[] {
        new RadioGroupItem(null, "No proxy"),
        new RadioGroupItem(null, "System proxy"),
        new RadioGroupItem(null, "This proxy:")});
      lstType.Size = new Size(272, 72);
      lstType.TabIndex = 0;
      lstType.SelectedIndexChanged += (sender, e) => EnableSettings();
      txtHost.Location = new Point(100, 90);
      txtHost.Name = "txtHost";
      txtHost.Size = new Size(272, 20);
      txtHost.TabIndex = 1;
      txtPort.Location = new Point(100, 116);
      txtPort.Name = "txtPort";
      txtPort.Properties.MaxValue = 65535;
      txtPort.Size = new Size(80, 20);
      txtPort.TabIndex = 2;
      txtUserName.Location = new Point(100, 142);
      txtUserName.Name = "txtUserName";
      txtUserName.Size = new Size(272, 20);
      txtUserName.TabIndex = 3;
      txtPassword.Location = new Point(100, 168);
      txtPassword.Name = "txtPassword";
      txtPassword.Properties.PasswordChar = '*';
      txtPassword.Size = new Size(272, 20);
      txtPassword.TabIndex = 4;
      btnOK.DialogResult = DialogResult.OK;
      btnOK.Location = new Point(216, 200);
      btnOK.Name = "btnOK";
      btnOK.Size = new Size(75, 23);
      btnOK.TabIndex = 5;
      btnOK.Text = "OK";
      btnOK.Click += btnOK_Click;
      btnCancel.DialogResult = DialogResult.Cancel;
      btnCancel.Location = new Point(297, 200);
      btnCancel.Name = "btnCancel";
      btnCancel.Size = new Size(75, 23);
      btnCancel.TabIndex = 6;
      btnCancel.Text = "Cancel";
      AcceptButton = btnOK;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = btnCancel;
      ClientSize = new Size(384, 235);
      Controls.AddRange(new Control[] { Label("Proxy:", 12), lstType, Label("Host:", 90), txtHost, Label("Port:", 116), txtPort,
        Label("User name:", 142), txtUserName, Label("Password:", 168), txtPassword, btnOK, btnCancel });
      FormBorderStyle = FormBorderStyle.FixedDialog;
      IconOptions.ShowIcon = false;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "LicenseProxySetupDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Proxy";
      Load += LicenseProxySetupDialog_Load;
      ResumeLayout(false);
    }
  }
}
