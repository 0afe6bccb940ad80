/*
 * Runs the settings dialog's context menu, clipboard copy and paste, HTML thumbnail and image
 * sub-dialogs, checkbox-driven enabling of file and index fields, index formatter setup, password
 * masking, and Gmail and Office 365 sign-in. Copy handlers capture the form by saving it into a
 * deep copy of m_Settings, and paste prefers a full ExportToEmailSettings over an SmtpServer.
 * Formatter setup deserializes a formatter from stored settings, lets the user configure it,
 * serializes it back on success and then refreshes the file-name preview extension. Both sign-in
 * paths save the form into a new settings object, get an access token, build an OAuth 2.0 initial
 * response and log in over a Rebex Smtp connection, then write the resolved address into the
 * user-name box.
 */
using DevExpress.XtraEditors;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Document;
using EvlaNia;
using EvlaNia.Office;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Actions.ImportEmail;
using EvlaNia.Controls;
using EvlaNia.DebugInfo;
using EvlaNia.Evaluate.Values;
using EvlaNia.Gmail;
using EvlaNia.MetaServer;
using Rebex.Mail;
using RaltaVik;
using EvlaNia.Actions.ExportToEmail.Formatter.Attachment.Custom;
using EvlaNia.Properties;
using System.Diagnostics;
using Rebex.Net;
using System;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Actions.ExportToEmail;

public partial class ExportToEmailSetupDialog : XtraForm
{
   private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
   {
      // Checked each time the menu opens, so Paste follows the current clipboard: it is enabled if
      // the clipboard holds either full settings or just an SMTP server.
      mnuPaste.Enabled = null != ClipBoard.FromClipboard<ExportToEmailSettings>() || null != ClipBoard.FromClipboard<SmtpServer>();
   }

   private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
   {
      // Saving into a deep copy captures the form's current values without changing m_Settings.
      ExportToEmailSettings settings = m_Settings.DeepCopy();

      try
      {
         Save(settings);
         ClipBoard.ToClipboard(settings);
      }
      catch
      {
         // A failure in Save or in the clipboard write ends in this one generic message, and the
         // exception detail is dropped.
         XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
      }
   }

   private void mnuCopySmtp_ItemClick(object sender, ItemClickEventArgs e)
   {
      ExportToEmailSettings settings = m_Settings.DeepCopy();

      try
      {
         Save(settings);
         // Only the SMTP server part goes to the clipboard, after Save has filled it from the
         // form.
         ClipBoard.ToClipboard(settings.SmtpServer);
      }
      catch
      {
         XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
      }
   }

   private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
   {
      // Full settings win, and the early return skips the SMTP-only fallback; if neither type is
      // on the clipboard, nothing changes.
      ExportToEmailSettings settings = ClipBoard.FromClipboard<ExportToEmailSettings>();
      if (null != settings)
      {
         Display(settings);
         return;
      }

      SmtpServer server = ClipBoard.FromClipboard<SmtpServer>();
      if (null != server)
      {
         Display(server);
      }
   }

   private void btnDocumentThumbnail_ItemClick(object sender, ItemClickEventArgs e)
   {
      // The sub-dialog starts from the current thumbnail values, which are copied back only on OK,
      // so Cancel leaves them and the file info untouched.
      using (HtmlThumbnailSetupDialog setupDialog = new(m_AppSettings)
      {
         ThumbnailSize = m_HtmlThumbnailSize,
         ThumbnailBorder = m_HtmlThumbnailBorder,
         ThumbnailBorderColor = m_HtmlThumbnailBorderColor
      })
      {
         if (DialogResult.OK == setupDialog.ShowDialog())
         {
            m_HtmlThumbnailSize = setupDialog.ThumbnailSize;
            m_HtmlThumbnailBorder = setupDialog.ThumbnailBorder;
            m_HtmlThumbnailBorderColor = setupDialog.ThumbnailBorderColor;
            UpdateFileInfo();
         }
      }
   }

   private void btnImage_ItemClick(object sender, ItemClickEventArgs e)
   {
      using (HtmlImageSetupDialog setupDialog = new(m_AppSettings, m_ServerInfo) { FileNames = m_HtmlFileNames })
      {
         if (DialogResult.OK == setupDialog.ShowDialog())
         {
            // The file list is replaced only when the dialog returns OK.
            m_HtmlFileNames = setupDialog.FileNames;
         }
      }
   }

   private void txtHtmlHeader_EditValueChanged(object sender, EventArgs e)
   {
   }

   private void txtHtmlContent_EditValueChanged(object sender, EventArgs e)
   {
   }

   private void txtHtmlFooter_EditValueChanged(object sender, EventArgs e)
   {
   }

   private void chkFileExport_CheckedChanged(object sender, EventArgs e)
   {
      Control[] controls = [lblFileFileName, txtFileFileName];
      foreach (Control control in controls)
      {
         control.Enabled = chkFileExport.Checked;
      }
   }

   private void chkCreateIndex_CheckedChanged(object sender, EventArgs e)
   {
      Control[] controls = [lblIndexFileName, txtIndexFileName];
      foreach (Control control in controls)
      {
         control.Enabled = chkCreateIndex.Checked;
      }
   }

   private void btnIndexFileNameSetup_Click(object sender, EventArgs e)
   {
      // Deserialize fills a new FormatterACustomSettings from m_FormattersSettings, and the cast
      // requires the result to implement ISelectedFileFormatter.
      ISelectedFileFormatter selectedFormatter = (ISelectedFileFormatter)m_FormattersSettings.Deserialize(new FormatterACustomSettings());
      if (selectedFormatter.Setup(m_AppSettings, this, false, m_ServerInfo, m_SetupStart, m_Fields, 1))
      {
         // Settings are stored and the preview refreshed only when Setup returns true.
         m_FormattersSettings.Serialize(selectedFormatter);
         UpdateIndexPreview();
      }
   }

   private void UpdateIndexPreview()
   {
      // The preview box's extension comes from the formatter's DefaultExtension, so a change of
      // formatter changes the shown index file name.
      ISelectedFileFormatter selectedFormatter = (ISelectedFileFormatter)m_FormattersSettings.Deserialize(new FormatterACustomSettings());
      ((EvaluateFIndexFileNamePreview)txtIndexFileName.Evaluator).FileExtension = selectedFormatter.DefaultExtension;
   }

   private void btnHelp_Click(object sender, EventArgs e)
   {
      Process.Start(m_HelpUrl);
   }

   private void lstPassword_EditValueChanged(object sender, EventArgs e)
   {
      // Text containing "{" is shown unmasked, with the reveal button hidden.
      if (lstPassword.Text.Contains("{"))
      {
         lstPassword.Properties.Buttons[0].Visible = false;
         lstPassword.Properties.PasswordChar = '\0';
      }
      else
      {
         // The reveal button shows only when the text differs from m_Password, so a newly typed
         // password can be revealed but the stored one cannot.
         lstPassword.Properties.Buttons[0].Visible = m_Password != lstPassword.Text;
         lstPassword.Properties.PasswordChar = '#';
      }
   }

   private void lstPassword_ButtonPressed(object sender, ButtonPressedEventArgs e)
   {
      if (e.Button.Index == 0)
      {
         lstPassword.Properties.PasswordChar = '\0';
      }
   }

   private void lstPassword_MouseUp(object sender, MouseEventArgs e)
   {
      // Reruns the masking logic on mouse up; that handler never reads its arguments, so the nulls
      // are harmless.
      lstPassword_EditValueChanged(null, null);
   }

   private void lstPassword_EditValueChanging(object sender, ChangingEventArgs e)
   {
      // Acts only while the reveal button is hidden, which is the case while the text equals
      // m_Password or contains "{".
      if (!lstPassword.Properties.Buttons[0].Visible)
      {
         // Editing that starts from the stored password clears the field unless the new value is
         // one character or a field label. Example: stored "abc" edited to "ab" becomes empty,
         // while typing "x" over it keeps "x".
         if (!string.IsNullOrEmpty(m_Password) && (string)e.OldValue == m_Password && ((string)e.NewValue).Length != 1 && m_Fields.All(field => field.FieldLabel != (string)e.NewValue))
         {
            e.NewValue = string.Empty;
         }
         // Once the value differs, the button is shown, the text is set and m_Password is cleared,
         // so later edits compare against an empty stored value.
         if (m_Password != (string)e.NewValue)
         {
            lstPassword.Properties.Buttons[0].Visible = true;
            lstPassword.Text = (string)e.NewValue;
            m_Password = string.Empty;
         }
      }
   }

   private void chkFCreateIndex_CheckedChanged(object sender, EventArgs e)
   {
      Control[] controls = [panelFIndexFile, panelFIndexFile2];
      foreach (Control control in controls)
      {
         control.Enabled = chkFCreateIndex.Checked;
      }
   }

   private void lstFIndexFormat_SelectedIndexChanged(object sender, EventArgs e)
   {
      // The customize button (index 1) is enabled only for formatters whose IsCustomizable is
      // true.
      lstFIndexFormat.Properties.Buttons[1].Enabled = ((ISelectedFileFormatter)lstFIndexFormat.SelectedItem)!.IsCustomizable;
      UpdateFIndexPreview();
   }

   private void lstFIndexFormat_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
   {
      if (1 == e.Button.Index)
      {
         ISelectedFileFormatter selectedFormatter = (ISelectedFileFormatter)m_FileFormattersSettings.Deserialize((ISelectedFileFormatter)lstFIndexFormat.SelectedItem);
         // The third argument is true when destination index 0 is selected. The last is 3 when the
         // FTP "exists" choice is index 3 or the disk one is index 2, otherwise 1; for example
         // destination 1 with lstFFtpExists at 3 gives 3.
         if (selectedFormatter.Setup(m_AppSettings, this, lstDestination.SelectedIndex == 0, m_ServerInfo, m_SetupStart, m_Fields, (lstDestination.SelectedIndex != 0 ? 3 == lstFFtpExists.SelectedIndex : 2 == lstFDiskExists.SelectedIndex) ? 3 : 1))
         {
            m_FileFormattersSettings.Serialize(selectedFormatter);
            UpdateFIndexPreview();
         }
      }
   }

   private void UpdateFIndexPreview()
   {
      ISelectedFileFormatter selectedFormatter = (ISelectedFileFormatter)m_FileFormattersSettings.Deserialize((ISelectedFileFormatter)lstFIndexFormat.SelectedItem);
      ((EvaluateFIndexFileNamePreview)txtFIndexFileName.Evaluator).FileExtension = selectedFormatter.DefaultExtension;
   }

   private void lstFIndexDiskDirectory_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
   {
      if (1 == e.Button.Index)
      {
         Utilities.BrowseForDirectory(lstFIndexDiskDirectory);
      }
   }

   private void lstFIndexFtpDirectory_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
   {
   }

   private void btnGmailConnect_MouseDown(object sender, MouseEventArgs e)
   {
      // Pressing only swaps the image; the connection is made on mouse up, which also restores it.
      btnGmailConnect.EditValue = Resources.GmailDown;
   }

   private void btnGmailConnect_MouseUp(object sender, MouseEventArgs e)
   {
      btnGmailConnect.EditValue = Resources.GmailEnabled;
      try
      {
         GmailConnect(true);
      }
      catch (Exception exc)
      {
         // Connection errors are shown to the user rather than passed on.
         RalritorMessageBox.Show(exc, Text);
      }
   }

   private void GmailConnect(bool forceLogin = false)
   {
      try
      {
         using (new WaitCursor(this))
         {
            // A fresh settings object filled from the form gives the current user name without
            // touching m_Settings.
            ExportToEmailSettings settings = new();
            Save(settings);
            if (forceLogin)
            {
               // With forceLogin, GetAccessToken is called with an empty user name instead of the
               // one on the form.
               settings.SmtpServer.UserName = string.Empty;
            }

            SmtpServer server = settings.SmtpServer;

            Smtp smtp = new Smtp();
            string accessToken = GmailConnector.GetAccessToken(m_GmailDataStore, server.UserName);
            // A null or empty token becomes an exception, which the catch below wraps.
            if (string.IsNullOrEmpty(accessToken))
            {
               throw new Exception("Missing access token");
            }

            string email = GmailConnector.GetEmail(accessToken);
            string initialResponse = GmailConnector.PrepareInitialResponse(email, accessToken);

            smtp.Proxy = Utilities.GetDefaultProxy();
            // Gmail uses implicit SSL; the login sends the OAuth 2.0 initial response built from
            // the address and token.
            smtp.Connect("imap.gmail.com", SslMode.Implicit);
            smtp.Login(initialResponse, SmtpAuthentication.OAuth20);

            // The box is updated only after the login has succeeded.
            txtGmailUserName.Text = email;
         }
      }
      catch (Exception exception)
      {
         // Every failure, including a missing token, is rethrown with this message and the
         // original as the inner exception.
         throw new Exception("Unable to connect to Gmail.", exception);
      }
   }

   private void btnOfficeConnect_Click(object sender, EventArgs e)
   {
      try
      {
         // Only the sign-in side effects matter here; any returned browser is disposed at once.
         using (OfficeConnect(true))
         {
         }
      }
      catch (Exception exception)
      {
         RalritorMessageBox.Show(exception, Text);
      }
   }

   private ImapServerBrowser OfficeConnect(bool forceLogin = false)
   {
      ImapServerBrowser imapBrowser = null;

      try
      {
         using (new WaitCursor(this))
         {
            ExportToEmailSettings settings = new();
            Save(settings);
            if (forceLogin)
            {
               // Clearing the user name makes the Login call below run.
               txtOfficeUserName.Text = string.Empty;
            }

            if (string.IsNullOrEmpty(txtOfficeUserName.Text))
            {
               // Interactive login runs only when no user name is known.
               txtOfficeUserName.Text = m_OfficeConnector.Login();
            }

            Log debugInfoFile = new(Log.DirectoryName(false, m_AppSettings.ModuleLabel), "Office");
            m_OfficeConnector.Connect(debugInfoFile, txtOfficeUserName.Text);
            // After Connect, the box takes the connector's user name.
            txtOfficeUserName.Text = m_OfficeConnector.UserName;

            // If the connector did not connect, no SMTP login is tried and no error is raised.
            if (m_OfficeConnector.Connected)
            {
               SmtpServer server = settings.SmtpServer;

               Smtp smtp = new Smtp();
               string accessToken = m_OfficeConnector.AccessToken;
               if (string.IsNullOrEmpty(accessToken))
               {
                  throw new Exception("Missing access token");
               }

               string email = m_OfficeConnector.UserName;
               string initialResponse = GmailConnector.PrepareInitialResponse(email, accessToken);

               smtp.Proxy = Utilities.GetDefaultProxy();
               // Office uses explicit SSL, unlike Gmail, but the same initial-response format.
               smtp.Connect("outlook.office365.com", SslMode.Explicit);
               smtp.Login(initialResponse, SmtpAuthentication.OAuth20);

               server.UserName = txtOfficeUserName.Text = email;
            }
         }
      }
      catch (Exception ex)
      {
         // The inner message is added to the text so the user sees the cause.
         throw new Exception("Unable to connect to Office: " + ex.Message, ex);
      }
      return imapBrowser;
   }

   private void ExportToEmailSetupDialog_SizeChanged(object sender, EventArgs e)
   {
      // The footer heights follow the header splitters' second panels so that both stay in step
      // after a resize.
      splitTextFooter.Height = splitTextHeader.Panel2.Height;
      splitHtmlFooter.Height = splitHtmlHeader.Panel2.Height;
   }

   protected override void Dispose(bool disposing)
   {
      // Components are disposed only on an explicit dispose and only when they exist; the base
      // class is always called.
      if (disposing && components != null)
      {
         components.Dispose();
      }
      base.Dispose(disposing);
   }
}
