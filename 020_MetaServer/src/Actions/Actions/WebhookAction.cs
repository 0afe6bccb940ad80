/*
 * Sends a document's mapped field values and selected files to a configured URL as one
 * multipart/form-data PUT request. ApplyAction selects the files, has EvaluateFileNames fill in
 * each file's export directory, name and extension, then calls Put inside a retry loop. Put
 * evaluates the field mapping through MappedValues and writes every field part before any file
 * part. It streams file bytes straight into the request and logs the URL, fields, files and reply
 * status. Transient failures are retried after a delay; any other failure is logged with user and
 * URL details and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

using EvlaNia.MetaServer;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Actions.Webhook;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;

namespace MetaServer.Actions.Actions
{
    internal class WebhookAction : ProcessAction
    {
        public WebhookAction(ServerInfo serverInfo, Managers.QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) :
            base(new WebhookSettings(), serverInfo, queueStatus, delayMilliseconds, pause, EvlaNia.Activation.LicenseInfo.MsModule.Webhook)
        { }

        /// <summary>
        /// Returns 1 once the action completes or when it is disabled; failures surface as
        /// exceptions rather than as a return value. Of the ref parameters only delaySeconds is
        /// read, as the pause between retries.
        /// </summary>
        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
        {
            WebhookSettings wsettings = (WebhookSettings)ActionSettings;

            if (wsettings.Enabled)
            {
                // Files come from the document selection by the configured source and labels.
                // Their export names must be set before Put reads ExportFileName and
                // ExportExtension.
                List<SelectedFile> files = new EvlaNia.Actions.DocumentSelection(Document, DocumentEmailDirectory, DocumentCreatedFilesDirectory, SetCreatedFilesDirectory,
                    DocumentProcessedDirectory).SelectedFiles(wsettings.FileSource, wsettings.FileSourceLabels);
                EvaluateFileNames(files);

                Log log = new(Log.DirectoryName(wsettings.Log, nameof(MetaServer)), Label);
                Exception firstException = null;
                var i = 0;
                while (true) // Retry the PUT on 429, 500 etc errors.
                {
                    try
                    {
                        Put(log, ServerInfo, Document, files, wsettings);
                        break; // Success, exit loop
                    }
                    catch (Exception ex)
                    {
                        // Attempts one to four each increment i after failing, so the fifth
                        // failure finds i equal to 4 and rethrows the first exception. That gives
                        // at most five attempts.
                        if (0 == i)
                            // Save first exception.
                            firstException = ex;
                        else if (4 == i)
                            // Throw first exception.
                            throw firstException;
                        i++;
                        log.Write(string.Format("PutException_{0}", i), ex);
                        // Retry only when the message marks a closed connection or status 429,
                        // 500, 502, 503 or 504; HttpWebRequest raises a WebException whose message
                        // carries the code in brackets for such replies. Anything else is reported
                        // with time, user and URL, then rethrown unchanged.
                        if (!ex.Message.Contains("The underlying connection was closed:")
                            && !ex.Message.Contains("(429)")
                            && !ex.Message.Contains("(500)")
                            && !ex.Message.Contains("(502)")
                            && !ex.Message.Contains("(503)")
                            && !ex.Message.Contains("(504)"))
                        {
                            /* Report the real exception here which is hidden in these messages:
                             * 
                             *  The underlying connection was closed: Could not establish trust relationship for the SSL/TLS secure channel.
                             *  
                             *  The underlying connection was closed: An unexpected error occurred on a receive.
                             */
                            LogException.WriteException(nameof(MetaServer), null, Label, string.Format("Put_{0}", i), ex,
                            new List<(string Key, string Value)>()
                                {
                                {( "Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")) },
                                {( "User", wsettings.UserName ) },
                                {( "Url", wsettings.Url ) }
                                });
                            throw;
                        }
                        // With delaySeconds at zero the retry follows at once.
                        System.Threading.Thread.Sleep(delaySeconds * 1000);
                        log.Write("Put_Retry", "");
                    }
                }
            }
            return 1;
        }

        private void EvaluateFileNames(IEnumerable<SelectedFile> selectedFiles)
        {
            EvaluateFileFileName evaluateFileName = new EvaluateFileFileName(["", "SoFN", "", "FTEx"], EvaluateText.SyntaxType.UnixPath);
            foreach (SelectedFile sf in selectedFiles)
            {
                string exportPath;
                try
                {
                    // Backslashes become slashes and leading or trailing slashes are trimmed, so
                    // "\out\report.pdf" becomes "out/report.pdf". An empty result counts as an
                    // error, and any evaluation failure is wrapped as an invalid export file name.
                    exportPath = evaluateFileName.Evaluate(ServerInfo, Document, sf, 1, sf.MimeTypeExtension)
                        .Text(evaluateFileName.Syntax, "", "", " ").Replace('\\', '/').Trim(['/']);
                    if (string.IsNullOrEmpty(exportPath))
                        throw new Exception("No export file name defined.");
                }
                catch (Exception ex)
                {
                    throw new Exception("Invalid export file name.", ex);
                }

                // For "out/report.pdf" this sets directory "out", name "report" and extension
                // ".pdf"; Put later joins the name and extension again.
                sf.ExportDirectory = Path.GetDirectoryName(exportPath);
                sf.ExportFileName = Path.GetFileNameWithoutExtension(exportPath);
                sf.ExportExtension = Path.GetExtension(exportPath);
            }
        }

        /// <summary>
        /// Throws on any failure, including non-success replies that GetResponse raises as
        /// exceptions, and otherwise returns the reply status.
        /// </summary>
        internal static HttpStatusCode Put(Log log, ServerInfo serverInfo, WfDocument document, List<SelectedFile> selectedFiles, WebhookSettings settings)
        {
            List<string[]> publishedFiles = [];
            foreach (SelectedFile f in selectedFiles)
            {
                // Each entry holds, in order, the source path, the label, the export file name
                // with extension and the MIME extension; the body writer reads them by these
                // positions.
                publishedFiles.Add([f.SelectedFileName, f.ImportFileLabel, f.ExportFileName + f.ExportExtension, f.MimeTypeExtension]);
            }
            IDictionary<string, string> mappedValues = MappedValues(serverInfo, document, settings.FieldMapping);

            log.Write("Put", [settings.Url,
                "Fields:", string.Join("\r\n", mappedValues.Select(kvp => "    " + kvp.Key + "=" + kvp.Value)),
                "Files:", string.Join("\r\n", publishedFiles.Select(publishedFile => "    " + publishedFile[1] + "=" + publishedFile[2]))]);

            // A fresh GUID without hyphens serves as the multipart boundary, so it is unlikely to
            // appear inside field values or file content.
            string boundaryId = Guid.NewGuid().ToString("N");

            // Support TLS 1.2
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // The security protocol set just above is process-wide, so it applies to every later
            // request in the process that goes through ServicePointManager.
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(settings.Url);
            webRequest.Proxy = WebRequest.DefaultWebProxy;
            webRequest.KeepAlive = true;
            webRequest.Method = WebRequestMethods.Http.Put; // "PUT"
            webRequest.ContentType = "multipart/form-data; boundary=" + boundaryId;
            // With buffering off and chunked transfer on, the body goes out as it is written.
            // Large files therefore need not be held in memory, and no Content-Length is required.
            webRequest.AllowWriteStreamBuffering = false;
            webRequest.SendChunked = true;
            webRequest.Timeout = settings.TimeoutSeconds * 1000; // ms

            // Credentials are sent as Basic authentication: "name:pass" is encoded as the Base64
            // of its UTF-8 bytes.
            if (!string.IsNullOrEmpty(settings.UserName))
            {
                // https://en.wikipedia.org/wiki/Basic_access_authentication
                webRequest.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(Authorization(settings.UserName, settings.Password)));
            }

            using (Stream requestStream = webRequest.GetRequestStream())
            using (StreamWriter writer = new(requestStream))
            {
                foreach (KeyValuePair<string, string> kvp in mappedValues)
                {
                    // Each field is one part: the boundary line, a Content-Disposition line with
                    // the field name, a blank line, then the value followed by CRLF.
                    writer.Write("--" + boundaryId + "\r\n" +
                    "Content-Disposition: form-data; name=\"" + kvp.Key + "\"" + "\r\n" +
                    "\r\n" +
                    kvp.Value + "\r\n");
                }
                // The writer buffers text, so it must be flushed before raw file bytes go directly
                // to requestStream; otherwise part headers and file bytes would arrive out of
                // order.
                writer.Flush();

                const int BUFFER_SIZE = 512 * 1024;
                // The buffer holds 512 * 1024 - 1 bytes, which is the most read per chunk.
                byte[] bytes = new byte[BUFFER_SIZE - 1];
                foreach (string[] file in publishedFiles)
                {
                    // The upload name is the label, a dot, then the export file name: label
                    // "Invoice" with "a.pdf" gives "Invoice.a.pdf", and no label gives "a.pdf".
                    string uploadFileName = file[1] + (string.IsNullOrEmpty(file[1])?"":".") + Path.GetFileName(file[2]);

                    string mimeType = RaltaVik.Mime.Type(file[3]);

                    // Every file part but the first starts with CRLF, because the previous file's
                    // bytes end without one. The first file part follows a field part that already
                    // ended in CRLF.
                    writer.Write((ReferenceEquals(file, publishedFiles[0]) ? "" : "\r\n") + "--" + boundaryId + "\r\n" +
                        "Content-Disposition: form-data; name=\"file\"; filename=\"" + uploadFileName + "\"" + "\r\n" +
                        "Content-Type: " + mimeType + "\r\n" +
                        "\r\n");
                    writer.Flush();

                    string selectedFileName = file[0];
                    // Without a source path the part is sent with its headers and an empty body.
                    if (!string.IsNullOrEmpty(selectedFileName))
                    {
                        int chunks = 0;
                        try
                        {
                            using (var stream = new FileStream(selectedFileName, FileMode.Open, FileAccess.Read))
                            {
                                int read;
                                while (0 < (read = stream.Read(bytes, 0, bytes.Length)))
                                {
                                    chunks++;
                                    requestStream.Write(bytes, 0, read);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The wrapped message records how many chunks were already written,
                            // which shows how far the upload got.
                            throw new Exception(string.Format("Chunks: {0}", chunks), ex);
                        }
                    }
                }
                // After the last file's bytes a CRLF is needed before the closing boundary. With
                // no files, the last field part already ends in CRLF.
                if (0 < publishedFiles.Count)
                {
                    writer.Flush();
                    writer.Write("\r\n");
                }
                // The closing boundary ends with two dashes, which tells the receiver that no
                // parts follow.
                writer.Write("--" + boundaryId + "--" + "\r\n");
                writer.Flush();
            }

            // Send the request and receive the response
            using WebResponse response = webRequest.GetResponse();
            HttpStatusCode sc = ((HttpWebResponse)response).StatusCode;
            log.Write("Put_Reply", sc.ToString());
            return sc;
        }

        /// <summary>
        /// Produces "name:password" for Basic authentication, or an empty string when no user name
        /// is set.
        /// </summary>
        private static string Authorization(string userName, string password) => !string.IsNullOrEmpty(userName)
            ? userName + ":" + password
            : "";

        /// <summary>
        /// Each mapping key becomes a form field name, and its value array is evaluated as text
        /// against the document and its last export file.
        /// </summary>
        private static IDictionary<string, string> MappedValues(ServerInfo serverInfo, WfDocument document, IDictionary<string, string[]> fieldMapping)
        {
            EvaluateDocument ed = new(null, EvaluateText.SyntaxType.Text);
            SelectedFile sf = document.LastExportFile;
            IDictionary<string, string> mv = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string[]> kvp in fieldMapping)
            {
                // Every field is evaluated with a fixed 21 by 29.7 cm page and page index -1. Keys
                // come from a dictionary, so Add cannot meet a duplicate here.
                string value = ed.Evaluate(kvp.Value, serverInfo, document, sf, new SeparatePageInfo() { PageIndex = -1, PageSizeCm = new SizeF(21, 29.7f) }).Text(false);
                mv.Add(kvp.Key, value);
            }
            return mv;
        }

    }
}
