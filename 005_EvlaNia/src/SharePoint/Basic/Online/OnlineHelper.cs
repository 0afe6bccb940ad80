using System;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;
using EvlaNia.DebugInfo;

namespace EvlaNia.SharePoint.Basic.Online
{
    /// <summary>
    /// Signs in to a SharePoint Online site (claims sign-in): Microsoft's security token service
    /// issues a token for the user, and the site turns it into its FedAuth and rtFa cookies, which
    /// the web-service clients then send. Sites that are not SharePoint Online (not *.sharepoint.com)
    /// throw at once, and the caller stays with its on-premises credentials.
    /// </summary>
    public class OnlineHelper
    {
        private const string TokenService = "https://login.microsoftonline.com/extSTS.srf";

        public CookieContainer CookieContainer { get; }

        public OnlineHelper(Log log, Uri uri, string userName, string password)
        {
            if (!uri.Host.EndsWith(".sharepoint.com", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Not a SharePoint Online site: " + uri.Host);

            string signIn = uri.GetLeftPart(UriPartial.Authority) + "/_forms/default.aspx?wa=wsignin1.0";
            XmlDocument reply = HttpWrapper.Post(TokenService, string.Format(Request, SecurityElement.Escape(userName), SecurityElement.Escape(password), SecurityElement.Escape(signIn)));
            XmlNode token = reply.GetElementsByTagName("BinarySecurityToken", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")[0];
            if (token == null)
                throw new Exception("SharePoint Online sign-in refused: " + reply.DocumentElement.InnerText);
            log.Write("Online", uri.Host);

            var cookies = new CookieContainer();
            var request = (HttpWebRequest)WebRequest.Create(signIn);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.CookieContainer = cookies;
            request.AllowAutoRedirect = false;
            byte[] body = Encoding.UTF8.GetBytes(token.InnerText);
            request.ContentLength = body.Length;
            using (var stream = request.GetRequestStream())
                stream.Write(body, 0, body.Length);
            using (request.GetResponse())
            {
            }
            CookieContainer = cookies;
        }

        private const string Request =
            "<s:Envelope xmlns:s=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:a=\"http://www.w3.org/2005/08/addressing\" xmlns:u=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd\">" +
            "<s:Header><a:Action s:mustUnderstand=\"1\">http://schemas.xmlsoap.org/ws/2005/02/trust/RST/Issue</a:Action>" +
            "<a:ReplyTo><a:Address>http://www.w3.org/2005/08/addressing/anonymous</a:Address></a:ReplyTo>" +
            "<a:To s:mustUnderstand=\"1\">" + TokenService + "</a:To>" +
            "<o:Security s:mustUnderstand=\"1\" xmlns:o=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd\">" +
            "<o:UsernameToken><o:Username>{0}</o:Username><o:Password>{1}</o:Password></o:UsernameToken></o:Security></s:Header>" +
            "<s:Body><t:RequestSecurityToken xmlns:t=\"http://schemas.xmlsoap.org/ws/2005/02/trust\">" +
            "<wsp:AppliesTo xmlns:wsp=\"http://schemas.xmlsoap.org/ws/2004/09/policy\"><a:EndpointReference><a:Address>{2}</a:Address></a:EndpointReference></wsp:AppliesTo>" +
            "<t:KeyType>http://schemas.xmlsoap.org/ws/2005/05/identity/NoProofKey</t:KeyType>" +
            "<t:RequestType>http://schemas.xmlsoap.org/ws/2005/02/trust/Issue</t:RequestType>" +
            "<t:TokenType>urn:oasis:names:tc:SAML:1.0:assertion</t:TokenType></t:RequestSecurityToken></s:Body></s:Envelope>";
    }
}
