// Stand-in for the SMTP server the email export sends to: a plain SMTP server bound to 127.0.0.1
// (HELO/EHLO, AUTH PLAIN and LOGIN, MAIL, RCPT, DATA, RSET, NOOP, QUIT; no TLS) that keeps each
// message as it arrived, with its envelope. With a user set, AUTH must name that user and password
// and mail is refused before it; recipients listed as refused get 550. With a folder, each message
// is also written there as <n>.eml. Start: SmtpReceiver.exe <port> [<folder>]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpReceiver
{
    public class ReceivedMessage
    {
        public string From;
        public List<string> To = new List<string>();
        public string Data;
    }

    public class SmtpReceiver
    {
        readonly TcpListener listener;
        readonly string folder;
        readonly List<ReceivedMessage> received = new List<ReceivedMessage>();

        public SmtpReceiver(int port, string folder = null)
        {
            this.folder = folder;
            Port = port;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port { get; }

        /// <summary>When set, clients must sign in with these before MAIL.</summary>
        public string UserName, Password;

        /// <summary>Recipients answered with 550.</summary>
        public readonly HashSet<string> RefusedRecipients = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The messages that arrived, oldest first.</summary>
        public ReceivedMessage[] Received { get { lock (received) return received.ToArray(); } }

        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: SmtpReceiver.exe <port> [<folder>]");
                Environment.Exit(2);
            }
            var server = new SmtpReceiver(int.Parse(args[0]), args.Length > 1 ? args[1] : null);
            server.Start();
            Console.WriteLine("SMTP receiver listening on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            if (folder != null) Directory.CreateDirectory(folder);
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
            new Thread(() =>
            {
                try { using (client) Session(client.GetStream()); }
                catch (Exception ex) { Console.Error.WriteLine("SmtpReceiver: " + ex.Message); }
            }) { IsBackground = true }.Start();
        }

        void Session(Stream stream)
        {
            var reader = new StreamReader(stream, new UTF8Encoding(false));
            var writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
            bool signedIn = UserName == null;
            ReceivedMessage message = null;
            writer.WriteLine("220 127.0.0.1 SmtpReceiver ready");
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string verb = (line.Length >= 4 ? line.Substring(0, 4) : line).ToUpperInvariant();
                string rest = line.Length > 5 ? line.Substring(5).Trim() : "";
                switch (verb)
                {
                    case "HELO":
                        writer.WriteLine("250 127.0.0.1");
                        break;
                    case "EHLO":
                        writer.WriteLine("250-127.0.0.1");
                        writer.WriteLine("250-8BITMIME");
                        writer.WriteLine("250 AUTH PLAIN LOGIN");
                        break;
                    case "AUTH":
                        signedIn = Authenticate(rest, reader, writer);
                        writer.WriteLine(signedIn ? "235 Authentication successful" : "535 Authentication failed");
                        break;
                    case "MAIL":
                        if (!signedIn) { writer.WriteLine("530 Authentication required"); break; }
                        message = new ReceivedMessage { From = Address(rest) };
                        writer.WriteLine("250 OK");
                        break;
                    case "RCPT":
                        if (message == null) { writer.WriteLine("503 MAIL first"); break; }
                        string to = Address(rest);
                        if (RefusedRecipients.Contains(to)) { writer.WriteLine("550 Mailbox unavailable: " + to); break; }
                        message.To.Add(to);
                        writer.WriteLine("250 OK");
                        break;
                    case "DATA":
                        if (message == null || message.To.Count == 0) { writer.WriteLine("503 RCPT first"); break; }
                        writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        var data = new StringBuilder();
                        while ((line = reader.ReadLine()) != null && line != ".")
                            data.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                        message.Data = data.ToString();
                        int n;
                        lock (received) { received.Add(message); n = received.Count; }
                        if (folder != null) File.WriteAllText(Path.Combine(folder, n + ".eml"), message.Data);
                        message = null;
                        writer.WriteLine("250 OK: queued as " + n);
                        break;
                    case "RSET":
                        message = null;
                        writer.WriteLine("250 OK");
                        break;
                    case "NOOP":
                        writer.WriteLine("250 OK");
                        break;
                    case "QUIT":
                        writer.WriteLine("221 Bye");
                        return;
                    default:
                        writer.WriteLine("502 Command not implemented");
                        break;
                }
            }
        }

        bool Authenticate(string args, TextReader reader, TextWriter writer)
        {
            string[] parts = args.Split(new[] { ' ' }, 2);
            string user, password;
            if (parts[0].Equals("PLAIN", StringComparison.OrdinalIgnoreCase))
            {
                string b64 = parts.Length > 1 ? parts[1] : Ask(writer, reader, "");
                string[] fields = Encoding.UTF8.GetString(Convert.FromBase64String(b64)).Split('\0');
                user = fields.Length > 1 ? fields[1] : "";
                password = fields.Length > 2 ? fields[2] : "";
            }
            else if (parts[0].Equals("LOGIN", StringComparison.OrdinalIgnoreCase))
            {
                user = parts.Length > 1 ? Decode(parts[1]) : Decode(Ask(writer, reader, "VXNlcm5hbWU6"));
                password = Decode(Ask(writer, reader, "UGFzc3dvcmQ6"));
            }
            else
                return false;
            return UserName == null || (user == UserName && password == Password);
        }

        static string Ask(TextWriter writer, TextReader reader, string challenge)
        {
            writer.WriteLine("334 " + challenge);
            return reader.ReadLine() ?? "";
        }

        static string Decode(string b64) => Encoding.UTF8.GetString(Convert.FromBase64String(b64.Trim()));

        static string Address(string arg)
        {
            int start = arg.IndexOf('<'), end = arg.IndexOf('>');
            return start >= 0 && end > start ? arg.Substring(start + 1, end - start - 1) : arg.Substring(arg.IndexOf(':') + 1).Trim();
        }
    }
}
