/*
 * Sends ArchiveLink commands as HTTP requests to the repository URI held by a client and returns
 * or records what the server answers. Each command builds a query string on that base URI. When
 * the client's UseSecurity is set, the document commands also add an access mode, authId and an
 * expiration 30 minutes ahead in UTC; they sign the escaped values through AlSecurity and append
 * the Base64 result as secKey. EscapeUriString does the escaping for the URI and for the signed
 * text alike, so the two stay aligned. Failures inside each request block come back as
 * AlCommandException carrying an AlCommandResult, and read commands hand back the response stream
 * and headers through out parameters.
 */
using ArchiveLink.MultiPart;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace ArchiveLinkAPI
{
    /// <summary>
    /// Provides common ArchiveLink commands as defined in the spec.
    /// Enables to call these commands even without the whole object tree, e.g. to automatically register a repository or make a document overall available
    /// </summary>
    public class AlCommand
    {
        /// <summary>
        /// Percent-encodes a value as UTF-8 with HttpUtility.UrlEncode, which writes hex digits in
        /// lowercase and a space as '+', then uppercases the two characters after every '%'. For
        /// example "a/b c" becomes "a%2fb+c" and then "a%2Fb+c". The command methods pass both
        /// query values and the text to be signed through here, so both get the same form.
        /// </summary>
        private static string EscapeUriString(string value)
        {
            char[] xChars = HttpUtility.UrlEncode(value, Encoding.UTF8).ToCharArray();

            // The bound Length - 2 keeps i + 2 inside the array. UrlEncode writes each escape as
            // '%' followed by two hex digits, so the last escape still lies within reach of the
            // loop.
            for (int i = 0; i < xChars.Length - 2; i++)
            {
                if (xChars[i] == '%')
                {
                    // Char.ToUpper leaves digits alone and maps a-f to A-F, so "%2c" turns into
                    // "%2C" while "%20" stays as it is.
                    xChars[i + 1] = Char.ToUpper(xChars[i + 1]);
                    xChars[i + 2] = Char.ToUpper(xChars[i + 2]);
                }
            }

            return new string(xChars);
        }

        /// <summary>
        /// queries the server information
        /// </summary>
        /// <param name="client">AlClient definition providing connection details</param>
        /// <returns>XML string providing the server information</returns>
        public static string ServerInfo(AlClient client, string ProtocolVersion)
        {
            // When the caller passes no version, serverInfo asks for 0047. The document commands
            // below take the version from the client instead and fall back to 0046.
            if (String.IsNullOrEmpty(ProtocolVersion))
                ProtocolVersion = "0047";

            // TrimEnd('/') removes trailing slashes, so a base URI written with or without a final
            // '/' yields the same base?serverInfo address.
            string xUri = client.URI.ToString().TrimEnd('/') + "?serverInfo";

            // pVersion is the only parameter here; no authId, expiration or secKey is added,
            // whatever the client's UseSecurity says.
            var parameters = new[]
            {
                new KeyValuePair<string, string>("pVersion", ProtocolVersion),
            };

            foreach (var kvp in parameters)
            {
                // This uses HttpUtility.UrlEncode directly rather than EscapeUriString. For a
                // version made only of digits, such as 0047, both give identical text.
                xUri += "&" + kvp.Key + "=" + HttpUtility.UrlEncode(kvp.Value, Encoding.UTF8);
            }

            // The result names the command and later holds either the response details or the
            // caught exception; it is what any AlCommandException from this method carries.
            AlCommandResult xResult = new AlCommandResult("serverInfo");
            // ServicePointManager settings are static and process-wide, so these two assignments
            // also affect every later HttpWebRequest in the process. After the second one, TLS 1.2
            // is the only protocol offered on new connections.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            WebRequest xRequest = WebRequest.Create(xUri);
            xRequest.Method = "GET";
            // Only serverInfo uses the client's ConnectionTimeout; the other commands set -1,
            // which disables the timeout.
            xRequest.Timeout = client.ConnectionTimeout;

            try
            {

                using HttpWebResponse xResponse = (HttpWebResponse)xRequest.GetResponse();
                // Status and headers are copied into the result before any check, so a response
                // rejected further down still has its details in the result next to the error set
                // by the catch handler.
                xResult.setValues(xResponse);

                // A response with status 200 but Content-Length 0 is still rejected. A length of
                // -1, meaning unknown, gets past this check, and the body is then read until the
                // stream ends; an empty body is rejected there as well.
                if ((xResponse.StatusCode != HttpStatusCode.OK)
                    || (xResponse.ContentLength == 0))
                {
                    // This plain Exception does not leave the method as it is; the general handler
                    // below records it with setError and throws an AlCommandException instead.
                    throw new Exception("invalid server response received");
                }

                //determine response data
                Byte[] xRes = new Byte[Math.Max(xResponse.ContentLength, 0)];
                // The buffer above is sized with Math.Max, so an unknown length of -1 gives a
                // zero-length array rather than an exception; that empty array is replaced after
                // the loop.
                Stream xResStream = xResponse.GetResponseStream();
                int xReadBytes;
                // Casting Content-Length of -1 gives -1 here, so the fixed-length loop below does
                // not run at all for a body of unknown size.
                int xRemBytes = (int)xResponse.ContentLength;
                int xBytesOffset = 0;

                // Stream.Read may return fewer bytes than asked for, so the loop keeps reading
                // until the whole Content-Length has arrived. If the stream ends early, Read
                // returns 0 and the response is rejected.
                while (xRemBytes > 0)
                {
                    // Example: with Content-Length 1000 arriving as 600 and then 400 bytes, the
                    // first Read leaves offset 600 and 400 remaining, and the second ends with
                    // offset 1000 and 0 remaining.
                    xReadBytes = xResStream.Read(xRes, xBytesOffset, xRemBytes);
                    if (xReadBytes == 0)
                        throw new Exception("invalid server response received");
                    xBytesOffset += xReadBytes;
                    xRemBytes -= xReadBytes;
                }

                // Only the unknown-length case takes this branch. The whole remaining stream is
                // copied into memory and its array becomes the buffer that is decoded below.
                if (xResponse.ContentLength < 0)
                {
                    MemoryStream xResMem = new MemoryStream();
                    xResStream.CopyTo(xResMem);
                    xRes = xResMem.ToArray();
                    if (xRes.Length == 0)
                        throw new Exception("invalid server response received");
                }

                // The response object itself is released by the using declaration when the method
                // returns or throws.
                xResStream.Close();

                String xResponseText = null;

                // When the Content-Encoding header is set, its value is passed to
                // Encoding.GetEncoding as an encoding name; a name that it does not know makes it
                // throw, and the general handler wraps that. Without the header, ASCII decoding
                // turns each byte above 127 into '?'.
                if (String.IsNullOrEmpty(xResponse.ContentEncoding))
                {
                    //Assume ASCII
                    xResponseText = Encoding.ASCII.GetString(xRes);
                }
                else
                {
                    //Use Response encoding
                    xResponseText = Encoding.GetEncoding(xResponse.ContentEncoding).GetString(xRes);
                }

                // An empty Content-Type passes. A non-empty one must contain "text", so "text/xml"
                // passes and "application/xml" is rejected. Contains is case-sensitive here, so an
                // upper-case "TEXT" would also be rejected.
                if ((!String.IsNullOrEmpty(xResponse.ContentType) && !xResponse.ContentType.Contains("text"))
                    || xResponseText == null)
                {
                    xResult.XErrorDescription = "invalid server response received";
                    // The description is set on the result before throwing. This
                    // AlCommandException then leaves through the first catch clause without being
                    // wrapped again.
                    throw new AlCommandException(xResult);
                }

                return xResponseText;

            }
            catch (AlCommandException ex)
            {
                // AlCommandException is passed on as it is, so the general clause below does not
                // wrap it a second time.
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other failure ends up here and is recorded in the result, then rethrown as
                // AlCommandException. This covers network errors, the WebException that
                // GetResponse throws for 4xx and 5xx statuses, and decoding errors.
                xResult.setError(ex);
                throw new AlCommandException(xResult);
            }

        }

        /// <summary>
        /// This command enables the transfer of the X509 client certificate to the archiving server. 
        /// Note: This command was not implemented as required (send with Http PUT) in the past. 
        /// Hence it may be required to support the old version of the command, that was invoked through Http POST. As of ArchiveLink Version 0047 this command shall be invoked with Http PUT.
        /// </summary>
        internal static void PutCert(AlRepository AlRepository)
        {
            // Registers the client certificate with the repository: a signature from the
            // certificate store becomes the body of a PUT request to ?putCert. The version comes
            // from the client and is 0046 when the client has none.
            string ProtocolVersion = string.IsNullOrEmpty(AlRepository.Client.ProtocolVersion) ? "0046" : AlRepository.Client.ProtocolVersion;

            // The command name is the first query item, so every parameter appended below starts
            // with '&'.
            string xUri = AlRepository.Client.URI.ToString().TrimEnd('/') + "?putCert";

            // These parameters identify the caller and the repository. No expiration or secKey is
            // sent with this command, and none of these values are signed into the URI.
            var xParameters = new[]
            {
                new KeyValuePair<string, string>("authId", AlSecurity.getAuthId()),
                new KeyValuePair<string, string>("pVersion", ProtocolVersion),
                new KeyValuePair<string, string>("contRep", AlRepository.Name)
            };

            foreach (var kvp in xParameters)
            {
                // Unlike serverInfo, values here go through EscapeUriString, so a repository name
                // with '/' is sent with an upper-case escape such as %2F.
                xUri += "&" + kvp.Key + "=" + EscapeUriString(kvp.Value);
            }

            AlCommandResult xResult = new AlCommandResult("putCert");

            try
            {
                // The global settings and WebRequest.Create sit inside try here, so an invalid URI
                // or an unsupported scheme is also recorded and wrapped as AlCommandException.
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                WebRequest xRequest = WebRequest.Create(xUri);
                xRequest.Method = "PUT";

                // The signed payload is the single ASCII byte of a space; whatever bytes
                // SignStringWithCertStore returns make up the whole request body.
                Byte[] xData = AlSecurity.SignStringWithCertStore(Encoding.ASCII.GetBytes(" "));

                // ContentLength has to be set before GetRequestStream; HttpWebRequest does not
                // allow changing it once the stream is open, and the bytes written must match this
                // count.
                xRequest.ContentLength = xData.Length;

                MemoryStream xBodyStream = new MemoryStream(xData);

                Stream xRequestStream = xRequest.GetRequestStream();

                // The body is fully written and the request stream closed before GetResponse,
                // which then sends the request and waits for the answer.
                xBodyStream.CopyTo(xRequestStream);
                xBodyStream.Close();
                xRequestStream.Close();

                using HttpWebResponse xResponse = (HttpWebResponse)xRequest.GetResponse();


                // Only 200 counts as success. Another status that GetResponse returns without
                // throwing, such as 201 or 204, is stored in the result and raised as
                // AlCommandException.
                if (xResponse.StatusCode == HttpStatusCode.OK)
                    return;
                else
                {
                    xResult.setValues(xResponse);
                    throw new AlCommandException(xResult);
                }
            }
            catch (AlCommandException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                xResult.setError(ex);
                throw new AlCommandException(xResult);
            }
        }

        /// <summary>
        /// creates (by executing an Http PUT command) a component in an ArchiveLink document on the archiving server with attached data
        /// </summary>
        /// <param name="alDoc">the ArchiveLink document containing the component to be created</param>
        internal static void CreatePut(AlDocument alDoc)
        {
            // Creates a document component through PUT ?create, with the first component's data
            // file as the raw request body. The version falls back to 0046 when the client has
            // none.
            string ProtocolVersion = string.IsNullOrEmpty(alDoc.Repository.Client.ProtocolVersion) ? "0046" : alDoc.Repository.Client.ProtocolVersion;

            string xUri = alDoc.Repository.Client.URI.ToString().TrimEnd('/') + "?create";

            // Only the first component is used. With no components ElementAt throws
            // ArgumentOutOfRangeException, and because this runs before the try block, the caller
            // gets that exception rather than an AlCommandException.
            AlComponent xComp = alDoc.Components.ElementAt(0);

            // The order of this array is also the order of the query string. When security is on,
            // the signature parameters follow these four, and secKey comes last.
            var xParameters = new[]
            {
                new KeyValuePair<string, string>("pVersion", ProtocolVersion),
                new KeyValuePair<string, string>("contRep", alDoc.Repository.Name),
                new KeyValuePair<string, string>("docId", alDoc.ID),
                new KeyValuePair<string, string>("compId", xComp.Name)
            };

            // Anything that fails in this block, such as getAuthId or SignString, is outside the
            // try below and reaches the caller unwrapped.
            if (alDoc.Repository.Client.UseSecurity)
            {
                // accessMode c and docProt rucd are sent as fixed values. The expiration is the
                // UTC time 30 minutes ahead written as yyyyMMddHHmmss, 14 digits; a request at
                // 09:15:00 UTC carries an expiration whose last six digits are 094500.
                xParameters = xParameters.Concat(new[]
                {
                    new KeyValuePair<string, string>("accessMode", "c"),
                    new KeyValuePair<string, string>("docProt", "rucd"),
                    new KeyValuePair<string, string>("authId", AlSecurity.getAuthId()),
                    new KeyValuePair<string, string>("expiration", System.DateTime.UtcNow.AddMinutes(30).ToString("yyyyMMddHHmmss")),
                }).ToArray();

                // The signed text is the escaped values only, with no keys and no separators, in
                // the order contRep, docId, compId, accessMode, docProt, authId, expiration;
                // pVersion is left out.
                String xToSign = "";

                // Example: contRep A1, docId "X Y" and compId data start the signed text as
                // "A1X+Ydata", followed by "c" and "rucd". Reordering these lines or changing the
                // escaping produces a different secKey.
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "contRep").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "docId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "compId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "accessMode").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "docProt").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "authId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "expiration").Value);

                // Escaped text contains only ASCII characters, so ASCII GetBytes keeps every
                // character. The signature bytes are Base64-encoded before being sent.
                String xSignedStr = Convert.ToBase64String(AlSecurity.SignString(Encoding.ASCII.GetBytes(xToSign)));

                // secKey is appended after signing, so it is not part of the signed text. In the
                // URI its Base64 characters '+', '/' and '=' become %2B, %2F and %3D.
                xParameters = xParameters.Concat(new[]
                {
                    new KeyValuePair<string, string>("secKey", xSignedStr)
                }).ToArray();
            }

            foreach (var kvp in xParameters)
            {
                // Keys are appended as they stand because they are fixed ASCII names. Values are
                // escaped by the same routine that built the signed text.
                xUri += "&" + kvp.Key + "=" + EscapeUriString(kvp.Value);
            }

            // Everything after this point is wrapped in try, so failures from here on come back as
            // AlCommandException holding this result.
            AlCommandResult xResult = new AlCommandResult("create");

            try
            {
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                WebRequest xRequest = WebRequest.Create(xUri);

                //Regarding content
                FileStream xDataStream = new FileStream(xComp.DataFile, FileMode.Open, FileAccess.Read, FileShare.Read);

                // The data file opened just above, read-only and shareable with other readers,
                // supplies both the body and its length. A missing file throws there and ends up
                // wrapped by the general handler.
                xRequest.Method = "PUT";

                // A ContentType set on the component takes precedence. Otherwise the client's
                // ExtensionToMime derives a type from the data file name.
                if (!String.IsNullOrEmpty(xComp.ContentType))
                    xRequest.ContentType = xComp.ContentType;
                else
                    xRequest.ContentType = alDoc.Repository.Client.ExtensionToMime(xComp.DataFile);

                // The file length in bytes becomes Content-Length, set before GetRequestStream as
                // HttpWebRequest requires.
                xRequest.ContentLength = xDataStream.Length;
                // -1 is Timeout.Infinite, so large uploads are not cut short by the default
                // timeout of HttpWebRequest.
                xRequest.Timeout = -1;

                Stream xRequestStream = xRequest.GetRequestStream();

                // CopyTo moves the file in buffered chunks, so the component is never loaded into
                // memory all at once.
                xDataStream.CopyTo(xRequestStream);
                xDataStream.Close();
                xRequestStream.Close();

                using HttpWebResponse xResponse = (HttpWebResponse)xRequest.GetResponse();


                // For create, only 201 Created counts as success. A 200 or any other status that
                // GetResponse returns without throwing is stored and raised as AlCommandException.
                if (xResponse.StatusCode == HttpStatusCode.Created)
                    return;
                else
                {
                    xResult.setValues(xResponse);
                    throw new AlCommandException(xResult);
                }
            }
            catch (AlCommandException ex)
            {
                // AlCommandException from the status check passes through unchanged, so it is not
                // wrapped twice.
                throw ex;
            }
            catch (Exception ex)
            {
                xResult.setError(ex);
                throw new AlCommandException(xResult);
            }
        }

        /// <summary>
        /// overwrites an existing ArchiveLink document component on the archiving server either with new properties only or with additional data
        /// </summary>
        /// <param name="alDoc">the ArchiveLink document, containing the component to update</param>
        internal static void UpdatePut(AlDocument alDoc)
        {
            // Overwrites the first component of the document through PUT ?update, sending its data
            // file as the body, in the same way as CreatePut.
            string ProtocolVersion = string.IsNullOrEmpty(alDoc.Repository.Client.ProtocolVersion) ? "0046" : alDoc.Repository.Client.ProtocolVersion;

            string xUri = alDoc.Repository.Client.URI.ToString().TrimEnd('/') + "?update";

            // As in CreatePut, an empty component list throws before the try block and is not
            // wrapped.
            AlComponent xComp = alDoc.Components.ElementAt(0);

            var xParameters = new[]
            {
                new KeyValuePair<string, string>("pVersion", ProtocolVersion),
                new KeyValuePair<string, string>("contRep", alDoc.Repository.Name),
                new KeyValuePair<string, string>("docId", alDoc.ID),
                new KeyValuePair<string, string>("compId", xComp.Name)
            };

            // For update, accessMode is u and no docProt is sent, so the signed text below has one
            // value fewer than the one for create.
            if (alDoc.Repository.Client.UseSecurity)
            {
                xParameters = xParameters.Concat(new[]
                {
                    new KeyValuePair<string, string>("accessMode", "u"),
                    new KeyValuePair<string, string>("authId", AlSecurity.getAuthId()),
                    new KeyValuePair<string, string>("expiration", System.DateTime.UtcNow.AddMinutes(30).ToString("yyyyMMddHHmmss")),
                }).ToArray();

                // Signed order: contRep, docId, compId, accessMode, authId, expiration. The secKey
                // depends on exactly this order.
                String xToSign = "";

                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "contRep").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "docId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "compId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "accessMode").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "authId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "expiration").Value);

                String xSignedStr = Convert.ToBase64String(AlSecurity.SignString(Encoding.ASCII.GetBytes(xToSign)));

                xParameters = xParameters.Concat(new[]
                {
                    new KeyValuePair<string, string>("secKey", xSignedStr)
                }).ToArray();
            }

            foreach (var kvp in xParameters)
            {
                xUri += "&" + kvp.Key + "=" + EscapeUriString(kvp.Value);
            }

            AlCommandResult xResult = new AlCommandResult("update");

            try
            {
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                WebRequest xRequest = WebRequest.Create(xUri);

                //Regarding content
                FileStream xDataStream = new FileStream(xComp.DataFile, FileMode.Open, FileAccess.Read, FileShare.Read);

                xRequest.Method = "PUT";

                // The Content-Type is chosen the same way as for create: the component's own value
                // first, the extension mapping otherwise.
                if (!String.IsNullOrEmpty(xComp.ContentType))
                    xRequest.ContentType = xComp.ContentType;
                else
                    xRequest.ContentType = alDoc.Repository.Client.ExtensionToMime(xComp.DataFile);

                xRequest.ContentLength = xDataStream.Length;
                // No timeout, so an upload of a large file can run as long as it needs.
                xRequest.Timeout = -1;

                Stream xRequestStream = xRequest.GetRequestStream();

                xDataStream.CopyTo(xRequestStream);
                xDataStream.Close();
                xRequestStream.Close();

                using HttpWebResponse xResponse = (HttpWebResponse)xRequest.GetResponse();

                // There is no status check here. Any response that GetResponse returns without
                // throwing ends the method normally after its values are recorded, while 4xx and
                // 5xx arrive in the handler below as WebException.
                xResult.setValues(xResponse);
            }
            catch (Exception ex)
            {
                xResult.setError(ex);
                throw new AlCommandException(xResult);
            }
        }

        /// <summary>
        /// creates (by executing an Http POST command) a component in an ArchiveLink document on the archiving server with attached data
        /// </summary>
        /// <param name="alDoc">the ArchiveLink document containing the component to be created</param>
        internal static void CreatePost(AlDocument alDoc)
        {
            // Creates a document through POST ?create with a multipart body. Every component of
            // the document is sent as a part, while the compId in the query still comes from the
            // first component only.
            string ProtocolVersion = string.IsNullOrEmpty(alDoc.Repository.Client.ProtocolVersion) ? "0046" : alDoc.Repository.Client.ProtocolVersion;

            string xUri = alDoc.Repository.Client.URI.ToString().TrimEnd('/') + "?create";

            // The first component is needed only for the compId query value. An empty list throws
            // here, before the try block.
            AlComponent xComp = alDoc.Components.ElementAt(0);

            var xParameters = new[]
            {
                new KeyValuePair<string, string>("pVersion", ProtocolVersion),
                new KeyValuePair<string, string>("contRep", alDoc.Repository.Name),
                new KeyValuePair<string, string>("docId", alDoc.ID),
                new KeyValuePair<string, string>("compId", xComp.Name)
            };

            // With security on, the same extra parameters as for CreatePut are added: accessMode
            // c, docProt rucd, authId and expiration.
            if (alDoc.Repository.Client.UseSecurity)
            {
                xParameters = xParameters.Concat(new[]
                {
                    new KeyValuePair<string, string>("accessMode", "c"),
                    new KeyValuePair<string, string>("docProt", "rucd"),
                    new KeyValuePair<string, string>("authId", AlSecurity.getAuthId()),
                    new KeyValuePair<string, string>("expiration", System.DateTime.UtcNow.AddMinutes(30).ToString("yyyyMMddHHmmss")),
                }).ToArray();

                String xToSign = "";

                // The signed text here leaves out compId even though compId is in the query:
                // contRep, docId, accessMode, docProt, authId, expiration. The secKey depends on
                // exactly this list and order.
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "contRep").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "docId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "accessMode").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "docProt").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "authId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "expiration").Value);

                String xSignedStr = Convert.ToBase64String(AlSecurity.SignString(Encoding.ASCII.GetBytes(xToSign)));

                xParameters = xParameters.Concat(new[]
                {
                    new KeyValuePair<string, string>("secKey", xSignedStr)
                }).ToArray();
            }

            foreach (var kvp in xParameters)
            {
                xUri += "&" + kvp.Key + "=" + EscapeUriString(kvp.Value);
            }

            AlCommandResult xResult = new AlCommandResult("create");

            try
            {
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                WebRequest xRequest = WebRequest.Create(xUri);

                xRequest.Method = "POST";

                // Each component becomes one part through ToFilePart. WriteTo receives the request
                // and returns the body stream, whose Length becomes Content-Length.
                MultipartFormDataWriter xWriter = new MultipartFormDataWriter();

                foreach (var xDocComponent in alDoc.Components)
                    xWriter.AddPart(xDocComponent.ToFilePart());

                Stream xBodyStream = xWriter.WriteTo(xRequest);

                xRequest.ContentLength = xBodyStream.Length;
                // No timeout is set, because the body can hold several component files.
                xRequest.Timeout = -1;

                xBodyStream.CopyTo(xRequest.GetRequestStream());

                using HttpWebResponse xResponse = (HttpWebResponse)xRequest.GetResponse();

                // No status check: any response that GetResponse returns without throwing is
                // recorded and the method returns.
                xResult.setValues(xResponse);
            }
            catch (Exception ex)
            {
                xResult.setError(ex);
                throw new AlCommandException(xResult);
            }
        }

        /// <summary>
        /// retrieves the information (Headers + Data) of an ArchiveLink document from the archiving server
        /// </summary>
        /// <param name="doc">the ArchiveLink document</param>
        /// <param name="bodyStream">the data returned for the ArchiveLink document</param>
        /// <param name="headers">the properties of the ArchiveLink document</param>
        public static void Info(AlDocument doc, out Stream bodyStream, out Dictionary<string, string> headers)
        {
            // The out values start as null and an empty dictionary. A status other than 200 that
            // GetResponse returns without throwing leaves them like that, and no exception is
            // raised.
            bodyStream = null;
            headers = new Dictionary<string, string>();

            // The version falls back to 0046 when the client has none.
            string ProtocolVersion = string.IsNullOrEmpty(doc.Repository.Client.ProtocolVersion) ? "0046" : doc.Repository.Client.ProtocolVersion;

            // Document-level info: no compId is sent, so the server answers for the document as a
            // whole.
            string xUri = doc.Repository.Client.URI.ToString().TrimEnd('/') + "?info";

            var xParameters = new[]
            {
                new KeyValuePair<string, string>("pVersion", ProtocolVersion),
                new KeyValuePair<string, string>("contRep", doc.Repository.Name),
                new KeyValuePair<string, string>("docId", doc.ID),
            };

            if (doc.Repository.Client.UseSecurity)
            {
                // Read access is requested with accessMode r, and the expiration again lies 30
                // minutes ahead in UTC.
                xParameters = xParameters.Concat(new[]
                {
                    new KeyValuePair<string, string>("accessMode", "r"),
                    new KeyValuePair<string, string>("authId", AlSecurity.getAuthId()),
                    new KeyValuePair<string, string>("expiration", System.DateTime.UtcNow.AddMinutes(30).ToString("yyyyMMddHHmmss")),
                }).ToArray();

                String xToSign = "";

                // Signed order for document info: contRep, docId, accessMode, authId, expiration.
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "contRep").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "docId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "accessMode").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "authId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "expiration").Value);

                String xSignedStr = Convert.ToBase64String(AlSecurity.SignString(Encoding.ASCII.GetBytes(xToSign)));

                xParameters = xParameters.Concat(new[]
                {
                    new KeyValuePair<string, string>("secKey", xSignedStr)
                }).ToArray();
            }

            foreach (var kvp in xParameters)
            {
                xUri += "&" + kvp.Key + "=" + EscapeUriString(kvp.Value);
            }

            AlCommandResult xResult = new AlCommandResult("info");

            try
            {
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                WebRequest xRequest = WebRequest.Create(xUri);

                xRequest.Method = "GET";
                xRequest.Timeout = -1;

                // The response is not disposed here because its stream is handed to the caller
                // through bodyStream. The caller owns that stream and must close it to release the
                // connection.
                HttpWebResponse xResponse = (HttpWebResponse)xRequest.GetResponse();
                xResult.setValues(xResponse);

                if (xResponse.StatusCode == HttpStatusCode.OK)
                {
                    // AllKeys lists each header name once, with repeated headers merged into one
                    // comma-separated value, so Add meets no duplicate key. The dictionary
                    // compares keys case-sensitively, so lookups must use the casing the server
                    // sent.
                    foreach (var xKey in xResponse.Headers.AllKeys)
                    {
                        headers.Add(xKey, xResponse.Headers[xKey]);
                    }

                    // The body is not read here; the caller reads it from the live network stream.
                    bodyStream = xResponse.GetResponseStream();
                }
            }
            catch (Exception ex)
            {
                xResult.setError(ex);
                throw new AlCommandException(xResult);
            }
        }

        /// <summary>
        /// retrieves the data of an ArchiveLink document component from the archiving server
        /// </summary>
        /// <param name="alComp">the ArchiveLink document component object to retrieve data for</param>
        /// <param name="bodyStream">the data of the component</param>
        /// <param name="headers">the headers of the component</param>
        internal static void Get(AlComponent alComp, out Stream bodyStream, out Dictionary<string, string> headers)
        {
            // Fetches the data of one component through GET ?get. The headers and the open body
            // stream go to the caller, who must close the stream.
            bodyStream = null;
            headers = new Dictionary<string, string>();

            // The component's Document supplies the repository, client and docId, so a component
            // with no document throws here, before the try block.
            AlDocument xDoc = alComp.Document;

            string ProtocolVersion = string.IsNullOrEmpty(xDoc.Repository.Client.ProtocolVersion) ? "0046" : xDoc.Repository.Client.ProtocolVersion;


            string xUri = xDoc.Repository.Client.URI.ToString().TrimEnd('/') + "?get";

            var xParameters = new[]
            {
                new KeyValuePair<string, string>("pVersion", ProtocolVersion),
                new KeyValuePair<string, string>("contRep", xDoc.Repository.Name),
                new KeyValuePair<string, string>("docId", xDoc.ID),
                new KeyValuePair<string, string>("compId", alComp.Name)
            };

            if (xDoc.Repository.Client.UseSecurity)
            {
                // Read access with accessMode r. The compId is part of both the query and the
                // signed text for this command.
                xParameters = xParameters.Concat(new[]
                {
                    new KeyValuePair<string, string>("accessMode", "r"),
                    new KeyValuePair<string, string>("authId", AlSecurity.getAuthId()),
                    new KeyValuePair<string, string>("expiration", System.DateTime.UtcNow.AddMinutes(30).ToString("yyyyMMddHHmmss")),
                }).ToArray();

                String xToSign = "";

                // Signed order: contRep, docId, compId, accessMode, authId, expiration.
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "contRep").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "docId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "compId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "accessMode").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "authId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "expiration").Value);

                String xSignedStr = Convert.ToBase64String(AlSecurity.SignString(Encoding.ASCII.GetBytes(xToSign)));

                xParameters = xParameters.Concat(new[]
                {
                    new KeyValuePair<string, string>("secKey", xSignedStr)
                }).ToArray();
            }

            foreach (var kvp in xParameters)
            {
                xUri += "&" + kvp.Key + "=" + EscapeUriString(kvp.Value);
            }

            AlCommandResult xResult = new AlCommandResult("info");

            try
            {
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                WebRequest xRequest = WebRequest.Create(xUri);

                xRequest.Method = "GET";
                xRequest.Timeout = -1;

                // As in Info, the response stays open on success because its stream becomes
                // bodyStream.
                HttpWebResponse xResponse = (HttpWebResponse)xRequest.GetResponse();

                // Unlike the Info methods, a status other than 200 here leads to an exception
                // rather than to a null stream.
                if (xResponse.StatusCode == HttpStatusCode.OK)
                {
                    foreach (var xKey in xResponse.Headers.AllKeys)
                    {
                        headers.Add(xKey, xResponse.Headers[xKey]);
                    }

                    bodyStream = xResponse.GetResponseStream();
                }
                else
                {
                    // This AlCommandException is caught by the catch clause below, which passes it
                    // to setError and throws a new AlCommandException carrying the same result.
                    xResult.setValues(xResponse);
                    throw new AlCommandException(xResult);
                }
            }
            catch (Exception ex)
            {
                xResult.setError(ex);
                throw new AlCommandException(xResult);
            }
        }

        /// <summary>
        /// retrieves the information (Headers) of an ArchiveLink document component from the archiving server
        /// </summary>
        /// <param name="alComp">the ArchiveLink component to query information from</param>
        /// <param name="bodyStream">the data returned by the server for the component</param>
        /// <param name="headers">the properties of the ArchiveLink document component</param>
        internal static void Info(AlComponent alComp, out Stream bodyStream, out Dictionary<string, string> headers)
        {
            // Queries the headers of one component through GET ?info with compId. Like the
            // document-level Info, it also returns the open body stream, and a status other than
            // 200 leaves the out values at null and empty.
            bodyStream = null;
            headers = new Dictionary<string, string>();


            AlDocument xDoc = alComp.Document;

            // The check reads the version through alComp.Document and the value through xDoc; both
            // are the same document object.
            string ProtocolVersion = string.IsNullOrEmpty(alComp.Document.Repository.Client.ProtocolVersion) ? "0046" : xDoc.Repository.Client.ProtocolVersion;


            string xUri = xDoc.Repository.Client.URI.ToString().TrimEnd('/') + "?info";

            var xParameters = new[]
            {
                new KeyValuePair<string, string>("pVersion", ProtocolVersion),
                new KeyValuePair<string, string>("contRep", xDoc.Repository.Name),
                new KeyValuePair<string, string>("docId", xDoc.ID),
                new KeyValuePair<string, string>("compId", alComp.Name)
            };

            if (xDoc.Repository.Client.UseSecurity)
            {
                xParameters = xParameters.Concat(new[]
                {
                    new KeyValuePair<string, string>("accessMode", "r"),
                    new KeyValuePair<string, string>("authId", AlSecurity.getAuthId()),
                    new KeyValuePair<string, string>("expiration", System.DateTime.UtcNow.AddMinutes(30).ToString("yyyyMMddHHmmss")),
                }).ToArray();

                String xToSign = "";

                // Signed order: contRep, docId, compId, accessMode, authId, expiration.
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "contRep").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "docId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "compId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "accessMode").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "authId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "expiration").Value);

                String xSignedStr = Convert.ToBase64String(AlSecurity.SignString(Encoding.ASCII.GetBytes(xToSign)));

                xParameters = xParameters.Concat(new[]
                {
                    new KeyValuePair<string, string>("secKey", xSignedStr)
                }).ToArray();
            }

            foreach (var kvp in xParameters)
            {
                xUri += "&" + kvp.Key + "=" + EscapeUriString(kvp.Value);
            }

            AlCommandResult xResult = new AlCommandResult("info");

            try
            {
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                WebRequest xRequest = WebRequest.Create(xUri);

                xRequest.Method = "GET";
                xRequest.Timeout = -1;

                // The response is kept open on success; closing bodyStream is the caller's task.
                HttpWebResponse xResponse = (HttpWebResponse)xRequest.GetResponse();

                xResult.setValues(xResponse);

                if (xResponse.StatusCode == HttpStatusCode.OK)
                {
                    foreach (var xKey in xResponse.Headers.AllKeys)
                    {
                        headers.Add(xKey, xResponse.Headers[xKey]);
                    }

                    bodyStream = xResponse.GetResponseStream();
                }
            }
            catch (Exception ex)
            {
                xResult.setError(ex);
                throw new AlCommandException(xResult);
            }
        }

        /// <summary>
        /// appends (by executing an Http PUT command) a new version in an component an ArchiveLink document on the archiving server with attached data
        /// </summary>
        /// <param name="alComp">the ArchiveLink document component to append a new version to</param>
        internal static void AppendPut(AlComponent alComp)
        {

            // Appends data to an existing component through PUT ?append. The body is this
            // component's own data file, not the document's first component.
            AlDocument xDoc = alComp.Document;

            // The version falls back to 0046 when the client has none.
            string ProtocolVersion = string.IsNullOrEmpty(alComp.Document.Repository.Client.ProtocolVersion) ? "0046" : xDoc.Repository.Client.ProtocolVersion;

            string xUri = xDoc.Repository.Client.URI.ToString().TrimEnd('/') + "?append";

            var xParameters = new[]
            {
                new KeyValuePair<string, string>("pVersion", ProtocolVersion),
                new KeyValuePair<string, string>("contRep", xDoc.Repository.Name),
                new KeyValuePair<string, string>("docId", xDoc.ID),
                new KeyValuePair<string, string>("compId", alComp.Name)
            };

            if (xDoc.Repository.Client.UseSecurity)
            {
                // Appending asks for accessMode u, the same as an update.
                xParameters = xParameters.Concat(new[]
                {
                    new KeyValuePair<string, string>("accessMode", "u"),
                    new KeyValuePair<string, string>("authId", AlSecurity.getAuthId()),
                    new KeyValuePair<string, string>("expiration", System.DateTime.UtcNow.AddMinutes(30).ToString("yyyyMMddHHmmss")),
                }).ToArray();

                String xToSign = "";

                // Signed order: contRep, docId, compId, accessMode, authId, expiration.
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "contRep").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "docId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "compId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "accessMode").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "authId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "expiration").Value);

                String xSignedStr = Convert.ToBase64String(AlSecurity.SignString(Encoding.ASCII.GetBytes(xToSign)));

                xParameters = xParameters.Concat(new[]
                {
                    new KeyValuePair<string, string>("secKey", xSignedStr)
                }).ToArray();
            }

            foreach (var kvp in xParameters)
            {
                xUri += "&" + kvp.Key + "=" + EscapeUriString(kvp.Value);
            }

            AlCommandResult xResult = new AlCommandResult("create");

            try
            {
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                WebRequest xRequest = WebRequest.Create(xUri);

                //Regarding content
                FileStream xDataStream = new FileStream(alComp.DataFile, FileMode.Open, FileAccess.Read, FileShare.Read);

                xRequest.Method = "PUT";

                // The component's ContentType wins; otherwise the extension of the data file
                // decides.
                if (!String.IsNullOrEmpty(alComp.ContentType))
                    xRequest.ContentType = alComp.ContentType;
                else
                    xRequest.ContentType = xDoc.Repository.Client.ExtensionToMime(alComp.DataFile);

                xRequest.ContentLength = xDataStream.Length;
                xRequest.Timeout = -1;

                Stream xRequestStream = xRequest.GetRequestStream();

                xDataStream.CopyTo(xRequestStream);
                xDataStream.Close();
                xRequestStream.Close();

                using HttpWebResponse xResponse = (HttpWebResponse)xRequest.GetResponse();

                // No status check: a response that GetResponse returns without throwing ends the
                // method normally.
                xResult.setValues(xResponse);
            }
            catch (Exception ex)
            {
                xResult.setError(ex);
                throw new AlCommandException(xResult);
            }
        }

        /// <summary>
        /// retrieves the data of an ArchiveLink document version from the archiving server
        /// according to the ArchiveLink specification there is no info[Head] 
        /// function to get just the meta data of the specific document, and not to mix up the doc version, then doc version number should be specified
        /// </summary>
        /// <param name="doc">the ArchiveLink document version object to retrieve data for</param>
        /// <param name="bodyStream">the data of the component</param>
        /// <param name="headers">the headers of the component</param>
        internal static void Get(AlDocument doc, out Stream bodyStream, out Dictionary<string, string> headers)
        {
            // Fetches a whole document through GET ?docGet, with no compId. On status 200 the
            // headers and the open body stream go to the caller; any other status that GetResponse
            // returns without throwing leaves them at null and empty.
            bodyStream = null;
            headers = new Dictionary<string, string>();

            string ProtocolVersion = string.IsNullOrEmpty(doc.Repository.Client.ProtocolVersion) ? "0046" : doc.Repository.Client.ProtocolVersion;

            string xUri = doc.Repository.Client.URI.ToString().TrimEnd('/') + "?docGet";

            var xParameters = new[]
            {
                new KeyValuePair<string, string>("pVersion", ProtocolVersion),
                new KeyValuePair<string, string>("contRep", doc.Repository.Name),
                new KeyValuePair<string, string>("docId", doc.ID)
            };

            if (doc.Repository.Client.UseSecurity)
            {
                // Read access, accessMode r, with an expiration 30 minutes ahead in UTC.
                xParameters = xParameters.Concat(new[]
                {
                    new KeyValuePair<string, string>("accessMode", "r"),
                    new KeyValuePair<string, string>("authId", AlSecurity.getAuthId()),
                    new KeyValuePair<string, string>("expiration", System.DateTime.UtcNow.AddMinutes(30).ToString("yyyyMMddHHmmss")),
                }).ToArray();

                String xToSign = "";

                // Signed order: contRep, docId, accessMode, authId, expiration.
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "contRep").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "docId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "accessMode").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "authId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "expiration").Value);

                String xSignedStr = Convert.ToBase64String(AlSecurity.SignString(Encoding.ASCII.GetBytes(xToSign)));

                xParameters = xParameters.Concat(new[]
                {
                    new KeyValuePair<string, string>("secKey", xSignedStr)
                }).ToArray();
            }

            foreach (var kvp in xParameters)
            {
                xUri += "&" + kvp.Key + "=" + EscapeUriString(kvp.Value);
            }

            AlCommandResult xResult = new AlCommandResult("info");

            try
            {
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                WebRequest xRequest = WebRequest.Create(xUri);

                xRequest.Method = "GET";
                xRequest.Timeout = -1;

                // The response stays open so the caller can read bodyStream, and the caller must
                // close it.
                HttpWebResponse xResponse = (HttpWebResponse)xRequest.GetResponse();
                xResult.setValues(xResponse);

                if (xResponse.StatusCode == HttpStatusCode.OK)
                {
                    foreach (var xKey in xResponse.Headers.AllKeys)
                    {
                        headers.Add(xKey, xResponse.Headers[xKey]);
                    }

                    bodyStream = xResponse.GetResponseStream();
                }
            }
            catch (Exception ex)
            {
                xResult.setError(ex);
                throw new AlCommandException(xResult);
            }
        }

        /// <summary>
        /// overwrites an existing ArchiveLink document version on the archiving server either with new properties only or with additional data
        /// </summary>
        /// <param name="alDoc">the ArchiveLink document to update</param>
        internal static void UpdatePost(AlDocument alDoc)
        {
            // Overwrites a document through POST ?update with a multipart body holding every
            // component, and no compId in the query.
            string ProtocolVersion = string.IsNullOrEmpty(alDoc.Repository.Client.ProtocolVersion) ? "0046" : alDoc.Repository.Client.ProtocolVersion;

            string xUri = alDoc.Repository.Client.URI.ToString().TrimEnd('/') + "?update";

            var xParameters = new[]
            {
                new KeyValuePair<string, string>("pVersion", ProtocolVersion),
                new KeyValuePair<string, string>("contRep", alDoc.Repository.Name),
                new KeyValuePair<string, string>("docId", alDoc.ID)
            };

            if (alDoc.Repository.Client.UseSecurity)
            {
                // accessMode u without docProt, as in UpdatePut.
                xParameters = xParameters.Concat(new[]
                {
                    new KeyValuePair<string, string>("accessMode", "u"),
                    new KeyValuePair<string, string>("authId", AlSecurity.getAuthId()),
                    new KeyValuePair<string, string>("expiration", System.DateTime.UtcNow.AddMinutes(30).ToString("yyyyMMddHHmmss")),
                }).ToArray();

                String xToSign = "";

                // Signed order: contRep, docId, accessMode, authId, expiration.
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "contRep").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "docId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "accessMode").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "authId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "expiration").Value);

                String xSignedStr = Convert.ToBase64String(AlSecurity.SignString(Encoding.ASCII.GetBytes(xToSign)));

                xParameters = xParameters.Concat(new[]
                {
                    new KeyValuePair<string, string>("secKey", xSignedStr)
                }).ToArray();
            }

            foreach (var kvp in xParameters)
            {
                xUri += "&" + kvp.Key + "=" + EscapeUriString(kvp.Value);
            }

            AlCommandResult xResult = new AlCommandResult("update");

            var xFileName = Path.GetTempFileName();
            try
            {

                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                WebRequest xRequest = WebRequest.Create(xUri);

                xRequest.Method = "POST";

                // One part per component, built the same way as in CreatePost.
                MultipartFormDataWriter xWriter = new MultipartFormDataWriter();

                foreach (var xDocComponent in alDoc.Components)
                    xWriter.AddPart(xDocComponent.ToFilePart());

                Stream xBodyStream = xWriter.WriteTo(xRequest);

                // The length of the stream returned by WriteTo becomes Content-Length before the
                // request stream is requested.
                xRequest.ContentLength = xBodyStream.Length;
                xRequest.Timeout = -1;

                xBodyStream.CopyTo(xRequest.GetRequestStream());

                using HttpWebResponse xResponse = (HttpWebResponse)xRequest.GetResponse();

                // No status check: success means GetResponse did not throw.
                xResult.setValues(xResponse);
            }
            catch (Exception ex)
            {
                xResult.setError(ex);
                throw new AlCommandException(xResult);
            }
            finally
            {
                if (File.Exists(xFileName))
                    File.Delete(xFileName);
            }
        }

        /// <summary>
        /// deletes an existing ArchiveLink document version on the archiving server
        /// </summary>
        /// <param name="alDoc">the ArchiveLink document to delete</param>
        internal static void Delete(AlDocument alDoc)
        {
            // Deletes a document by sending ?delete as a GET request with no body. The version
            // falls back to 0046 when the client has none.
            string ProtocolVersion = string.IsNullOrEmpty(alDoc.Repository.Client.ProtocolVersion) ? "0046" : alDoc.Repository.Client.ProtocolVersion;

            string xUri = alDoc.Repository.Client.URI.ToString().TrimEnd('/') + "?delete";

            var xParameters = new[]
            {
                new KeyValuePair<string, string>("pVersion", ProtocolVersion),
                new KeyValuePair<string, string>("contRep", alDoc.Repository.Name),
                new KeyValuePair<string, string>("docId", alDoc.ID)
            };

            if (alDoc.Repository.Client.UseSecurity)
            {
                // Deleting asks for accessMode d; no compId is sent, so the request addresses the
                // document as a whole.
                xParameters = xParameters.Concat(new[]
                {
                    new KeyValuePair<string, string>("accessMode", "d"),
                    new KeyValuePair<string, string>("authId", AlSecurity.getAuthId()),
                    new KeyValuePair<string, string>("expiration", System.DateTime.UtcNow.AddMinutes(30).ToString("yyyyMMddHHmmss")),
                }).ToArray();

                String xToSign = "";

                // Signed order: contRep, docId, accessMode, authId, expiration.
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "contRep").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "docId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "accessMode").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "authId").Value);
                xToSign += EscapeUriString(xParameters.First(kvp => kvp.Key == "expiration").Value);

                String xSignedStr = Convert.ToBase64String(AlSecurity.SignString(Encoding.ASCII.GetBytes(xToSign)));

                xParameters = xParameters.Concat(new[]
                {
                    new KeyValuePair<string, string>("secKey", xSignedStr)
                }).ToArray();
            }

            foreach (var kvp in xParameters)
            {
                xUri += "&" + kvp.Key + "=" + EscapeUriString(kvp.Value);
            }

            AlCommandResult xResult = new AlCommandResult("update");

            try
            {
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                WebRequest xRequest = WebRequest.Create(xUri);

                // The whole command is in the query string. A GET carries no body, so no
                // Content-Length or Content-Type is set.
                xRequest.Method = "GET";
                xRequest.Timeout = -1;

                using HttpWebResponse xResponse = (HttpWebResponse)xRequest.GetResponse();

                // No status check: the method returns normally unless GetResponse throws, for
                // example with a WebException on a 4xx or 5xx status.
                xResult.setValues(xResponse);
            }
            catch (Exception ex)
            {
                xResult.setError(ex);
                throw new AlCommandException(xResult);
            }
        }
    }
}
