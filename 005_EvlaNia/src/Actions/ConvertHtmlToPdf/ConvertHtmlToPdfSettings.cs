/*
 * Converts an .eml message into a PDF in two stages, each carried out by launching an external
 * helper executable and exchanging request and result files with it in the action's temp
 * directory. Apply retries ConvertToPdf, which clears a TempHtml folder, runs EmlToHtml to write a
 * ConvertEmlToHtml request, then runs HtmlToPdf to write a ConvertHtmlToPdf request. After each
 * run, Results.CBMSOrganize must begin with label Processed and version 1. ApplyEmlToHtml and
 * ApplyHtmlToPdf read those requests in the same field order and do the work: the first renders
 * the header and body to HTML, and the second lays the HTML out with the rich-edit document server
 * and exports the PDF. The class also stores the action's settings and reads and writes them in a
 * versioned format.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Windows.Forms;
using DevExpress.Drawing.Printing;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using RaltaVik;
using MiroNor;
using EvlaNia.Environment;
using EvlaNia.MetaServer;
using EvlaNia.Document;
using Rebex.Mail;
using Rebex.Mime.Headers;
using RaltaVik.Exceptions;

namespace EvlaNia.Actions.ConvertHtmlToPdf
{
    /// <summary>
    /// Settings object for the convert-to-PDF action; the fields below are persisted by Serialize
    /// in version 5 order and restored by Deserialize for versions 0 to 5.
    /// </summary>
    public class ConvertHtmlToPdfSettings : IDescActionSettings, ISerializable
    {
        /// <summary>
        /// Read from versions 0 to 4 but not written by Serialize.
        /// </summary>
        public bool DeprecatedJpegCompressionEnabled;
        public string Description { get; set; }
        public int HighlightColorIndex { get; set; }
        /// <summary>
        /// Always reads false and ignores assignments, so Settings never lists URL and Serialize
        /// always writes false, whatever Deserialize assigned.
        /// </summary>
        public bool ConvertUrl { get { return false; } set { } }
        public bool ConvertEmail = true;
        /// <summary>
        /// Like DeprecatedJpegQuality below, read only from versions 0 to 4 and never written back.
        /// </summary>
        public int DeprecatedPdfCompressionLevel = 2;
        public int DeprecatedJpegQuality = 70;
        public bool DownloadImages = true;
        /// <summary>
        /// Default follows the current region: metric regions get A4, others Letter.
        /// </summary>
        public string PageSize = RegionInfo.CurrentRegion.IsMetric ? "A4" : "Letter";
        /// <summary>
        /// Margins are in centimetres (1.27 cm is half an inch); ApplyHtmlToPdf applies them to
        /// every section after switching the document unit to centimetres.
        /// </summary>
        public float MarginCmTop = 1.27f;
        public float MarginCmLeft = 1.27f;
        public float MarginCmBottom = 1.27f;
        public float MarginCmRight = 1.27f;

        /// <summary>
        /// Starts with an empty description and an empty offsets array, so a fresh instance
        /// serializes without null values.
        /// </summary>
        public ConvertHtmlToPdfSettings()
        {
            Description = string.Empty;
            NextActionOffsets = new int[0][];
        }

        public Guid TypeId
        {
            get { return new Guid("{9D4E611C-E809-48E7-91E5-1F7A7B7D2236}"); }
        }

        public string Label
        {
            get { return "Convert Email Body to PDF"; }
        }

        public string Category
        {
            get { return "Action"; }
        }

        public int EditingActionIndex { get; set; }

        /// <summary>
        /// Two outgoing branches: index 0 is labelled Error, and index 1 is unlabelled and is the
        /// one DefaultNextActionIndex picks.
        /// </summary>
        public string[] NextActionLabels
        {
            get { return new[] {"Error", ""}; }
        }

        public int DefaultNextActionIndex
        {
            get { return 1; }
        }

        public int[][] NextActionOffsets { get; set; }

        /// <summary>
        /// Builds the one-line summary; the fields argument is not used. Example: Description
        /// "Invoices" with ConvertEmail set gives "Invoices, Convert Email"; an empty description
        /// with ConvertEmail false gives "Don't convert".
        /// </summary>
        public string Settings(Field[] fields)
        {
            var subs = new List<string>();
            if (ConvertEmail) subs.Add("Email");
            if (ConvertUrl) subs.Add("URL");
            return (string.IsNullOrWhiteSpace(Description) ? "" : Description + ", ") + (subs.Count == 0 ? "Don't convert" : "Convert " + string.Join(", ", subs));
        }

        /// <summary>
        /// Reads the version number first, then the fields in exactly the order that version wrote
        /// them. Fields a version lacks keep their field-initializer defaults; for example, a
        /// version 1 record gets the region-based PageSize and 1.27 cm margins. Any version outside
        /// 0 to 5 throws DeserializeException.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            switch (version)
            {
                // Version 0 stored no convert flags and is loaded with email conversion off.
                case 0:
                    return new ConvertHtmlToPdfSettings
                    {
                        ConvertUrl = true,
                        ConvertEmail = false,
                        DeprecatedPdfCompressionLevel = reader.ReadInt32(),
                        DeprecatedJpegCompressionEnabled = reader.ReadBoolean(),
                        DeprecatedJpegQuality = reader.ReadInt32(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                case 1:
                    return new ConvertHtmlToPdfSettings
                    {
                        ConvertUrl = reader.ReadBoolean(),
                        ConvertEmail = reader.ReadBoolean(),
                        DeprecatedPdfCompressionLevel = reader.ReadInt32(),
                        DeprecatedJpegCompressionEnabled = reader.ReadBoolean(),
                        DeprecatedJpegQuality = reader.ReadInt32(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                // Version 2 adds the page size and the four margins before the offsets.
                case 2:
                    return new ConvertHtmlToPdfSettings
                    {
                        ConvertUrl = reader.ReadBoolean(),
                        ConvertEmail = reader.ReadBoolean(),
                        DeprecatedPdfCompressionLevel = reader.ReadInt32(),
                        DeprecatedJpegCompressionEnabled = reader.ReadBoolean(),
                        DeprecatedJpegQuality = reader.ReadInt32(),
                        PageSize = reader.ReadString(),
                        MarginCmTop = reader.ReadSingle(),
                        MarginCmLeft = reader.ReadSingle(),
                        MarginCmBottom = reader.ReadSingle(),
                        MarginCmRight = reader.ReadSingle(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                // Version 3 adds Description at the front.
                case 3:
                    return new ConvertHtmlToPdfSettings
                    {
                        Description = reader.ReadString(),
                        ConvertUrl = reader.ReadBoolean(),
                        ConvertEmail = reader.ReadBoolean(),
                        DeprecatedPdfCompressionLevel = reader.ReadInt32(),
                        DeprecatedJpegCompressionEnabled = reader.ReadBoolean(),
                        DeprecatedJpegQuality = reader.ReadInt32(),
                        PageSize = reader.ReadString(),
                        MarginCmTop = reader.ReadSingle(),
                        MarginCmLeft = reader.ReadSingle(),
                        MarginCmBottom = reader.ReadSingle(),
                        MarginCmRight = reader.ReadSingle(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                // Version 4 adds HighlightColorIndex right after Description.
                case 4:
                    return new ConvertHtmlToPdfSettings
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        ConvertUrl = reader.ReadBoolean(),
                        ConvertEmail = reader.ReadBoolean(),
                        DeprecatedPdfCompressionLevel = reader.ReadInt32(),
                        DeprecatedJpegCompressionEnabled = reader.ReadBoolean(),
                        DeprecatedJpegQuality = reader.ReadInt32(),
                        PageSize = reader.ReadString(),
                        MarginCmTop = reader.ReadSingle(),
                        MarginCmLeft = reader.ReadSingle(),
                        MarginCmBottom = reader.ReadSingle(),
                        MarginCmRight = reader.ReadSingle(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                // Version 5 drops the three compression fields and reads DownloadImages in their
                // place; this is the layout Serialize writes.
                case 5:
                    return new ConvertHtmlToPdfSettings
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        ConvertUrl = reader.ReadBoolean(),
                        ConvertEmail = reader.ReadBoolean(),
                        DownloadImages = reader.ReadBoolean(),
                        PageSize = reader.ReadString(),
                        MarginCmTop = reader.ReadSingle(),
                        MarginCmLeft = reader.ReadSingle(),
                        MarginCmBottom = reader.ReadSingle(),
                        MarginCmRight = reader.ReadSingle(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        /// <summary>
        /// Always writes version 5, and each Write here must match a read in the case 5 branch of
        /// Deserialize, in the same order.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            //! You cannot change this construction order without changing the version number.
            writer.Write((int)5); //Version
            writer.Write(Description);
            writer.Write(HighlightColorIndex);
            writer.Write(ConvertUrl);
            writer.Write(ConvertEmail);
            writer.Write(DownloadImages);
            writer.Write(PageSize);
            writer.Write(MarginCmTop);
            writer.Write(MarginCmLeft);
            writer.Write(MarginCmBottom);
            writer.Write(MarginCmRight);
            writer.Write(NextActionOffsets);
        }

        /// <summary>
        /// Opens the setup dialog modally over parent for this instance and returns true only when
        /// the user confirms with OK. Of the parameters, only appSettings, parent and actionNumber
        /// are used.
        /// </summary>
        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            using (var dialog = new ConvertHtmlToPdfSetupDialog(appSettings, this, actionNumber, true))
            {
                return DialogResult.OK == dialog.ShowDialog(parent);
            }
        }

        /// <summary>
        /// Runs the whole EML-to-PDF pipeline once. It is a delegate so that Apply can hand it to
        /// Utilities.DoRetry together with its arguments. The result is always true, and failures
        /// surface as exceptions.
        /// </summary>
        private static readonly Func<ConvertHtmlToPdfSettings, string, string, string, bool, string, bool> ConvertToPdf = (settings, documentActionTempDirectory, documentStringId, emlFileName, bodyOnly, pdfFileName) =>
        {
            var messageHtmlFileName = Path.Combine(documentActionTempDirectory, "Message.html");
            var tempHtmlDirectory = Path.Combine(documentActionTempDirectory, "TempHtml");
            // Deleting and recreating TempHtml removes any Body.html left by an earlier attempt;
            // otherwise a body-only conversion, which writes no Body.html, would still get a stale
            // body appended by ApplyHtmlToPdf.
            Utilities.DeleteDirectory(tempHtmlDirectory);
            Utilities.CreateDirectory(tempHtmlDirectory);

            // Both stages share Message.html: EmlToHtml produces it and HtmlToPdf consumes it, so
            // this order cannot change.
            EmlToHtml(documentActionTempDirectory, documentStringId, tempHtmlDirectory, emlFileName, bodyOnly,
                settings.DownloadImages, messageHtmlFileName);
            HtmlToPdf(settings, documentActionTempDirectory, documentStringId, tempHtmlDirectory, messageHtmlFileName, pdfFileName);

            return true;
        };

        /// <summary>
        /// Public entry point. It passes this instance as the settings argument, so the static
        /// pipeline reads DownloadImages, PageSize and the margins from it, and it reruns the full
        /// pipeline through DoRetry.
        /// </summary>
        public void Apply(string documentActionTempDirectory, string documentStringId, string emlFileName, bool bodyOnly, string pdfFileName)
        {
            Utilities.DoRetry<bool>(500, 2, 4, ConvertToPdf, this, documentActionTempDirectory, documentStringId, emlFileName, bodyOnly, pdfFileName);
        }

        /// <summary>
        /// Hands the EML-to-HTML step to the helper process and checks its result file. The loop
        /// runs at most twice. On the second pass the sixth request field is true, which
        /// ApplyEmlToHtml reads as bodyText, so the plain-text body is rendered instead of the HTML
        /// body.
        /// </summary>
        private static void EmlToHtml(string documentActionTempDirectory, string documentStringId, string tempHtmlDirectory, string emlFileName, bool bodyOnly, bool downloadImages, string htmlFileName)
        {
            var documentPath = Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize");
            var resultsPath = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");

            for (var i = 0;; i++)
            {
                // Request layout: label, version 1, TempHtml directory, EML path, bodyOnly,
                // plain-text flag, downloadImages, output HTML path. ApplyEmlToHtml and its
                // private overload consume the same sequence.
                using (var writer = new TextSerializer(documentPath))
                {
                    writer.Write("ConvertEmlToHtml");
                    writer.Write(1);
                    writer.Write(tempHtmlDirectory);
                    writer.Write(emlFileName);
                    writer.Write(bodyOnly);
                    writer.Write(i > 0);
                    writer.Write(downloadImages);
                    writer.Write(htmlFileName);
                }

                // Removing the old results file ensures the check below reads what this run wrote
                // and not a leftover.
                Utilities.DeleteFile(resultsPath);

                var tempPath = Path.GetTempPath().Trim(new[] { '\\' });
                var metaServerDataDirectory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer");

                // The helper gets the working directory as a prefix digit plus a relative path: 1
                // means relative to the system temp folder, and 0 means relative to the MetaServer
                // data directory. Example: temp path C:\Temp\ is trimmed to C:\Temp, so
                // C:\Temp\Job7 is passed as 1\Job7.
                var path = documentActionTempDirectory.StartsWith(tempPath)
                    ? "1" + documentActionTempDirectory.Substring(tempPath.Length)
                    : "0" + documentActionTempDirectory.Substring(metaServerDataDirectory.Length);

                //Execute process
                using (var process = new Process { StartInfo = { FileName = "MS_Organize.exe", Arguments = path, WindowStyle = ProcessWindowStyle.Normal, UseShellExecute = false } })
                {
                    process.Start();
                    // Waits up to 300000 ms (five minutes). On timeout the process is killed; a
                    // first attempt is then retried in plain-text mode, and a second timeout
                    // throws.
                    if (!process.WaitForExit(300000))
                    {
                        try
                        {
                            // Kill can throw if the process has already exited; that exception is
                            // swallowed so the retry decision below still runs.
                            process.Kill();
                            process.WaitForExit();
                        }
                        catch
                        {
                            // ignored
                        }

                        if (i > 0)
                        {
                            throw new Exception("Unable to convert email to html.");
                        }
                        continue;
                    }

                    // A nonzero exit code becomes the exception that
                    // ExternalExeException.Deserialize builds from the exit code and the results
                    // file.
                    if (process.ExitCode != 0)
                    {
                        throw ExternalExeException.Deserialize("ConvertEmlToHtml", process.StartInfo.FileName, documentStringId, process.ExitCode, resultsPath);
                    }
                }

                // Success requires the results file to start with label Processed and version 1;
                // anything else throws DeserializeException.
                using (var reader = new TextDeserializer(resultsPath))
                {
                    var label = reader.ReadString();
                    var version = reader.ReadInt32();
                    if ("Processed" != label || 1 != version)
                    {
                        throw new DeserializeException("ConvertEmlToHtml", label, version);
                    }
                }

                break;
            }
        }

        /// <summary>
        /// Helper-side handler for a ConvertEmlToHtml request; the caller has already read the
        /// label. For version 1 it reads six fields in request order, renders the HTML, then writes
        /// Processed and 1 to Results.CBMSOrganize, which is what EmlToHtml checks. If rendering
        /// throws, no result is written here.
        /// </summary>
        public static void ApplyEmlToHtml(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            if (version == 1)
            {
                ApplyEmlToHtml(reader.ReadString(), reader.ReadString(), reader.ReadBoolean(), reader.ReadBoolean(), reader.ReadBoolean(), reader.ReadString());

                using (var writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize")))
                {
                    writer.Write("Processed");
                    writer.Write(1);
                }
            }
            else
            {
                throw new DeserializeException("ConvertEmlToHtml", label, version);
            }
        }

        /// <summary>
        /// Renders the message to HTML. With bodyOnly, the body alone goes to htmlFileName;
        /// otherwise htmlFileName gets the header table and the body goes to Body.html in
        /// tempDirectory for ApplyHtmlToPdf to append. The HTML body is used unless bodyText is set
        /// or the message has none. A message with neither an HTML nor a text body throws.
        /// </summary>
        private static void ApplyEmlToHtml(string tempDirectory, string emlFileName, bool bodyOnly, bool bodyText, bool downloadImages, string htmlFileName)
        {
            var mailMessage = new MailMessage();
            mailMessage.Load(emlFileName);

            if (bodyOnly)
            {
                if (mailMessage.HasBodyHtml && !bodyText)
                {
                    SaveBodyHtml(mailMessage, htmlFileName, tempDirectory, downloadImages);
                }
                else if (mailMessage.HasBodyText)
                {
                    SaveBodyText(mailMessage, htmlFileName, tempDirectory);
                }
                else
                {
                    throw new Exception("Message has no body.");
                }
            }
            else
            {
                var bodyFileName = Path.Combine(tempDirectory, "Body.html");
                SaveHeader(mailMessage, htmlFileName);
                if (mailMessage.HasBodyHtml && !bodyText)
                {
                    SaveBodyHtml(mailMessage, bodyFileName, tempDirectory, downloadImages);
                }
                else if (mailMessage.HasBodyText)
                {
                    SaveBodyText(mailMessage, bodyFileName, tempDirectory);
                }
                else
                {
                    throw new Exception("Message has no body.");
                }
            }
        }

        /// <summary>
        /// Writes a standalone HTML page containing a two-column table of From, Date, To, CC and
        /// Subject, an attachment list when there are attachments, and a closing rule. Captions and
        /// values are HTML-encoded.
        /// </summary>
        private static void SaveHeader(MailMessage mailMessage, string htmlFileName)
        {
            var lines = new List<string>
            {
                "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Frameset//EN\" \"http://www.w3.org/TR/html4/frameset.dtd\">",
                "<meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\" />",
                "<html>",
                "  <head>"
            };
            lines.AddRange(new List<string>
            {
                "  </head>",
                "  <body>",
                "    <table>",
            });
            // The message date is shown in local time; a message without a date shows the current
            // time instead.
            var date = (mailMessage.Date?.LocalTime) ?? DateTime.Now;
            var list = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("From:", mailMessage.From.ToString()),
                new KeyValuePair<string, string>("Date:", date.ToLongDateString() + ", " + date.ToShortTimeString()),
            };
            // Only the first recipient row carries the caption. Example: two To addresses give a
            // row captioned To: and a second row with an empty caption, while no CC addresses
            // produce no CC row at all.
            var caption = "To:";
            foreach (MailAddress address in mailMessage.To)
            {
                list.Add(new KeyValuePair<string, string>(caption, address.ToString()));
                caption = "";
            }
            caption = "CC:";
            foreach (MailAddress address in mailMessage.CC)
            {
                list.Add(new KeyValuePair<string, string>(caption, address.ToString()));
                caption = "";
            }
            list.Add(new KeyValuePair<string, string>("Subject:", mailMessage.Subject));

            foreach (var pair in list)
            {
                lines.AddRange(new List<string>
                {
                    "      <tr>",
                    "        <td><b>" + HttpUtility.HtmlEncode(pair.Key) + "&nbsp;&nbsp;</b></td>",
                    "        <td>" + HttpUtility.HtmlEncode(pair.Value) + "</td>",
                    "      </tr>"
                });
            }
            lines.AddRange(new List<string>
            {
                "    </table>"
            });
            // The attachment block and its separating rule are emitted only when there is at least
            // one attachment. Names pass through EmailAttachment.NormalizedName before encoding.
            if (0 < mailMessage.Attachments.Count)
            {
                lines.AddRange(new List<string>
                {
                    "    <span style=\"font-size:50%\">&nbsp;</span>",
                    "    <hr width=\"100%\">",
                    "    <span style=\"font-size:50%\">&nbsp;</span>"
                });
                lines.AddRange(new List<string>
                {
                    "    <table>",
                    "      <tr>",
                    "        <td><b>Attachments:&nbsp;&nbsp;</b></td>",
                    "      </tr>"
                });
                foreach (var attachment in mailMessage.Attachments)
                {
                    lines.AddRange(new List<string>
                    {
                        "      <tr>",
                        "        <td><b>&nbsp;&nbsp;&nbsp;&nbsp;</b>" + HttpUtility.HtmlEncode(EmailAttachment.NormalizedName(attachment.DisplayName)) + "</td>",
                        "      </tr>"
                    });
                }
                lines.AddRange(new List<string>
                {
                    "    </table>"
                });
            }
            lines.AddRange(new List<string>
            {
                "    <span style=\"font-size:50%\">&nbsp;</span>",
                "    <hr width=\"100%\">",
                "    <span style=\"font-size:50%\">&nbsp;</span>"
            });
            lines.AddRange(new List<string>
            {
                "  </body>",
                "</html>"
            });

            File.WriteAllLines(htmlFileName, lines, Encoding.UTF8);
        }

        /// <summary>
        /// Writes the HTML body to bodyFileName and resolves cid: image references in one of two
        /// ways, chosen by downloadImages.
        /// </summary>
        private static void SaveBodyHtml(MailMessage mailMessage, string bodyFileName, string tempDirectory, bool downloadImages)
        {
            // Without downloadImages, each image resource with a Content-ID is embedded inline by
            // replacing every cid:<id> in the body with a base64 data URI. Example: id logo with
            // media type image/png becomes data:image/png;base64, followed by the encoded bytes.
            // The body is then written as UTF-8, and scripts are not stripped on this path.
            if (!downloadImages)
            {
                foreach (var resource in mailMessage.Resources)
                {
                    if (resource.ContentId != null && resource.MediaType != null && resource.MediaType.StartsWith("image/", StringComparison.OrdinalIgnoreCase))
                    {
                        using (var memoryStream = new MemoryStream())
                        {
                            using (var stream = resource.GetContentStream())
                            {
                                stream.CopyTo(memoryStream);
                            }

                            var bytes = memoryStream.ToArray();
                            var cidUri = "cid:" + resource.ContentId.Id;
                            var dataUri = "data:" + resource.MediaType + ";base64," + Convert.ToBase64String(bytes);

                            mailMessage.BodyHtml = mailMessage.BodyHtml.Replace(cidUri, dataUri);
                        }
                    }
                }

                File.WriteAllText(bodyFileName, mailMessage.BodyHtml, Encoding.UTF8);
            }
            else
            {
                // With downloadImages, the body is parsed in a WebBrowser control's document so
                // that img elements can be enumerated and their src rewritten to image files saved
                // in tempDirectory.
                using (var webBrowser = new WebBrowser())
                {
                    webBrowser.ScriptErrorsSuppressed = true;
                    webBrowser.Navigate("about:blank");
                    if (null == webBrowser.Document)
                    {
                        throw new Exception("Failed to initialize html parser.");
                    }

                    var htmlDocument = webBrowser.Document.OpenNew(true);
                    if (null != htmlDocument)
                    {
                        var bodyHtml = mailMessage.BodyHtml;
                        // Strips script blocks: each pass cuts from the first <script (any case)
                        // through the next </script>. An opening tag with no closing tag ends the
                        // loop and leaves the rest of the markup as it is.
                        while (true)
                        {
                            var indexOfStart = bodyHtml.IndexOf("<script", StringComparison.CurrentCultureIgnoreCase);
                            if (-1 == indexOfStart)
                            {
                                break;
                            }

                            // indexOfEnd is measured from indexOfStart, so the cut ends at
                            // indexOfStart + indexOfEnd + 9, where 9 is the length of </script>.
                            var indexOfEnd = bodyHtml.Substring(indexOfStart).IndexOf("</script>", StringComparison.CurrentCultureIgnoreCase);
                            if (-1 == indexOfEnd)
                            {
                                break;
                            }

                            bodyHtml = bodyHtml.Substring(0, indexOfStart) + bodyHtml.Substring(indexOfStart + indexOfEnd + "</script>".Length);
                        }

                        htmlDocument.Write(string.Join("\r\n", bodyHtml));
                        // Every resource with a Content-ID is written to disk, but only img
                        // elements whose src starts with cid: and whose id was saved are repointed
                        // to the file path; other images are left unchanged.
                        var cidDictionary = SaveImages(mailMessage, tempDirectory);
                        foreach (HtmlElement image in htmlDocument.Images)
                        {
                            var attribute = image.GetAttribute("src");
                            if (attribute.StartsWith("cid:"))
                            {
                                var cid = attribute.Substring(4);
                                if (cidDictionary.TryGetValue(cid, out var filePath))
                                {
                                    image.SetAttribute("src", filePath);
                                }
                            }
                        }
                    }

                    // Saves the outer HTML of the body's parent element, which is the html
                    // element; a document without a body is saved as an empty skeleton. The file
                    // uses the document's own encoding rather than UTF-8.
                    var html = null == webBrowser.Document.Body ? "<HTML><HEAD/><BODY/></HTML>" : webBrowser.Document.Body.Parent.OuterHtml;
                    File.WriteAllText(bodyFileName, html, Encoding.GetEncoding(webBrowser.Document.Encoding));
                }
            }
        }

        /// <summary>
        /// Saves each resource that has a Content-ID to a file with a random 32-character hex name
        /// and no extension, drawing new names until one is unused. The first resource with a given
        /// id wins, and later duplicates are skipped. Returns a map from id to file path.
        /// </summary>
        private static IDictionary<string, string> SaveImages(MailMessage message, string imagesDirectory)
        {
            IDictionary<string, string> cidDictionary = new Dictionary<string, string>();
            foreach (var resource in message.Resources)
            {
                if (resource?.ContentId != null && !cidDictionary.ContainsKey(resource.ContentId.Id))
                {
                    string filePath;
                    do
                    {
                        filePath = Path.Combine(imagesDirectory, Guid.NewGuid().ToString("N"));
                    } while (File.Exists(filePath));
                    resource.Save(filePath);
                    cidDictionary.Add(resource.ContentId.Id, filePath);
                }
            }
            return cidDictionary;
        }

        /// <summary>
        /// Wraps the plain-text body in a minimal HTML page. The text is split on line feeds, and
        /// each line is HTML-encoded and ended with &lt;br&gt; so that line breaks survive the
        /// HTML-to-PDF step. The page is written as UTF-8.
        /// </summary>
        private static void SaveBodyText(MailMessage mailMessage, string bodyFileName, string tempDirectory)
        {
            var lines = new List<string>
            {
                "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Frameset//EN\" \"http://www.w3.org/TR/html4/frameset.dtd\">",
                "<meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\" />",
                "<html>",
                "  <body>",
            };
            lines.AddRange(mailMessage.BodyText.Split('\n').Select(line => HttpUtility.HtmlEncode(line) + "<br>"));
            lines.AddRange(new List<string>
            {
                "  </body>",
                "</html>"
            });

            File.WriteAllLines(bodyFileName, lines, Encoding.UTF8);
        }

        /// <summary>
        /// Sends the ConvertHtmlToPdf request, including page size and the four margins, to the
        /// helper process, then checks the result file as EmlToHtml does. Unlike that step, it
        /// waits for the process without a time limit and does not retry; retries come only from
        /// Apply.
        /// </summary>
        private static void HtmlToPdf(ConvertHtmlToPdfSettings settings, string documentActionTempDirectory, string documentStringId, string tempHtmlDirectory, string htmlFileName, string pdfFileName)
        {
            using (var writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize")))
            {
                writer.Write("ConvertHtmlToPdf");
                writer.Write(1);
                writer.Write(tempHtmlDirectory);
                writer.Write(htmlFileName);
                writer.Write(pdfFileName);
                writer.Write(settings.PageSize);
                writer.Write(settings.MarginCmTop);
                writer.Write(settings.MarginCmLeft);
                writer.Write(settings.MarginCmBottom);
                writer.Write(settings.MarginCmRight);
            }

            var resultsPath = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");

            // Clearing the result left by the EML-to-HTML step is required, because that file
            // would otherwise already pass the Processed and version 1 check below.
            Utilities.DeleteFile(resultsPath);

            var tempPath = Path.GetTempPath().Trim(new[] { '\\' });
            var metaServerDataDirectory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer");

            // Same prefix scheme as in EmlToHtml.
            var path = documentActionTempDirectory.StartsWith(tempPath)
                ? "1" + documentActionTempDirectory.Substring(tempPath.Length)
                : "0" + documentActionTempDirectory.Substring(metaServerDataDirectory.Length);

            //Execute process
            using (var process = new Process
            {
                StartInfo =
                {
                    FileName = "MS_Organize.exe",
                    Arguments = path,
                    WindowStyle = ProcessWindowStyle.Normal,
                    UseShellExecute = false
                }
            }
                )
            {
                process.Start();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw ExternalExeException.Deserialize("ConvertHtmlToPdf", process.StartInfo.FileName, documentStringId, process.ExitCode, resultsPath);
                }
            }

            using (var reader = new TextDeserializer(resultsPath))
            {
                var label = reader.ReadString();
                var version = reader.ReadInt32();
                if ("Processed" != label || 1 != version)
                {
                    throw new DeserializeException("ConvertHtmlToPdf", label, version);
                }
            }
        }

        /// <summary>
        /// Helper-side handler for ConvertHtmlToPdf. For version 1 it reads the eight request
        /// fields in the order HtmlToPdf wrote them, produces the PDF, then writes Processed and 1
        /// as the success marker.
        /// </summary>
        public static void ApplyHtmlToPdf(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            if (version == 1)
            {
                ApplyHtmlToPdf(reader.ReadString(), reader.ReadString(), reader.ReadString(), reader.ReadString(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());

                using (var writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize")))
                {
                    writer.Write("Processed");
                    writer.Write(1);
                }
            }
            else
            {
                throw new DeserializeException("ConvertHtmlToPdf", label, version);
            }
        }

        /// <summary>
        /// Loads the header (or body-only) HTML, appends Body.html when it exists and is non-empty,
        /// applies paper size and margins to every section, shrinks oversized images and exports
        /// the PDF.
        /// </summary>
        public static void ApplyHtmlToPdf(string tempHtmlDirectory, string htmlFileName, string pdfFileName, string pageSize, float marginCmTop, float marginCmLeft, float marginCmBottom, float marginCmRight)
        {
            using (var temporaryDocumentServer = new RichEditDocumentServer())
            {
                //Load source url/email html
                temporaryDocumentServer.LoadDocument(htmlFileName);

                //If there is body html, then insert it at the beginning
                var bodyFileName = Path.Combine(tempHtmlDirectory, "Body.html");
                if (File.Exists(bodyFileName) && 0 < new FileInfo(bodyFileName).Length)
                {
                    temporaryDocumentServer.Document.AppendDocumentContent(bodyFileName);
                }

                //Set document unit to cm
                temporaryDocumentServer.Document.Unit = DevExpress.Office.DocumentUnit.Centimeter;

                // Keeps tables inside the page margins instead of letting them extend past them.
                temporaryDocumentServer.Document.CompatibilitySettings.AllowTablesOutstepMargins = false;

                //Set page settings
                var paperKind = "Letter" == pageSize ? DXPaperKind.Letter : "Legal" == pageSize ? DXPaperKind.Legal : DXPaperKind.A4;

                // Every section gets the same paper kind and margins. Letter and Legal are matched
                // by exact, case-sensitive name, so any other value, including lowercase letter,
                // falls back to A4.
                foreach (Section section in temporaryDocumentServer.Document.Sections)
                {
                    //Set page layout
                    var sectionMargins = section.Margins;
                    sectionMargins.Top = marginCmTop;
                    sectionMargins.Left = marginCmLeft;
                    sectionMargins.Bottom = marginCmBottom;
                    sectionMargins.Right = marginCmRight;
                    section.Page.PaperKind = paperKind;

                    //Resize images so that they are not clipped off the page
                    var imageHeightMax = section.Page.Height - section.Margins.Top - section.Margins.Bottom;
                    // Printable area in centimetres for this section. Example: for A4 (21 by 29.7
                    // cm) with 1.27 cm margins, the area is 18.46 by 27.16 cm.
                    var imageWidthMax = section.Page.Width - section.Margins.Left - section.Margins.Right;

                    temporaryDocumentServer.Document.BeginUpdate();
                    // Every image in the document is checked against each section's area in turn.
                    // Images only ever shrink, so each one ends up fitting every section's area.
                    foreach (var image in temporaryDocumentServer.Document.Images)
                    {
                        // Images that already fit are skipped. Otherwise both sides are divided by
                        // the larger overflow ratio, which keeps the aspect ratio. Example: in
                        // 18.46 by 27.16 cm, a 36.92 by 10 cm image has ratios 2 and about 0.37,
                        // so it becomes 18.46 by 5 cm.
                        if (imageWidthMax >= image.Size.Width && imageHeightMax >= image.Size.Height)
                        {
                            continue;
                        }

                        var ratioWidth = (double)image.Size.Width / imageWidthMax;
                        var ratioHeight = (double)image.Size.Height / imageHeightMax;
                        var ratio = ratioWidth > ratioHeight ? ratioWidth : ratioHeight;
                        image.Size = new SizeF((float)(image.Size.Width / ratio), (float)(image.Size.Height / ratio));
                    }
                    temporaryDocumentServer.Document.EndUpdate();
                }

                //Write out the pdf
                Utilities.CreateDirectory(Path.GetDirectoryName(pdfFileName));
                // Any existing PDF at the target path is deleted, after its folder is created,
                // before the export writes the new file.
                Utilities.DeleteFile(pdfFileName);
                temporaryDocumentServer.ExportToPdf(pdfFileName);
            }
        }
    }
}
