// Stand-in for Rebex's logging (Rebex.LogWriter, Rebex.FileLogWriter, Rebex.LogLevel):
// writes the session's communication lines to a text file.
using System;
using System.IO;
using System.Text;

namespace Rebex
{
    public enum LogLevel
    {
        Verbose = 0,
        Debug = 10,
        Info = 20,
        Error = 40,
        Off = 100
    }

    public abstract class LogWriter
    {
        public LogLevel Level { get; set; } = LogLevel.Info;

        public abstract void Write(LogLevel level, Type objectType, int objectId, string area, string message);

        internal void Write(LogLevel level, object source, string area, string message)
        {
            if (level >= Level && Level != LogLevel.Off)
                Write(level, source?.GetType(), source == null ? 0 : source.GetHashCode(), area, message);
        }
    }

    public class FileLogWriter : LogWriter, IDisposable
    {
        private readonly object m_Lock = new object();
        private StreamWriter m_Writer;

        public string FilePath { get; }

        public FileLogWriter(string path, LogLevel level)
        {
            FilePath = path;
            Level = level;
            var directory = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(directory))
                Directory.CreateDirectory(directory);
            m_Writer = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite), new UTF8Encoding(false)) { AutoFlush = true };
        }

        public override void Write(LogLevel level, Type objectType, int objectId, string area, string message)
        {
            lock (m_Lock)
            {
                m_Writer?.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {level} {objectType?.Name}({objectId}) {area}: {message}");
            }
        }

        public void Dispose()
        {
            lock (m_Lock)
            {
                m_Writer?.Dispose();
                m_Writer = null;
            }
        }
    }

    /// <summary>Hands MailKit's protocol log on to a Rebex log writer.</summary>
    internal sealed class ProtocolLogAdapter : MailKit.IProtocolLogger
    {
        private readonly Func<LogWriter> m_Writer;
        private readonly object m_Source;

        public ProtocolLogAdapter(object source, Func<LogWriter> writer)
        {
            m_Source = source;
            m_Writer = writer;
        }

        public MailKit.IAuthenticationSecretDetector AuthenticationSecretDetector { get; set; }

        public void LogConnect(Uri uri) => m_Writer()?.Write(LogLevel.Info, m_Source, "Info", "Connecting to " + uri);

        public void LogClient(byte[] buffer, int offset, int count) => Log("Command", buffer, offset, count, true);

        public void LogServer(byte[] buffer, int offset, int count) => Log("Response", buffer, offset, count, false);

        private void Log(string area, byte[] buffer, int offset, int count, bool client)
        {
            var writer = m_Writer();
            if (writer == null)
                return;
            // Secrets (passwords, tokens) that MailKit marks are not written.
            var text = new StringBuilder(Encoding.UTF8.GetString(buffer, offset, count));
            var secrets = client ? AuthenticationSecretDetector?.DetectSecrets(buffer, offset, count) : null;
            if (secrets != null)
                foreach (var secret in secrets)
                    for (int i = secret.StartIndex - offset; i < secret.StartIndex - offset + secret.Length && i < text.Length; i++)
                        if (i >= 0) text[i] = '*';
            writer.Write(LogLevel.Info, m_Source, area, text.ToString().TrimEnd('\r', '\n'));
        }

        public void Dispose()
        {
        }
    }
}
