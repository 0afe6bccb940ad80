/*
 * Drives the Azure Computer Vision Read REST service through HttpWebRequest, sending the
 * subscription key header on every request. Read posts a file's bytes to Endpoint and, on 202
 * Accepted, keeps the Operation-Location and billing headers. GetReadResult then GETs that
 * Operation-Location and returns the raw JSON body with its status, while GetJsonBody GETs
 * Endpoint itself. Each call builds its request through NewWebRequest for the proxy setup. On a
 * web error it records the status and the JSON error body in the public error properties, then
 * rethrows everything except a 404 NotFound. In Read and GetJsonBody, a set HttpNotFoundErrorText
 * turns that 404 into an exception.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using ActivationShared;
using EvlaNia.Dialogs;
using EvlaNia.Actions.Extract.Extract.Azure;

namespace EvlaNia.Actions.Extract.Extract.Azure.ComputerVision
{
    /// Handles AnalzyeDocument Ocr 4.0 ComputerVision REST-API client to Azure
    public class Client
    {
        /// <summary>
        /// Target of Read's POST and GetJsonBody's GET; GetReadResult uses OperationLocationUri
        /// instead.
        /// </summary>
        public string    Endpoint                     { get; set; }
        public string    AccessKey                    { get; set; }
        /// <summary>
        /// Every request method dereferences Proxy, so it must be set before any call.
        /// </summary>
        public LicenseProxySettings  Proxy                { get; set; }
        /// <summary>
        /// Set only by a Read that gets 202 Accepted; Get returns null when the header is absent.
        /// </summary>
        public string    BillingUsage                 { get; set; }
        /// <summary>
        /// GetReadResult sends its request to this URI, so Read must have succeeded before polling.
        /// </summary>
        public string    OperationLocationUri         { get; set; }
        public string    HttpNotFoundErrorText        { get; set; }        // If not set, a HTTP NotFound returns an empty model
        /// <summary>
        /// The error properties below are filled by SetAdditionalErrorInfo on each caught web error
        /// and are not cleared by a later successful call.
        /// </summary>
        public WebExceptionStatus    ExceptionStatus { get; set; }
        /// <summary>
        /// Only Read assigns this, and only for protocol errors that carry a response.
        /// </summary>
        public HttpStatusCode        ExceptionResponseStatusCode { get; set; }
        public string    AdditionalErrorText          { get; set; }
        public AzureExceptionHelper.Error ErrorFromJson { get; set; }

        /// <summary>
        /// Byte count of the last file Read loaded, set before the upload starts.
        /// </summary>
        public int StreamLength { get; private set; }

        public Client(string endpoint, string accessKey, LicenseProxySettings proxy)
        {
            this.Endpoint    = endpoint;
            this.AccessKey   = accessKey;
            this.Proxy       = proxy;
        }

        public Client(string endpoint, string accessKey, LicenseProxySettings proxy, string httpNotFoundErrorText)
        {
            this.Endpoint    = endpoint;
            this.AccessKey   = accessKey;
            this.Proxy       = proxy;
            HttpNotFoundErrorText = httpNotFoundErrorText;
        }

        /// <summary>
        /// Returns the body only for a 200 reply with a JSON content type; a 200 with any other
        /// type gives an empty string. A non-200 success status throws a plain Exception, which the
        /// catch rethrows because it is not a WebException.
        /// </summary>
        public string    GetJsonBody(string contentType = "application/json")
        {
            var  webRequest = NewWebRequest(this.Endpoint, this.Proxy.Type, this.Proxy.Host, this.Proxy.Port, this.Proxy.UserName, this.Proxy.Password);

            webRequest.ContentType = contentType;
            webRequest.Method = "GET";
            webRequest.MediaType = contentType;
            webRequest.Headers.Add("Ocp-Apim-Subscription-Key", this.AccessKey);
            string  bodyText = string.Empty;
            HttpStatusCode status = HttpStatusCode.OK;

            try
            {
                // Blocking on Result wraps failures in an AggregateException, which is why the
                // catch also checks InnerException for the WebException.
                using (var response = (HttpWebResponse)webRequest.GetResponseAsync().Result)
                {
                    status = response.StatusCode;
                    if (status != HttpStatusCode.OK)
                        throw new Exception(string.Format("Unexpected Azure Read response status code {0}", status));

                    if (response.ContentType.Contains("application/json"))
                    {
                        using (var stream = response.GetResponseStream())
                            bodyText = JsonReply(stream);
                    }
                }
            }
            catch (Exception e)
            {
                var  webException = e as WebException ?? e.InnerException as WebException;
                if (null == webException)
                    throw;

                SetAdditionalErrorInfo(webException);
                if (webException.Status == WebExceptionStatus.ProtocolError && null != webException.Response)
                {
                    // A 404 with no HttpNotFoundErrorText is absorbed, and the method returns the
                    // empty string.
                    if (((HttpWebResponse)webException.Response).StatusCode == HttpStatusCode.NotFound)
                    {
                        if (!(string.IsNullOrEmpty(this.HttpNotFoundErrorText)))
                            throw new Exception(this.HttpNotFoundErrorText);

                        status = HttpStatusCode.NotFound;
                    }
                    else
                        throw;
                }
                else
                    throw;
            }
            return bodyText;
        }

        /// <summary>
        /// Loads the whole file into memory, uploads it in one write, then expects 202 Accepted
        /// before reading the operation headers.
        /// </summary>
        public void    Read(string fileName, string contentType = "application/octet-stream")
        {
            var  webRequest = NewWebRequest(this.Endpoint, this.Proxy.Type, this.Proxy.Host, this.Proxy.Port, this.Proxy.UserName, this.Proxy.Password);

            webRequest.ContentType = contentType;
            webRequest.Method = "POST";
            webRequest.MediaType = contentType;
            webRequest.Headers.Add("Ocp-Apim-Subscription-Key", this.AccessKey);

            var  fileBytes = GetFileByteArray(fileName);
            StreamLength = fileBytes.Length;
            using (Stream stream = webRequest.GetRequestStream())
                stream.Write(fileBytes, 0, fileBytes.Length);

            HttpStatusCode status = HttpStatusCode.OK;
            try
            {
                using (var response = (HttpWebResponse)webRequest.GetResponseAsync().Result)
                {
                    status = response.StatusCode;
                    if (status != HttpStatusCode.Accepted)
                        throw new Exception(string.Format("Unexpected Azure Read response status code {0}", status));

                    var  responseHeaders = response.Headers;
                    OperationLocationUri = responseHeaders.Get("Operation-Location");
                    BillingUsage = responseHeaders.Get("CSP-Billing-Usage");
                }
            }
            catch (Exception e)
            {
                var  webException = e as WebException ?? e.InnerException as WebException;
                if (null == webException)
                    throw;

                // Reads and consumes the error response body, so nothing below reads it again.
                SetAdditionalErrorInfo(webException);
                // As in the other calls, a non-protocol web error is rethrown.
                if (webException.Status == WebExceptionStatus.ProtocolError && null != webException.Response)
                {
                    var  protocolResponse = (HttpWebResponse)webException.Response;
                    ExceptionResponseStatusCode = protocolResponse.StatusCode;
                    if (protocolResponse.StatusCode == HttpStatusCode.NotFound)
                    {
                        if (!(string.IsNullOrEmpty(this.HttpNotFoundErrorText)))
                            throw new Exception(this.HttpNotFoundErrorText);

                        // Returns normally, leaving OperationLocationUri and BillingUsage at their
                        // earlier values.
                        status = HttpStatusCode.NotFound;
                    }
                    else
                        throw;
                }
                else
                    throw;
            }
        }

        /// <summary>
        /// Reads the response body only when it is JSON; otherwise the text stays "{none}", giving
        /// e.g. "WebExceptionStatus code: Timeout, Response JSON body: {none}." The same text is
        /// passed to AzureExceptionHelper.Error.
        /// </summary>
        private void    SetAdditionalErrorInfo(WebException ex)
        {
            ExceptionStatus = ex.Status;
            string  jsonText = "{none}";
            WebResponse  response = ex.Response;
            if (null != response)
            {
                using (var stream = response.GetResponseStream())
                {
                    if (response.ContentType.Contains("application/json"))
                        jsonText = JsonReply(stream);
                }
            }
            AdditionalErrorText = string.Format("WebExceptionStatus code: {0}, Response JSON body: {1}.", ExceptionStatus, jsonText);
            ErrorFromJson = new AzureExceptionHelper.Error(jsonText);
        }

        /// <summary>
        /// Polls the URI stored by Read. A 404 yields HttpStatus NotFound with a null
        /// PageJsonResponse, and HttpNotFoundErrorText is not consulted here.
        /// </summary>
        public AzureBasicOperationResult    GetReadResult(string contentType = "application/json; charset=UTF-8")
        {
            var  result = new AzureBasicOperationResult();
            var  webRequest = NewWebRequest(OperationLocationUri, this.Proxy.Type, this.Proxy.Host, this.Proxy.Port, this.Proxy.UserName, this.Proxy.Password);

            webRequest.ContentType = contentType;
            webRequest.Method = "GET";
            webRequest.MediaType = contentType;
            webRequest.Headers.Add("Ocp-Apim-Subscription-Key", this.AccessKey);

            result.HttpStatus = HttpStatusCode.OK;
            string  responseBody = null;            // This is the Azure JSON response body.
            try
            {
                using (var response = (HttpWebResponse)webRequest.GetResponseAsync().Result)
                {
                    result.HttpStatus = response.StatusCode;

                    // Pull JSON from the reply.
                    using (var stream = response.GetResponseStream())
                    {
                        // Content type and empty body are checked before the status, so a non-JSON
                        // reply throws the content-type message whatever its status.
                        if (response.ContentType.Contains("application/json"))
                        {
                            responseBody = JsonReply(stream);
                            if (string.IsNullOrEmpty(responseBody))
                                throw new Exception("Unexpected empty response body for uri " + OperationLocationUri);
                        }
                        else
                            throw new Exception("Unexpected reply content-type: " + response.ContentType);
                    }

                    if (result.HttpStatus != HttpStatusCode.OK)
                        throw new Exception(string.Format("Unexpected Azure Read response status code {0}", result.HttpStatus));
                }
            }
            catch (Exception e)
            {
                var  webException = e as WebException ?? e.InnerException as WebException;
                if (null == webException)
                    throw;

                SetAdditionalErrorInfo(webException);
                if (webException.Status == WebExceptionStatus.ProtocolError && null != webException.Response)
                {
                    if (((HttpWebResponse)webException.Response).StatusCode == HttpStatusCode.NotFound)
                        result.HttpStatus = HttpStatusCode.NotFound;
                    else
                        throw;
                }
                else
                    throw;
            }
            // Stays null when a 404 was absorbed.
            result.PageJsonResponse = responseBody;
            return result;
        }

        public class AzureBasicOperationResult
        {
            public HttpStatusCode    HttpStatus       { get; set; }
            public string    PageJsonResponse        { get; set; }
        }

        /// <summary>
        /// ProxyType None disables proxying, Default takes the system proxy, and FromSettings
        /// builds an explicit proxy with credentials; any other value leaves the request's own
        /// default.
        /// </summary>
        private static HttpWebRequest NewWebRequest(string uri, ActivationAgent.ProxyType proxyType, string proxyHost, int proxyPort, string proxyUserName, string proxyPassword)
        {
            var  webRequest = WebRequest.Create(uri);
            switch (proxyType)
            {
                case ActivationAgent.ProxyType.None:
                    webRequest.Proxy = null;
                    break;

                case ActivationAgent.ProxyType.Default:
                    webRequest.Proxy = WebRequest.DefaultWebProxy;
                    break;

                case ActivationAgent.ProxyType.FromSettings:
                    webRequest.Proxy = new WebProxy(new Uri(string.Format("{0}:{1}", proxyHost, proxyPort)), true, null, new NetworkCredential(proxyUserName, proxyPassword));
                    break;
            }

            return (HttpWebRequest)webRequest;
        }

        /// <summary>
        /// Disposing the reader also closes the stream passed in.
        /// </summary>
        private static string    JsonReply(Stream stream)
        {
            using (var streamReader = new StreamReader(stream))
                return streamReader.ReadToEnd();
        }

        /// <summary>
        /// The array is sized to the file length; Convert.ToInt32 throws OverflowException for
        /// files longer than int.MaxValue bytes.
        /// </summary>
        private static byte[] GetFileByteArray(string filename)
        {
            var  fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
            var  rawFileBytes = new byte[fileStream.Length];
            fileStream.Read(rawFileBytes, 0, Convert.ToInt32(fileStream.Length));
            fileStream.Close();
            return rawFileBytes;
        }
    }
}
