using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace EvlaNia.Actions.ExportToAlfresco
{
    /// <summary>
    /// The HTTP calls of the Alfresco connector (CMIS 1.1 AtomPub). The authorization is
    /// "user:password" or a login ticket; either is sent up front as a Basic header, and an empty
    /// one sends none. Failing statuses throw the framework's WebException.
    /// </summary>
    public class HttpWrapper
    {
        public static XmlDocument Get(string url, string authorization)
        {
            HttpWebRequest request = Request(url, "GET", authorization);
            using (WebResponse response = request.GetResponse())
                return Xml(response);
        }

        /// <summary>Posts an Atom entry (a new folder or document) and returns the entry the server made.</summary>
        public static XmlDocument Post(string url, string xmlRequest, string authorization)
        {
            HttpWebRequest request = Request(url, "POST", authorization);
            Send(request, "application/atom+xml;type=entry", Encoding.UTF8.GetBytes(xmlRequest), -1);
            using (WebResponse response = request.GetResponse())
                return Xml(response);
        }

        /// <summary>Replaces a document's properties with those of the Atom entry.</summary>
        public static HttpStatusCode Put(string url, string xmlRequest, string authorization)
        {
            HttpWebRequest request = Request(url, "PUT", authorization);
            Send(request, "application/atom+xml;type=entry", Encoding.UTF8.GetBytes(xmlRequest), -1);
            using (var response = (HttpWebResponse)request.GetResponse())
                return response.StatusCode;
        }

        /// <summary>
        /// Sends one chunk of a file: the bytes from offset, as many as the buffer holds (fewer at
        /// the end of the file).
        /// </summary>
        public static HttpStatusCode Put(string url, Stream stream, string mimeType, int timeoutSeconds, string authorization, long offset, byte[] buffer)
        {
            stream.Position = offset;
            int count = 0, read;
            while (count < buffer.Length && (read = stream.Read(buffer, count, buffer.Length - count)) > 0)
                count += read;

            HttpWebRequest request = Request(url, "PUT", authorization);
            request.Timeout = timeoutSeconds * 1000;
            Send(request, mimeType, buffer, count);
            using (var response = (HttpWebResponse)request.GetResponse())
                return response.StatusCode;
        }

        public static HttpStatusCode Delete(string url, string authorization)
        {
            HttpWebRequest request = Request(url, "DELETE", authorization);
            using (var response = (HttpWebResponse)request.GetResponse())
                return response.StatusCode;
        }

        private static HttpWebRequest Request(string url, string method, string authorization)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.KeepAlive = false;
            if (!string.IsNullOrEmpty(authorization))
                request.Headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(authorization));
            return request;
        }

        private static void Send(HttpWebRequest request, string contentType, byte[] bytes, int count)
        {
            if (count < 0) count = bytes.Length;
            request.ContentType = contentType;
            request.ContentLength = count;
            using (Stream requestStream = request.GetRequestStream())
                requestStream.Write(bytes, 0, count);
        }

        private static XmlDocument Xml(WebResponse response)
        {
            var document = new XmlDocument();
            using (Stream stream = response.GetResponseStream())
                document.Load(stream);
            return document;
        }
    }
}
