/*
 * Talks to a document service through DocumentPortTypeClient, which the private Connect builds
 * over HTTPS with basic authentication and MTOM encoding. The public Connect tests a connection by
 * calling ValidateInput with empty arguments. UploadDocument sends one file's bytes with eleven
 * metadata values, and if that fails it retries once with fixed values for the first two fields.
 * Both methods write their steps to the supplied Log.
 */
using RaltaVik.Extensions;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using EvlaNia.LanreNo;

namespace EvlaNia.Actions.ExportToWebServer.WebServer.Ape
{
    public class ApeConnector
    {
        public static void Connect(Log log, string url, string userName, string password)
        {
            var client = Connect(url, userName, password);
            log.Write("Connect", "");
            // Nothing is caught here, so any exception from this call reaches the caller.
            client.ValidateInput("", "", "", "", "", "", "", "", "", "", "");
        }

        public static void UploadDocument(Log log, string url, string userName, string password, string sourceFileName, string fileName, List<string> values)
        {
            // Pads the caller's list in place so indices 0 to 10 exist: three evaluated values
            // become fourteen entries, with 3 to 10 empty; entries past index 10 are not sent.
            values.AddRange(new string[] { "", "", "", "", "", "", "", "", "", "", "" });
            byte[] bytes = File.ReadAllBytes(sourceFileName);
            log.Write("Upload Document", new List<(string, string)>(new (string, string)[] {
                ("Azienda", values[0]),
                ("TypoDoc", values[1]),
                ("Key1", values[2]),
                ("Key2", values[3]),
                ("Key3", values[4]),
                ("Key4", values[5]),
                ("Key5", values[6]),
                ("Key6", values[7]),
                ("Key7", values[8]),
                ("Key8", values[9]),
                ("Key9", values[10]),
                ("FileName", fileName),
                ("Bytes", bytes.Length.ToString())
            }));

            DocumentPortTypeClient client = Connect(url, userName, password);
            try
            {
                // Only the file-name part is sent; any directory in fileName is dropped.
                client.UploadChain(values[0], values[1], values[2], values[3], values[4], values[5], values[6], values[7], values[8], values[9], values[10], Path.GetFileName(fileName), bytes);
            }
            catch (Exception ex)
            {
                log.Write("UploadFailed", ex);
                try
                {
                    log.Write("UploadDefault", new List<(string, string)>(new (string, string)[] {
                        ("Azienda", "0000000"),
                        ("TypoDoc", ".VASCHETTA"),
                        ("Key1", values[2]),
                        ("Key2", values[3]),
                        ("Key3", values[4]),
                        ("Key4", values[5]),
                        ("Key5", values[6]),
                        ("Key6", values[7]),
                        ("Key7", values[8]),
                        ("Key8", values[9]),
                        ("Key9", values[10]),
                        ("FileName", fileName),
                        ("Bytes", bytes.Length.ToString())
                    }));
                    // The retry reuses the same client and keeps keys 1 to 9, replacing only the
                    // first two values with fixed ones.
                    client.UploadChain("0000000", ".VASCHETTA", values[2], values[3], values[4], values[5], values[6], values[7], values[8], values[9], values[10], Path.GetFileName(fileName), bytes);
                }
                catch (Exception ex2)
                {
                    log.Write("UploadDefaultFailed", ex2);
                    // Rethrows the first upload's exception, so callers see the original failure
                    // while the retry's error is only logged.
                    throw ex;
                }
            }
        }

        static DocumentPortTypeClient Connect(string url, string userName, string password)
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            // Allows responses up to 100,000,000 bytes and two minutes for sending.
            binding.MaxReceivedMessageSize = 100000000;
            binding.SendTimeout = new TimeSpan(0, 2, 0);
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
            binding.MessageEncoding = WSMessageEncoding.Mtom;
            binding.Security.Mode = BasicHttpSecurityMode.Transport;
            // The callback is registered on the process-wide ServicePointManager, so it also
            // applies to other HTTPS requests in the process.
            ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(ValidateCertification);
            EndpointAddress address = new EndpointAddress(url);
            return new DocumentPortTypeClient(binding, address)
            {
                ClientCredentials = { UserName = { UserName = userName, Password = password } }
            };
        }

        public static bool ValidateCertification(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a server certificate only when the TLS checks reported no errors.
            return sslPolicyErrors == SslPolicyErrors.None;
        }
    }
}
