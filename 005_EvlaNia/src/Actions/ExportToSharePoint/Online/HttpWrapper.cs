using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace EvlaNia.Actions.ExportToSharePoint.Online
{
  internal class HttpWrapper
  {
    /// <summary>
    /// POST http request
    /// </summary>
    /// <param name="command">http cmd</param>
    /// <param name="xmlRequest">Request to post</param>
    /// <param name="userName">Credentials min username</param>
    /// <param name="password">Credentials min pwd</param>
    /// <returns>Http response as an xml document</returns>
    internal static XmlDocument Post(string command, string xmlRequest, string userName = null, string password = null)
    {
      //Create the request.
      byte[] buffer = Encoding.UTF8.GetBytes(xmlRequest);
      // The command is a full URL; credentials are attached only when a user name is given.
      HttpWebRequest request = (HttpWebRequest)WebRequest.Create(command);
      if (userName != null)
      {
        request.Credentials = new NetworkCredential(userName, password);
      }
      request.KeepAlive = false;
      request.ContentType = "application/soap+xml; type=entry";
      request.Method = "POST";
      // Content length must be set before the body is written, and it is the byte count of the
      // UTF-8 encoding, not the string length.
      request.ContentLength = buffer.Length;

      // Explicitly set the protocols required for the request.
      ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

      // Write the stream with some HTTP compliant data.
      using (Stream stream = request.GetRequestStream())
      {
        stream.Write(buffer, 0, buffer.Length);
      }

      // Parse the XML response.
      return XmlReply(request);
    }

    /// <summary>
    /// Return the xml document reply
    /// </summary>
    internal static XmlDocument XmlReply(HttpWebRequest request)
    {
      using (WebResponse response = request.GetResponse())
      {
        // Read the response.
        using (Stream responseStream = response.GetResponseStream())
        {
          using (XmlTextReader reader = new XmlTextReader(responseStream))
          {
            // External entities and DTDs in the reply are not resolved.
            reader.XmlResolver = null;
            XmlDocument document = new XmlDocument();
            try
            {
              // Parse the result xml.
              document.Load(reader);
            }
            catch (Exception)
            {
              // Parse errors are replaced by one generic message and the inner exception is
              // dropped.
              throw new Exception("Invalid xml server reply.");
            }
            return document;
          }
        }
      }
    }
  }
}
