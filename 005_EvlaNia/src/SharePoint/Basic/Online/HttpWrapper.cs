/*
 * Sends an XML body by HTTP POST and returns the reply parsed into an XmlDocument; Post builds and
 * writes the request, then XmlReply reads and parses the response.
 */
using System;
using System.Net;
using System.Xml;
using EvlaNia.Common;
using EvlaNia.DebugInfo;

namespace EvlaNia.SharePoint.Basic.Online
{
    public class HttpWrapper
    {
        public static XmlDocument Post(string command, string xmlRequest, string userName = null,
                                       string password = null)
        {
            // ContentLength uses the UTF-8 byte count, not the string length, so non-ASCII
            // characters are counted correctly.
            byte[] data = System.Text.Encoding.UTF8.GetBytes(xmlRequest);
            HttpWebRequest request = (HttpWebRequest) WebRequest.Create(command);
            request.Proxy = WebRequest.DefaultWebProxy;
            if(userName != null)
                request.Credentials = new NetworkCredential(userName, password);
            request.KeepAlive = false;
            request.ContentType = "application/soap+xml; type=entry";
            request.Method = "POST";
            request.ContentLength = data.Length;
            // This static setting is process-wide, so it also affects other requests.
            ServicePointManager.SecurityProtocol =
                SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            using (System.IO.Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            return XmlReply(request);
        }

        public static XmlDocument XmlReply(HttpWebRequest request)
        {
            using (System.Net.WebResponse response = request.GetResponse())
            using (System.IO.Stream stream = response.GetResponseStream())
            using (System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(stream))
            {
                // A null resolver keeps the reader from fetching external entities or DTDs named
                // in the reply.
                reader.XmlResolver = null;
                XmlDocument Document = new XmlDocument();
                try
                {
                    Document.Load(reader);
                }
                catch
                {
                    // Parse errors become one generic message; errors from GetResponse, raised
                    // before this try, pass through unchanged.
                    throw new Exception("Invalid xml server reply.");
                }
                return Document;
            }
        }
    }

}
