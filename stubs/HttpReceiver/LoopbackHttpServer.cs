// The HTTP side of the web stand-ins: a plain HTTP/1.1 server bound to 127.0.0.1 (keep-alive,
// Content-Length and chunked bodies, "Expect: 100-continue"), handing each request to a handler;
// with a tunnel certificate it also takes CONNECT, as an HTTPS proxy, and serves the tunnel over TLS.
// HttpListener is not used because the exports post some requests with no body and no
// Content-Length, which HttpListener refuses (411) and a real server takes as an empty body.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Web;

namespace HttpReceiver
{
    public class ReceivedRequest
    {
        public string Method;
        public string Path;
        public string Query;
        public NameValueCollection Headers;
        public byte[] Body;
        public string BodyText => Encoding.UTF8.GetString(Body);
        public NameValueCollection QueryString => HttpUtility.ParseQueryString(Query ?? "");
    }

    public class Reply
    {
        public int Status = 200;
        public string ContentType = "application/json";
        public byte[] Body = new byte[0];
        /// <summary>Further response headers, e.g. WWW-Authenticate.</summary>
        public NameValueCollection Headers = new NameValueCollection();

        public Reply(int status, string contentType, string body)
        {
            Status = status;
            ContentType = contentType;
            Body = Encoding.UTF8.GetBytes(body ?? "");
        }
    }

    public class LoopbackHttpServer
    {
        readonly TcpListener listener;
        readonly Func<ReceivedRequest, Reply> handle;

        public LoopbackHttpServer(int port, Func<ReceivedRequest, Reply> handle)
        {
            this.handle = handle;
            Url = "http://127.0.0.1:" + port + "/";
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public string Url { get; }

        /// <summary>With a certificate, the server also acts as an HTTPS proxy for its clients: a CONNECT
        /// is answered at once and the tunnel is served here over TLS with this certificate.</summary>
        public X509Certificate2 TunnelCertificate { get; set; }

        public void Start()
        {
            listener.Start();
            listener.BeginAcceptTcpClient(Accept, null);
        }

        public void Stop() { listener.Stop(); }

        void Accept(IAsyncResult ar)
        {
            TcpClient client;
            try
            {
                client = listener.EndAcceptTcpClient(ar);
                listener.BeginAcceptTcpClient(Accept, null);
            }
            catch (Exception) { return; }   // stopped
            new Thread(() => { try { using (client) Serve(client.GetStream()); } catch (Exception) { } }) { IsBackground = true }.Start();
        }

        void Serve(Stream stream)
        {
            while (true)
            {
                string requestLine = Line(stream);
                if (string.IsNullOrEmpty(requestLine)) return;
                var headers = new NameValueCollection(StringComparer.OrdinalIgnoreCase);
                for (string line; !string.IsNullOrEmpty(line = Line(stream));)
                    headers[line.Substring(0, line.IndexOf(':'))] = line.Substring(line.IndexOf(':') + 1).Trim();
                if ((headers["Expect"] ?? "").Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                    Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                var body = new MemoryStream();
                if ((headers["Transfer-Encoding"] ?? "").Contains("chunked"))
                {
                    for (int size; (size = Convert.ToInt32(Line(stream).Split(';')[0].Trim(), 16)) > 0; Line(stream))
                        Copy(stream, body, size);
                    while (Line(stream).Length > 0) { }   // trailer up to the blank line
                }
                else if (headers["Content-Length"] != null)
                    Copy(stream, body, int.Parse(headers["Content-Length"]));

                string[] parts = requestLine.Split(' ');
                if (parts[0] == "CONNECT" && TunnelCertificate != null)
                {
                    Write(stream, "HTTP/1.1 200 Connection established\r\n\r\n");
                    using (var tls = new SslStream(stream))
                    {
                        tls.AuthenticateAsServer(TunnelCertificate, false, SslProtocols.Tls12, false);
                        Serve(tls);
                    }
                    return;
                }
                int question = parts[1].IndexOf('?');
                var request = new ReceivedRequest
                {
                    Method = parts[0],
                    Path = Uri.UnescapeDataString(question < 0 ? parts[1] : parts[1].Substring(0, question)),
                    Query = question < 0 ? "" : parts[1].Substring(question),
                    Headers = headers,
                    Body = body.ToArray()
                };
                Reply reply;
                try { reply = handle(request); }
                catch (Exception ex) { reply = new Reply(500, "text/plain", ex.Message); }
                var head = new StringBuilder("HTTP/1.1 " + reply.Status + " " + ((HttpStatusCode)reply.Status) + "\r\nContent-Type: " + reply.ContentType +
                                             "\r\nContent-Length: " + reply.Body.Length + "\r\n");
                foreach (string name in reply.Headers) head.Append(name + ": " + reply.Headers[name] + "\r\n");
                Write(stream, head + "\r\n");
                stream.Write(reply.Body, 0, reply.Body.Length);
                if ((headers["Connection"] ?? "").Equals("close", StringComparison.OrdinalIgnoreCase)) return;
            }
        }

        static void Write(Stream stream, string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        static string Line(Stream stream)
        {
            var line = new StringBuilder();
            for (int c; (c = stream.ReadByte()) >= 0 && c != '\n';)
                if (c != '\r') line.Append((char)c);
            return line.ToString();
        }

        static void Copy(Stream from, Stream to, int count)
        {
            var buffer = new byte[8192];
            for (int read; count > 0 && (read = from.Read(buffer, 0, Math.Min(buffer.Length, count))) > 0; count -= read)
                to.Write(buffer, 0, read);
        }
    }
}
