/*
 * Sends the HTTP requests that an export is configured with, and performs the form POST that
 * fetches new tokens. SendRequest evaluates the base URL, enabled query parameters and headers
 * through the EvaluateRequest, then builds the body as three pieces: prefix bytes, an optional
 * file streamed in chunks, and suffix bytes. It writes them to an HttpWebRequest, then turns the
 * reply, or the error reply carried by a WebException, into a RequestResponse through
 * ReadResponse. Both senders set the process-wide ServicePointManager.SecurityProtocol before
 * creating a request, and SendRequest also resets and sets menu.ContentType, which is shared with
 * the evaluator.
 */
using RaltaVik;
using MiroNor;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Actions.ExportToRestApi.Dialogs;
using EvlaNia.DebugInfo;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Reflection.Emit;

namespace EvlaNia.Actions.ExportToRestApi
{
	public class HttpWrapper
	{
		/// <summary>
		/// Indexes a seven-entry table by the enum's integer value, so the enum members must run
		/// 0–6 in the commented order; any other value throws IndexOutOfRangeException.
		/// </summary>
		public static System.Drawing.Color MethodColor(HttpMethodType method)
		{
			return new System.Drawing.Color[]
			{
				System.Drawing.Color.FromArgb(0, 128, 0),       // GET, dark green
				System.Drawing.Color.FromArgb(255, 165, 0),     // POST, orange
				System.Drawing.Color.FromArgb(0, 0, 255),       // PUT, blue
				System.Drawing.Color.FromArgb(128, 0, 128),     // PATCH, purple
				System.Drawing.Color.FromArgb(255, 0, 0),       // DELETE, red
				System.Drawing.Color.FromArgb(0, 128, 0),       // OPTIONS, dark green
				System.Drawing.Color.FromArgb(255, 105, 180),   // HEAD, pink
			}[(int)method];
		}

		public static string Url(string url, QueryParameter[] parameters, EvaluateText menu)
		{
			// Filtering happens before evaluation, so a parameter whose key and value are
			// non-empty but evaluate to empty text is still appended.
			QueryParameter[] enabledParams = parameters.Where(param => param.Enabled && param.Key.Length != 0 && param.Value.Length != 0).ToArray();
			if(0 < enabledParams.Length)
			{
				// Each key and value is localized, evaluated, then percent-escaped, so a value "a
				// b&c" is sent as "a%20b%26c".
				string[] keyValuePairs = [.. enabledParams.Select(param => Escape(menu.Evaluate(menu.Localize(param.Key, true)).Text()) + "=" + Escape(menu.Evaluate(menu.Localize(param.Value, true)).Text()))];
				url = url + (url.Contains("?") ? "&" : "?") + string.Join("&", keyValuePairs);
			}
			return url;
		}

		public static string Escape(string value) => Uri.EscapeDataString(value);

		/// <summary>
		/// A missing file yields an empty array instead of throwing.
		/// </summary>
		public static byte[] GetBytes(string fileName) => File.Exists(fileName) ? File.ReadAllBytes(fileName) : [];

		public static string UrlEncodeFormBody(string body)
		{
			if(string.IsNullOrEmpty(body))
			{
				return body;
			}

			// Splitting on '&' first means a literal '&' inside a value is read as a pair
			// separator.
			string[] pairs = body.Split('&');
			List<string> result = [];

			foreach(string pair in pairs)
			{
				int idx = pair.IndexOf('=');

				// Only the text after the first '=' is escaped and the key is kept verbatim. For
				// example, "a=1 2&b=x=y" becomes "a=1%202&b=x%3Dy". Pieces with no '=' or a
				// leading '=' (idx 0) pass through unchanged.
				if(idx > 0)
				{
					string key = pair.Substring(0, idx);
					string value = pair.Substring(idx + 1);

					result.Add(key + "=" + Escape(value));
				}
				else
				{
					result.Add(pair);
				}
			}

			return string.Join("&", result);
		}

		public static RequestResponse SendRequest(RequestSettings settings, string oauth2AccessToken, EvaluateRequest menu, SelectedFile selectedFile, Log log, int requestIndex = -1)
		{
			// Cleared so the URL and headers are evaluated with no content type from an earlier
			// call; only the Text body case sets it again.
			menu.ContentType = "";

			// Request url:

			string url = menu.Evaluate(settings.BaseUrl.Replace("\r\n", "\n").Replace("\r", "\n").Split('\n'), selectedFile).Text();
			// The base URL lines have been normalised to '\n', split and evaluated before the
			// query string is appended.
			url = Url(url, settings.QueryParameters, menu);
			// With the default requestIndex of -1, the log entry is named "Request_0".
			log.Write("Request_" + (requestIndex + 1), [
				("Request", settings.Description),
				("Url", url),
				("BodyType", settings.BodyType.ToString()),
			]);

			// Request:

			System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
			// WebRequest.Create returns other request types for non-HTTP schemes, and the cast
			// then throws InvalidCastException.
			HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(url);
			request.Proxy = WebRequest.DefaultWebProxy;
			request.Method = settings.Method.ToString();

			// With buffering off, the body is streamed straight to the connection, so
			// ContentLength or SendChunked must be set before GetRequestStream, as is done where
			// the body is written.
			request.AllowWriteStreamBuffering = false;
			// Seconds converted to milliseconds, for example 30 becomes 30000.
			request.Timeout = settings.TimeoutSeconds * 1000;

			// The bearer token is set first, so an enabled "Authorization" header below replaces
			// it.
			if(!string.IsNullOrEmpty(oauth2AccessToken))
			{
				request.Headers["Authorization"] = "Bearer " + oauth2AccessToken;
			}

			// Headers:

			bool contentTypeSet = false;
			// Collected only for the log, with any Authorization value masked as "***".
			List<(string Key, string Value)> requestHeaders = [];
			foreach(var header in settings.Headers.Where(header => header.Enabled))
			{
				string sKey = menu.Evaluate(header.Key, selectedFile).Text();
				string sValue = menu.Evaluate(header.Value, selectedFile).Text();
				requestHeaders.Add((sKey, sKey.ToLower() == "authorization" ? "***" : sValue));
				// Content-Type, Accept and User-Agent are restricted headers on HttpWebRequest,
				// and assigning them through the Headers indexer throws ArgumentException, so they
				// go through properties.
				switch(sKey.ToLower())          // lowercase
				{
					case "content-type":
						{
							request.ContentType = sValue;
							// Stops the Base64Json and DocumentFile cases from applying their
							// default content type; the Multipart and Text cases overwrite it
							// regardless.
							contentTypeSet = true;
						}
						continue;

					case "accept":
						{
							request.Accept = sValue;
						}
						continue;

					case "user-agent":
						{
							request.UserAgent = sValue;
						}
						continue;

					case "authorization":
						{
							request.Headers["Authorization"] = sValue;
						}
						continue;

					default:
						{
							// A later enabled header with the same key replaces an earlier one.
							request.Headers[sKey] = sValue;
						}
						continue;
				}
			}
			log.Write("RequestHeaders", requestHeaders);

			// Body:

			string fileName = selectedFile.SelectedFileName;
			// Non-file bodies are carried entirely in prefixBytes; only DocumentFile and
			// MultipartFormData stream a file between prefix and suffix.
			byte[] prefixBytes = [];
			string bodyFile = string.Empty;
			byte[] suffixBytes = [];

			switch(settings.BodyType)
			{
				case BodyContentType.Base64Json:
					{
						string body = menu.Evaluate(settings.BodyBase64, selectedFile).Text();

						// default content type if not set in settings
						if(body.Length != 0 && !contentTypeSet)
						{
							request.ContentType = "application/json";
							log.Write("ContentType", request.ContentType);
						}

						prefixBytes = System.Text.Encoding.UTF8.GetBytes(body);
					}
					break;

				case BodyContentType.DocumentFile:
					{
						bodyFile = fileName;

						// default content type if not set in settings, and the file has nonzero size
						long fileSize = File.Exists(bodyFile) ? (new FileInfo(bodyFile)).Length : 0;
						// A missing or empty file leaves the content type unset.
						if(0 < fileSize && !contentTypeSet)
						{
							request.ContentType = RaltaVik.Mime.Type(Path.GetExtension(bodyFile));
							log.Write("ContentType", request.ContentType);
						}
					}
					break;

				case BodyContentType.MultipartFormData:
					{
						// "N" format gives 32 hex digits with no hyphens, used as the part
						// delimiter.
						string boundary = Guid.NewGuid().ToString("N");
						request.ContentType = "multipart/form-data; boundary=" + boundary;

						bodyFile = fileName;
						string fieldName = settings.MultipartFieldName;
						string fileNamePart = menu.Evaluate(settings.MultipartFileName, selectedFile).Text();
						string fileNameEscape = Escape(fileNamePart);
						// Falls back to application/octet-stream when no MIME type is known for
						// the extension.
						string fileContentType = RaltaVik.Mime.Type(Path.GetExtension(fileName)) ?? "application/octet-stream";

						// The filename attribute is added only when the evaluated name is
						// non-empty, and it is percent-escaped.
						string prefix =
							($"--{boundary}\r\n") +
							($"Content-Disposition: form-data; name=\"{fieldName}\"" +
							(string.IsNullOrEmpty(fileNamePart) ? "" : $"; filename=\"{fileNameEscape}\"") + "\r\n") +
							($"Content-Type: {fileContentType}\r\n\r\n");

						prefixBytes = System.Text.Encoding.UTF8.GetBytes(prefix);

						// add the extra fields:
						string fieldsAndValues = string.Empty;
						// Each extra field starts with "\r\n", which ends the previous part's
						// content, including the file bytes.
						foreach(var fieldAndValue in settings.MultipartExtra)
						{
							string sValue = menu.Evaluate(fieldAndValue.Value, selectedFile).Text();
							fieldsAndValues +=
								$"\r\n--{boundary}\r\n" +
								$"Content-Disposition: form-data; name=\"{Escape(fieldAndValue.FieldLabel)}\"\r\n\r\n" +
								$"{sValue}\r\n";
						}
						// With no extra fields, the "\r\n" that ends the file part is added here.
						// For example, the suffix becomes "\r\n--B--\r\n".
						fieldsAndValues += (fieldsAndValues.Length == 0 ? "\r\n" : "") + $"--{boundary}--\r\n";
						suffixBytes = System.Text.Encoding.UTF8.GetBytes(fieldsAndValues);
						log.Write("Multipart", [
							("Prefix", prefix),
							("Suffix", fieldsAndValues),
							("Chunked", (!settings.MultipartNoChunk).ToString()),
							("ChunkSize", settings.MultipartChunkSize.ToString()),
						]);
					}
					break;

				case BodyContentType.Text:
					{
						// if inserting in the document:
						if(settings.BodyInsertText.Length != 0)
						{
							// The insert text is evaluated under this extension and stored in
							// ExporterValues before TextBody is evaluated.
							menu.ContentType = "." + settings.BodyInsertFormat.ToString();

							string insertText = menu.Evaluate(settings.BodyInsertText, selectedFile).Text();
							log.Write("Insert", [("ContentType", menu.ContentType), ("ContentLength", insertText.Length.ToString()), ("Insert", insertText)]);

							menu.ExporterValues[settings.BodyInsertFieldId] = new Document.FieldValue(new Text.Block(insertText));
						}

						// set the body bytes:
						string contentType = settings.ContentType.ToLower();
						// Checked in order json, xml, csv, htm. For example, "application/json"
						// gives ".json", "text/html" gives ".html" and "text/plain" gives "".
						menu.ContentType = contentType.Contains("json") ? ".json" : (contentType.Contains("xml") ? ".xml" : (contentType.Contains("csv") ? ".csv" : ((contentType.Contains("htm") ? ".html" : ""))));
						string body = menu.Evaluate(settings.TextBody, selectedFile).Text();
						// Replaces any Content-Type set from the headers.
						request.ContentType = settings.ContentType;
						log.Write("Body", [("ContentType", request.ContentType), ("ContentLength", body.Length.ToString()), ("Body", body)]);

						// The raw body is logged first, then its values are escaped for form
						// submission.
						if(request.ContentType.Contains("application/x-www-form-urlencoded"))
						{
							body = UrlEncodeFormBody(body);
							log.Write("EncodedBody", [("ContentType", request.ContentType), ("ContentLength", body.Length.ToString()), ("Body", body)]);
						}

						prefixBytes = System.Text.Encoding.UTF8.GetBytes(body);
					}
					break;
			}

			// size of the body:
			long bodyFileLength = File.Exists(bodyFile) ? (new FileInfo(bodyFile)).Length : 0;
			if(!string.IsNullOrWhiteSpace(bodyFile)) { log.Write("File", [("FileName", bodyFile), ("Length", bodyFileLength.ToString())]); }
			// For example, a 200-byte prefix, a 10000-byte file and a 50-byte suffix give 10250.
			long total = prefixBytes.Length + bodyFileLength + suffixBytes.Length;
			// Used as the file read buffer size; when chunking is off, the whole file is read in
			// one buffer of its full length.
			long chunkSize = !settings.MultipartNoChunk ? settings.MultipartChunkSize : bodyFileLength;
			log.Write("RequestSize", [
				("BodyBytes", prefixBytes.Length.ToString()),
				("FileSize", bodyFileLength.ToString()),
				("SuffixBytes", suffixBytes.Length.ToString()),
				("FileName", bodyFile),
				("Total", total.ToString()),
				("ChunkSize", chunkSize.ToString())]);

			// With no body bytes, no ContentLength is set and no request stream is opened.
			if(0 < total)
			{
				// write request stream:

				request.ContentLength = total;
				request.SendChunked = !settings.MultipartNoChunk;
				using(Stream dstream = request.GetRequestStream())
				{
					dstream.Write(prefixBytes, 0, prefixBytes.Length);

					// write the file:
					if(!string.IsNullOrEmpty(bodyFile))
					{
						// Counts completed reads so the wrapping exception reports how far the
						// upload got.
						int chunkCounter = 0;
						try
						{
							using(FileStream fileStream = new(bodyFile, FileMode.Open, FileAccess.Read))
							{
								byte[] buffer = new byte[chunkSize];
								int bytesRead;
								while(0 < (bytesRead = fileStream.Read(buffer, 0, buffer.Length)))
								{
									chunkCounter++;
									dstream.Write(buffer, 0, bytesRead);
								}
							}
						}
						catch(Exception ex) { throw new Exception(string.Format("Chunks: {0}", chunkCounter), ex); }
					}

					// The suffix is written even when no file was streamed.
					dstream.Write(suffixBytes, 0, suffixBytes.Length);
				}
			}

			// Request:
			System.Diagnostics.Stopwatch stopwatch = System.Diagnostics.Stopwatch.StartNew();
			RequestResponse result = new();
			try
			{
				using HttpWebResponse response = (HttpWebResponse)request.GetResponse();
				// Status codes that HttpWebRequest treats as errors arrive as a WebException
				// instead of returning here.
				result = ReadResponse(response);
			}
			catch(WebException ex)
			{
				log.Write("SendRequestWebException", ex);
				result.Exception = ex;
				// Protocol errors carry a response, and its body becomes the ErrorMessage.
				if(ex.Response is HttpWebResponse errorResponse)
				{
					result = ReadResponse(errorResponse);
					result.ErrorMessage = result.Body;
					result.StatusCode = errorResponse.StatusCode;
				}
				else
				{
					// Failures with no response, such as a timeout or name resolution error, are
					// reported as 503 ServiceUnavailable.
					result.ErrorMessage = ex.Message;
					result.StatusCode = HttpStatusCode.ServiceUnavailable;
				}
			}
			catch(Exception ex)
			{
				log.Write("SendRequestException", ex);
				result.Exception = ex;
				result.ErrorMessage = ex.Message;
			}
			finally
			{
				stopwatch.Stop();
			}

			// The stopwatch starts after the body is written, so TimeMs covers waiting for and
			// reading the reply, not the upload.
			result.TimeMs = (int)stopwatch.ElapsedMilliseconds;

			// set display format:
			string conType = (result.ContentType ?? "").ToLower();
			// Checked in order json, xml, htm; anything else, including a missing content type,
			// gives Raw.
			result.DisplayFormat = conType.Contains("json") ? DisplayFormatType.JSON : (conType.Contains("xml") ? DisplayFormatType.XML : (conType.Contains("htm") ? DisplayFormatType.HTML : (DisplayFormatType.Raw)));
			log.Write("RequestReply", [
				("ContentType", result.ContentType ?? ""),
				("DisplayFormat", result.DisplayFormat.ToString()),
				("Body", result.Body),
			]);
			log.Write("ReplyHeaders", result.Headers);
			log.Write("ReplyCookies", result.Cookies);

			return result;
		}

		/// <summary>
		/// Copies headers (null values become empty) and cookies by name, where a later cookie with
		/// the same name overwrites an earlier one, then reads the whole body as text.
		/// </summary>
		private static RequestResponse ReadResponse(HttpWebResponse response)
		{
			RequestResponse result = new();

			foreach(string key in response.Headers.AllKeys)
			{
				result.Headers[key] = response.Headers[key] ?? string.Empty;
			}

			foreach(Cookie cookie in response.Cookies)
			{
				result.Cookies[cookie.Name] = cookie.Value;
			}

			result.ContentType = response.ContentType;
			using(var dstream = response.GetResponseStream())
			{
				using(var sr = new StreamReader(dstream))
				{
					result.Body = sr.ReadToEnd();
					result.StatusCode = response.StatusCode;
				}
			}

			return result;
		}

		/// <summary>
		/// Get new tokens and expiration time from the url.
		/// </summary>
		/// <param name="url">Url of the response.</param>
		/// <param name="parameters">key1 = value1, etc.</param>
		/// <returns>Reply.</returns>
		public static string NewTokens(string url, IDictionary<string, string> parameters)
		{
			System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

			// Keys and values are joined without escaping, so they must already be form-safe.
			byte[] postData = System.Text.Encoding.UTF8.GetBytes(string.Join("&", parameters.Select(kvp => (kvp.Key + "=" + kvp.Value))));

			HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(url);
			request.Proxy = WebRequest.DefaultWebProxy;
			request.Method = "POST";
			request.ContentType = "application/x-www-form-urlencoded";
			// Length is taken from the UTF-8 byte array, not the character count.
			request.ContentLength = postData.Length;
			using(Stream dstream = request.GetRequestStream())
			{
				dstream.Write(postData, 0, postData.Length);
			}

			return Reply(request);
		}

		/// <summary>
		/// Returns the whole response body as a string; error statuses throw WebException from
		/// GetResponse.
		/// </summary>
		public static string Reply(HttpWebRequest request)
		{
			using(WebResponse response = request.GetResponse())
			{
				using(Stream dataStream = response.GetResponseStream())
				{
					using(StreamReader sr = new(dataStream))
					{
						return sr.ReadToEnd();
					}
				}
			}
		}
	}
}
