/*
 * Downloads every link in Document.Validated.SelectedLinks into the export directory as "Link{i}"
 * plus an extension taken from the response content type. PDF and XML results are added to the
 * files for export. ApplyAction reuses one settings object and sets its Index and Link before each
 * DoInternetCall, which runs DownloadLink with it. The first failure is wrapped with the failing
 * URL and stops the remaining links.
 */
using MetaServer.Managers;
using RaltaVik;
using EvlaNia;
using EvlaNia.Actions.DownloadUrl;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace MetaServer.Actions.Actions
{
    internal class DownloadUrlAction : ProcessAction
    {
        public DownloadUrlAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) : base(new DownloadUrlSettings(), serverInfo, queueStatus, delayMilliseconds, pause, MsModule.MetaServer) { ; }

        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
        {
            // One settings object is changed on every pass; its Index names the file and becomes
            // the export entry's SelectedIndex.
            DownloadUrlActionSettings downloadSettings = new DownloadUrlActionSettings(DocumentForExportDirectory);
            try
            {
                for (int i = 0; i < Document.Validated.SelectedLinks.Length; i++)
                {
                    downloadSettings.Index = i;
                    downloadSettings.Link = Document.Validated.SelectedLinks[i];
                    DoInternetCall(DownloadLink, nameof(DownloadLink), GetType().Name, Document, downloadSettings, true);
                }
            }
            catch (Exception exception)
            {
                // downloadSettings still holds the link of the pass that failed, so the message
                // names that URL.
                throw new Exception("Failed to download link " + downloadSettings.Link.Url + "\r\nError: " + exception.Message, exception);
            }
            return (int)ProcessedAs.Validated;
        }

        internal void DownloadLink(string traceId, object parameters)
        {
            DownloadUrlActionSettings downloadSettings = (DownloadUrlActionSettings)parameters;
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(downloadSettings.Link.Url);
            // Each request goes out with no proxy, no default credentials and its own empty cookie
            // container.
            webRequest.Proxy = null;
            webRequest.UseDefaultCredentials = false;
            webRequest.CookieContainer = new CookieContainer();
            // This sets the allowed TLS versions for the whole process, not only for this request.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            string suffix;
            using (HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse())
            {
                // Parameters after ';' are dropped and the rest is lowercased, so "Text/HTML;
                // charset=utf-8" becomes "text/html".
                string contentType = response.ContentType.Split(';')[0].ToLower();
                switch (contentType)
                {
                    case "text/html":
                        suffix = ".HTML";
                        break;
                    case "application/pdf":
                        suffix = ".PDF";
                        break;
                    case "application/xml":
                    case "text/xml":
                        suffix = ".XML";
                        break;
                    default:
                        // Any other content type throws before a file is created.
                        throw new Exception("The selected Link points to an unexpected file type: " + contentType);
                }
                // For example, the link at index 2 returning a PDF is saved as "Link2.PDF".
                string downloadedFileName = Path.Combine(downloadSettings.DocumentForExportDirectory, string.Format("Link{0}", downloadSettings.Index) + suffix);
                long length = 0;
                using (Stream responseStream = response.GetResponseStream())
                {
                    using (FileStream localFileStream = new FileStream(downloadedFileName, FileMode.Create))
                    {
                        int bytesRead;
                        byte[] buffer = new byte[4096];
                        // The body is copied in 4096-byte chunks, and the bytes are counted so the
                        // size can be checked afterwards.
                        while (0 < (bytesRead = responseStream.Read(buffer, 0, buffer.Length)))
                        {
                            localFileStream.Write(buffer, 0, bytesRead);
                            length += bytesRead;
                        }
                    }
                }
                // An empty body deletes the file and fails the link.
                if (0 == length)
                {
                    Utilities.DeleteFile(downloadedFileName);
                    throw new Exception("Downloaded file is empty.");
                }
                // A ContentLength of -1 means the server sent no length, so the size check runs
                // only when a length is known.
                if ((-1 != response.ContentLength) && (length != response.ContentLength))
                {
                    Utilities.DeleteFile(downloadedFileName);
                    throw new Exception("File download failed.");
                }
                // The result is written onto the link object held in SelectedLinks, so it stays
                // with the document.
                downloadSettings.Link.DownloadedFileName = downloadedFileName;
                downloadSettings.Link.DownloadedMimeType = contentType;
            }
            // HTML is downloaded but not exported; the default branch cannot be reached because
            // the content type switch already threw for every other type.
            switch (suffix)
            {
                case ".PDF":
                    // The array is rebuilt through a list because arrays cannot grow; each link
                    // adds exactly one entry.
                    List<FileForExport> filesListPdf = Document.Validated.FilesForExport.ToList();
                    filesListPdf.Add(new FileForExport() {Source = FileSourceType.Downloaded, FileName = downloadSettings.Link.DownloadedFileName, SelectedIndex = downloadSettings.Index});
                    Document.Validated.FilesForExport = filesListPdf.ToArray();
                    break;
                case ".XML":
                    List<FileForExport> filesListXml = Document.Validated.FilesForExport.ToList();
                    filesListXml.Add(new FileForExport() {Source = FileSourceType.Xml, FileName = downloadSettings.Link.DownloadedFileName, SelectedIndex = downloadSettings.Index});
                    Document.Validated.FilesForExport = filesListXml.ToArray();
                    break;
                default:
                    throw new Exception("Extension is not handled: " + suffix);
                case ".HTML":
                    break;
            }
        }
    }
}
