using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace EvlaNia.Actions.ExportToWebServer.WebServer
{
	public class HttpWrapper
	{
		public static string Post(string url, int timeoutSeconds, string contentType, byte[] bytes)
		{
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12; // To make it work with servers support Tls v1.2 only
			var request = (HttpWebRequest)WebRequest.Create(url);
			request.Proxy = WebRequest.DefaultWebProxy;
			request.Method = "POST";
			request.ContentType = contentType;
			request.ContentLength = bytes.Length;
			// Seconds are turned into the milliseconds the timeout takes, so a value of 0 times
			// out at once.
			request.Timeout = timeoutSeconds * 1000;
			using (Stream requestStream = request.GetRequestStream())
			{
				requestStream.Write(bytes, 0, bytes.Length);
			}
			return Reply(request);
		}

		public static string Post(string url, string accessToken, int timeoutSeconds, string jsonData, string fullFileName, string mimeType)
		{
			// A fresh GUID with no dashes serves as the boundary, so it will not occur in the part
			// text or the file.
			var boundary = Guid.NewGuid().ToString("N");
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12; // To make it work with servers support Tls v1.2 only
			var request = (HttpWebRequest)WebRequest.Create(url);
			request.Proxy = WebRequest.DefaultWebProxy;
			request.KeepAlive = true;
			request.Method = "POST";
			request.ContentType = "multipart/form-data; boundary=" + boundary;
			request.AllowWriteStreamBuffering = false; // When this property is set to true, a copy of the data sent to the server is saved in memory regardless of whether the ContentLength has been set. This buffering of data allows an authenticated request to be successfully redirected if required by the server.
			// With buffering off and no ContentLength, chunked transfer is needed so the file can
			// stream without its size being known.
			request.SendChunked = true;
			request.Timeout = timeoutSeconds * 1000;
			request.Headers["Authorization"] = "Bearer " + accessToken;

			var fileName = Escape(Path.GetFileName(fullFileName));
			var data =
				"--" + boundary + "\r\n" +
				"Content-Disposition: form-data; name=\"data\"\r\n" +
				"Content-Type: application/json\r\n\r\n" +
				jsonData + "\r\n" +

				"--" + boundary + "\r\n" +
				"Content-Disposition: form-data; name=\"document\"; filename=\"" + fileName + "\"\r\n" +
				"Content-Type: " + mimeType + "\r\n\r\n";

			var trailer = "\r\n--" + boundary + "--\r\n";

			using (Stream stream = request.GetRequestStream())
			using (var writer = new StreamWriter(stream))
			{
				writer.Write(data);
				// Flush so the header text reaches the stream before the raw file bytes are
				// written past the writer.
				writer.Flush();

				var chunks = 0;
				try
				{
					using (var fileStream = new FileStream(fullFileName, FileMode.Open, FileAccess.Read))
					{
						var buffer = new Byte[1048576]; // 1 MB

						int bytesRead;
						while (0 < (bytesRead = fileStream.Read(buffer, 0, buffer.Length)))
						{
							chunks++;
							stream.Write(buffer, 0, bytesRead);
						}
					}
				}
				catch (Exception e)
				{
					// The chunk count tells how many 1 MB blocks were sent before reading or
					// sending failed.
					throw new Exception(string.Format("Chunks: {0}", chunks), e);
				}

				// The trailer goes through the writer, and disposing the writer flushes it before
				// the request stream closes.
				writer.Write(trailer);
			}

			return Reply(request);
		}
		// https://tools.ietf.org/html/rfc7578
		public static string PostFile(string url, string userName, string password, int timeoutSeconds, string fileKey, string fullFileName, string mimeType, IDictionary<string, string> indexData)
		{
			var boundary = Guid.NewGuid().ToString("N");
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12; // To make it work with servers support Tls v1.2 only
			var request = (HttpWebRequest)WebRequest.Create(url);
			request.Proxy = WebRequest.DefaultWebProxy;
			request.KeepAlive = true;
			request.Method = "POST";
			request.ContentType = "multipart/form-data; boundary=" + boundary;
			request.AllowWriteStreamBuffering = false; // When this property is set to true, a copy of the data sent to the server is saved in memory regardless of whether the ContentLength has been set. This buffering of data allows an authenticated request to be successfully redirected if required by the server.
			// Chunked mode is off here because the length is known in advance, and with buffering
			// off that length must be set before the stream is opened.
			request.SendChunked = false;
			request.Timeout = timeoutSeconds * 1000;
			// Basic credentials are "user:password" as ISO-8859-1 bytes, Base64-encoded.
			request.Headers["Authorization"] = "Basic " + Convert.ToBase64String(System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(userName + ":" + password));
			
			var fileName = Escape(Path.GetFileName(fullFileName));
			var data = string.Empty;
			// Each index entry becomes its own text part, and the order follows the dictionary's
			// enumeration.
			foreach (var indexDataEntry in indexData)
			{
				data +=
					"--" + boundary + "\r\n" +
					"Content-Disposition: form-data; name=\"" + Escape(indexDataEntry.Key) + "\"\r\n" +
					"\r\n" +
					indexDataEntry.Value + "\r\n";
			}
			data +=
				"--" + boundary + "\r\n" +
				"Content-Disposition: form-data; name=\"" + Escape(fileKey) + "\"; filename=\"" + fileName + "\"\r\n" +
				"Content-Type: " + mimeType + "\r\n\r\n";
			var trailer = "\r\n--" + boundary + "--\r\n";

			var fileSize = new FileInfo(fullFileName).Length;
			// ContentLength must equal the exact bytes sent, so the header text is counted in
			// UTF-8, which StreamWriter writes by default without a byte-order mark. For example,
			// 300 bytes of parts, a 2 MB file and a 38-byte trailer give 2,097,490.
			request.ContentLength = System.Text.Encoding.UTF8.GetByteCount(data) + fileSize + System.Text.Encoding.UTF8.GetByteCount(trailer);

			using (Stream stream = request.GetRequestStream())
			using (var writer = new StreamWriter(stream))
			{
				writer.Write(data);
				writer.Flush();

				var chunks = 0;
				try
				{
					using (var fileStream = new FileStream(fullFileName, FileMode.Open, FileAccess.Read))
					{
						var buffer = new Byte[1048576]; // 1 MB

						int bytesRead;
						while (0 < (bytesRead = fileStream.Read(buffer, 0, buffer.Length)))
						{
							chunks++;
							stream.Write(buffer, 0, bytesRead);
						}
					}
				}
				catch (Exception e)
				{
					throw new Exception(string.Format("Chunks: {0}", chunks), e);
				}

				writer.Write(trailer);
			}

			return Reply(request);
		}

		/// <summary>
		/// Quotes and control characters are escaped in JSON style, so a value cannot break out of
		/// a quoted header or a part.
		/// </summary>
		static string Escape(string value)
		{
			// See json.org for ECMA-404
			return value
				.Replace("\\", "\\\\")
				.Replace("\"", "\\\"")
				.Replace("/", "\\/")
				.Replace("\b", "\\b")
				.Replace("\f", "\\f")
				.Replace("\n", "\\n")
				.Replace("\r", "\\r")
				.Replace("\t", "\\t")
				;
		}
		/// <summary>
		/// A non-success status makes GetResponse throw a WebException, so only success bodies are
		/// returned.
		/// </summary>
		static string Reply(HttpWebRequest request)
		{
			using (WebResponse response = request.GetResponse())
			using (Stream responseStream = response.GetResponseStream())
			using (var responseReader = new StreamReader(responseStream))
			{
				return responseReader.ReadToEnd();
			}
		}
	}
}
