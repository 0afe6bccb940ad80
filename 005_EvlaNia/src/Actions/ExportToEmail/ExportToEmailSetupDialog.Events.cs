/*
 * Event handlers for the "Export to Email" setup dialog: they check the entered settings, send a
 * test email, build an HTML preview and keep the tabs, panels and file-name preview in step with
 * the selected options. CheckSettings is the shared check that OK, Test and HTML preview run
 * before doing their work. When it fails, it selects the tab and focuses the control at fault,
 * then rethrows so the caller shows the message. The HTML preview first writes generated page
 * thumbnails and downloaded 'From disk' images to a temporary directory. It then evaluates the
 * header, content and footer against a preview document, and deletes the directory once the
 * preview dialog closes. The file-source bit flags are turned into the label and extension text
 * used by the file-name preview evaluator.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Rebex.Net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.Controls;
using EvlaNia.Controls.CbGroupControl;
using EvlaNia.Dialogs;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.Gmail;
using EvlaNia.MetaServer;
using EvlaNia.Document;
using EvlaNia.Environment;

namespace EvlaNia.Actions.ExportToEmail
{
    /// <summary>
    /// Implements a setup dialog for the "Export to Email" action module.
    /// </summary>
    public partial class ExportToEmailSetupDialog : XtraForm
    {
        #region events ======================================================

        void btnTest_Click(object sender, EventArgs e)
        {
            // One catch handles both failures and success: every check, and the final report,
            // raises an exception whose message is shown in one message box.
            try
            {
                //checks per settings saving
                CheckSettings();

                //recipient never set
                if (chkEnabled.Checked)
                {
                    // The test is refused while the recipient still holds the preset value that
                    // the "recipient never set" note refers to.
                    if ("change.this.asap@dorrenia.net" == lstTo.Text)
                    {
                        throw new Exception("Please enter a valid recipient.");
                    }
                }

                string userName;
                // Server type 0 takes its user name from the editable field list. Types 1 and 2
                // use the account name from their sign-in text boxes.
                if (0 == ServerType)
                {
                    userName = Field.LabelToTag(m_Fields, lstUserName.Text.Trim());
                    // LabelToTag turns a field label into its tag form. Any result that still
                    // contains '{' refers to a field, and the test sends literal values only, so
                    // it is rejected.
                    if (userName.Contains('{'))
                    {
                        throw new Exception("The User name may not be a variable.");
                    }
                }
                else if (1 == ServerType)
                {
                    userName = txtGmailUserName.Text.Trim();
                }
                else
                {
                    userName = txtOfficeUserName.Text.Trim();
                }

                string password = Field.LabelToTag(m_Fields, lstPassword.Text.Trim());
                if (password.Contains('{'))
                {
                    throw new Exception("The Password may not be a variable.");
                }

                string from = Field.LabelToTag(m_Fields, lstFrom.Text.Trim());
                if (from.Contains('{'))
                {
                    throw new Exception("The From value may not be a variable.");
                }

                string displayName = Field.LabelToTag(m_Fields, lstDisplayName.Text.Trim());
                if (displayName.Contains('{'))
                {
                    throw new Exception("The Display name value may not be a variable.");
                }

                string to = Field.LabelToTag(m_Fields, lstTo.Text.Trim());
                if (to.Contains('{'))
                {
                    throw new Exception("The To value may not be a variable.");
                }

                // The order of this array must match the items of lstAuthentication, because
                // SelectedIndex is used directly as the index into it.
                SmtpAuthentication[] authentications =
                {
                    SmtpAuthentication.None,
                    SmtpAuthentication.Auto,
                    SmtpAuthentication.ClearText,
                    SmtpAuthentication.Login,
                    SmtpAuthentication.CramMD5,
                    SmtpAuthentication.DigestMD5,
                    SmtpAuthentication.OAuth20,
                    SmtpAuthentication.Ntlm
                };

                // The wait cursor lasts only for the send; leaving the using block restores it
                // even when the send throws.
                using (new WaitCursor(this))
                {
                    // The port and the SSL mode also rely on control content: Convert.ToInt32
                    // throws on a non-numeric port, and that error lands in the catch below.
                    // SslMode is cast straight from the list index. The send returns the account
                    // user name, which is written back for the sign-in server types.
                    userName = Utilities.SendTestEmail(this,
                                                       GetType().Name,
                                                       m_ServerInfo.Url,
                                                       ServerType,
                                                       m_GmailDataStore,
                                                       from,
                                                       displayName,
                                                       to,
                                                       txtSubject.Text.Trim(),
                                                       txtServerUrl.Text.Trim(),
                                                       Convert.ToInt32(txtPort.Text.Trim()),
                                                       (SslMode)lstSecurity.SelectedIndex,
                                                       userName,
                                                       password,
                                                       authentications[lstAuthentication.SelectedIndex],
                                                       Convert.ToInt32(txtTimeout.Value),
                                                       string.Format("This email was sent from {0} to " +
                                                                     "check the SMTP settings used to export to email.",
                                                                     MsEnvironment.ComputerName));

                    //Save account fields from global to local settings
                    if (1 == ServerType)
                    {
                        txtGmailUserName.Text = userName;
                    }
                    else if (2 == ServerType)
                    {
                        txtOfficeUserName.Text = userName;
                    }

                    // Success is reported by throwing, so the same catch and message box display
                    // it. Nothing after this line inside the try runs.
                    throw new Exception("A message was successfully sent to " + to + ".");
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                // The inner exception's text is appended after a blank line, because the outer
                // message alone may not show the underlying send error.
                if (ex.InnerException != null)
                {
                    message = message + "\r\n\r\n" + ex.InnerException.Message;
                }
                XtraMessageBox.Show(this, message, Text);
            }
        }

        /// <summary>
        /// When export is disabled, the message and attachment tabs and the server and email groups
        /// are all disabled. CheckSettings then returns without checking anything.
        /// </summary>
        void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            //Enable pages per check box
            pageHtmlMessage.PageEnabled =
            pageAttachments.PageEnabled = pageTextMessage.PageEnabled = chkEnabled.Checked;

            //Enable/Disable main controls per check box
            foreach (CbGroupControl ctl in new[] { grpServer, grpEmail })
            {
                ctl.Enabled = chkEnabled.Checked;
            }
        }

        void btnEdit_Click(object sender, EventArgs e)
        {
            // The dialog works on the current Cc value. m_Cc and the displayed list change only
            // when the dialog returns OK, so Cancel leaves them untouched.
            using (var dialog = new CcListSetupDialog(m_AppSettings) { Cc = m_Cc })
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    m_Cc = dialog.Cc;
                    ShowCc();
                }
            }
        }

        void btnTextPreview_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The temporary directory is named after the module label. The finally block deletes it
        /// whether the preview succeeds, fails the settings check or fails while building the HTML.
        /// </summary>
        void btnHtmlPreview_Click(object sender, EventArgs e)
        {
            //Create a target temp folder also for the probable thumbnails
            string tempDirectory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory,
                                                                "MS_" + m_AppSettings.ModuleLabel);
            try
            {
                CheckSettings();

                //Show HTML as web browser
                using (var dialog = new HtmlPreviewDialog(m_AppSettings, HtmlMessage(tempDirectory)))
                {
                    // The dialog is modal, so the thumbnail and image files it references stay on
                    // disk until it closes and the finally block runs.
                    dialog.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
            finally
            {
                //Remove temp directories after the dialog closes.
                Utilities.DeleteDirectory(tempDirectory);
            }
        }

        /// <summary>
        /// The result is the evaluated header, content and footer joined in that order. The same
        /// preview document, thumbnail map and image map are passed to all three evaluators, so
        /// each referenced file is produced only once per preview.
        /// </summary>
        string HtmlMessage(string tempDirectory)
        {
            //Get non-disposable pseudo doc
            WfDocument doc = WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields);

            // The header and footer are always evaluated as page 1 in the preview.
            int page = 1;

            //Evaluate file references to thumbnails if any
            IDictionary<int, IDictionary<string, string>> thumbnails = ThumbnailReferences(tempDirectory);

            //Evaluate file references to images if any
            IDictionary<int, IDictionary<string, string>> images = ImageReferences(tempDirectory);
            return
                new EvaluateDIndexHeaderWithImage(txtHtmlHeader.Value, EvaluateText.SyntaxType.Text)
                    .Evaluate(".HTML",
                              m_ServerInfo,
                              doc,
                              page,
                              thumbnails,
                              images).Text("\r\n", "", " ", false) +

                new EvaluateAIndexContentWithImage(txtHtmlContent.Value, EvaluateText.SyntaxType.Text)
                    .Evaluate(".HTML",
                              m_Settings.HtmlContentRaw,
                              m_ServerInfo,
                              doc,
                              (ExportToFolder.Formatter.SelectedFile)null,
                              thumbnails,
                              images).Text("\r\n", "", " ", false) +

                new EvaluateDIndexHeaderWithImage(txtHtmlFooter.Value, EvaluateText.SyntaxType.Text)
                    .Evaluate(".HTML",
                              m_ServerInfo,
                              doc,
                              page,
                              thumbnails,
                              images).Text("\r\n", "", " ", false);
        }

        /// <summary>
        /// Builds one placeholder JPEG per page number named in a thumbnail, thumbnail-width or
        /// thumbnail-height tag in any of the three HTML editors. The result is keyed by zero-based
        /// page index, and each entry holds the file path, height and width as strings.
        /// </summary>
        IDictionary<int, IDictionary<string, string>> ThumbnailReferences(string tempDirectory)
        {
            var thumbnails = new Dictionary<int, IDictionary<string, string>>();

            //gather all thumbnail parameters
            var pages = new List<int>();
            foreach (var control in new[] { txtHtmlHeader, txtHtmlContent, txtHtmlFooter })
            {
                pages.AddRange(EvaluateText.TagParameters(control.Value, "IgAT"));
                pages.AddRange(EvaluateText.TagParameters(control.Value, "IgAW"));
                pages.AddRange(EvaluateText.TagParameters(control.Value, "IgAH"));
            }
            // Duplicates are dropped because the same page can appear in several tags or editors.
            // Without this, Dictionary.Add would throw for a page seen twice.
            pages = pages.Distinct().ToList();

            _ = m_AppSettings.TestFolder(m_WorkflowId).File;

            //Load a sample of range to obtain dimensions
            SizeF paperSize
                = RegionInfo.CurrentRegion.IsMetric ? new SizeF(8.267716F, 11.692914F) : new SizeF(8.5F, 11F);
            // Thumbnail width follows the paper's aspect ratio at the configured height. Example:
            // with a height of 200, an A4 region gives 200 / 11.692914 × 8.267716 ≈ 141.4,
            // truncated to 141; a letter region gives 200 / 11 × 8.5 = 154.5, truncated to 154.
            var imageSize = new Size((int)((m_HtmlThumbnailSize.Height / paperSize.Height) * paperSize.Width),
                                     m_HtmlThumbnailSize.Height);

            foreach (int range in pages)
            {
                //Page ZERO means GENERAL ( in the scheme it appears outside the content )
                var page = range;
                if (0 == range)
                {
                    // Page 0 is drawn as page 1. If page 1 is also requested, page 0 is skipped,
                    // since both would produce the same file and the same dictionary key.
                    if (pages.Contains(1))
                    {
                        continue;
                    }
                    page = 1;
                }

                try
                {
                    //Target temp thumbnail name is concatenated to the temporary directory.
                    string fileName = Path.Combine(tempDirectory, string.Format("Thumbnail{0}.jpg", page));
                    // Any file left over from an earlier preview is deleted before the new bitmap
                    // is saved under the same name.
                    Utilities.DeleteFile(fileName);

                    //Create a bitmap in memory and save to file.
                    using (var bitmap = new Bitmap(imageSize.Width, imageSize.Height, PixelFormat.Format24bppRgb))
                    {
                        using (var graphics = Graphics.FromImage(bitmap))
                        {
                            // For a positive border, the whole bitmap is first filled with the
                            // border colour. The white fill below is inset by the border width on
                            // every side, which leaves a frame of that width.
                            if (0 < m_HtmlThumbnailBorder)
                            {
                                using (var brush = new SolidBrush(m_HtmlThumbnailBorderColor))
                                {
                                    graphics.FillRectangle(brush, new Rectangle(Point.Empty, bitmap.Size));
                                }
                            }

                            graphics.FillRectangle(Brushes.White, new Rectangle(m_HtmlThumbnailBorder,
                                                                                m_HtmlThumbnailBorder,
                                                                                bitmap.Width
                                                                                - 2 * m_HtmlThumbnailBorder,
                                                                                bitmap.Height
                                                                                - 2 * m_HtmlThumbnailBorder));
                            // The font size comes from integer division of the bitmap height.
                            // Example: a 200-pixel-high bitmap gives size 10.
                            using (var font = new Font("Arial", bitmap.Height / 20))
                            {
                                graphics.DrawString(string.Format("Page {0}", page),
                                                    font,
                                                    Brushes.Black,
                                                    new RectangleF(PointF.Empty, bitmap.Size),
                                                    new StringFormat
                                                    {
                                                        Alignment = StringAlignment.Center,
                                                        LineAlignment = StringAlignment.Center
                                                    });
                            }
                        }
                        // The bitmap is saved at quality 70 before the reference is recorded, so
                        // every path in the dictionary points to a file that exists.
                        bitmap.SaveAsJpg(fileName, 70);

                        //Dictionary
                        var reference = new Dictionary<string, string>
                                        {
                                            { "Reference", fileName },
                                            { "Height", Convert.ToString(bitmap.Height) },
                                            { "Width", Convert.ToString(bitmap.Width) }
                                        };
                        // Page 1 is stored under key 0, page 2 under key 1, and so on.
                        thumbnails.Add(page <= 0 ? page : page - 1, reference); //HTML is zero based index
                    }
                }
                catch (Exception ex)
                {
                    // Any failure for one page stops the whole build. The page number is added to
                    // the message, and the original exception text follows on a new line.
                    throw new Exception(string.Format("Unable to load thumbnail #{0}", page)
                                        + "\r\n" + ex.Message);
                }
            }

            return thumbnails;
        }

        /// <summary>
        /// Downloads each 'Image From Disk' file named in an image, image-width or image-height tag
        /// in the three HTML editors into the temporary directory. The result is keyed by
        /// zero-based index, with path, height and width, in the same layout as the thumbnail map.
        /// </summary>
        IDictionary<int, IDictionary<string, string>> ImageReferences(string tempDirectory)
        {
            var images = new Dictionary<int, IDictionary<string, string>>();

            //gather all 'Image From Disk' parameters
            var pages = new List<int>();
            foreach (var control in new[] { txtHtmlHeader, txtHtmlContent, txtHtmlFooter })
            {
                pages.AddRange(EvaluateText.TagParameters(control.Value, "IgDk"));
                pages.AddRange(EvaluateText.TagParameters(control.Value, "IgDW"));
                pages.AddRange(EvaluateText.TagParameters(control.Value, "IgDH"));
            }
            pages = pages.Distinct().ToList();

            foreach (int page in pages)
            {
                //Check control value range as it may have been incorrectly provided
                if (page.IsWithin(1, m_HtmlFileNames.Length))
                {
                    // The stored file name serves both as the name on the server and as the local
                    // file name inside the temporary directory.
                    string index = m_HtmlFileNames[page - 1];
                    try
                    {
                        //Compose the target image and remove temp file if found
                        string targetImage = Path.Combine(tempDirectory, index);
                        Utilities.DeleteFile(targetImage);

                        //Download image file to the temporary directory
                        EvlaNia.MetaServer.Server.DownloadImageFile(m_ServerInfo.Url, index, targetImage);

                        // The image is opened only to read its pixel size. The using block
                        // releases the file after the dimensions are captured.
                        using (Image image = Image.FromFile(targetImage))
                        {
                            //Dictionary
                            var reference = new Dictionary<string, string>
                                            {
                                                { "Reference", targetImage },
                                                { "Height", Convert.ToString(image.Height) },
                                                { "Width", Convert.ToString(image.Width) }
                                            };
                            // Tag number 1 maps to key 0, matching the zero-based indexing used
                            // for thumbnails.
                            images.Add(page - 1, reference); //HTML is zero based index
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(string.Format("Unable to load image file #{0}", page)
                                            + "\r\n" + ex.Message);
                    }
                }
            }

            return images;
        }

        /// <summary>
        /// Exactly one server panel is shown and enabled for the selected type: 0, 1 or 2. The From
        /// label and list are shown only for server type 0. For the other types, the test send
        /// still passes whatever the From list holds.
        /// </summary>
        void lstServerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            panelSmtp.Visible = panelSmtp.Enabled = (0 == ServerType);
            panelGmail.Visible = panelGmail.Enabled = (1 == ServerType);
            panelOffice.Visible = panelOffice.Enabled = (2 == ServerType);
            foreach (Control control in new Control[] { lblFrom, lstFrom })
            {
                control.Visible = (0 == ServerType);
            }
        }

        /// <summary>
        /// Settings are saved only after CheckSettings passes. On any failure, the dialog stays
        /// open with the message shown, and the offending tab and control are already selected by
        /// CheckSettings.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            //Cancel closing event first
            DialogResult = DialogResult.None;
            try
            {
                CheckSettings();

                Save(m_Settings);

                //DialogResult OK closes the dialog
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// Verify settings in controls as any control may contain Formula code that was opened in an advanced editor window, etc.
        /// </summary>
        void CheckSettings()
        {
            //Verify export is enabled
            if (!chkEnabled.Checked)
            {
                // A disabled export is not checked at all, so OK saves it whatever the other
                // controls contain.
                return;
            }

            //Notification and message
            XtraTabPage page = null;
            // page and control always record the tab and control being checked. The catch below
            // uses them to move the user to the failing spot before rethrowing.
            Control control = null;
            try
            {
                //Check server settings
                page = pageSend;

                //Check server data for which sever type
                switch (ServerType)
                {
                    case 0:
                        // For server type 0, only a non-blank server address is required here. The
                        // port and the other values are not checked.
                        if (string.IsNullOrEmpty(txtServerUrl.Text.Trim()))
                        {
                            txtServerUrl.Focus();
                            throw new Exception("Please provide a server address.");
                        }
                        break;
                    case 1:
                        // For the sign-in server types, an empty account name, or the preset
                        // account value, means sign-in has not happened yet.
                        if ("metaserver@dorrenia.net" == txtGmailUserName.Text.Trim()
                            || string.IsNullOrEmpty(txtGmailUserName.Text.Trim()))
                        {
                            throw new Exception("Please 'Sign in with Google'.");
                        }
                        break;
                    case 2:
                        if ("metaserver@dorrenia.net" == txtOfficeUserName.Text.Trim()
                            || string.IsNullOrEmpty(txtOfficeUserName.Text.Trim()))
                        {
                            throw new Exception("Please sign in.");
                        }
                        break;
                }

                control = lstTo;
                // The recipient must not be blank, and any field label it names must exist in
                // m_Fields.
                if (string.IsNullOrWhiteSpace(lstTo.Text))
                {
                    throw new Exception("Please provide a recipient.");
                }
                //Keep this error earlier as it does not allow valid email syntax.
                if (Field.InvalidLabelTag(m_Fields, lstTo.Text.Trim()))
                {
                    throw new Exception("Field does not exist.");
                }

                page = pageHtmlMessage;

                //Check HTML images
                foreach (FormulaMultiLine htmlControl in new[] { txtHtmlHeader, txtHtmlContent, txtHtmlFooter })
                {
                    // Each HTML editor is checked in turn, so a failure focuses the editor that
                    // holds the bad tag.
                    control = htmlControl;

                    //Identify File From Disk number settings for each header or content or footer in HTML
                    List<int> imagesFromFile = EvaluateText.TagParameters(htmlControl.Value, "IgDk");
                    List<int> imagesWidth = EvaluateText.TagParameters(htmlControl.Value, "IgDW");
                    List<int> imagesHeight = EvaluateText.TagParameters(htmlControl.Value, "IgDH");

                    //Verify a selected HTML File From Disk is available to upload to the MetaServer upon saving settings
                    foreach (int range in imagesFromFile)
                    {
                        int index = range - 1;
                        // Every 'From disk' tag number must map to a slot in m_HtmlFileNames that
                        // holds a non-empty file name. Example: tag number 2 checks index 1.
                        if (!index.IsWithin(0, m_HtmlFileNames.Length) || string.IsNullOrEmpty(m_HtmlFileNames[index]))
                        {
                            throw new Exception(string.Format("Please select image #{0} in the setup dialog. See \"Image - Setup\" " +
                                                              "button, option \"From disk\".", range));
                        }
                    }

                    //Verify the tag uses 'From Disk' if width parameter is applied.
                    foreach (int range in imagesWidth)
                    {
                        // A width or height tag for an image number counts as valid only when the
                        // same editor also has a 'From disk' tag with that number.
                        if (!imagesFromFile.Contains(range))
                        {
                            throw new Exception(string.Format("Using {{ Image From Disk Width, {0} }} requires " +
                                                              "to also use {{ Image From Disk, {1} }}.", range, range));
                        }
                    }

                    //Verify the tag uses 'From Disk' if height parameter is applied.
                    foreach (int range in imagesHeight)
                    {
                        if (!imagesFromFile.Contains(range))
                        {
                            throw new Exception(string.Format("Using {{ Image From Disk Height, {0} }} requires " +
                                                              "to also use {{ Image From Disk, {1} }}.", range, range));
                        }
                    }
                }
            }
            catch
            {
                // The tab is selected and the form repainted before focusing, so the focused
                // control is visible. The bare throw keeps the original exception for the caller's
                // message box.
                tabSettings.SelectedTabPage = page;
                Update();
                control?.Focus();
                throw;
            }
        }

        /// <summary>
        /// All the field-list handlers below share ToTag, which rewrites the chosen item into
        /// field-tag form.
        /// </summary>
        void lstUserName_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToTag(sender);
        }

        void lstPassword_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToTag(sender);
        }

        void lstFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToTag(sender);
        }

        void lstDisplayName_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToTag(sender);
        }

        void lstTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToTag(sender);
        }

        void lstFIndexDiskDirectory_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToTag(sender);
        }

        void lstFIndexFtpDirectory_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToTag(sender);
        }

        /// <summary>
        /// Get text from list and automatically applies tag just for the first time.
        /// </summary>
        static void ToTag(object sender)
        {
            // Wraps the selected item as a field tag. Example: picking "Invoice" sets the text to
            // "{ Field, Invoice }". If the item is already a field tag, the wrapped form would
            // begin with a nested tag, so the text is left as is.
            string tag = "{ Field, " + (string)((ComboBoxEdit)sender).SelectedItem + " }";
            if (!tag.StartsWith("{ Field, { Field, "))
            {
                ((ComboBoxEdit)sender).Text = tag;
            }
        }

        void lstFileSource_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // The file-name preview is refreshed when the file-source list closes, so its label
            // and extension reflect the chosen sources.
            UpdateFileInfo();
        }

        void UpdateFileInfo()
        {
            string exportFromXmlLabel;
            string exportFromFileOf;
            string exportToFileExtension;
            // The source-extension output is not used here; only the label and the export
            // extension reach the preview evaluator.
            GetFileInfo(out exportFromXmlLabel, out exportFromFileOf, out exportToFileExtension);
            ((EvaluateFileFileNamePreview)txtFileFileName.Evaluator).ImportFileLabel
                = exportFromXmlLabel;
            ((EvaluateFileFileNamePreview)txtFileFileName.Evaluator).FileExtension
                = exportToFileExtension;
        }

        /// <summary>
        /// Each set bit in FileSource adds its label, and usually a source and/or export extension,
        /// to the lists. Extensions are added only when not already present, and each list is
        /// joined with " or " in the order of the checks below, not in bit order. Example:
        /// FileSource = 3 gives labels 0 and 1, source ".XML or .PDF" and export ".XML or .PDF".
        /// With no bits set, all three outputs are empty strings.
        /// </summary>
        void GetFileInfo(out string sourceLabel, out string sourceExtensions, out string exportExtensions)
        {
            var labels = new List<string>();
            var sourceRaw = new List<string>();
            var exportRaw = new List<string>();
            //XML
            if ((1 & FileSource) != 0) //Scanner XML
            {
                labels.Add(m_FileSourceLabels.Labels[0]);
                if (!sourceRaw.Contains(".XML")) sourceRaw.Add(".XML");
                if (!exportRaw.Contains(".XML")) exportRaw.Add(".XML");
            }
            if ((2 & FileSource) != 0) //XML + PDF
            {
                labels.Add(m_FileSourceLabels.Labels[1]);
                if (!sourceRaw.Contains(".PDF")) sourceRaw.Add(".PDF");
                if (!exportRaw.Contains(".PDF")) exportRaw.Add(".PDF");
            }
            // This flag adds only an export extension and no source extension.
            if ((4 & FileSource) != 0) //XML + Auto
            {
                labels.Add(m_FileSourceLabels.Labels[2]);
                if (!exportRaw.Contains(".PDF")) exportRaw.Add(".PDF");
            }
            if ((8 & FileSource) != 0) //Low-res XML
            {
                labels.Add(m_FileSourceLabels.Labels[3]);
                if (!sourceRaw.Contains(".XML")) sourceRaw.Add(".XML");
                if (!exportRaw.Contains(".XML")) exportRaw.Add(".XML");
            }
            if ((512 & FileSource) != 0) //Low-res TIFF + XML
            {
                labels.Add(m_FileSourceLabels.Labels[9]);
                if (!sourceRaw.Contains(".TIF")) sourceRaw.Add(".TIF");
                if (!exportRaw.Contains(".TIF")) exportRaw.Add(".TIF");
            }
            if ((4096 & FileSource) != 0) //Low-res TIFF + Auto
            {
                labels.Add(m_FileSourceLabels.Labels[12]);
                if (!sourceRaw.Contains(".TIF")) sourceRaw.Add(".TIF");
                if (!exportRaw.Contains(".TIF")) exportRaw.Add(".TIF");
            }
            if ((16 & FileSource) != 0) //Low-res PDF + XML
            {
                labels.Add(m_FileSourceLabels.Labels[4]);
                if (!sourceRaw.Contains(".PDF")) sourceRaw.Add(".PDF");
                if (!exportRaw.Contains(".PDF")) exportRaw.Add(".PDF");
            }
            if ((65536 & FileSource) != 0) //Low-res PDF + Auto
            {
                labels.Add(m_FileSourceLabels.Labels[16]);
                if (!sourceRaw.Contains(".PDF")) sourceRaw.Add(".PDF");
                if (!exportRaw.Contains(".PDF")) exportRaw.Add(".PDF");
            }
            if ((1024 & FileSource) != 0) //Low-res JPEG + XML
            {
                labels.Add(m_FileSourceLabels.Labels[10]);
                if (!sourceRaw.Contains(".JPG")) sourceRaw.Add(".JPG");
                if (!exportRaw.Contains(".JPG")) exportRaw.Add(".JPG");
            }
            if ((16384 & FileSource) != 0) //Low-res JPEG + Auto
            {
                labels.Add(m_FileSourceLabels.Labels[14]);
                if (!sourceRaw.Contains(".JPG")) sourceRaw.Add(".JPG");
                if (!exportRaw.Contains(".JPG")) exportRaw.Add(".JPG");
            }
            if ((2048 & FileSource) != 0) //Low-res PNG + XML
            {
                labels.Add(m_FileSourceLabels.Labels[11]);
                if (!sourceRaw.Contains(".PNG")) sourceRaw.Add(".PNG");
                if (!exportRaw.Contains(".PNG")) exportRaw.Add(".PNG");
            }
            if ((32768 & FileSource) != 0) //Low-res PNG + Auto
            {
                labels.Add(m_FileSourceLabels.Labels[15]);
                if (!sourceRaw.Contains(".PNG")) sourceRaw.Add(".PNG");
                if (!exportRaw.Contains(".PNG")) exportRaw.Add(".PNG");
            }
            //Auto
            if ((32 & FileSource) != 0) //Auto PDF
            {
                labels.Add(m_FileSourceLabels.Labels[5]);
                if (!exportRaw.Contains(".PDF")) exportRaw.Add(".PDF");
            }
            if ((64 & FileSource) != 0) //Auto TIF
            {
                labels.Add(m_FileSourceLabels.Labels[6]);
                if (!exportRaw.Contains(".PDF")) exportRaw.Add(".PDF");
            }
            if ((128 & FileSource) != 0) //Auto EMAIL
            {
                labels.Add(m_FileSourceLabels.Labels[7]);
                if (!exportRaw.Contains(".EML")) exportRaw.Add(".EML");
            }
            if ((256 & FileSource) != 0) //Auto OUTLOOK
            {
                labels.Add(m_FileSourceLabels.Labels[8]);
                if (!exportRaw.Contains(".MSG")) exportRaw.Add(".MSG");
            }
            if ((8192 & FileSource) != 0) //Low-res PDF
            {
                labels.Add(m_FileSourceLabels.Labels[13]);
                if (!sourceRaw.Contains(".PDF")) sourceRaw.Add(".PDF");
                if (!exportRaw.Contains(".PDF")) exportRaw.Add(".PDF");
            }
            // This flag contributes a ".TIF" export extension and no source extension.
            if ((131072 & FileSource) != 0) //Envelope+ZIP
            {
                labels.Add(m_FileSourceLabels.Labels[17]);
                if (!exportRaw.Contains(".TIF")) exportRaw.Add(".TIF");
            }
            if ((524288 & FileSource) != 0) //Produced XDOC
            {
                labels.Add(m_FileSourceLabels.Labels[19]);
                if (!sourceRaw.Contains(".PDF")) sourceRaw.Add(".PDF");
                if (!exportRaw.Contains(".PDF")) exportRaw.Add(".PDF");
            }

            // The label indexes used above are not contiguous with the bit order, so a change to
            // m_FileSourceLabels.Labels must keep each index in step with its flag.
            sourceLabel = string.Join(" or ", labels.ToArray());
            sourceExtensions = string.Join(" or ", sourceRaw.ToArray());
            exportExtensions = string.Join(" or ", exportRaw.ToArray());
        }

        void btnFileSourceSetup_Click(object sender, EventArgs e)
        {
            // The file-name preview is refreshed after the labels dialog closes, whatever its
            // result, since the labels may have been edited.
            using (var dialog = new FileSourceLabelsDialog(m_AppSettings, m_FileSourceLabels))
            {
                dialog.ShowDialog();
                UpdateFileInfo();
            }
        }

        /// <summary>
        /// The default parameters let this handler be called directly, without event arguments, to
        /// reapply the enabled state.
        /// </summary>
        void lstFileSource_EditValueChanged(object sender = null, EventArgs e = null)
        {
            // The file-export panel and the footer panels of both splits are enabled only when at
            // least one file-source bit is set.
            panelFileExport.Enabled = FileSource != 0;
            splitTextFooter.Panel1.Enabled =
            splitHtmlFooter.Panel1.Enabled = panelFileExport.Enabled;
        }

        #endregion
    }
}
