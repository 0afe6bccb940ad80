/*
 * Builds and sends an e-mail for the current workflow document through Rebex SMTP, and can also
 * write an index file to disk. ApplyAction calls PrepareMessage, checks the internet connection
 * when configured, resolves credentials and sends the message. On a recipient rejection it resends
 * an error notice to the sender. For a retriable error it sets delaySeconds and returns -1.
 * PrepareMessage assembles recipients, attachments, index attachments and text/HTML bodies, with
 * inline thumbnails and images referenced by content id. ExportFileName and ExportFileIndex
 * temporarily replace Document state with each file's own values and restore it in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using static ActivationShared.ActivationAgent;
using MetaServer.Environment;
using MetaServer.Managers;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions;
using EvlaNia.Actions.ExportToEmail;
using EvlaNia.Actions.ExportToEmail.Formatter.Attachment.Custom;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.Actions.ExportToFolder.Destination;
using EvlaNia.Actions.ExportToFolder.Formatter;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Dialogs;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib;
using EvlaNia.Text;
using Rebex.Mail;
using Block = EvlaNia.Text.Block;
using Image = System.Drawing.Image;
using SmtpServer = EvlaNia.Document.SmtpServer;
using EvlaNia.Activation;

namespace MetaServer.Actions.Actions
{
  internal class ExportToEmailAction : ProcessAction
  {
    /// <summary>
    /// Seconds returned through delaySeconds before the internet check is repeated.
    /// </summary>
    private const int RetryCheckTimeoutSeconds = 10;
    /// <summary>
    /// Minutes to wait after a retriable SMTP error; 5 becomes delaySeconds = 300.
    /// </summary>
    private const int RetrySendTimeoutMinutes = 5;
    /// <summary>
    /// Start of the current no-connection wait, used to report the elapsed time in the queue
    /// status.
    /// </summary>
    private DateTime m_TimeoutStart;
    /// <summary>
    /// Document whose wait is being timed, so the start time resets only when a different document
    /// hits the outage.
    /// </summary>
    private string m_LastDocumentId = string.Empty;

    /// <summary>
    /// Cast from ActionSettings at the start of ApplyAction; every other method reads it, so they
    /// depend on ApplyAction having run first.
    /// </summary>
    private ExportToEmailSettings m_Settings;
    /// <summary>
    /// Built in PrepareMessage before ExportFileName uses it.
    /// </summary>
    private EvaluateFileFileName m_EvaluateAttachmentName;
    /// <summary>
    /// Built in PrepareMessage before ExportFileIndex calls FileIndexFileName.
    /// </summary>
    private EvaluateFIndexFileName m_EvaluateAttachmentIndexName;
    /// <summary>
    /// Built in ApplyAction just before ExportDiskFileIndex reads it through FileFileIndexFileName.
    /// </summary>
    private EvaluateFIndexFileName m_EvaluateFIndexFileName;

    public ExportToEmailAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
      : base(new ExportToEmailSettings(), serverInfo, queueStatus, delayMilliseconds, pause, LicenseInfo.MsModule.ExportToFolderEMail) { }

    /// <summary>
    /// Returns -1 after setting delaySeconds and logging an auto-resume status when sending must be
    /// retried; otherwise returns 1. The other ref parameters are not changed here.
    /// </summary>
    internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
    {
      m_Settings = (ExportToEmailSettings)ActionSettings;

      // When disabled, sending is skipped but the disk index below can still be written.
      if (m_Settings.Enabled)
      {
        ValidateLicense(LicenseInfo.MsModule.ExportToFolderEMail);

        // PrepareMessage fills in body and attachments only when at least one To address resolves,
        // so an empty To list means nothing is sent.
        MailMessage message = PrepareMessage();

        if (0 < message.To.Count)
        {
          if (m_Settings.SmtpServer.CheckInternet)
          {
            if (!Utilities.IsInternetAvailable(Label, new LicenseProxySettings { Type = ProxyType.DirectConnection }))
            {
              // Repeated retries for the same document keep the first start time; after three
              // 10-second retries the status shows roughly 30 seconds of waiting.
              if (m_LastDocumentId != Document.StringId)
              {
                m_LastDocumentId = Document.StringId;
                m_TimeoutStart = DateTime.Now;
              }
              delaySeconds = RetryCheckTimeoutSeconds;
              SkipLogQueueStatus = true;
              LogQueueStatus(Utilities.FormatTimeout("No internet connection", DateTime.Now - m_TimeoutStart), QueueProgress.QueueStatus.AutoResumeError, "");
              return -1;
            }
          }
          // Cleared once the connection check passes, so a later outage starts a fresh timer even
          // for the same document.
          m_LastDocumentId = "";

          // Field tags in the user name and password are resolved on the object returned by
          // DeepCopy, not on m_Settings.SmtpServer.
          SmtpServer smtpServer = m_Settings.SmtpServer.DeepCopy();
          try
          {
            smtpServer.UserName = TagToValue(smtpServer.UserName);
            smtpServer.Password = TagToValue(smtpServer.Password);

            // With neither body, the message is rebuilt as a bare multipart/mixed MimeMessage
            // holding only the attachments. The read-receipt header is added again because this
            // new object is built from selected properties only.
            if (string.IsNullOrEmpty(message.BodyText) && string.IsNullOrEmpty(message.BodyHtml))
            {
              Rebex.Mime.MimeMessage mimeMessage = new Rebex.Mime.MimeMessage { From = message.From, To = message.To, CC = message.CC, Subject = message.Subject, ContentType = new Rebex.Mime.Headers.ContentType("multipart/mixed") };
              if (m_Settings.ReadReceipt)
                mimeMessage.Headers.Add("Disposition-Notification-To", TagToValue(m_Settings.From));

              for (int i = 0; i < message.Attachments.Count; i++)
              {
                Rebex.Mail.Attachment attachment = message.Attachments[i];
                // Each attachment is saved as 0.tmp, 1.tmp and so on, then read back into a
                // MimeEntity marked as an attachment under its display name and media type.
                string fileName = System.IO.Path.Combine(DocumentActionTempDirectory, i + ".tmp");
                attachment.Save(fileName);
                Rebex.Mime.MimeEntity mimeEntity = new Rebex.Mime.MimeEntity { ContentDisposition = new Rebex.Mime.Headers.ContentDisposition("attachment") };
                mimeEntity.SetContentFromFile(fileName, attachment.DisplayName, attachment.MediaType);
                mimeMessage.Parts.Add(mimeEntity);
              }

              RebexExt.Smtp.SendMessage(Label, smtpServer, Document.WorkflowDefinition.LogEmail, "MetaServer", GetType().Name, mimeMessage);
            }
            else
              RebexExt.Smtp.SendMessage(Label, smtpServer, Document.WorkflowDefinition.LogEmail, "MetaServer", GetType().Name, message);
          }
          catch (Exception ex)
          {
            bool resent = false;

            // A rejected recipient is detected by a case-insensitive match on the error text. The
            // message is then rebuilt with To set to the sender and an error banner in front of
            // the body.
            if (-1 != ex.Message.IndexOf("One or more recipients rejected.", StringComparison.CurrentCultureIgnoreCase))
            {
              try
              {
                message = PrepareMessage(message);
                RebexExt.Smtp.SendMessage(Label, smtpServer, Document.WorkflowDefinition.LogEmail, "MetaServer", GetType().Name, message);
                resent = true;
              }
              catch (Exception resendException)
              {
                // A failed resend replaces ex, so the retry decision below is based on the
                // resend's error.
                ex = resendException;
              }
            }

            if (!resent)
            {
              // Errors that RetriableError does not accept are rethrown to the caller; others
              // schedule a retry after 300 seconds.
              if (!RebexExt.Smtp.RetriableError(ex.Message))
                throw;

              delaySeconds = (RetrySendTimeoutMinutes * 60);
              SkipLogQueueStatus = true;
              LogQueueStatus(ex.Message, QueueProgress.QueueStatus.AutoResumeError, "");
              return -1;
            }
          }
        }
      }

      // The disk index is written even when e-mail is disabled or there is no recipient, and it
      // is written after a successful send.
      if (m_Settings.FileCreateIndex)
      {
        // The index always reads the processed PDF of the set, regardless of
        // m_Settings.FileSource, which controls the attachments.
        int fileSource = (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ProcessedPdfOfSet;
        List<SelectedFile> selectedFiles = new DocumentSelection(Document, DocumentEmailDirectory, DocumentCreatedFilesDirectory, SetCreatedFilesDirectory, DocumentProcessedDirectory).SelectedFiles(fileSource, m_Settings.FileSourceLabels);
        using (IDestination destination = new DestDisk())
        {
          // WindowsPathNoLevel syntax is used because the index name is a disk path, possibly with
          // subdirectories.
          m_EvaluateFIndexFileName = new EvaluateFIndexFileName(m_Settings.FileFileIndexFileName, EvlaNia.Evaluate.EvaluateText.SyntaxType.WindowsPathNoLevel);
          ExportDiskFileIndex(selectedFiles, destination, TagToValue(m_Settings.FileIndexDiskDirectory).TrimPathLevels("\\"));
        }
      }

      return 1;
    }

    /// <summary>
    /// Files whose evaluated index names match are grouped, so each distinct name gets one index
    /// file listing all of its files. increment is true only when FileDiskExists is 0. In that case
    /// an existing file gets a new counter-based name; otherwise the name is reused and overwritten
    /// through FileMode.Create.
    /// </summary>
    private void ExportDiskFileIndex(List<SelectedFile> selectedFiles, IDestination destination, string directory)
    {
      ISelectedFileFormatter formatter = (ISelectedFileFormatter)TextDeserializer.Deserialize(m_Settings.FileFormattersSettings, Formatter(m_Settings.FileFileIndexFormat));
      IDictionary<string, List<SelectedFile>> selectedFilesByName = new Dictionary<string, List<SelectedFile>>();
      bool increment = (0 == m_Settings.FileDiskExists);
      foreach (SelectedFile selectedFile in selectedFiles)
      {
        string fileName = FileFileIndexFileName(destination, directory, formatter.DefaultExtension, Document, selectedFile, increment);
        List<SelectedFile> writers;
        if (selectedFilesByName.TryGetValue(fileName, out writers))
          writers.Add(selectedFile);
        else
          selectedFilesByName.Add(fileName, new List<SelectedFile> { selectedFile });
      }

      CreateIndexFile(destination, formatter, selectedFilesByName);
    }

    /// <summary>
    /// With no tempFileName, the formatter writes straight to each key path, which is how
    /// ExportDiskFileIndex calls it. Otherwise it writes to the temp file and uploads it to the key
    /// path, passing FileFtpExists == 2 as a flag.
    /// </summary>
    private void CreateIndexFile(IDestination destination, ISelectedFileFormatter formatter, IDictionary<string, List<SelectedFile>> selectedFilesByName, string tempFileName = "")
    {
      foreach (KeyValuePair<string, List<SelectedFile>> selectedFileByName in selectedFilesByName)
      {
        if (string.IsNullOrEmpty(tempFileName))
          formatter.Export(ServerInfo, Document, selectedFileByName.Key, FileMode.Create, new ExportedFiles(Document, selectedFileByName.Value.ToArray()));
        else
        {
          formatter.Export(ServerInfo, Document, tempFileName, FileMode.Create, new ExportedFiles(Document, selectedFileByName.Value.ToArray()));
          destination.UploadFile(tempFileName, selectedFileByName.Key, m_Settings.FileFtpExists == 2, false);
        }
      }
    }

    /// <summary>
    /// Evaluates the name with counter 1 and raises the counter while the file exists and increment
    /// is set. For example, "Index&lt;counter&gt;.txt" gives Index1.txt, then Index2.txt if
    /// Index1.txt exists. If the template ignores the counter, the next evaluation repeats the
    /// previous name and the method throws instead of looping forever.
    /// </summary>
    private string FileFileIndexFileName(IDestination destination, string directory, string fileExtension, WfDocument document, SelectedFile selectedFile, bool increment)
    {
      string duplicateFileName = string.Empty;
      int counter = 1;
      while (true)
      {
        string fileName;
        try
        {
          // Forward slashes become backslashes and outer backslashes are trimmed, because
          // Path.Combine returns a rooted second argument unchanged and would drop directory.
          string fileNameWithoutPath = m_EvaluateFIndexFileName.Evaluate(ServerInfo, document, selectedFile, counter, fileExtension).Text(m_EvaluateFIndexFileName.Syntax, "", "", " ").Replace('/', '\\').Trim('\\');
          if (string.IsNullOrEmpty(fileNameWithoutPath))
            throw new Exception("No file index file name defined.");

          fileName = string.IsNullOrEmpty(directory) ? fileNameWithoutPath : Path.Combine(directory, fileNameWithoutPath);
          if (string.IsNullOrEmpty(fileName))
            throw new Exception();
        }
        catch (Exception ex)
        {
          // Any evaluation failure, including the empty-name checks above, is wrapped with the
          // original exception as inner exception.
          throw new Exception("Invalid file index file name.", ex);
        }

        if (!destination.FileExists(fileName) || !increment)
          return fileName;

        if (duplicateFileName == fileName)
          throw new Exception("Export file index file already exists: " + fileName);
        duplicateFileName = fileName;
        counter++;
      }
    }

    /// <summary>
    /// Only the custom file formatter is known; any other id throws. The returned instance serves
    /// as the default object for TextDeserializer.
    /// </summary>
    private ISelectedFileFormatter Formatter(Guid formatterId)
    {
      foreach (ISelectedFileFormatter formatter in new ISelectedFileFormatter[] { new EvlaNia.Actions.ExportToFolder.Formatter.File.Custom.FormatterFCustomSettings() })
      {
        if (formatterId == formatter.TypeId)
          return formatter;
      }

      throw new Exception(string.Format("Index formatter not found: {0}", formatterId));
    }

    /// <summary>
    /// failedMessage is only tested for null, to switch on the error-notice form; its contents are
    /// not read.
    /// </summary>
    private MailMessage PrepareMessage(MailMessage failedMessage = null)
    {
      List<SelectedFile> selectedFiles = new DocumentSelection(Document, DocumentEmailDirectory, DocumentCreatedFilesDirectory, SetCreatedFilesDirectory, DocumentProcessedDirectory).SelectedFiles(m_Settings.FileSource, m_Settings.FileSourceLabels);

      List<SelectedFile> attachedFiles = new List<SelectedFile>();
      // Each selected file gets a unique attachment name, written back onto it as export name and
      // extension. A separate SelectedFile carrying that name is added to attachedFiles and shares
      // the same field values.
      if (m_Settings.FileAttach && 0 < selectedFiles.Count)
      {
        m_EvaluateAttachmentName = new EvaluateFileFileName(m_Settings.FileFileName, EvlaNia.Evaluate.EvaluateText.SyntaxType.Text);

        foreach (SelectedFile selectedFile in selectedFiles)
        {
          string fileName = ExportFileName(attachedFiles, selectedFile, selectedFile.MimeTypeExtension);
          selectedFile.ExportDirectory = string.Empty;
          selectedFile.ExportFileName = Path.GetFileNameWithoutExtension(fileName);
          selectedFile.ExportExtension = Path.GetExtension(fileName);

          SelectedFile attachedFile = new SelectedFile(selectedFile.ImportFileLabel, selectedFile.ImportDir, selectedFile.ImportSubDir, selectedFile.ImportFileName, selectedFile.MimeTypeExtension, selectedFile.SelectedFileName, selectedFile.ImportPageCount, selectedFile.ExportPageCount, "", Path.GetFileNameWithoutExtension(fileName), Path.GetExtension(fileName));
          attachedFile.DocumentFieldValues = selectedFile.DocumentFieldValues;
          attachedFiles.Add(attachedFile);
        }

        // Only the first selected file is kept, so selectedFileCount becomes 1 and that file
        // becomes indexedFile when index attachments are enabled.
        selectedFiles = new List<SelectedFile> { selectedFiles[0] };
      }

      MailMessage mailMessage = new MailMessage { Date = new Rebex.Mime.Headers.MailDateTime(DateTime.Now), From = new Rebex.Mime.Headers.MailAddressCollection { new Rebex.Mime.Headers.MailAddress(TagToValue(m_Settings.From), TagToValue(m_Settings.FromName)) }, To = new Rebex.Mime.Headers.MailAddressCollection() };
      if (m_Settings.ReadReceipt)
        mailMessage.Headers.Add("Disposition-Notification-To", TagToValue(m_Settings.From));

      foreach (string mailAddressPair in new Block(TagToValue(m_Settings.To)).Text(" ", "", " ").Split(';'))
      {
        if (!string.IsNullOrEmpty(mailAddressPair))
        {
          int commaIndex = mailAddressPair.IndexOf(',');
          mailMessage.To.Add(0 > commaIndex ? new Rebex.Mime.Headers.MailAddress(mailAddressPair) : new Rebex.Mime.Headers.MailAddress(mailAddressPair.Substring(0, commaIndex), mailAddressPair.Substring(commaIndex + 1)));
        }
      }

      // CC, subject, body and attachments are added only when some To address exists; otherwise
      // only date, sender and an empty To list are returned.
      if (0 < mailMessage.To.Count)
      {
        // The CC field value uses the same ';' and ',' format as To.
        foreach (string mailAddressPair in Document.FieldValues.GetValue(m_Settings.CcFieldId).Value.Text(" ", "", " ").Split(';'))
        {
          if (!string.IsNullOrEmpty(mailAddressPair))
          {
            int commaIndex = mailAddressPair.IndexOf(',');
            mailMessage.CC.Add(0 > commaIndex ? new Rebex.Mime.Headers.MailAddress(mailAddressPair) : new Rebex.Mime.Headers.MailAddress(mailAddressPair.Substring(0, commaIndex), mailAddressPair.Substring(commaIndex + 1)));
          }
        }

        foreach (string item in m_Settings.Cc)
        {
          // Each Cc entry holds an address and an optional name on separate lines. Appending "\n"
          // makes sure nameValue[1] exists, so an entry with no name line gets an empty name. CRLF
          // and CR are normalised first.
          string[] nameValue = (item + "\n").Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');
          mailMessage.CC.Add(new Rebex.Mime.Headers.MailAddress(nameValue[0], nameValue[1]));
        }

        EvaluateEmail subject = new EvaluateEmail(m_Settings.Subject, EvlaNia.Evaluate.EvaluateText.SyntaxType.Text);
        mailMessage.Subject = subject.Evaluate(ServerInfo, Document).Text(true);

        List<string> textBody = new List<string>();
        List<string> htmlBody = new List<string>();

        if (null != failedMessage)
        {
          // The recipient list is formatted before To is replaced, so the notice names the
          // rejected original addresses.
          string[] errorMessage = new string[] { "********************* Error *********************", "This email could not be sent by MetaServer " + ServerInfo.ComputerName + ".", "One or more email recipients do no exist!", string.Format("Recipients: {0}", mailMessage.To) , "*************************************************", "", "" };
          textBody.Add(string.Join("\r\n", errorMessage));
          htmlBody.Add(string.Join("<br>\r\n", errorMessage));
          // The notice goes back to the From address(es) instead of the original recipients.
          mailMessage.To = mailMessage.From;
        }

        // Maps a page key to the Reference (cid URL), Height and Width values that the IgAT tags
        // in the HTML sections use.
        IDictionary<int, IDictionary<string, string>> pageThumbnail = new Dictionary<int, IDictionary<string, string>>();
        if (0 < Document.DiskDocument.DiskFiles.Length)
        {
          DiskFile diskfile = Document.DiskDocument.DiskFiles[0];
          string processedPath = System.IO.Path.Combine(DocumentProcessedDirectory, diskfile.ProcessedFileName);

          // Page numbers requested by IgAT tags in the HTML header, content and footer.
          List<int> tagParameters = EvaluateText.TagParameters(m_Settings.HtmlHeader, "IgAT");
          tagParameters.AddRange(EvaluateText.TagParameters(m_Settings.HtmlContent, "IgAT"));
          tagParameters.AddRange(EvaluateText.TagParameters(m_Settings.HtmlFooter, "IgAT"));

          if (0 < tagParameters.Count)
          {
            using (Pdf processedPdf = new Pdf(processedPath))
            {
              foreach (int page in tagParameters)
              {
                // A positive page is 1-based and 0 is the first page; a negative page counts from
                // the end. For example, 3 becomes 2, 0 becomes 0, and -1 in a 10-page PDF becomes
                // 9.
                int thumbnailPage = 0 < page ? page - 1 : page == 0 ? 0 : processedPdf.PageCount(false) + page;
                IDictionary<string, string> thumbnailTags;
                // A page that is already rendered is reused. A negative request is also stored
                // under its own negative key so the tag's value finds it.
                if (pageThumbnail.TryGetValue(thumbnailPage, out thumbnailTags))
                {
                  if (0 > page)
                    pageThumbnail[page] = thumbnailTags;
                  continue;
                }

                // Pages outside the PDF are skipped without a thumbnail.
                if (!thumbnailPage.IsWithin(0, processedPdf.PageCount(false) - 1))
                  continue;

                using (Bitmap image = (Bitmap)processedPdf.GetThumbnail(m_Settings.HtmlThumbnailSize.Width, m_Settings.HtmlThumbnailSize.Height, m_Settings.HtmlThumbnailBorder, m_Settings.HtmlThumbnailBorderColor, thumbnailPage, 0, false))
                {
                  // Saved as a JPEG with quality 70, named by 0-based page, and linked as a
                  // resource under a random content id that the HTML refers to as cid:.
                  string thumbnailFileName = System.IO.Path.Combine(DocumentForExportDirectory, string.Format("Thumbnail{0}.jpg", thumbnailPage));
                  image.SaveAsJpg(thumbnailFileName, 70);
                  string contentId = Guid.NewGuid().ToString().Replace("-", "");
                  mailMessage.Resources.Add(new LinkedResource(thumbnailFileName, Mime.Type(System.IO.Path.GetExtension(thumbnailFileName))) { ContentId = contentId });

                  thumbnailTags = new Dictionary<string, string> { { "Reference", "cid:" + contentId }, { "Height", Convert.ToString(image.Height) }, { "Width", Convert.ToString(image.Width) } };
                  pageThumbnail.Add(thumbnailPage, thumbnailTags);
                  if (0 > page)
                    pageThumbnail.Add(page, thumbnailTags);
                }
              }
            }
          }
        }

        IDictionary<int, IDictionary<string, string>> imageTag = new Dictionary<int, IDictionary<string, string>>();
        // Images are loaded only if some HTML section uses an IgDk tag. They are keyed by their
        // index in HtmlFileNames and taken from the module data Images folder.
        if (EvaluateText.ContainsTag(m_Settings.HtmlHeader, "IgDk") || EvaluateText.ContainsTag(m_Settings.HtmlContent, "IgDk") || EvaluateText.ContainsTag(m_Settings.HtmlFooter, "IgDk"))
        {
          for (int index = 0; index < m_Settings.HtmlFileNames.Length; index++)
          {
            if (!string.IsNullOrEmpty(m_Settings.HtmlFileNames[index]))
            {
              string fileName = Path.Combine(Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer"), "Images"), m_Settings.HtmlFileNames[index]);
              if (File.Exists(fileName))
              {
                try
                {
                  // The image is opened only to read its size; the resource itself is added from
                  // the file path. An unreadable file is skipped and gets no entry.
                  using (Image image = Image.FromFile(fileName))
                  {
                    string contentId = Guid.NewGuid().ToString().Replace("-", "");
                    mailMessage.Resources.Add(new LinkedResource(fileName, Mime.Type(Path.GetExtension(fileName))) { ContentId = contentId });

                    IDictionary<string, string> imageTags = new Dictionary<string, string> { { "Reference", "cid:" + contentId }, { "Height", Convert.ToString(image.Height) }, { "Width", Convert.ToString(image.Width) } };
                    imageTag.Add(index, imageTags);
                  }
                }
                catch
                {
                }
              }
            }
          }
        }

        // This is 1 when files were attached, otherwise the full size of the selection.
        int selectedFileCount = selectedFiles.Count;
        if (m_Settings.TextHeader.Length != 0)
          textBody.Add(new EvaluateDIndexHeader(m_Settings.TextHeader, EvlaNia.Evaluate.EvaluateText.SyntaxType.Text).Evaluate(".TXT", ServerInfo, Document, selectedFileCount).Text("\r\n", "", " "));

        if (m_Settings.HtmlHeader.Length != 0)
          htmlBody.Add(new EvaluateDIndexHeaderWithImage(m_Settings.HtmlHeader, EvlaNia.Evaluate.EvaluateText.SyntaxType.Text).Evaluate(".HTML", ServerInfo, Document, selectedFileCount, pageThumbnail, imageTag).Text("<br>\r\n", "", " "));

        // Attachments take the unique names chosen by ExportFileName; index attachments follow
        // them.
        foreach (SelectedFile attachedFile in attachedFiles)
          mailMessage.Attachments.Add(new Attachment(attachedFile.ImportDiskFileName, attachedFile.ExportFileName + attachedFile.ExportExtension, Mime.Type(attachedFile.ImportExtension)));

        // Stays null unless index attachments are enabled, and is passed to the content
        // evaluation.
        SelectedFile indexedFile = null;
        if (m_Settings.FileAttachIndex && 0 < selectedFiles.Count)
        {
          m_EvaluateAttachmentIndexName = new EvaluateFIndexFileName(m_Settings.FileIndexFileName, EvlaNia.Evaluate.EvaluateText.SyntaxType.Text);
          indexedFile = selectedFiles[0];
          // Produces one index attachment per attached file, or per selected file when files are
          // not attached.
          foreach (Attachment attachment in ExportFileIndex(m_Settings.FileAttach ? attachedFiles : selectedFiles))
            mailMessage.Attachments.Add(attachment);
        }

        if (m_Settings.TextContent.Length != 0)
          textBody.Add(new EvaluateAIndexContent(m_Settings.TextContent, EvlaNia.Evaluate.EvaluateText.SyntaxType.Text).Evaluate(".TXT", false, ServerInfo, Document, indexedFile).Text("\r\n", "", " "));

        if (m_Settings.HtmlContent.Length != 0)
          htmlBody.Add(new EvaluateAIndexContentWithImage(m_Settings.HtmlContent, EvlaNia.Evaluate.EvaluateText.SyntaxType.Text).Evaluate(".HTML", m_Settings.HtmlContentRaw, ServerInfo, Document, indexedFile, pageThumbnail, imageTag).Text("<br>\r\n", "", " "));

        if (m_Settings.TextFooter.Length != 0)
          textBody.Add(new EvaluateDIndexHeader(m_Settings.TextFooter, EvlaNia.Evaluate.EvaluateText.SyntaxType.Text).Evaluate(".TXT", ServerInfo, Document, selectedFileCount).Text("\r\n", "", " "));

        if (m_Settings.HtmlFooter.Length != 0)
          htmlBody.Add(new EvaluateDIndexHeaderWithImage(m_Settings.HtmlFooter, EvlaNia.Evaluate.EvaluateText.SyntaxType.Text).Evaluate(".HTML", ServerInfo, Document, selectedFileCount, pageThumbnail, imageTag).Text("<br>\r\n", "", " "));

        // Sections are joined with no separator, in order: error banner, header, content, footer.
        mailMessage.BodyText = string.Join("", textBody);
        mailMessage.BodyHtml = string.Join("", htmlBody);
      }

      return mailMessage;
    }

    /// <summary>
    /// Replaces field tags using the current Document.FieldValues, which ExportFileName and
    /// ExportFileIndex may have swapped temporarily, and flattens the result to one line.
    /// </summary>
    private string TagToValue(string tag)
    {
      return new Block(FieldValue.TagToValue(Document.FieldValues, tag)).Text(" ", "", " ");
    }

    /// <summary>
    /// Makes Document show the selected file's field values, and its export date and page count
    /// when DocumentIndex is not -1, so the name is evaluated from them. The finally block restores
    /// them. The name must differ, ignoring case, from every name already in attachedFiles. The
    /// counter rises until it does, or the method throws if the evaluated name stops changing.
    /// </summary>
    private string ExportFileName(List<SelectedFile> attachedFiles, SelectedFile selectedFile, string fileExtension)
    {
      string duplicateFileName = string.Empty;

      IDictionary<Guid, FieldValue> documentFieldValues = Document.FieldValues;
      DateTime exportDate = Document.ExportDate;
      // Requires at least one disk file on the document.
      int processedPageCount = Document.DiskDocument.DiskFiles[0].ProcessedPageCount;
      try
      {
        for (int counter = 1; ; counter++)
        {
          string fileName;
          try
          {
            Document.FieldValues = selectedFile.DocumentFieldValues ?? documentFieldValues;
            if (-1 != selectedFile.DocumentIndex)
            {
              Document.ExportDate = selectedFile.DocumentExportDate;
              Document.DiskDocument.DiskFiles[0].ProcessedPageCount = selectedFile.ExportPageCount;
            }

            fileName = m_EvaluateAttachmentName.Evaluate(ServerInfo, Document, selectedFile, counter, fileExtension).Text(true);
            if (string.IsNullOrEmpty(fileName))
              throw new Exception("No export file name defined.");
          }
          catch (Exception ex)
          {
            throw new Exception("Invalid export file name.", ex);
          }

          // If two files both evaluate to "Invoice.pdf" and the template has no counter, the
          // second pass produces the same name and the method throws.
          if (attachedFiles.All(selected => String.Compare(fileName, selected.ExportFileName + selected.ExportExtension, StringComparison.CurrentCultureIgnoreCase) != 0))
            return fileName;

          if (duplicateFileName == fileName)
            throw new Exception("Export file already exists: " + fileName);
          duplicateFileName = fileName;
        }
      }
      finally
      {
        Document.FieldValues = documentFieldValues;
        Document.ExportDate = exportDate;
        Document.DiskDocument.DiskFiles[0].ProcessedPageCount = processedPageCount;
      }
    }

    /// <summary>
    /// Writes one index per file as Index0.txt, Index1.txt and so on in DocumentForExportDirectory.
    /// Each is attached under a unique name, with its MIME type taken from the formatter's
    /// extension. Field values are swapped for each file and restored in finally.
    /// </summary>
    private IEnumerable<Attachment> ExportFileIndex(List<SelectedFile> files)
    {
      List<Attachment> attachments = new List<Attachment>();
      ISelectedFileFormatter inputFormatter = (ISelectedFileFormatter)TextDeserializer.Deserialize(m_Settings.FormattersSettings, new FormatterACustomSettings());

      IDictionary<Guid, FieldValue> documentFieldValues = Document.FieldValues;
      try
      {
        int counter = 0;
        foreach (SelectedFile selectedFile in files)
        {
          Document.FieldValues = selectedFile.DocumentFieldValues ?? documentFieldValues;
          string fileName = FileIndexFileName(Document, attachments, inputFormatter.DefaultExtension, selectedFile);
          string tempIndexPath = Path.Combine(DocumentForExportDirectory, string.Format("Index{0}.txt", counter++));
          // Any earlier file at this path is deleted before the formatter creates it again.
          Utilities.DeleteFile(tempIndexPath);
          inputFormatter.Export(ServerInfo, Document, tempIndexPath, FileMode.Create, new ExportedFiles(Document, new[] { selectedFile }));
          attachments.Add(new Attachment(tempIndexPath, fileName, RaltaVik.Mime.Type(inputFormatter.DefaultExtension)));
        }
      }
      finally
      {
        Document.FieldValues = documentFieldValues;
      }

      return attachments;
    }

    /// <summary>
    /// Same counter scheme as ExportFileName; uniqueness is checked, ignoring case, only against
    /// index attachments already built in this call.
    /// </summary>
    private string FileIndexFileName(WfDocument document, List<Attachment> attachments, string fileExtension, SelectedFile attachedFile)
    {
      string duplicateFileName = string.Empty;
      for (int counter = 1; ; counter++)
      {
        string fileName;
        try
        {
          fileName = m_EvaluateAttachmentIndexName.Evaluate(ServerInfo, document, attachedFile, counter, fileExtension).Text(true);
          if (string.IsNullOrEmpty(fileName))
            throw new Exception("No index file name defined.");
        }
        catch (Exception ex)
        {
          throw new Exception("Invalid index file name.", ex);
        }

        if (attachments.All(selected => String.Compare(fileName, selected.FileName, StringComparison.CurrentCultureIgnoreCase) != 0))
          return fileName;

        if (duplicateFileName == fileName)
          throw new Exception("Export file index file already exists: " + fileName);
        duplicateFileName = fileName;
      }
    }
  }
}
