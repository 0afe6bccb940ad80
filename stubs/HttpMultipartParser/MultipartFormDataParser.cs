// Stand-in for the HttpMultipartParser library (namespace HttpMultipartParser): FilePart and
// MultipartFormDataParser, which reads a whole multipart body (boundary taken from its first line).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace HttpMultipartParser
{
    public class FilePart
    {
        public FilePart(string name, string fileName, Stream data, Dictionary<string, string> headers, string contentType)
        {
            Name = name; FileName = fileName; Data = data; Headers = headers; ContentType = contentType;
        }
        public string Name { get; }
        public string FileName { get; }
        public Stream Data { get; }
        /// <summary>The part's headers, names in lower case.</summary>
        public Dictionary<string, string> Headers { get; }
        public string ContentType { get; }
    }

    public class MultipartFormDataParser
    {
        public MultipartFormDataParser(Stream stream)
        {
            Files = new List<FilePart>();
            if (stream == null) return;
            var buffer = new MemoryStream();
            stream.CopyTo(buffer);
            stream.Close();
            Parse(buffer.ToArray());
        }

        public List<FilePart> Files { get; }

        void Parse(byte[] body)
        {
            int lineEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n"), 0);
            if (lineEnd < 2 || body[0] != '-' || body[1] != '-') return;
            byte[] delimiter = Encoding.ASCII.GetBytes("\r\n" + Encoding.ASCII.GetString(body, 0, lineEnd));
            int pos = lineEnd + 2;
            while (pos < body.Length)
            {
                int headerEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), pos - 2);
                if (headerEnd < 0) throw new InvalidDataException("multipart part without header end");
                var headers = new Dictionary<string, string>();
                foreach (string line in Encoding.UTF8.GetString(body, pos, Math.Max(0, headerEnd - pos)).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int colon = line.IndexOf(':');
                    if (colon > 0) headers[line.Substring(0, colon).Trim().ToLowerInvariant()] = line.Substring(colon + 1).Trim();
                }
                int dataStart = headerEnd + 4;
                int dataEnd = IndexOf(body, delimiter, dataStart - 2);
                if (dataEnd < 0) throw new InvalidDataException("multipart body without closing boundary");
                if (dataEnd < dataStart) dataStart = dataEnd;   // empty part: its delimiter follows the blank line directly

                string disposition, contentType;
                headers.TryGetValue("content-disposition", out disposition);
                headers.TryGetValue("content-type", out contentType);
                var data = new MemoryStream(body, dataStart, dataEnd - dataStart, false);
                Files.Add(new FilePart(Parameter(disposition, "name"), Parameter(disposition, "filename"), data, headers, contentType));

                pos = dataEnd + delimiter.Length;
                if (pos + 1 < body.Length && body[pos] == '-' && body[pos + 1] == '-') break;   // closing delimiter
                pos += 2;
            }
        }

        static string Parameter(string header, string name)
        {
            if (header == null) return null;
            foreach (string p in header.Split(';'))
            {
                string[] kv = p.Trim().Split(new[] { '=' }, 2);
                if (kv.Length == 2 && kv[0].Trim().Equals(name, StringComparison.OrdinalIgnoreCase)) return kv[1].Trim().Trim('"');
            }
            return null;
        }

        static int IndexOf(byte[] data, byte[] pattern, int start)
        {
            for (int i = Math.Max(0, start); i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j]) j++;
                if (j == pattern.Length) return i;
            }
            return -1;
        }
    }
}
