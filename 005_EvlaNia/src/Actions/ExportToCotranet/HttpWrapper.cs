/*
 * Sends HTTP requests to a remote server and returns each response body as a string. Get, Post and
 * PostJson build simple requests. CreateDocument and UpdateDocument build the trailing multipart
 * fields around a fresh boundary and pass them to PostFile, which writes the file part header,
 * streams the file bytes and then writes those fields. Every path ends in Reply, which turns JSON
 * error responses into exceptions carrying the server's message. Each sending method sets the
 * application-wide ServicePointManager.SecurityProtocol to TLS 1.2 before the connection is
 * opened, which also affects later connections made elsewhere in the process.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net;

namespace EvlaNia.Actions.ExportToCotranet
{
    public class HttpWrapper
    {
        /// <summary>
        /// Gets a document based on the HTTP GET method.
        /// </summary>
        /// <param name="url">RUL for retrieve the document.</param>
        /// <returns> Responses from the GET method.</returns>
        public static string Get(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Proxy = WebRequest.DefaultWebProxy;
            // With KeepAlive off, the connection is closed after this response rather than kept
            // for reuse.
            request.KeepAlive = false;
            request.Method = "GET";
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            return Reply(request);
        }

        /// <summary>
        /// Gets a document based on the HTTP POST method.
        /// </summary>
        /// <param name="url">RUL for posting the document.</param>
        /// <returns> Responses from the POST method.</returns>
        public static string Post(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Proxy = WebRequest.DefaultWebProxy;
            request.Method = "POST";

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            return Reply(request);
        }

        /// <summary>
        /// Creates JSON Post request exporting a document with properties.
        /// </summary>
        /// <param name="url">RUL for posting the document.</param>
        /// <param name="parameters">JSON containing the collection parameters.</param>
        /// <returns> Responses from the POST method.</returns>
        public static string PostJson(string url, string parameters)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Proxy = WebRequest.DefaultWebProxy;
            request.Method = "POST";
            request.ContentType = "application/json";

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // The writer must be disposed, which closes the request stream, before Reply calls
            // GetResponse; otherwise the request body is not complete when the response is
            // awaited.
            using (StreamWriter stream = new StreamWriter(request.GetRequestStream()))
            {
                stream.Write(parameters);
            }

            return Reply(request);
        }

        /// <summary>
        /// Creates POST request exporting a new document with metadata.
        /// </summary>
        public static string CreateDocument(
            string url,
            string fileName,
            string escapedFileName,
            string mimeType,
            string jsonData,
            int timeoutSeconds,
            string folderId,
            string documentTypeId)
        {
            // The "N" format gives 32 hex digits with no hyphens, so the boundary is very unlikely
            // to appear inside the JSON or the file bytes and split a part early.
            string boundary = Guid.NewGuid().ToString("N");
            // The leading CRLF ends the file part, whose raw bytes carry no line break. Then come
            // three form fields, closed by "--boundary--".
            string suffix =
                "\r\n--" + boundary + "\r\n" +
                "Content-Disposition: form-data; name=\"fields\"\r\n\r\n" + jsonData + "\r\n" +
                "--" + boundary + "\r\n" +
                "Content-Disposition: form-data; name=\"documentProfileId\"\r\n\r\n" + documentTypeId + "\r\n" +
                "--" + boundary + "\r\n" +
                "Content-Disposition: form-data; name=\"topicId\"\r\n\r\n" + folderId + "\r\n" +
                "--" + boundary + "--\r\n";

            return PostFile(url, fileName, escapedFileName, mimeType, boundary, suffix, timeoutSeconds);
        }

        /// <summary>
        /// Updates an existing document with metadata.
        /// </summary>
        public static string UpdateDocument(
            string url,
            string fileName,
            string escapedFileName,
            string mimeType,
            string jsonData,
            int timeoutSeconds,
            string documentId)
        {
            // Same layout as in CreateDocument, but the document id field replaces the profile and
            // topic fields.
            string boundary = Guid.NewGuid().ToString("N");
            string suffix =
                "\r\n--" + boundary + "\r\n" +
                "Content-Disposition: form-data; name=\"fields\"\r\n\r\n" + jsonData + "\r\n" +
                "--" + boundary + "\r\n" +
                "Content-Disposition: form-data; name=\"documentId\"\r\n\r\n" + documentId + "\r\n" +
                "--" + boundary + "--\r\n";

            return PostFile(url, fileName, escapedFileName, mimeType, boundary, suffix, timeoutSeconds);
        }

        private static string PostFile(
            string url,
            string fileName,
            string escapedFileName,
            string mimeType,
            string boundary,
            string suffix,
            int timeoutSeconds)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Proxy = WebRequest.DefaultWebProxy;
            request.KeepAlive = true;
            request.Method = "POST";
            request.Accept = "*/*";
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            // With buffering off and chunked sending on, the body goes out as it is written, so
            // the file is never held whole in memory and no Content-Length is needed.
            request.AllowWriteStreamBuffering = false;
            request.SendChunked = true;
            // Timeout is in milliseconds, for example 300 seconds gives 300000.
            request.Timeout = timeoutSeconds * 1000;

            // The escaped name is placed inside quotes, so the caller must already have escaped
            // any quote characters in it.
            string prifix =
                "--" + boundary + "\r\n" +
                "Content-Disposition: form-data; name=\"file\"; filename=\"" + escapedFileName + "\"\r\n" +
                "Content-Type: " + mimeType + "\r\n\r\n";

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            using (Stream requestStream = request.GetRequestStream())
            using (StreamWriter stream = new StreamWriter(requestStream))
            {
                stream.Write(prifix);
                // The flush is required because the file bytes are written to requestStream
                // directly; without it, the buffered header text would reach the wire after the
                // file data.
                stream.Flush();

                // Counts the reads that returned data, so a failure reports progress: a read that
                // fails after two full 65535-byte blocks gives "Chunks: 2", with the original
                // error kept as the inner exception.
                int chunks = 0;
                try
                {
                    using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        byte[] buffer = new byte[65535];
                        int bytesRead;
                        while (0 < (bytesRead = file.Read(buffer, 0, buffer.Length)))
                        {
                            chunks++;
                            requestStream.Write(buffer, 0, bytesRead);
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new Exception(string.Format("Chunks: {0}", chunks), e);
                }

                // Disposing the writer flushes this suffix and closes the request stream, which
                // ends the chunked body before Reply asks for the response.
                stream.Write(suffix);
            }

            return Reply(request);
        }

        /// <summary>
        /// Reads the whole response body. If a WebException arrives with a JSON body, its "message"
        /// value is rethrown together with the HTTP status.
        /// </summary>
        public static string Reply(HttpWebRequest request)
        {
            try
            {
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (StreamReader reader = new StreamReader(stream))
                {
                    string output = reader.ReadToEnd();
                    return output;
                }
            }
            catch (WebException e)
            {
                // Errors with no response, or with a non-JSON body, propagate unchanged.
                if (e.Response == null ||
                    !e.Response.ContentType.StartsWith("application/json"))
                {
                    throw;
                }
                JToken json;
                try
                {
                    using (Stream stream = e.Response.GetResponseStream())
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        json = JObject.Parse(reader.ReadToEnd());
                    }
                }
                catch
                {
                    // A body that is not a JSON object makes the original WebException propagate
                    // instead of the parse error.
                    throw e;
                }

                // Takes the text up to the first ')' after the first '(' in the message. For
                // example, "The remote server returned an error: (404) Not Found." yields "(404)".
                // The appended "()" ensures the split always has a second element.
                string status =
                    ("(" + (e.Message + "()").Split(new[] { '(' })[1]).Split(new[] { ')' })[0]
                    + ")".Replace("()", "");
                string message = Convert.ToString(json["message"]);
                // A missing "message" key converts to an empty string, so in that case the
                // original exception is rethrown.
                if (string.IsNullOrEmpty(message))
                {
                    throw;
                }
                // For example, this produces "Cotranet error: (404): Document not found".
                throw new Exception("Cotranet error: " + status + ": " + message);
            }
        }
    }
}
