namespace EvlaNia.Actions.Extract.Extract.Azure.OAuth
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;

    /// <summary>
    /// Simple wrapper around sending a retrieving HTTP data to/from OAuth servers.
    /// </summary>
    public class HttpWrapper
    {
        /// <summary>
        /// Makes an HTTP GET request to the specified URL.
        /// </summary>
        /// <param name="url">Request URL</param>
        /// <param name="accessToken">OAuth access token</param>
        /// <returns>Reply from the URL</returns>
        public static string Get(string url, string accessToken)
        {
            HttpWebRequest graphRequest = (HttpWebRequest)WebRequest.Create(url);
            graphRequest.Proxy = WebRequest.DefaultWebProxy;
            graphRequest.KeepAlive = false;
            graphRequest.Method = "GET";
            graphRequest.Headers["Authorization"] = "Bearer " + accessToken;

            return Reply(graphRequest);
        }

        /// <summary>
        /// Post a new token request
        /// </summary>
        public static string NewTokens(string url, IDictionary<string, string> parameters)
        {
            System.Net.ServicePointManager.SecurityProtocol =
                SecurityProtocolType.Ssl3 |
                SecurityProtocolType.Tls |
                SecurityProtocolType.Tls11 |
                SecurityProtocolType.Tls12;
              
            byte[] buffer = Encoding.UTF8.GetBytes(
                string.Join("&", parameters.Select(kvp => kvp.Key + "=" + kvp.Value)));
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Proxy = WebRequest.DefaultWebProxy;
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = buffer.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(buffer, 0, buffer.Length);
            }
            return Reply(request);
        }

        /// <summary>
        /// Sends the request and reads the reply.
        /// </summary>
        /// <param name="request">HTTP request</param>
        /// <returns>Reply text</returns>
        public static string Reply(HttpWebRequest request)
        {
            System.Net.ServicePointManager.SecurityProtocol =
                SecurityProtocolType.Ssl3 |
                SecurityProtocolType.Tls |
                SecurityProtocolType.Tls11 |
                SecurityProtocolType.Tls12;

            using (WebResponse response = request.GetResponse()) {
                using (Stream stream = response.GetResponseStream()) {
                    using (StreamReader reader = new StreamReader(stream)) {
                        return reader.ReadToEnd();
                    }
                }
            }
        }
    }
}
