// Stand-in for an SAP content server (the HTTP ArchiveLink protocol: serverInfo, create, update,
// append, get, docGet, info, delete, putCert), bound to 127.0.0.1. Documents are folders
// <store>/<contRep>/<docId>, components are files in them with a ".meta" file beside each
// (content type, created, modified). putCert keeps a repository's client certificate, and signed
// requests (secKey) to it are verified against that certificate. Start: ContentServer.exe <port> <store folder> <contRep>[,<contRep>...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.X509;
using System.Text;
using System.Threading;
using System.Web;

namespace ContentServer
{
    public class ContentServer
    {
        readonly HttpListener listener = new HttpListener();
        readonly string store;
        readonly string[] repositories;

        public ContentServer(int port, string storeFolder, params string[] contReps)
        {
            store = storeFolder;
            repositories = contReps;
            Url = "http://127.0.0.1:" + port + "/archive";
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        /// <summary>The server's script URL, e.g. http://127.0.0.1:8090/archive</summary>
        public string Url { get; }

        public static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: ContentServer.exe <port> <store folder> <contRep>[,<contRep>...]");
                Environment.Exit(2);
            }
            var server = new ContentServer(int.Parse(args[0]), args[1], args[2].Split(','));
            server.Start();
            Console.WriteLine("content server listening on " + server.Url);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            Directory.CreateDirectory(store);
            listener.Start();
            listener.BeginGetContext(Accept, null);
        }

        public void Stop() { listener.Close(); }

        void Accept(IAsyncResult ar)
        {
            HttpListenerContext context;
            try { context = listener.EndGetContext(ar); listener.BeginGetContext(Accept, null); }
            catch (Exception) { return; }   // listener closed
            ThreadPool.QueueUserWorkItem(_ => Handle(context));
        }

        class Failure : Exception
        {
            public Failure(int status, string message) : base(message) { Status = status; }
            public int Status { get; }
        }

        void Handle(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                string query = context.Request.Url.Query.TrimStart('?');
                string command = query.Split('&')[0];
                var q = HttpUtility.ParseQueryString(query);
                string method = context.Request.HttpMethod;
                if (command == "serverInfo") ServerInfo(q, response);
                else
                {
                    string contRep = q["contRep"];
                    if (!repositories.Contains(contRep)) throw new Failure(404, "unknown content repository " + contRep);
                    if (q["secKey"] != null) CheckSignature(contRep, method, q);
                    if (command == "putCert" && method == "PUT") PutCert(contRep, context.Request, response);
                    else
                    {
                        string doc = Path.Combine(store, contRep, Name(q["docId"]));
                        string compId = q["compId"];
                        if (command == "create" && method == "PUT") Create(doc, compId, context.Request, response);
                        else if (command == "create" && method == "POST") Create(doc, null, context.Request, response);
                        else if (command == "update" && (method == "PUT" || method == "POST")) Update(doc, method == "PUT" ? compId : null, context.Request, response);
                        else if (command == "append" && method == "PUT") Append(doc, compId, context.Request, response);
                        else if (command == "get" && method == "GET") Get(doc, compId, response);
                        else if (command == "docGet" && method == "GET") Multipart(doc, null, true, response);
                        else if (command == "info" && method == "GET") Multipart(doc, compId, false, response);
                        else if (command == "delete" && (method == "GET" || method == "DELETE")) Delete(doc, response);
                        else throw new Failure(400, "unknown command " + method + " " + command);
                    }
                }
            }
            catch (Failure f)
            {
                response.StatusCode = f.Status;
                response.Headers["X-ErrorDescription"] = f.Message;
                response.ContentLength64 = 0;
            }
            catch (Exception e)
            {
                response.StatusCode = 500;
                response.Headers["X-ErrorDescription"] = e.Message.Replace("\r", " ").Replace("\n", " ");
                response.ContentLength64 = 0;
            }
            response.Close();
        }

        /// <summary>Document and component ids become file names: no path characters allowed.</summary>
        static string Name(string id)
        {
            if (string.IsNullOrEmpty(id) || id.IndexOfAny(new[] { '/', '\\' }) >= 0 || id.StartsWith(".") || id.EndsWith(".meta"))
                throw new Failure(400, "invalid id '" + id + "'");
            return id;
        }

        void ServerInfo(System.Collections.Specialized.NameValueCollection q, HttpListenerResponse response)
        {
            var text = new StringBuilder("serverStatus=running;pVersion=0047;\r\n");
            foreach (string rep in repositories.Where(r => q["contRep"] == null || q["contRep"] == r))
                text.Append("contRep=").Append(rep).Append(";contRepStatus=running;pVersion=0047;\r\n");
            Send(response, 200, "text/plain", Encoding.ASCII.GetBytes(text.ToString()));
        }

        /// <summary>The body is a PKCS#7 message signed with the client certificate it carries; that certificate is kept for the repository.</summary>
        void PutCert(string contRep, HttpListenerRequest request, HttpListenerResponse response)
        {
            X509Certificate certificate = null;
            try
            {
                var cms = new CmsSignedData(Body(request));
                foreach (SignerInformation signer in cms.GetSignerInfos().GetSigners())
                    foreach (X509Certificate c in cms.GetCertificates("Collection").GetMatches(signer.SignerID))
                        if (signer.Verify(c)) certificate = c;
            }
            catch (Exception e) { throw new Failure(400, "no PKCS#7 signed data: " + e.Message); }
            if (certificate == null) throw new Failure(400, "the signed data carries no certificate that verifies it");
            File.WriteAllBytes(Path.Combine(store, contRep + ".cer"), certificate.GetEncoded());
            Send(response, 200, null, new byte[0]);
        }

        /// <summary>
        /// secKey is a detached signature over the escaped values of contRep, docId, compId (not on
        /// POST), accessMode, docProt, authId and expiration, as far as the request carries them.
        /// </summary>
        void CheckSignature(string contRep, string method, System.Collections.Specialized.NameValueCollection q)
        {
            string file = Path.Combine(store, contRep + ".cer");
            if (!File.Exists(file)) throw new Failure(401, "no certificate known for " + contRep);
            if (string.CompareOrdinal(q["expiration"] ?? "", DateTime.UtcNow.ToString("yyyyMMddHHmmss")) < 0) throw new Failure(401, "signature expired");
            string text = string.Concat(new[] { "contRep", "docId", "compId", "accessMode", "docProt", "authId", "expiration" }
                .Where(k => q[k] != null && !(k == "compId" && method == "POST")).Select(k => Escape(q[k])));
            bool valid;
            try
            {
                var cms = new CmsSignedData(new CmsProcessableByteArray(Encoding.ASCII.GetBytes(text)), Convert.FromBase64String(q["secKey"]));
                X509Certificate certificate = new X509CertificateParser().ReadCertificate(File.ReadAllBytes(file));
                valid = cms.GetSignerInfos().GetSigners().Cast<SignerInformation>().Any(s => s.Verify(certificate));
            }
            catch (Exception) { valid = false; }
            if (!valid) throw new Failure(401, "signature does not verify");
        }

        /// <summary>URL encoding with upper-case hex, as the client signs the values.</summary>
        static string Escape(string value)
        {
            char[] c = HttpUtility.UrlEncode(value, Encoding.UTF8).ToCharArray();
            for (int i = 0; i < c.Length - 2; i++)
                if (c[i] == '%') { c[i + 1] = char.ToUpper(c[i + 1]); c[i + 2] = char.ToUpper(c[i + 2]); }
            return new string(c);
        }

        void Create(string doc, string compId, HttpListenerRequest request, HttpListenerResponse response)
        {
            if (Directory.Exists(doc)) throw new Failure(403, "document already exists");
            var parts = Parts(compId, request);
            Directory.CreateDirectory(doc);
            foreach (var part in parts) Write(doc, part.Item1, part.Item2, part.Item3, false);
            Send(response, 201, null, new byte[0]);
        }

        void Update(string doc, string compId, HttpListenerRequest request, HttpListenerResponse response)
        {
            if (!Directory.Exists(doc)) throw new Failure(404, "document not found");
            foreach (var part in Parts(compId, request)) Write(doc, part.Item1, part.Item2, part.Item3, false);
            Send(response, 200, null, new byte[0]);
        }

        void Append(string doc, string compId, HttpListenerRequest request, HttpListenerResponse response)
        {
            if (!File.Exists(Path.Combine(doc, Name(compId)))) throw new Failure(404, "component not found");
            Write(doc, compId, null, Body(request), true);
            Send(response, 200, null, new byte[0]);
        }

        void Get(string doc, string compId, HttpListenerResponse response)
        {
            string file = Path.Combine(doc, Name(compId));
            if (!File.Exists(file)) throw new Failure(404, "component not found");
            string[] meta = File.ReadAllLines(file + ".meta");
            response.Headers["X-compId"] = compId;
            response.Headers["X-compDateC"] = meta[1].Split(' ')[0];
            response.Headers["X-compTimeC"] = meta[1].Split(' ')[1];
            Send(response, 200, meta[0], File.ReadAllBytes(file));
        }

        /// <summary>docGet sends every component with its data, info only their headers (one or all).</summary>
        void Multipart(string doc, string compId, bool withData, HttpListenerResponse response)
        {
            if (!Directory.Exists(doc)) throw new Failure(404, "document not found");
            var comps = Directory.GetFiles(doc).Where(f => !f.EndsWith(".meta")).Select(Path.GetFileName).OrderBy(n => n).ToList();
            if (compId != null)
            {
                if (!comps.Contains(Name(compId))) throw new Failure(404, "component not found");
                comps = new List<string> { compId };
            }
            string boundary = "KEYDATA" + Guid.NewGuid().ToString("N");
            var body = new MemoryStream();
            string created = null, modified = null;
            foreach (string comp in comps)
            {
                string[] meta = File.ReadAllLines(Path.Combine(doc, comp + ".meta"));
                byte[] data = File.ReadAllBytes(Path.Combine(doc, comp));
                if (created == null || string.CompareOrdinal(meta[1], created) < 0) created = meta[1];
                if (modified == null || string.CompareOrdinal(meta[2], modified) > 0) modified = meta[2];
                string head = "--" + boundary + "\r\nX-compId: " + HttpUtility.UrlEncode(comp) + "\r\nContent-Type: " + meta[0]
                    + "\r\nContent-Length: " + (withData ? data.Length : 0) + "\r\nX-Content-Length: " + data.Length
                    + "\r\nX-compDateC: " + meta[1].Split(' ')[0] + "\r\nX-compTimeC: " + meta[1].Split(' ')[1]
                    + "\r\nX-compDateM: " + meta[2].Split(' ')[0] + "\r\nX-compTimeM: " + meta[2].Split(' ')[1]
                    + "\r\nX-compStatus: online\r\n\r\n";
                Write(body, head);
                if (withData) body.Write(data, 0, data.Length);
                Write(body, "\r\n");
            }
            Write(body, "--" + boundary + "--\r\n");
            if (created != null)
            {
                response.Headers["X-dateC"] = created.Split(' ')[0]; response.Headers["X-timeC"] = created.Split(' ')[1];
                response.Headers["X-dateM"] = modified.Split(' ')[0]; response.Headers["X-timeM"] = modified.Split(' ')[1];
            }
            response.Headers["X-numberComps"] = comps.Count.ToString();
            Send(response, 200, "multipart/form-data; boundary=" + boundary, body.ToArray());
        }

        void Delete(string doc, HttpListenerResponse response)
        {
            if (!Directory.Exists(doc)) throw new Failure(404, "document not found");
            Directory.Delete(doc, true);
            Send(response, 200, null, new byte[0]);
        }

        /// <summary>A PUT carries one component (compId from the query), a POST a multipart body with one part per component.</summary>
        static List<Tuple<string, string, byte[]>> Parts(string compId, HttpListenerRequest request)
        {
            var parts = new List<Tuple<string, string, byte[]>>();
            if (compId != null)
            {
                parts.Add(Tuple.Create(Name(compId), request.ContentType ?? "application/octet-stream", Body(request)));
                return parts;
            }
            foreach (var part in new HttpMultipartParser.MultipartFormDataParser(new MemoryStream(Body(request))).Files)
            {
                string id;
                if (!part.Headers.TryGetValue("x-compid", out id)) id = part.Name;
                var data = new MemoryStream();
                part.Data.CopyTo(data);
                parts.Add(Tuple.Create(Name(HttpUtility.UrlDecode(id)), part.ContentType ?? "application/octet-stream", data.ToArray()));
            }
            if (parts.Count == 0) throw new Failure(400, "no component in the request");
            return parts;
        }

        static void Write(string doc, string compId, string contentType, byte[] data, bool append)
        {
            string file = Path.Combine(doc, compId), now = DateTime.UtcNow.ToString("yyyyMMdd HHmmss");
            string[] meta = File.Exists(file + ".meta") ? File.ReadAllLines(file + ".meta") : new[] { contentType, now, now };
            if (contentType != null) meta[0] = contentType;
            meta[2] = now;
            using (var fs = new FileStream(file, append ? FileMode.Append : FileMode.Create)) fs.Write(data, 0, data.Length);
            File.WriteAllLines(file + ".meta", meta);
        }

        static byte[] Body(HttpListenerRequest request)
        {
            var body = new MemoryStream();
            request.InputStream.CopyTo(body);
            return body.ToArray();
        }

        static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        static void Send(HttpListenerResponse response, int status, string contentType, byte[] body)
        {
            response.StatusCode = status;
            if (contentType != null) response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
