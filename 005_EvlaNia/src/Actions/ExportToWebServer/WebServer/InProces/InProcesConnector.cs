/*
 * Uploads one file with index data to an HTTP endpoint and returns the reply as lines, retrying
 * failures that look temporary. UploadDocument can first copy the source file under a new name in
 * the temporary directory. It then logs the request and calls HttpWrapper.PostFile in a loop. On
 * success the reply is split into lines and returned. On failure the exception is logged and
 * either rethrown at once or retried after a delay. IndexField is a small holder whose text form
 * is its id.
 */
using RaltaVik;
using EvlaNia.DebugInfo;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace EvlaNia.Actions.ExportToWebServer.WebServer.InProces
{
    public class IndexField
    {
        public string Id;

        public IndexField(string id)
        {
            Id = id;
        }

        public override string ToString()
        {
            return Id;
        }
    }

    public class InProcesConnector
    {
        /// <summary>
        /// Upload document.
        /// </summary>
        /// <param name="moduleLabel">Module label (included in exceptions).</param>
        /// <param name="log">Log object.</param>
        /// <param name="url">URL of upload service, e.g. http://localhost/inprocesService/api/upload</param>
        /// <param name="timeoutSeconds">Timeout in seconds.</param>
        /// <param name="userName">User name for basic authentication.</param>
        /// <param name="password">Password for basic authentication.</param>
        /// <param name="tempDirectory">Temporary directory (for rename).</param>
        /// <param name="fileKey">File key parameter, e.g., file.</param>
        /// <param name="sourceFileName">The file name.</param>
        /// <param name="fileName">The new file name (optional).</param>
        /// <param name="mimeType">MIME type, e.g., application/pdf.</param>
        /// <param name="indexData">Document indices.</param>
        /// <param name="dateFormat">Date format fields.</param>
        /// <returns>Reply.</returns>
        public static string[] UploadDocument(string moduleLabel, Log log, string url, int timeoutSeconds, int retryDelaySeconds, string userName, string password, string tempDirectory, string fileKey, string sourceFileName, string fileName, string mimeType, DateTime scanDate, DateTime importDate, IDictionary<string, string> indexData, string[] dateFormat)
        {
            // A non-empty fileName must be a bare file name with no invalid characters. The source
            // is copied to tempDirectory under that name and the copy is posted. With a null or
            // empty fileName the source file is posted as it is.
            if (!string.IsNullOrEmpty(fileName))
            {
                if (-1 != fileName.IndexOfAny(Path.GetInvalidFileNameChars()))
                {
                    throw new Exception("Invalid file name: '" + fileName + "'");
                }

                fileName = Path.Combine(tempDirectory, fileName);
                Utilities.CopyFile(sourceFileName, fileName, false);
            }
            else
            {
                fileName = sourceFileName;
            }

            log.Write(
                "UploadDocument_Request",
                new List<(string, string)>
                {
            ("Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")),
                });

            // Counts failed attempts; it numbers each logged exception and limits the retries.
            int i = 0;

            string[] reply;
            while (true)
            {
                try
                {
                    string buffer = HttpWrapper.PostFile(url, userName, password, timeoutSeconds, fileKey, fileName, mimeType, indexData);

                    log.Write("UploadDocument_Reply", buffer);

                    // Turns CRLF and lone CR into LF before splitting, so "a\r\nb\rc" gives the
                    // three lines "a", "b" and "c" whatever line endings the server sends.
                    reply = buffer.Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');

                    break;
                }
                catch (Exception exception)
                {
                    i += 1;

                    log.Write($"UploadDocumentException_{i}", exception);

                    // Only two kinds of failure are retried: closed connections, and HTTP statuses
                    // 401, 429, 500, 502 and 503. Both are matched by text in the exception
                    // message. Any other failure is written through LogException and rethrown at
                    // once.
                    if (!exception.Message.Contains("The underlying connection was closed:") &&
                    !exception.Message.Contains("(401)") && // Unauthorized
                    !exception.Message.Contains("(429)") && // Too Many Requests
                    !exception.Message.Contains("(500)") && // Internal Server Error
                    !exception.Message.Contains("(502)") && // Bad Gateway
                    !exception.Message.Contains("(503)")) // Service Unavailable
                    {
                        LogException.WriteException(
                            moduleLabel,
                            null,
                            nameof(InProcesConnector),
                            $"UploadDocument_{i}",
                            exception,
                            new List<(string, string)>
                            {
                        ("Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")),
                            });

                        throw;
                    }

                    // Waits at least one second: a retryDelaySeconds of 0 waits 1000 ms, and 30
                    // waits 30000 ms. The wait comes before the limit check, so the last failure
                    // also waits before it is rethrown.
                    Thread.Sleep(Math.Max(1000, retryDelaySeconds * 1000));

                    // Six attempts are made in all. The sixth retryable failure sets i to 6, and
                    // the original exception is rethrown.
                    if (i > 5)
                    {
                        throw;
                    }

                    log.Write("UploadDocument_Retry", "");

                    continue;
                }
            }

            return reply;
        }

    }
}
