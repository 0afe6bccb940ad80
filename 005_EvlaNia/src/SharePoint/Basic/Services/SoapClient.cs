using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

namespace EvlaNia.SP
{
    /// <summary>
    /// The base of the clients of SharePoint's /_vti_bin web services (SOAP 1.1,
    /// document/literal): the service address, credentials, cookies and timeout, and one call. HTTP
    /// errors throw the framework's WebException (the connector reads 403 and 404 from it); a SOAP
    /// fault throws an exception with the fault's text.
    /// </summary>
    public class SoapClient
    {
        public string Url { get; set; }
        public ICredentials Credentials { get; set; }
        public CookieContainer CookieContainer { get; set; }
        public int Timeout { get; set; } = 100000;

        private readonly string m_Namespace;

        protected SoapClient(string serviceNamespace)
        {
            m_Namespace = serviceNamespace;
        }

        /// <summary>Sends the method with its parameters (already written as XML) and returns the response element (the first in the reply's body).</summary>
        protected XmlElement Invoke(string method, string parameters)
        {
            byte[] envelope = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                "<" + method + " xmlns=\"" + m_Namespace + "\">" + parameters + "</" + method + "></soap:Body></soap:Envelope>");
            var request = (HttpWebRequest)WebRequest.Create(Url);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers["SOAPAction"] = "\"" + m_Namespace + method + "\"";
            request.Credentials = Credentials;
            request.CookieContainer = CookieContainer;
            request.Timeout = Timeout;
            request.ContentLength = envelope.Length;
            using (Stream stream = request.GetRequestStream())
                stream.Write(envelope, 0, envelope.Length);
            try
            {
                using (WebResponse response = request.GetResponse())
                    return Body(response);
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse response && response.StatusCode == HttpStatusCode.InternalServerError)
            {
                XmlElement fault;
                try { fault = Body(response); }
                catch { throw ex; }
                if (fault.LocalName != "Fault") throw;
                throw new Exception(fault["faultstring"]?.InnerText ?? fault.InnerText, ex);
            }
        }

        private static XmlElement Body(WebResponse response)
        {
            var document = new XmlDocument { XmlResolver = null };
            using (Stream stream = response.GetResponseStream())
                document.Load(stream);
            var body = (XmlElement)document.DocumentElement.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0];
            return body.ChildNodes.OfType<XmlElement>().First();
        }

        /// <summary>A response element's child of the service's namespace.</summary>
        protected XmlElement Part(XmlElement response, string name) => response[name, m_Namespace];

        /// <summary>The XML a node-typed result holds (its first element), as the service's clients read it.</summary>
        protected XmlNode Node(XmlElement response, string name) => Part(response, name)?.ChildNodes.OfType<XmlElement>().FirstOrDefault();

        protected static string Element(string name, string value) =>
            value == null ? "" : "<" + name + ">" + SecurityElement.Escape(value) + "</" + name + ">";

        protected static string Element(string name, XmlNode value) =>
            value == null ? "" : "<" + name + ">" + value.OuterXml + "</" + name + ">";
    }
}
