using System;
using System.Net;
using ActivationShared;
using EvlaNia.Dialogs;

namespace EvlaNia.AzureLib
{
    /// <summary>
    /// The cloud content-understanding service (one API version): the connection test of its
    /// resources.
    /// </summary>
    public static class AzureContentUnderstanding
    {
        public const string ApiVersion = "2024-12-01-preview";

        /// <summary>
        /// Lists the resource's analyzers; "Connection successful!" when the service answers 200,
        /// else the failure, as the document-recognition test reports it.
        /// </summary>
        public static string TestConnection(string serverEndpoint, string serverKey, LicenseProxySettings proxy)
        {
            var request = (HttpWebRequest)WebRequest.Create($"{serverEndpoint.TrimEnd('/')}/contentunderstanding/analyzers?api-version={ApiVersion}");
            request.Proxy = proxy.Type == ActivationAgent.ProxyType.None
                ? null
                : ActivationAgent.ProxyType.FromSettings != proxy.Type
                    ? WebRequest.DefaultWebProxy
                    : new WebProxy(new Uri($"{proxy.Host}:{proxy.Port}"), true, null, new NetworkCredential(proxy.UserName, proxy.Password));
            request.Method = "GET";
            request.Headers.Add("Ocp-Apim-Subscription-Key", serverKey);
            try
            {
                using (var response = request.GetResponse())
                {
                    var code = ((HttpWebResponse)response).StatusCode;
                    return HttpStatusCode.OK == code
                        ? "Connection successful!"
                        : $"Connection failed, error {code}. Please verify your Azure resource's key and endpoint.";
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Connection failed. Please verify your Azure resource's key and endpoint.", ex);
            }
        }
    }
}
