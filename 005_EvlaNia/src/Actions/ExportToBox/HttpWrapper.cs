/*
 * Sends HTTP requests with a bearer token and returns each response body as a string. Each public
 * sender builds its own HttpWebRequest, writes any body, and then hands the request to Reply,
 * which performs the call and reads the result. NewTokens posts a form-encoded body with no token.
 * PostFile streams a file as one multipart upload. Each sender except Get sets the process-wide
 * ServicePointManager.SecurityProtocol to TLS 1.2, which also affects every later connection in
 * the process. Reply turns JSON error responses that carry a nonzero status into a plain exception
 * with a readable message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;

namespace EvlaNia.Actions.ExportToBox
{
    public class HttpWrapper
    {
        public static string Get(string url, string accessToken)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Proxy = WebRequest.DefaultWebProxy;
            request.KeepAlive = false;
            request.Method = "GET";
            request.Headers["Authorization"] = "Bearer " + accessToken;

            return Reply(request);
        }
    
        public static string NewTokens(string url, IDictionary<string, string> parameters)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // Keys and values are joined exactly as given, so callers must pass values already
            // URL-encoded. For example, {grant_type: code, code: x} gives
            // "grant_type=code&code=x".
            byte[] parameterData = System.Text.Encoding.UTF8.GetBytes(
                string.Join("&", parameters.Select(kvp => kvp.Key + "=" + kvp.Value)));

            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Proxy = WebRequest.DefaultWebProxy;
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // ContentLength must equal the number of bytes written below, or the request fails
            // when the stream closes.
            request.ContentLength = parameterData.Length;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            using (var requestStream = request.GetRequestStream())
            {
                requestStream.Write(parameterData, 0, parameterData.Length);
            }

            return Reply(request);
        }

        public static string PostJson(string url, string accessToken, string parameters)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Proxy = WebRequest.DefaultWebProxy;
            request.Method = "POST";
            request.Headers["Authorization"] = "Bearer " + accessToken;
            request.ContentType = "application/json";
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // Disposing the writer flushes the JSON and closes the request stream, so the body is
            // complete before Reply asks for the response.
            using (var stream = new StreamWriter(request.GetRequestStream()))
            {
                stream.Write(parameters);
            }

            return Reply(request);
        }

        public static string PutJson(string url, string accessToken, string parameters)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Proxy = WebRequest.DefaultWebProxy;
            request.Method = "PUT";
            request.Headers["Authorization"] = "Bearer " + accessToken;
            request.ContentType = "application/json-patch+json";
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            using (var stream = new StreamWriter(request.GetRequestStream()))
            {
                stream.Write(parameters);
            }

            return Reply(request);
        }
    
        /// <summary>
        /// Multipart layout: the file part comes first and the metadata JSON part second, then the
        /// closing boundary.
        /// </summary>
        public static string PostFile(string url, string accessToken, int timeoutSeconds, 
            string jsonData, string fileName, string escapedFileName, string mimeType)
        {
            // The "N" format gives 32 hex digits with no dashes. A random value like this is
            // unlikely to appear inside the file bytes or the JSON.
            var boundary = Guid.NewGuid().ToString("N");
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Proxy = WebRequest.DefaultWebProxy;
            request.KeepAlive = true;
            request.Method = "POST";
            request.Accept = "image/*";
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            // Turning off buffering and using chunked encoding lets large files stream without
            // being held in memory and without a known ContentLength.
            request.AllowWriteStreamBuffering = false;
            request.SendChunked = true;
            // Timeout is in milliseconds, so 30 seconds becomes 30000.
            request.Timeout = timeoutSeconds * 1000;
            request.Headers["Authorization"] = "Bearer " + accessToken;
            string pre = "--" + boundary + "\r\n"
                + "Content-Disposition: form-data; name=\"file\"; filename=\"" + escapedFileName + "\"\r\n"
                + "Content-Type: " + mimeType + "\r\n"
                + "\r\n";
            string post = "\r\n--" + boundary + "\r\n"
                + "Content-Disposition: form-data; name=\"metadata\"\r\n"
                + "\r\n"
                + jsonData + "\r\n"
                + "--" + boundary + "--\r\n";
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            using (var requestStream = request.GetRequestStream())
            {
                using (var streamWriter = new StreamWriter(requestStream))
                {
                    streamWriter.Write(pre);
                    // The file bytes go straight to requestStream and bypass the writer. Without
                    // this flush, the part header could reach the wire after the file data.
                    streamWriter.Flush();
                    int chunkCount = 0;
                    try
                    {
                        using (var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                        {
                            // 1024 * 64 - 1 gives a 65535-byte buffer.
                            byte[] buffer = new byte[1024 * 64 - 1];
                            int count;
                            while (0 < (count = fileStream.Read(buffer, 0, buffer.Length)))
                            {
                                chunkCount++;
                                requestStream.Write(buffer, 0, count);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // The count tells how many reads had started before the failure. If the
                        // third write fails, the message says "Chunks: 3" and the original error
                        // is kept as the inner exception.
                        throw new Exception($@"Chunks: {chunkCount}", e);
                    }
                    // The writer is disposed right after this, which flushes the closing boundary
                    // and then closes the request stream.
                    streamWriter.Write(post);
                }
            }
            return Reply(request);
        }

        public static string Reply(HttpWebRequest request)
        {
            try
            {
                using (WebResponse response = request.GetResponse())
                {
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(responseStream))
                        {
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (WebException e)
            {
                // The content type must equal "application/json" exactly. A value like
                // "application/json; charset=utf-8" falls through to the plain rethrow.
                if (e.Response == null || ("application/json" != e.Response.ContentType))
                {
                    throw;
                }
                JToken error;
                try
                {
                    using (Stream responseStream = e.Response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(responseStream))
                        {
                            error = JObject.Parse(reader.ReadToEnd());
                        }
                    }
                }
                catch
                {
                    throw e;
                }
                // A missing "status" key yields a null token, which Convert.ToInt32 turns into 0.
                // Such bodies are rethrown as the original WebException.
                int status = Convert.ToInt32(error["status"]);
                if (0 == status)
                {
                    throw;
                }
                string code = Convert.ToString(error["code"]);
                string message = Convert.ToString(error["message"]);

                // For example, status 404, code "not_found" and message "Not Found" give "Box
                // error: (404) not_found: Not Found".
                throw new Exception($"Box error: ({status}) {code}: {message}");
            }
        }
    }
}
