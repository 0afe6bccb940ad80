// Stand-in for the web targets the exports send to and that cannot be had here (a REST API, a webhook
// receiver, a web server): an HTTP server bound to 127.0.0.1 that keeps every request that arrives
// (method, path and query, headers, body) and answers with the reply set for the path it starts with
// (by default 200 and an empty JSON object). With a folder, each request is also written there as
// <n>.txt (request line and headers) and <n>.body. Start: HttpReceiver.exe <port> [<folder>]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace HttpReceiver
{
    public class HttpReceiver
    {
        readonly LoopbackHttpServer server;
        readonly string folder;
        readonly List<ReceivedRequest> received = new List<ReceivedRequest>();
        readonly List<(string Path, int Status, string Body, string ContentType)> replies = new List<(string, int, string, string)>();

        public HttpReceiver(int port, string folder = null)
        {
            this.folder = folder;
            server = new LoopbackHttpServer(port, Handle);
        }

        /// <summary>The server's address, e.g. http://127.0.0.1:8091/</summary>
        public string Url => server.Url;

        /// <summary>The requests that arrived, oldest first.</summary>
        public ReceivedRequest[] Received { get { lock (received) return received.ToArray(); } }

        /// <summary>Answers requests whose path starts with pathPrefix (the longest prefix set wins).</summary>
        public void Reply(string pathPrefix, int status, string body, string contentType = "application/json")
        {
            lock (replies) replies.Add((pathPrefix, status, body, contentType));
        }

        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: HttpReceiver.exe <port> [<folder>]");
                Environment.Exit(2);
            }
            var server = new HttpReceiver(int.Parse(args[0]), args.Length > 1 ? args[1] : null);
            server.Start();
            Console.WriteLine("HTTP receiver listening on " + server.Url);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            if (folder != null) Directory.CreateDirectory(folder);
            server.Start();
        }

        public void Stop() { server.Stop(); }

        Reply Handle(ReceivedRequest item)
        {
            int n;
            lock (received) { received.Add(item); n = received.Count; }
            if (folder != null)
            {
                var head = new StringBuilder(item.Method + " " + item.Path + item.Query + "\n");
                foreach (string key in item.Headers) head.Append(key + ": " + item.Headers[key] + "\n");
                File.WriteAllText(Path.Combine(folder, n + ".txt"), head.ToString());
                File.WriteAllBytes(Path.Combine(folder, n + ".body"), item.Body);
            }

            (string Path, int Status, string Body, string ContentType) reply;
            lock (replies)
                reply = replies.Where(r => item.Path.StartsWith(r.Path, StringComparison.Ordinal))
                               .OrderByDescending(r => r.Path.Length).FirstOrDefault();
            if (reply.Path == null) reply = ("/", 200, "{}", "application/json");
            return new Reply(reply.Status, reply.ContentType, reply.Body);
        }
    }
}
