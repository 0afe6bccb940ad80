using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace ArchiveLink.MultiPart
{
    /// <summary>
    /// Builds a multipart/form-data body from file parts, one part per document component, for the
    /// POST forms of create and update.
    /// </summary>
    public class MultipartFormDataWriter
    {
        readonly List<HttpMultipartParser.FilePart> parts = new List<HttpMultipartParser.FilePart>();
        readonly string boundary = "----ArchiveLink" + Guid.NewGuid().ToString("N");

        /// <summary>
        /// A component without data file gives no part (null) and is left out.
        /// </summary>
        public void AddPart(HttpMultipartParser.FilePart part)
        {
            if (part != null) parts.Add(part);
        }

        /// <summary>
        /// Sets the request's multipart Content-Type with this writer's boundary and returns the
        /// whole body as a seekable stream at position 0.
        /// </summary>
        public Stream WriteTo(WebRequest request)
        {
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            var body = new MemoryStream();
            foreach (var part in parts)
            {
                var head = new StringBuilder();
                head.Append("--").Append(boundary).Append("\r\n");
                head.AppendFormat("Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\n", part.Name, part.FileName);
                if (!string.IsNullOrEmpty(part.ContentType)) head.Append("Content-Type: ").Append(part.ContentType).Append("\r\n");
                foreach (var header in part.Headers)
                    head.Append(header.Key).Append(": ").Append(header.Value).Append("\r\n");
                head.Append("\r\n");
                Write(body, head.ToString());
                part.Data.CopyTo(body);
                Write(body, "\r\n");
            }
            Write(body, "--" + boundary + "--\r\n");
            body.Seek(0, SeekOrigin.Begin);
            return body;
        }

        static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
