using System;
using System.Net;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ArchiveLinkAPI
{
    /// <summary>
    /// Response object the result of server response to an <see cref="AlCommand"/>.  
    /// </summary>
    public class AlCommandResult
    {
        /// <summary>
        /// Name of the ArchiveLink command.
        /// </summary>
        public string CommandName { get; set; }

        /// <summary>
        /// Gets the response status. This is response status code of the request (Ok == 200). Check for your request command's response the ISO-12087-5:2015(E), 
        /// if every thing is ok, http-response status should be 200. Otherwise the <see cref="XErrorDescription"/> is set with error description received in the 
        /// X-ErrorDescription response header.
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// Gets the error description returned by the response header X-ErrorDescription. For example if the <see cref="Status"/> is 501 (Not_Implemented) you may want 
        /// to look for X-ErrorDescription to get the error source.
        /// </summary>
        public string XErrorDescription { get; set; }

        /// <summary>
        /// Retrieves the text, in a form that is suitable for comparison with other representations of the command result.
        /// </summary>
        public override string ToString ()
        {
            return "Command: \t\t" + CommandName + "\n"
                + "HttpStatus:\t\t" + Status.ToString () + "\n"
                + "XErrorDescription:\t" + XErrorDescription + "\n"
                + "ResponseEncoding:\t" + ResponseEncoding + "\n"
                + "ResponseContentType:\t" + ResponseContentType + "\n"
                + "ResponseContentLength:\t" + ResponseContentLength.ToString () + "\n"
                + "Charset:\t" + CharacterSet + "\n";
        }

        public string ResponseEncoding { get; set; }
        public string ResponseContentType { get; set; }
        public long ResponseContentLength { get; set; }
        public string CharacterSet { get; set; }

        public Stream ResponseStream { get; private set; }

        readonly Dictionary<string, string> ResponseHeaderCollection = new Dictionary<string, string> ();

        internal AlCommandResult (string Command)
        {
            CommandName = Command;
        }

        /// <summary>
        /// Runs once per instance. A second call would throw on the first header key already added.
        /// </summary>
        internal void setValues (HttpWebResponse wr)
        {
            if (wr == null) return;
            Status = (int)wr.StatusCode;
            XErrorDescription = wr.Headers["X-ErrorDescription"];
            ResponseEncoding = wr.ContentEncoding;
            ResponseContentType = wr.ContentType;
            ResponseContentLength = wr.ContentLength;

            CharacterSet = wr.CharacterSet;
            // HttpWebResponse reports -1 when no Content-Length header is sent. Such responses
            // leave ResponseStream null, and getContentString then returns an empty string.
            if (ResponseContentLength > 0) {
                ResponseStream = wr.GetResponseStream ();
            }

            if (wr.Headers != null) {
                var headers = wr.Headers;
                foreach (string key in headers.AllKeys) {
                    ResponseHeaderCollection.Add (key, headers[key]);
                }
            }
        }
        /// <summary>
        /// An HTTP error response keeps its real status and headers. A WebException without a
        /// response stores the WebExceptionStatus value as a number, which is not an HTTP code. Any
        /// other exception is reported as 408.
        /// </summary>
        internal void setError (Exception ex)
        {
            if (ex is WebException) {
                WebException wex = (WebException)ex;
                if (wex.Response != null && wex.Response is HttpWebResponse) {
                    setValues ((HttpWebResponse)wex.Response);
                } else {
                    Status = (int)wex.Status;
                    XErrorDescription = wex.Message;
                }
            } else {
                Status = 408; // request timeout
                XErrorDescription = ex.Message;
            }
        }

        public string getContentString ()
        {
            // A non-positive length returns before the stream is touched, since the stream is null
            // in that case. Otherwise the buffer is sized from ResponseContentLength.
            if (ResponseContentLength <= 0) return string.Empty;
            byte[] buffer = new byte[ResponseContentLength];
            int total = 0, n;
            while (total < buffer.Length && (n = ResponseStream.Read (buffer, total, buffer.Length - total)) > 0)
                total += n;
            if (ResponseEncoding != null && ResponseEncoding.Length < 0) 
                return Encoding.GetEncoding(ResponseEncoding)?.GetString(buffer, 0, total);
            return Encoding.UTF8?.GetString (buffer, 0, total);
        }

    }
}
