using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EvlaNia.Dialogs
{
  /// <summary>
  /// The steps of a manual licence operation (no Internet connection on this computer): the
  /// encrypted request file written by ActivationAgent is taken to a computer with Internet
  /// access and sent to the activation site. Open Folder shows the file.
  /// </summary>
  public class ManualLicenseDialog : XtraForm
  {
    private readonly string m_RequestFileName;
    private LabelControl lblMessage;
    private TextEdit txtRequestFile;
    private SimpleButton btnFolder;
    private SimpleButton btnOK;

    protected ManualLicenseDialog(string requestFileName, string caption, string operation)
    {
      InitializeComponent();
      m_RequestFileName = requestFileName;
      Text = caption;
      txtRequestFile.Text = requestFileName;
      lblMessage.Text = "The " + operation + " request has been saved to the file below, beside a shortcut to activate.dorrenia.com. "
        + "Take the file to a computer with Internet access, open the site and upload the file there to complete the " + operation + ".";
    }

    private void btnFolder_Click(object sender, EventArgs e)
    {
      Process.Start(Path.GetDirectoryName(m_RequestFileName));
    }

    private void InitializeComponent()
    {
      lblMessage = new LabelControl();
      txtRequestFile = new TextEdit();
      btnFolder = new SimpleButton();
      btnOK = new SimpleButton();
      ((System.ComponentModel.ISupportInitialize)txtRequestFile.Properties).BeginInit();
      SuspendLayout();
      lblMessage.AutoSizeMode = LabelAutoSizeMode.None;
      lblMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      lblMessage.Location = new Point(12, 12);
      lblMessage.Name = "lblMessage";
      lblMessage.Size = new Size(460, 56);
      lblMessage.TabIndex = 0;
      txtRequestFile.Location = new Point(12, 74);
      txtRequestFile.Name = "txtRequestFile";
      txtRequestFile.Properties.ReadOnly = true;
      txtRequestFile.Size = new Size(460, 20);
      txtRequestFile.TabIndex = 1;
      btnFolder.Location = new Point(286, 106);
      btnFolder.Name = "btnFolder";
      btnFolder.Size = new Size(97, 23);
      btnFolder.TabIndex = 2;
      btnFolder.Text = "Open Folder";
      btnFolder.Click += btnFolder_Click;
      btnOK.DialogResult = DialogResult.OK;
      btnOK.Location = new Point(397, 106);
      btnOK.Name = "btnOK";
      btnOK.Size = new Size(75, 23);
      btnOK.TabIndex = 3;
      btnOK.Text = "OK";
      AcceptButton = btnOK;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = btnOK;
      ClientSize = new Size(484, 141);
      Controls.Add(lblMessage);
      Controls.Add(txtRequestFile);
      Controls.Add(btnFolder);
      Controls.Add(btnOK);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      IconOptions.ShowIcon = false;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = GetType().Name;
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      ((System.ComponentModel.ISupportInitialize)txtRequestFile.Properties).EndInit();
      ResumeLayout(false);
    }
  }

  public class ManualLicenseActivationDialog : ManualLicenseDialog
  {
    public ManualLicenseActivationDialog(string requestFileName) : base(requestFileName, "Manual License Activation", "activation") { }
  }

  public class ManualLicenseDeactivationDialog : ManualLicenseDialog
  {
    public ManualLicenseDeactivationDialog(string requestFileName) : base(requestFileName, "Manual License Deactivation", "deactivation") { }
  }

  public class ManualLicenseRefreshDialog : ManualLicenseDialog
  {
    public ManualLicenseRefreshDialog(string requestFileName) : base(requestFileName, "Manual License Refresh", "refresh") { }
  }
}
