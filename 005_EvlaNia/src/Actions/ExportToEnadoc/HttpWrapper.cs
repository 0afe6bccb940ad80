/*
 * Sends the HTTP calls that talk to the document service: a bearer-authorised GET, two
 * form-encoded POSTs and a multipart file upload. Get, NewTokens and PostFile each build an
 * HttpWebRequest and hand it to Reply, which reads the whole response body as a string. PostUrl
 * uses HttpClient instead and checks the status itself. Each POST path and Reply set the
 * process-wide security protocol to TLS 1.2 before the connection is opened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;

namespace EvlaNia.Actions.ExportToEnadoc
{
    public class HttpWrapper
    {
        public static string Get(string url, string accessToken)
        {
            HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create(url);
            httpWReq.Proxy = WebRequest.DefaultWebProxy;

            httpWReq.KeepAlive = false;
            httpWReq.Method = "GET";
            httpWReq.Headers["Authorization"] = "Bearer " + accessToken;

            return Reply(httpWReq);
        }

        public static string NewTokens(string url, IDictionary<string, string> parameters)
        {
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            
            // Joins the pairs as key=value with '&' and does no escaping, so callers must pass
            // values that are already encoded; {a:1, b:2} becomes "a=1&b=2". ContentLength is the
            // UTF-8 byte count, not the character count.
            byte[] postBytes = Encoding.UTF8.GetBytes(string.Join("&", parameters.Select(kvp => kvp.Key + "=" + kvp.Value)));

            HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create(url);
            httpWReq.Proxy = WebRequest.DefaultWebProxy;

            httpWReq.Method = "POST";
            httpWReq.ContentType = "application/x-www-form-urlencoded";
            httpWReq.ContentLength = postBytes.Length;
            using (Stream stream = httpWReq.GetRequestStream())
            {
                stream.Write(postBytes, 0, postBytes.Length);
            }
            return Reply(httpWReq);
        }

        public static string PostUrl(string url, IDictionary<string, string> parameters)
        {
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            using (HttpClient client = new HttpClient())
            {
                using (HttpRequestMessage req = new HttpRequestMessage(HttpMethod.Post, url) { Content = new FormUrlEncodedContent(parameters) })
                {
                    using (HttpResponseMessage res = client.SendAsync(req).Result)
                    {
                        string body = res.Content.ReadAsStringAsync().Result;
                        // Any status but 200 throws, even another 2xx; a 400 gives "An error has
                        // occurred: (400)." with the reply body as the inner exception's message.
                        if (HttpStatusCode.OK != res.StatusCode) throw new Exception(string.Format("An error has occurred: ({0}).", (int)res.StatusCode), new Exception(body));
                        return body;
                    }
                }
            }
        }

        public static string PostFile(string url, string accessToken, int timeoutSeconds, string jsonData, string fileName, string mimeType)
        {
            string boundary = Guid.NewGuid().ToString("N");

            HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create(url);
            httpWReq.Proxy = WebRequest.DefaultWebProxy;

            httpWReq.KeepAlive = true;
            httpWReq.Method = "POST";
            httpWReq.Accept = "image/*";
            httpWReq.ContentType = "multipart/form-data; boundary=" + boundary;
            // With buffering off and chunked sending on, the file streams out without a
            // Content-Length, so a large file is never held whole in memory.
            httpWReq.AllowWriteStreamBuffering = false;
            httpWReq.SendChunked = true;
            // Timeout is in milliseconds, so 30 seconds becomes 30000.
            httpWReq.Timeout = timeoutSeconds * 1000;

            httpWReq.Headers["Authorization"] = "Bearer " + accessToken;

            string metadata = "--" + boundary + "\r\nContent-Disposition: form-data; name=\"metadata\"\r\nContent-Type: application/json\r\n\r\n" + jsonData + "\r\n";
            string header = "--" + boundary + "\r\nContent-Disposition: form-data; name=\"file\"\r\nContent-Type: " + mimeType + "\r\n\r\n";
            string trailer = "\r\n--" + boundary + "--\r\n";

            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            using (Stream reqStream = httpWReq.GetRequestStream())
            {
                using (StreamWriter sw = new StreamWriter(reqStream))
                {
                    sw.Write(metadata);
                    sw.Write(header);
                    // The writer buffers text, so it must be flushed before file bytes go straight
                    // to the underlying stream; without the flush the part headers would land
                    // after the file data.
                    sw.Flush();

                    int chunks = 0;
                    try
                    {
                        using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                        {
                            byte[] buffer = new byte[65535];

                            int bytesRead;
                            while (0 < (bytesRead = fileStream.Read(buffer, 0, buffer.Length)))
                            {
                                ++chunks;
                                reqStream.Write(buffer, 0, bytesRead);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Chunks counts completed reads of up to 65535 bytes each, so a failure on
                        // the fourth read reports "Chunks: 3".
                        throw new Exception(string.Format("Chunks: {0}", chunks), e);
                    }

                    // The closing boundary is flushed when the writer is disposed, which also
                    // closes the request stream before Reply asks for the response.
                    sw.Write(trailer);
                }
            }

            return Reply(httpWReq);
        }

        public static string Reply(HttpWebRequest request)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // GetResponse throws a WebException for error statuses, so only successful replies
            // reach the reader.
            using (WebResponse response = request.GetResponse())
            {
                using (Stream respStream = response.GetResponseStream())
                {
                    using (StreamReader sr = new StreamReader(respStream))
            {
                        return sr.ReadToEnd();
                    }
                }
            }
        }
    }
}
