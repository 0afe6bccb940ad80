/*
 * Lets the user edit the settings of a PDF/A conversion action and write them back to the settings
 * object passed in. Display copies a settings object into the controls and Save copies the
 * controls back; both are used for the action's own settings (on OK), for Copy/Paste through the
 * clipboard and for the Test run. Two choices switch parts of the form: the processing radio group
 * enables the format list, the convert panel and the Test button, and the Sign box enables the
 * signing panel. The certificate password box has its own edit guard, driven by the value kept in
 * m_CertificatePassword.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Dialogs;
using EvlaNia.Environment;
using EvlaNia.MetaServer;
using EvlaNia.Properties;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace EvlaNia.Actions.ConvertToPdfA {
  public partial class ConvertToPdfASetupDialog : DevExpress.XtraEditors.XtraForm
  {

    private readonly AppSettings m_AppSettings;
    /// <summary>
    /// Written only by btnOK_Click through Save; Copy and Test work on separate copies so that they
    /// leave it unchanged.
    /// </summary>
    private readonly ConvertToPdfASettings m_Settings;
    private readonly ServerInfo m_ServerInfo;

    public ConvertToPdfASetupDialog(AppSettings appSettings, ConvertToPdfASettings settings, ServerInfo serverInfo, string actionNumber)
    {
      InitializeComponent();

      Opacity = 0;

      Text = actionNumber + " " + settings.Label + " - Setup";
      m_AppSettings = appSettings;
      m_Settings = settings;
      m_ServerInfo = serverInfo;

      Display(m_Settings);

      // The show-password button stays visible only if Ctrl and Shift are held while the dialog is
      // built. While it is hidden, the EditValueChanging guard is active.
      txtCertificatePassword.Properties.Buttons[1].Visible = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
    }

    void Display(ConvertToPdfASettings settings)
    {
      txtDescription.Text = settings.Description;

      // Index 1 is "Convert to:", index 0 is "Detect PDF compliance"; Save maps it back with the
      // same rule.
      lstProcessing.SelectedIndex = settings.Convert ? 1 : 0;

      lstFormat.SelectedIndex = settings.Format;
      lstError.SelectedIndex = settings.ErrorHandling;

      chkLinearize.Checked = settings.Linearize;
      chkConvertAlways.Checked = settings.ConvertAlways;
      chkAllowUpgrade.Checked = settings.AllowUpgrade;
      chkAllowDowngrade.Checked = settings.AllowDowngrade;
      chkErrorIfVisualDiff.Checked = settings.ErrorIfVisualDiff;
      chkFlattenSignatures.Checked = settings.FlattenSignatures;
      chkLog.Checked = settings.Log;

      // Setting Checked can raise chkSign_CheckedChanged, which enables the signing panel and
      // turns Linearize off.
      chkSign.Checked = settings.Sign;
      txtSignatureName.Text = settings.SignatureName;
      txtSignatureTimeStampUrl.Text = settings.SignatureTimeStampUrl;
      txtServerUrl.Text = settings.ServerUrl;
      txtServerCertificate.Text = settings.SslServerCertificate;
      txtIdentity.Text = settings.Identity;
      txtProfile.Text = settings.DssProfile;
      txtCertificateFileName.Text = settings.SslClientCertificateFileName;
      // Must be set before the box's Text. The guard then sees the new value equal the kept one
      // and does not clear it.
      m_CertificatePassword = settings.SslClientCertificatePassword;
      txtCertificatePassword.Text = settings.SslClientCertificatePassword;
      txtReason.Text = settings.Reason;
    }

    /// <summary>
    /// The password shown when the settings were loaded; the guard sets it to an empty string once
    /// the user changes the password.
    /// </summary>
    private string m_CertificatePassword = string.Empty;

    void Save(ConvertToPdfASettings settings)
    {
      settings.Description = txtDescription.Text.Trim();

      // A true value means convert; any other index, including -1, saves false.
      settings.Convert = 1 == lstProcessing.SelectedIndex;

      settings.Format = lstFormat.SelectedIndex;
      settings.ErrorHandling = lstError.SelectedIndex;

      settings.Linearize = chkLinearize.Checked;
      settings.ConvertAlways = chkConvertAlways.Checked;
      settings.AllowUpgrade = chkAllowUpgrade.Checked;
      settings.AllowDowngrade = chkAllowDowngrade.Checked;
      settings.ErrorIfVisualDiff = chkErrorIfVisualDiff.Checked;
      settings.FlattenSignatures = chkFlattenSignatures.Checked;
      settings.Log = chkLog.Checked;

      settings.Sign = chkSign.Checked;
      settings.SignatureName = txtSignatureName.Text.Trim();
      settings.SignatureTimeStampUrl = txtSignatureTimeStampUrl.Text.Trim();
      settings.ServerUrl = txtServerUrl.Text.Trim();
      settings.SslServerCertificate = txtServerCertificate.Text.Trim();
      settings.Identity = txtIdentity.Text.Trim();
      settings.DssProfile = txtProfile.Text.Trim();
      settings.SslClientCertificateFileName = txtCertificateFileName.Text.Trim();
      settings.SslClientCertificatePassword = txtCertificatePassword.Text.Trim();
      settings.Reason = txtReason.Text.Trim();
    }

    private void ConvertToPdfASetupDialog_Load(object sender, EventArgs e)
    {
      // Restores the saved window settings for this form's Name and lets the user resize the width
      // only.
      this.AllowResize(m_AppSettings.WindowSettings(Name), RaltaVik.Extensions.XtraFormExtension.ResizeMode.WidthOnly);
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // Reset first so that an exception from the check or Save keeps the dialog open; OK is set
      // only after Save succeeds.
      DialogResult = DialogResult.None;

      try
      {
        if (lstFormat.SelectedIndex != 0)
        {
          CheckSettings();
        }

        Save(m_Settings);
        DialogResult = DialogResult.OK;
      }
      catch (Exception exception)
      {
        XtraMessageBox.Show(this, exception.Message, Text);
      }
    }

    private void CheckSettings()
    {
    }

    private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Paste is offered only if the clipboard holds something that reads back as these settings.
      mnuPaste.Enabled = null != ClipBoard.FromClipboard<ConvertToPdfASettings>();
    }

    private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Save writes into a deep copy, so copying never changes the action's own settings; fields
      // that Save does not touch keep their current values.
      ConvertToPdfASettings settings = m_Settings.DeepCopy();

      try
      {
        Save(settings);
        ClipBoard.ToClipboard(settings);
      }
      catch
      {
        XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
      }
    }

    private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      ConvertToPdfASettings settings = ClipBoard.FromClipboard<ConvertToPdfASettings>();

      if (null != settings)
      {
        Display(settings);
      }
    }

    private void btnHelp_Click(object sender, EventArgs e)
    {
      System.Diagnostics.Process.Start("https://www.dorrenia.com/metaserver/help/convert/160-060/");
    }

    private void txtCertificatePassword_Properties_ButtonPressed(object sender, ButtonPressedEventArgs e)
    {
      // Shows the plain text while the glyph button is held; the MouseUp handler below puts the
      // mask back.
      txtCertificatePassword.Properties.PasswordChar = '\0';
    }

    private void txtCertificatePassword_Properties_MouseUp(object sender, MouseEventArgs e)
    {
      txtCertificatePassword.Properties.PasswordChar = '#';
    }

    private void txtCertificateFileName_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      // Button 0 is the combo arrow, so only the ellipsis button (index 1) opens the file browser.
      if (1 == e.Button.Index)
      {
        Utilities.BrowseForFile(txtCertificateFileName, "Select a Certificate File", "P12|*.p12|All files (*.*)|*.*");
      }
    }

    private void chkSign_CheckedChanged(object sender, EventArgs e)
    {
      // Signing and linearizing are exclusive here: checking Sign disables Linearize and enables
      // the signing fields.
      chkLinearize.Enabled = !chkSign.Checked;
      panelSign.Enabled = chkSign.Checked;
    }

    private void btnNetworkFolders_Click(object sender, EventArgs e)
    {
      using (NetworkFoldersDialog dialog = new NetworkFoldersDialog(m_AppSettings, m_ServerInfo.Url))
      {
        dialog.ShowDialog(this);
      }
    }

    private void btnTest_Click(object sender, EventArgs e)
    {
      string logFilePath = string.Empty;

      // The five fraction digits give each test run its own folder under the "ToPdfA" temp folder.
      string timeStamp = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss-fffff", System.Globalization.CultureInfo.InvariantCulture);

      string directoryName = Path.Combine(Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel), "ToPdfA"), timeStamp);
      try
      {
        // A fresh object receives the current form values, so a test leaves the saved settings
        // unchanged.
        ConvertToPdfASettings settings = new ConvertToPdfASettings();
        Save(settings);

        // Extract test PDF
        string filesPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles), @"DorreNia\Programs\Admin");
        string testFilePath = Path.Combine(directoryName, "Test.pdf");
        Utilities.CopyFile(Path.Combine(filesPath, "Test.pdf"), testFilePath);

        if (settings.Convert)
        {
          // Convert to PDF/A
          string outputFilePath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "MetaServer - SignedPdf.pdf");
          // Removes the output of an earlier test so that a stale file is not opened.
          Utilities.DeleteFile(outputFilePath);

          logFilePath = DebugInfo.Log.FileName(true, m_AppSettings.ModuleLabel, GetType().Name, ".CBMSPdfA");
          bool test;
          using (new WaitCursor(this))
          {
            // Apply returns false on failure; a thrown exception goes to the handler, which opens
            // the log in Notepad if one was written.
            test = settings.Apply(directoryName, testFilePath, outputFilePath, logFilePath);
          }

          if (test)
          {
            System.Diagnostics.Process.Start(outputFilePath);
          }
          else
          {
            XtraMessageBox.Show("Unable to convert file.", Text);
          }

          // Cleanup
          try
          {
            // The log is removed only when Apply returns normally; errors while deleting it are
            // ignored.
            Utilities.DeleteFile(logFilePath);
          }
          catch
          {
          }
        }
      }
      catch (Exception exception)
      {
        // Launch Log
        if (!string.IsNullOrWhiteSpace(logFilePath) && File.Exists(logFilePath))
        {
          System.Diagnostics.Process.Start("Notepad.exe", logFilePath);
        }

        XtraMessageBox.Show(this, exception.Message, Text);
      }
      finally
      {
        // Deletes the parent "ToPdfA" folder, not only this run's timestamp folder, whether or not
        // the test succeeded.
        Utilities.DeleteDirectory(Path.GetDirectoryName(directoryName));
      }
    }

    private void txtCertificatePassword_EditValueChanging(object sender, ChangingEventArgs e)
    {
      // Watch for paste
      if (!txtCertificatePassword.Properties.Buttons[1].Visible)
      {
        // The kept password can only be replaced, not edited. For example, with "abc" kept, typing
        // "d" gives "abcd" (length 4), which is cleared to "". Replacing the whole text with a
        // single character is kept.
        if (!string.IsNullOrEmpty(m_CertificatePassword) && ((string)e.OldValue == m_CertificatePassword) && ((string)e.NewValue).Length != 1)
        {
          // Clear
          e.NewValue = string.Empty;
        }

        // Discovered a new password - lock it down
        if (m_CertificatePassword != (string)e.NewValue)
        {
          // The button is made visible before Text is set. The event raised by that assignment
          // then skips the guard, and later edits are no longer checked.
          txtCertificatePassword.Properties.Buttons[1].Visible = true;
          txtCertificatePassword.Text = (string)e.NewValue;
          m_CertificatePassword = "";
        }
      }
    }

    private void lstProcessing_SelectedIndexChanged(object sender, EventArgs e)
    {
      // With "Detect PDF compliance" (index 0), the format list, the convert options and Test are
      // all disabled.
      lstFormat.Enabled = panelConvert.Enabled = btnTest.Enabled = (0 != lstProcessing.SelectedIndex);
    }

    private void chkLog_MouseUp(object sender, MouseEventArgs e)
    {
      // The warning appears only when the click leaves the box checked.
      if (chkLog.Checked)
      {
        XtraMessageBox.Show(this, DebugInfo.Log.WarningMessage(m_ServerInfo, m_AppSettings.ModuleLabel), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }
  }
}
