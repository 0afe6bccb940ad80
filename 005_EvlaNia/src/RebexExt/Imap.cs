/*
 * Wraps the Rebex IMAP client so that callers can use '/'-separated folder paths relative to a
 * root namespace prefix. Init learns the server's hierarchy delimiter and root after login.
 * NormalizePath and Unnormalize then convert paths between the caller's form and the server's form
 * for every folder operation. Both Connect overloads must finish, through Init, before the path
 * helpers give correct names.
 */
using EvlaNia.DebugInfo;
using RaltaVik;
using System;
using System.Collections.Generic;
using System.Linq;

using EvlaNia.Document;
using EvlaNia.Actions.ExportToFolder.Destination;

namespace EvlaNia.RebexExt
{
    public class Imap : Rebex.Net.Imap
    {
        public string Root { get; private set; }
        public string TraceFileName { get; private set; } = string.Empty;

        private string m_Delimiter = string.Empty;

        public Imap() : base()
        {
        }

        /// <summary>
        /// This is the only constructor that attaches the certificate handler and limits TLS to
        /// versions 1.2 and 1.3. The parameterless one keeps the library defaults.
        /// </summary>
        public Imap(bool log, string moduleId, string traceId) : base()
        {
            m_Delimiter = string.Empty;
            Root = string.Empty;

            if(log)
            {
                var fileName = Log.FileName(true, moduleId, traceId, ".CBMSImap");
                // Only the part after the last backslash is kept, so TraceFileName holds a bare
                // file name rather than the full log path.
                TraceFileName = fileName.Split('\\').Last();
                LogWriter = new Rebex.FileLogWriter(fileName, Rebex.LogLevel.Info);
            }

            ValidatingCertificate += new EventHandler<Rebex.Net.SslCertificateValidationEventArgs>(Imap_ValidateCertificate);

            Settings.SslAllowedVersions = Rebex.Net.TlsVersion.TLS12 | Rebex.Net.TlsVersion.TLS13;
            Settings.SslAllowedSuites = (Rebex.Net.TlsCipherSuite)873698327709876223L;
        }

        public void Connect(ImapServer imapServer)
        {
            Proxy = Utilities.GetDefaultProxy();
            // The cast needs imapServer.Security to share its numeric values with
            // Rebex.Net.SslMode.
            Connect(imapServer.Url, imapServer.Port, (Rebex.Net.SslMode) imapServer.Security);

            // Login is skipped when there is no user name.
            if (string.IsNullOrEmpty(imapServer.UserName) == false)
            {
                Login(imapServer.UserName, imapServer.Password);
            }

            Init();
        }

        public void Connect(string serverName, string initialResponse)
        {
            Proxy = Utilities.GetDefaultProxy();
            Connect(serverName, Rebex.Net.SslMode.Implicit);

            // Logs in with OAuth 2.0, passing initialResponse as the credential instead of a user
            // name and password.
            Login(initialResponse, Rebex.Net.ImapAuthentication.OAuth20);

            Init();
        }

        private void Init()
        {
            // This delimiter from the first listed folder is the fallback, used when the server
            // does not advertise NAMESPACE.
            m_Delimiter = GetFolderList()[0].Delimiter;

            var responseLines = Response("CAPABILITY");

            try
            {
                if (responseLines.Any(line => line.Parameters.Split(' ').Contains("NAMESPACE")) == true)
                {
                    var nameSpaceResponseLines = Response("NAMESPACE");

                    if (nameSpaceResponseLines.Length > 0)
                    {
                        var nameSpaceResponse = nameSpaceResponseLines[0].Parameters;
                        if (nameSpaceResponse.StartsWith("((") == true)
                        {
                            // For parameters (("INBOX." ".")) NIL NIL, Substring(2) and
                            // Split(')')[0] give "INBOX." ".", which splits into two quoted
                            // tokens. The delimiter becomes "." and Root becomes "INBOX", because
                            // the delimiter is removed from the prefix.
                            var splits = nameSpaceResponse.Substring(2).Split(')')[0].Split(' ');
                            m_Delimiter = splits[1].Trim('"');
                            Root = splits[0].Trim('"').Replace(m_Delimiter, string.Empty);
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// close eventually opened file log
        /// </summary>
        public void Close()
        {
            (LogWriter as IDisposable)?.Dispose();
        }

        Rebex.Net.ImapResponseLine[] Response(string command)
        {
            // Sends a raw command and reads its reply at once, so the lines returned belong to
            // this command.
            SendCommand(command);
            return ReadResponse().GetLines();
        }

        static void Imap_ValidateCertificate(object sender, Rebex.Net.SslCertificateValidationEventArgs e)
        {
            // Accept the certificate only when its chain is valid for the server
            var result = e.CertificateChain.Validate(e.ServerName, Rebex.Security.Certificates.ValidationOptions.None);
            if (result.Valid)
            {
                e.Accept();
            }
            else
            {
                e.Reject();
            }
        }

        public void CreatePath(string directory)
        {
            if (DirectoryExists(directory) == false)
            {
                string currentDirectory = string.Empty;

                foreach (var subDirectory in directory.Split('/').Where(subDirectory => string.Empty != subDirectory))
                {
                    // For "/a//b/", the empty segments are skipped, and "a" and then "a/b" are
                    // each checked and created if missing.
                    currentDirectory = string.Format("{0}/{1}", currentDirectory, subDirectory).Trim('/');
                    if (DirectoryExists(currentDirectory) == false)
                    {
                        CreateDirectory(currentDirectory);
                    }
                }

            }
        }

        private string NormalizePath(string path)
        {
            if (string.IsNullOrEmpty(Root) == false)
            {
                // Under an INBOX root, "Inbox" is emptied so it resolves to the INBOX folder
                // itself rather than a child of it.
                if ("INBOX" == Root && "Inbox" == path)
                {
                    path = string.Empty;
                }

                // With Root "INBOX" and delimiter ".", "a/b" becomes "INBOX/a/b" and then
                // "INBOX.a.b".
                path = Root + "/" + path;
            }

            return path.Trim('/').Replace("/", m_Delimiter);
        }

        private string Unnormalize(string path)
        {
            if (string.IsNullOrEmpty(Root) == false && Root.Length <= path.Length)
            {
                // Reverses NormalizePath: "INBOX.a.b" loses the five characters of "INBOX" to give
                // ".a.b", which is converted to "/a/b" and trimmed to "a/b".
                path = path.Substring(Root.Length);
            }

            return path.Replace(m_Delimiter, "/").Trim('/');
        }

        public void CreateDirectory(string directory)
        {
            CreateFolder(NormalizePath(directory));
        }

        public bool DirectoryExists(string directory)
        {
            return FolderExists(NormalizePath(directory));
        }

        public void SelectFolder(string path)
        {
            base.SelectFolder(NormalizePath(path));
        }

        public DestDirectory[] GetFolders(string path)
        {
            List<DestDirectory> list = new List<DestDirectory>();
            
            try
            {
                path = NormalizePath(path);
                // With normalized path "INBOX.a", nameStart becomes 8, so folder "INBOX.a.c"
                // yields the child name "c". An empty path adds no delimiter length.
                var nameStart = path.Length;
                if (m_Delimiter.Length <= path.Length)
                {
                    nameStart += m_Delimiter.Length;
                }
                // The prefix match ignores case, and each entry records its parent as the
                // caller-form path.
                list.AddRange(GetFolderList(path).Where(directory => directory.Name.ToLower().StartsWith(path.ToLower()))
                                                 .Select(directory => new DestDirectory(directory.Name.Substring(nameStart), Unnormalize(path))));
            }
            catch
            {
            }

            return list.OrderBy(dir => dir.Name).ToArray();
        }

        public Rebex.Net.ImapCopyResult CopyMessage(string uniqueId, string path)
        {
            try
            {
                return base.CopyMessage(uniqueId, NormalizePath(path));
            }
            catch(Exception e)
            {
                // A copy that succeeds without the server returning COPYUID yields null instead of
                // an exception. Every other failure is rethrown, so callers must handle a null
                // result.
                if ("Missing expected 'COPYUID' response." == e.Message)
                {
                    return null;
                }

                throw;
            }
        }

        public void DeleteMessage(string uniqueId)
        {
            base.DeleteMessage(uniqueId);
        }
    }
}
