/*
 * Talks to a case-management REST API over HttpWebRequest, sending API-Key and API-Interface-Id
 * headers on every call. CreateCase reserves a case number and then creates the case under it.
 * UploadDocument reserves a document number, streams the file as multipart form data, then links
 * the document to a case with metadata. Every request ends in ParseReply, which reads the JSON
 * reply, logs it, and turns any status_code other than 200 into an exception. On success,
 * ParseReply can pull one value out by a slash-separated path. Each call also writes its URL or
 * payload to the supplied log first.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace EvlaNia.Actions.ExportToWebServer.WebServer.Zaaksysteem
{

    /// <summary>
    /// Stateless; every member is static and takes the connection details and log as arguments, so
    /// concurrent calls share only the process-wide ServicePointManager.SecurityProtocol setting
    /// that each request sets.
    /// </summary>
    public class ZaaksysteemConnector
    {
        /// <summary>
        /// Probes connectivity and credentials by fetching case "0" with no value path, so it
        /// succeeds only if the server answers with status_code 200; any other status throws from
        /// ParseJson.
        /// </summary>
        public static void Test(string url, string apiKey, string apiInterface, DebugInfo.Log log = null)
        {
            // A throwaway log lets callers omit it, since every helper below writes to the log
            // unconditionally.
            log = log ?? new DebugInfo.Log();
            Get(log, url, apiKey, apiInterface, "0");
        }

        internal static string CreateCase(string moduleLabel, DebugInfo.Log log, string url, string apiKey, string apiInterface, IDictionary<String, String> mappingCase, IDictionary<String, String> mappingCaseUser)
        {
            // The number must be reserved first because CreateZaak sends it as the case's number
            // field.
            var caseNumber = Reserve(log, url, apiKey, apiInterface, "case");
            CreateZaak(log, url, apiKey, apiInterface, caseNumber, mappingCase, mappingCaseUser);
            // Returns the reserved number, not the reference that the create call extracts from
            // its reply.
            return caseNumber;
        }

        /// <summary>
        /// Runs three dependent calls: reserve a document number, upload the file under it, then
        /// attach that document to case zaaknummer. It then re-reads the case to return its
        /// assignee's email address, or "" when that path is absent.
        /// </summary>
        internal static String UploadDocument(string moduleLabel, DebugInfo.Log log, String url, String apiKey, string apiInterface, String zaaknummer, int timeoutSeconds, string sourceFileName, string fileName, string mimeType, IDictionary<String, String> mappingDocument)
        {
            var documentNumber = Reserve(log, url, apiKey, apiInterface, "document");
            UploadDocument(log, url, apiKey, apiInterface, documentNumber, sourceFileName, fileName, mimeType, timeoutSeconds);
            UpdateDocument(log, url, apiKey, apiInterface, zaaknummer, documentNumber, mappingDocument);
            return Get(log, url, apiKey, apiInterface, zaaknummer, "result/instance/assignee/instance/subject/instance/email_address");
        }

        /// <summary>
        /// POSTs with no body to the reserve endpoint for the given level ("case" or "document")
        /// and returns result/instance/serial from the reply.
        /// </summary>
        private static String Reserve(DebugInfo.Log log, String url, String apiKey, string apiInterface, String level)
        {
            var command = $"{url}/api/v1/{level}/reserve_number";
            var request = (HttpWebRequest)WebRequest.Create(command);
            request.Proxy = WebRequest.DefaultWebProxy;
            request.Method = WebRequestMethods.Http.Post;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            request.Headers["API-Key"] = apiKey;
            request.Headers["API-Interface-Id"] = apiInterface;
            log.Write("Reserve_" + level, new List<(string, string)>
            {
                new ("Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")),
                new ("Url",command)
            });
            return ParseReply(log, request, "result/instance/serial");
        }

        /// <summary>
        /// Every key read below must exist in mappingCase or the indexer throws
        /// KeyNotFoundException before any request is sent. Open must parse as a boolean such as
        /// "True", and Group and Role must parse as integers.
        /// </summary>
        private static string CreateZaak(DebugInfo.Log log, String url, String apiKey, String apiInterface, String zaaknummer, IDictionary<String, String> mappingCase, IDictionary<String, String> mappingCaseUser)
        {
            var caseType = mappingCase["Case type"];
            var source = mappingCase["Source"];
            var open = Convert.ToBoolean(mappingCase["Open"]);
            var assignee = mappingCase["Assignee"];
            var requestor = mappingCase["Requestor"];
            var confidentiality = mappingCase["Confidentiality"];
            var status = mappingCase["Status"];
            var group = Convert.ToInt32(mappingCase["Group"]);
            var role = Convert.ToInt32(mappingCase["Role"]);

            // An ExpandoObject lets the JSON property names be written as member names, with the
            // route ids serialized as numbers rather than strings.
            dynamic payload = new ExpandoObject();
            payload.casetype_id = caseType;
            payload.source = source;
            payload.open = open;
            payload.assignee = new Dictionary<String, String>
            {
                { "type", "subject" },
                { "reference", assignee},


            };
            payload.requestor = new Dictionary<String, String>
            {
                { "type", "subject" },
                { "reference", requestor },
            };
            payload.confidentiality = confidentiality;
            payload.status = status;
            payload.route = new Dictionary<String, int>
            {
                {"group_id", group },
                { "role_id", role },
            };
            // The reserved number arrives as a string but is sent as an integer, so a non-numeric
            // reservation reply throws here.
            payload.number = Convert.ToInt32(zaaknummer);
            // Each custom attribute is wrapped in a one-element array; for example {"attr": "x"}
            // becomes "values": {"attr": ["x"]}.
            System.Collections.Generic.IDictionary<String, String[]> values = new System.Collections.Generic.Dictionary<String, String[]>();
            foreach (var item in mappingCaseUser)
            {
                values.Add(item.Key, new String[] { item.Value });
            }

            payload.values = values;
            string jsonRequest = JsonConvert.SerializeObject(payload, Formatting.Indented, new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            });

            return PostJson(log, "Create_zaak", $"{url}/api/v1/case/create", apiKey, apiInterface, jsonRequest, "result/reference");
        }



        /// <summary>
        /// Sends one multipart part named "file" whose body is streamed straight from disk in 1 MiB
        /// chunks rather than loaded into memory. Returns result/instance/reference from the reply.
        /// </summary>
        private static String UploadDocument(DebugInfo.Log log, String url, String apiKey, string apiInterface, String documentNumber, string sourceFileName, string fileName, string mimeType, int timeoutSeconds)
        {
            // A random GUID without dashes serves as the multipart boundary.
            string boundary = Guid.NewGuid().ToString("N");
            var command = $"{url}/api/v1/document/get_by_number/{documentNumber}/upload";
            var request = (HttpWebRequest)WebRequest.Create(command);
            request.Proxy = WebRequest.DefaultWebProxy;
            request.KeepAlive = true;
            request.Method = WebRequestMethods.Http.Post;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            request.Accept = "*/*";
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            // With write buffering off, HttpWebRequest needs ContentLength set before the body is
            // written, hence the exact byte count computed below.
            request.AllowWriteStreamBuffering = false;
            request.Headers["API-Key"] = apiKey;
            request.Headers["API-Interface-Id"] = apiInterface;
            // HttpWebRequest.Timeout is in milliseconds; for example, 300 seconds becomes 300000.
            request.Timeout = timeoutSeconds * 1000;

            // The file name is escaped so that quotes or backslashes in it cannot end the quoted
            // filename value early.
            string header = $"--{boundary}\r\nContent-Disposition: form-data; name=\"file\"; filename=\"{Escape(fileName)}\"\r\nContent-Type: {mimeType}\r\n\r\n";
            string footer = "\r\n--" + boundary + "--\r\n";
            long fileLength = new FileInfo(sourceFileName).Length;
            // The length is the UTF-8 byte count of header and footer plus the raw file size. This
            // matches what is written because a StreamWriter built on a stream defaults to UTF-8
            // without a byte-order mark.
            request.ContentLength = Encoding.UTF8.GetByteCount(header) + fileLength + Encoding.UTF8.GetByteCount(footer);
            using (Stream dataStream = request.GetRequestStream())
            using (StreamWriter requestWriter = new StreamWriter(dataStream))
            {
                requestWriter.Write(header);
                // The header must be flushed before raw bytes go to dataStream directly, or the
                // buffered header text would land after the file content.
                requestWriter.Flush();
                // Counts chunks so that a read or write failure reports how far it got; for
                // example, a 2.5 MiB file is sent in 3 chunks.
                var chunks = 0;
                try
                {
                    using (var fileStream = new FileStream(sourceFileName, FileMode.Open, FileAccess.Read))
                    {
                        byte[] buffer = new byte[1024 * 1024];
                        int bytesRead;
                        while (0 < (bytesRead = fileStream.Read(buffer, 0, buffer.Length)))
                        {
                            chunks++;
                            dataStream.Write(buffer, 0, bytesRead);
                        }
                    }
                }
                catch (Exception exception)
                {
                    throw new Exception($"Chunks: {chunks}", exception);
                }

                // The closing boundary is flushed when requestWriter is disposed, which happens
                // before ParseReply asks for the response.
                requestWriter.Write(footer);
            }

            log.Write("Upload_Document", new List<(string, string)>
            {
                 new ("Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")),
                new ("Url",command)
            });
            return ParseReply(log, request, "result/instance/reference");
        }

        /// <summary>
        /// Entries of mappingDocument are assigned by enumeration order, not by key, to the eight
        /// metadata names below. The dictionary therefore needs at most eight entries in that
        /// order; a ninth would index past the array.
        /// </summary>
        private static string UpdateDocument(DebugInfo.Log log, String url, String apiKey, string apiInterface, String zaaknummer, String documentNumber, IDictionary<String, String> mappingDocument)
        {
            dynamic payload = new ExpandoObject();
            payload.case_number = zaaknummer;
            string[] fields = { "appearance", "description", "category", "origin", "origin_date", "trust_level", "status", "creation_date" };
            IDictionary<String, String> metadata = new Dictionary<String, String>();
            int i = 0;
            foreach (var item in mappingDocument)
            {
                metadata.Add(fields[i], item.Value);
                i++;
            }

            payload.metadata = metadata;
            string jsonRequest =
               JsonConvert.SerializeObject(payload, Formatting.Indented, new JsonSerializerSettings
               {
                   NullValueHandling = NullValueHandling.Ignore
               });
            // The update returns the case reference the document is now linked to, taken from
            // result/instance/case/reference.
            return PostJson(log, "Update_document", $"{url}/api/v1/document/get_by_number/{documentNumber}/update", apiKey, apiInterface, jsonRequest, "result/instance/case/reference");
        }

        /// <summary>
        /// Posts a JSON body and parses the reply. The body is written and closed before logging,
        /// and the response is read only afterwards in ParseReply.
        /// </summary>
        private static String PostJson(DebugInfo.Log log, String label, String command, String apiKey, string apiInterface, String jsonRequest, string returnValue)
        {
            var request = (HttpWebRequest)WebRequest.Create(command);
            request.Proxy = WebRequest.DefaultWebProxy;
            request.KeepAlive = true;
            request.Method = WebRequestMethods.Http.Post;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            request.Accept = "*/*";
            request.ContentType = "application/json";
            request.Headers["API-Key"] = apiKey;
            request.Headers["API-Interface-Id"] = apiInterface;
            using (StreamWriter requestWriter = new StreamWriter(request.GetRequestStream()))
            {
                requestWriter.Write(jsonRequest);
            }
            log.Write(label, new List<(string, string)>
            {
                 new ("Url",command),
                 new ("Json","\r\n"+jsonRequest),
            });

            return ParseReply(log, request, returnValue);
        }

        /// <summary>
        /// Fetches a case by number. With the default empty returnValue it only checks for status
        /// 200 and returns "".
        /// </summary>
        public static String Get(DebugInfo.Log log, String url, String apiKey, string apiInterface, String zaaknummer, string returnValue = "")
        {
            var command = $"{url}/api/v1/case/get_by_number/{zaaknummer}";
            var request = (HttpWebRequest)WebRequest.Create(command);
            request.Proxy = WebRequest.DefaultWebProxy;
            request.KeepAlive = false;
            request.Method = WebRequestMethods.Http.Get;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            request.Headers["API-Key"] = apiKey;
            request.Headers["API-Interface-Id"] = apiInterface;
            log.Write("Get_zaak", new List<(string, string)>
            {
                new ("Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")),
                new ("Url",command)
            });
            return ParseReply(log, request, returnValue);
        }

        /// <summary>
        /// Reads the whole response and hands it to ParseJson. On an HTTP error carrying a JSON
        /// body, that body is parsed so the server's own message is logged and, for a non-200
        /// status_code, thrown in place of the WebException.
        /// </summary>
        public static string ParseReply(DebugInfo.Log log, HttpWebRequest request, string returnValue)
        {
            try
            {
                using (System.Net.WebResponse response = request.GetResponse())
                using (Stream dataStream = response.GetResponseStream())
                using (StreamReader reader = new StreamReader(dataStream))
                {
                    return ParseJson(log, reader.ReadToEnd(), returnValue);
                }
            }
            catch (WebException exception)
            {
                if (exception.Response != null && exception.Response.ContentType.StartsWith("application/json"))
                {
                    using (Stream dataStream = exception.Response.GetResponseStream())
                    using (StreamReader reader = new StreamReader(dataStream))
                    {
                        ParseJson(log, reader.ReadToEnd());
                    }
                }

                // Reached only when the error body was missing, not JSON, or reported status_code
                // 200; the original WebException then propagates.
                throw;
            }
        }

        /// <summary>
        /// Parses the reply, logs it indented, enforces status_code 200, and returns the token at
        /// returnValue as a string, or "" when no path is given or the path cannot be walked.
        /// </summary>
        private static String ParseJson(DebugInfo.Log log, String json, string returnValue = "")
        {
            JToken data = JObject.Parse(json);
            var list = new List<(string, string)>();
            if (!string.IsNullOrEmpty(returnValue))
            {
                list.Add(new ("Value path",returnValue));
            }

            var formattedJson = JToken.Parse(json).ToString(Formatting.Indented);
            list.Add(new ("Json","\r\n"+formattedJson));
            log.Write("Reply", list);
            // A missing status_code converts to 0, which takes the failure branch below.
            var statusCode = Convert.ToInt32(data["status_code"]);
            if (200 != statusCode)
            {
                if (data["result"] is JObject result)
                {
                    if (result["instance"] is JObject instance)
                    {
                        var originalMessage = Convert.ToString(instance["message"]);
                        // Two known server messages are replaced with Dutch text shown to users.
                        var message = originalMessage
                            .Replace("Unable to find case with id", "Zaaknummer bestaat niet")
                            .Replace("Case sequence number is too high", "Ongeldig zaaknummer");
                        
                        log.Write("Failed", new List<(string, string)>
                        {
                            new ("Status", statusCode.ToString()),
                            new ("Error message",message)
                        });
                        // A translated message, or the literal "Upload missing.", raises
                        // DontStopQueueException; any other server message raises a plain
                        // Exception.
                        if (originalMessage != message || "Upload missing." == message)
                        {
                            throw new RaltaVik.Exceptions.DontStopQueueException(message);
                        }

                        throw new Exception(message);
                    }
                }

                // Failure without a result/instance object: logs which path was missing and throws
                // a generic error with the status code.
                log.Write("Failed", new List<(string, string)>
                {
                    new  ("Status", statusCode.ToString()),
                    new ("Missing message", "result/instance/message")
                });
                throw new Exception($"Unexpected error {statusCode}");
            }

            if (string.IsNullOrEmpty(returnValue))
            {
                log.Write("OK", new List<(string, string)>
                {
                    new ("Status", statusCode.ToString()),
                });
                return "";
            }

            // For example, "result/instance/serial" splits into three pieces: the loop steps into
            // result and then instance, and the last piece is read as the value.
            var pieces = returnValue.Split('/');
            try
            {
                foreach (var piece in pieces.Take(pieces.Length - 1))
                {
                    // If an intermediate piece is absent, data becomes null and the next index
                    // throws, which the catch below turns into an empty result.
                    data = data[piece];
                }

                // A missing final key yields null, which Convert.ToString turns into "".
                var value = Convert.ToString(data[pieces.Last()]);
                var list2 = new List<(string, string)>();
                list2.Add(new ("Status ", statusCode.ToString()));
                if (!string.IsNullOrEmpty(returnValue))
                {
                    list2.Add(new ("Value path", returnValue));
                    list2.Add(new ("Value", value));
                }

                log.Write("OK", list2);
                return value;
            }
            catch
            {
                // A path that cannot be walked is still logged as OK and yields "", so callers
                // cannot tell it apart from an empty value.
                var list3 = new List<(string, string)>();
                list3.Add(new ("Status ", statusCode.ToString()));
                if (!string.IsNullOrEmpty(returnValue))
                {
                    list3.Add(new ("Value path", returnValue));
                }

                log.Write("OK", list3);

                return "";
            }
        }
        /// <summary>
        /// Backslash is replaced first so that the backslashes added by the later replacements are
        /// not doubled again.
        /// </summary>
        private static string Escape(string value)
        {
            return value
                .Replace("\\", "\\\\")
                .Replace("\"", "\\\"")
                .Replace("/", "\\/")
                .Replace("\b", "\\b")
                .Replace("\f", "\\f")
                .Replace("\n", "\\n")
                .Replace("\r", "\\r")
                .Replace("\t", "\\t");

        }

    }
}
