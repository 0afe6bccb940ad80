using System;
using System.Linq;

namespace ArchiveLinkAPI
{
    /// <summary>
    /// Represents a remote ArchiveLink Content Server.
    /// </summary>
    public sealed class AlClient
    {
        /// <summary>
        /// Construct an ArchiveLink AlClient for a server with URI.
        /// </summary>
        /// <param name="ServerURI">Server URI</param>
        public AlClient(System.Uri ServerURI) : this(ServerURI.OriginalString) { /* Nothing more */ }

        /// <summary>
        /// Set only after a ServerInfo round trip parses without throwing. Until then the first
        /// read of ServerStatus, Repositories or GetRepository contacts the server.
        /// </summary>
        bool ServerStatusCalled = false;
        readonly Uri ServerUri;

        /// <summary>
        /// Default folder for the files written by component Get and by parsed response parts.
        /// </summary>
        string WorkingDir = System.Environment.GetFolderPath (System.Environment.SpecialFolder.LocalApplicationData);
        /// <summary>
        /// Stored as given; no range check is made here.
        /// </summary>
        int HttpTimeout = -1;

        string ServerInfoStatus = "n/a";
        /// <summary>
        /// Stays the default until the server reports its own pVersion. The setter admits only
        /// 0045, 0046 and 0047.
        /// </summary>
        string ProtVersion = "0046";

        /// <summary>
        /// Keyed by repository name with the default, case-sensitive comparer.
        /// </summary>
        System.Collections.Generic.Dictionary<string, AlRepository> repositoryTable = new System.Collections.Generic.Dictionary<string, AlRepository> ();

        /// <summary>
        /// Construct an ArchiveLink AlClient for a server with Url.
        /// There should be a valid Archivelink repository at the end of Url as query parameter.
        /// </summary>
        /// <param name="Url"></param>
        public AlClient (string Url)
        {
            // Everything before the first '?' becomes ServerUri, and Query keeps the '?' and the
            // rest. For a URL ending in "?contRep=A1&secKey=k", Query is "?contRep=A1&secKey=k"
            // and UseSecurity becomes true.
            int pos = Url.IndexOf ('?');
            if (pos != -1) {
                ServerUri = new System.Uri (Url.Substring (0, pos));
                Query = Url.Substring (pos);
                // Only the presence of "secKey=" decides this. Without any query, UseSecurity
                // keeps its default false. A matching configuration section can still overwrite it
                // when a repository is built.
                if (Query.Contains ("secKey=")) {  // is there any signature ?
                    UseSecurity = true;
                } else {
                    UseSecurity = false;
                }

            } else {
                ServerUri = new System.Uri (Url);
                Query = null;
            }
        }

        /// <summary>
        /// Status of the remote Archivelink Server 
        /// </summary>
        public string ServerStatus {
            get {
                if (!ServerStatusCalled) ServerInfo ();
                return ServerInfoStatus;
            }
            private set { ServerInfoStatus = value; }
        }

        /// <summary>
        /// Returns the protocol version that is used to communicate between this client and the remote server.
        /// </summary>
        public string ProtocolVersion {
            get { return ProtVersion; }
            set {
                // ParseServerInfoServer also goes through this setter, so a server that reports
                // any other pVersion makes ServerInfo throw.
                if (string.IsNullOrEmpty (value)) throw new Exception ("invalid value passed to ProtocolVersion");
                if (!new string[] { "0047", "0046", "0045" }.Contains (value)) throw new Exception ("invalid value passed to ProtocolVersion");
                ProtVersion = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that notifies the client to send an X509 certificate along with all request 
        /// that are sent to the server. This enables the client to be authenticated by the server.
        /// </summary>
        public bool UseSecurity { get; set; }

        /// <summary>
        /// Gets or sets the number of milliseconds until a connection attempt to the ArchiveLink server times out.
        /// </summary>
        public int ConnectionTimeout {
            get { return HttpTimeout; }
            set { HttpTimeout = value; }
        }

        /// <summary>
        /// Gets or sets the TemporaryDirectory for all the temporary files created during communication with the server.
        /// </summary>
        public string TempDir {
            get { return WorkingDir; }
            set { WorkingDir = value; }
        }

        /// <summary>
        /// Returns the remote Archivelink server Uri.
        /// </summary>
        public Uri URI { get { return ServerUri; } }


        /// <summary>
        /// Returns the <see cref="AlRepository"/>s on the remote server.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, AlRepository> Repositories {
            get {
                // Returns the live table. Changes made by callers are visible to GetRepository,
                // and the next ServerInfo clears them.
                if (!ServerStatusCalled) ServerInfo ();
                return repositoryTable;
            }
        }

        /// <summary>
        /// Gets the last query string specified for a valid ArchiveLink server 
        /// </summary>
        public string Query {
            get;
            private set;
        }

        /// <summary>
        /// Gets an <see cref="AlRepository"/> from the client, with name <paramref name="RepositoryName"/>.
        /// If there is no repository with the given repository name, a null is returned.
        /// </summary>
        /// <param name="RepositoryName">Repository name</param>
        public AlRepository GetRepository (string RepositoryName)
        {
            if (string.IsNullOrEmpty (RepositoryName)) return null;
            if (!ServerStatusCalled) ServerInfo ();
            // Accepts a query string such as "docId=D1&contRep=A1" and looks up "A1". contRep must
            // not be the first key, since the test needs the leading '&'. A missing value recurses
            // with null and yields null.
            if (RepositoryName.Contains ("&contRep=")) {
                System.Collections.Specialized.NameValueCollection Kvp = System.Web.HttpUtility.ParseQueryString (RepositoryName);
                return GetRepository (Kvp.Get ("contRep"));
            }
            AlRepository Repository;
            // Exact, case-sensitive match on the name the server reported.
            if (repositoryTable.TryGetValue (RepositoryName, out Repository)) return Repository;
            return null;
        }


        /// <summary>
        /// Gets the version of this Net-ArchiveLink API
        /// </summary>
        public string AssemblyVersion {
            get { return System.Reflection.Assembly.GetExecutingAssembly ().GetName ().Version.ToString (); }
        }

        public string ServerVendor {
            get;
            private set;
        }


        /// <summary>
        /// Gets general information about an ArchiveLink server, the server can return information about itself or about a specific <see cref="AlRepository"/>(s).
        /// </summary>
        public void ServerInfo ()
        {
            // Cleared before the request, so repositories gone from the server disappear. If the
            // request or parsing throws, the table is left empty or partly filled and the flag
            // keeps its previous value.
            repositoryTable.Clear ();
            // Sends the current ProtocolVersion; the response may replace it.
            string ServerInfoResponse = AlCommand.ServerInfo (this, ProtocolVersion);
            ParseServerInfo (ServerInfoResponse);
            ServerStatusCalled = true;
        }


        void ParseServerInfo (string ServerInfoResponse)
        {
            if (string.IsNullOrEmpty (ServerInfoResponse)) return;
            // Records are split on '\n' only. A trailing '\r' is removed later by the whole-token
            // trim in tryParseValuePair.
            var Lines = ServerInfoResponse.Split (new char[] { '\n' });
            if (Lines == null || Lines.Length == 0) return;
            foreach (var l in Lines) {
                if (string.IsNullOrEmpty (l) == false) {
                    var Token = l.Split (new char[] { ';' });
                    if (Token != null && Token.Length > 0) {
                        // Any line containing "contrep" in any case, in a key or a value, is taken
                        // as a repository record. All other lines are server records.
                        if (l.ToLower ().Contains ("contrep")) {      // ISO SRC_CONT_REP_GET_INFO
                            ParseServerInfoContrep (Token);
                        } else {
                            ParseServerInfoServer (Token);            // ISO SRC_SERVER_GET_INFO
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Each token is "key=value". Unknown keys and malformed tokens are skipped.
        /// </summary>
        void ParseServerInfoServer (string[] Token)
        {
            foreach (var t in Token) {
                System.Collections.Generic.KeyValuePair<string, string> kvp;
                if (tryParseValuePair (t, out kvp)) {
                    if (kvp.Key.Equals ("serverstatus", StringComparison.InvariantCultureIgnoreCase)) ServerStatus = kvp.Value;
                    else if (kvp.Key.Equals ("pVersion", StringComparison.InvariantCultureIgnoreCase)) ProtocolVersion = kvp.Value;
                    else if (kvp.Key.Equals ("serverVendorId", StringComparison.InvariantCultureIgnoreCase)) {
                        ServerVendor = kvp.Value;
                        // non-SAP vendors use authIdKey 0 during certificate authentication
                        if (!string.IsNullOrEmpty (ServerVendor) && !ServerVendor.ToLowerInvariant ().Contains ("sap")) {
                            // authIdKey is a static field, so this switch applies to every client
                            // in the process. Nothing here sets it back to 1.
                            AlSecurity.authIdKey = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A record without contRep is dropped. Fields the server did not send stay empty strings.
        /// </summary>
        void ParseServerInfoContrep (string[] Token)
        {
            string Repository = null;
            string Protocol = "";
            string Status = "";
            string Desc = "";

            foreach (var t in Token) {
                System.Collections.Generic.KeyValuePair<string, string> kvp;
                if (tryParseValuePair (t, out kvp)) {
                    if (kvp.Key.Equals ("contRep", StringComparison.InvariantCultureIgnoreCase)) Repository = kvp.Value;
                    else if (kvp.Key.Equals ("pVersion", StringComparison.InvariantCultureIgnoreCase)) Protocol = kvp.Value;     // supported Version by this Repository
                    else if (kvp.Key.Equals ("contRepStatus", StringComparison.InvariantCultureIgnoreCase)) Status = kvp.Value;
                    else if (kvp.Key.Equals ("contRepDescription", StringComparison.InvariantCultureIgnoreCase)) Desc = kvp.Value;
                }
            }

            if (!string.IsNullOrEmpty (Repository)) {
                AlRepository r = new AlRepository (this, Repository);
                r.ProtocolVersion = Protocol;
                r.Status = Status;
                r.Description = Desc;
                // Add throws ArgumentException if one response lists the same repository name
                // twice.
                repositoryTable.Add (Repository, r);
            }
        }


        /// <summary>
        /// Accepts exactly one '='. `contRepDescription = "Main archive"` gives key
        /// contRepDescription and value Main archive. "k=a=b" and "k" are rejected, so any value
        /// containing '=' is lost. The value loses surrounding spaces and double quotes.
        /// </summary>
        bool tryParseValuePair (string kvp, out System.Collections.Generic.KeyValuePair<string, string> KeyValue)
        {
            KeyValue = new System.Collections.Generic.KeyValuePair<string, string> ();
            if (string.IsNullOrEmpty (kvp)) return false;
            string kVp = kvp.Trim ();
            if (string.IsNullOrEmpty (kVp)) return false;
            string[] Parts = kVp.Split (new char[] { '=' });
            if (Parts == null) return false;
            if (Parts.Length != 2) return false;
            string key = Parts[0].Trim ();
            string v = Parts[1].Trim (new char[] { ' ', '"' });
            KeyValue = new System.Collections.Generic.KeyValuePair<string, string> (key, v);
            return true;
        }

        /// <summary>
        /// Converts a MIME type (Multipurpose Internet Mail Extensions) to its extension (ISO 12087-5:2015).
        /// </summary>
        public string MimeToExtension (string ContentType)
        {
            // Exact, case-sensitive match with no parameter stripping, so "text/plain;
            // charset=utf-8" and "IMAGE/TIFF" both give "dat".
            if (string.IsNullOrEmpty (ContentType)) return "dat";
            if (ContentType.Equals ("image/tiff")) return "tif";
            if (ContentType.Equals ("application/pdf")) return "pdf";
            if (ContentType.Equals ("text/plain")) return "txt";
            if (ContentType.Equals ("text/xml")) return "xml";
            if (ContentType.Equals ("application/javascript")) return "js";
            if (ContentType.Equals ("application/json")) return "json";
            if (ContentType.Equals ("text/x-vcard")) return "vcf";
            if (ContentType.Equals ("application/java-archive")) return "jar";
            if (ContentType.Equals ("application/msword")) return "doc";
            if (ContentType.Equals ("application/octet-stream")) return "bin";
            if (ContentType.Equals ("application/rtf")) return "rtf";
            if (ContentType.Equals ("application/vnd.ms-excel")) return "xls";
            if (ContentType.Equals ("text/html")) return "html";
            if (ContentType.Equals ("image/jpeg")) return "jpg";
            if (ContentType.Equals ("image/png")) return "png";
            if (ContentType.Equals ("image/bmp")) return "bmp";
            if (ContentType.Equals ("image/gif")) return "gif";
            if (ContentType.Equals ("application/zip")) return "zip";
            return "dat";
        }


        /// <summary>
        /// The extension is lower-cased, and any extension starting with "tif" maps to image/tiff.
        /// No extension or an unknown one gives application/octet-stream. The mapping is not
        /// symmetric with MimeToExtension: "htm" gives text/html, which maps back to "html".
        /// </summary>
        internal string ExtensionToMime (string DataFile)
        {
            string Extension = System.IO.Path.GetExtension (DataFile);
            if (!string.IsNullOrEmpty (Extension)) {
                Extension = Extension.TrimStart (new char[] { '.' }).ToLower ();
                if (Extension.StartsWith ("tif")) return "image/tiff";
                if (Extension.Equals ("pdf")) return "application/pdf";
                if (Extension.Equals ("txt")) return "text/plain";
                if (Extension.Equals ("text")) return "text/plain";
                if (Extension.Equals ("conf")) return "text/plain";
                if (Extension.Equals ("def")) return "text/plain";
                if (Extension.Equals ("list")) return "text/plain";
                if (Extension.Equals ("log")) return "text/plain";
                if (Extension.Equals ("in")) return "text/plain";
                if (Extension.Equals ("js")) return "application/javascript";
                if (Extension.Equals ("json")) return "application/json";
                if (Extension.Equals ("vcf")) return "text/x-vcard";
                if (Extension.Equals ("jar")) return "application/java-archive";
                if (Extension.Equals ("doc")) return "application/msword";
                if (Extension.Equals ("dot")) return "application/msword";
                if (Extension.Equals ("bin")) return "application/octet-stream";
                if (Extension.Equals ("dms")) return "application/octet-stream";
                if (Extension.Equals ("lrf")) return "application/octet-stream";
                if (Extension.Equals ("mar")) return "application/octet-stream";
                if (Extension.Equals ("so")) return "application/octet-stream";
                if (Extension.Equals ("dist")) return "application/octet-stream";
                if (Extension.Equals ("rtf")) return "application/rtf";
                if (Extension.Equals ("xls")) return "application/vnd.ms-excel";
                if (Extension.Equals ("xlm")) return "application/vnd.ms-excel";
                if (Extension.Equals ("xla")) return "application/vnd.ms-excel";
                if (Extension.Equals ("xlc")) return "application/vnd.ms-excel";
                if (Extension.Equals ("xlt")) return "application/vnd.ms-excel";
                if (Extension.Equals ("xlw")) return "application/vnd.ms-excel";
                if (Extension.Equals ("html")) return "text/html";
                if (Extension.Equals ("htm")) return "text/html";
                if (Extension.Equals ("jpeg")) return "image/jpeg";
                if (Extension.Equals ("jpg")) return "image/jpeg";
                if (Extension.Equals ("jpe")) return "image/jpeg";
                if (Extension.Equals ("png")) return "image/png";
                if (Extension.Equals ("bmp")) return "image/bmp";
                if (Extension.Equals ("gif")) return "image/gif";
                if (Extension.Equals ("zip")) return "application/zip";
                if (Extension.Equals ("xml")) return "text/xml";
                if (Extension.Equals ("eml")) return "message/rfc822";
            }

            return "application/octet-stream";
        }

        /// <summary>
        /// Sets the compatibility flag for authId key. Typically SAP vendor uses authIdKey=1, IBM vendor uses 0. 
        /// If the Archivelink archive certificate Request failed, invoke this method <seealso cref="ServerInfo"/> with 0 or 1. 
        /// </summary>
        public static void SetAuthIdKey (int authIdKey)
        {
            // Other values are ignored. A later ServerInfo against a vendor whose id lacks "sap"
            // sets the key back to 0.
            if (authIdKey == 0 || authIdKey == 1) AlSecurity.authIdKey = authIdKey;
        }

        /// <summary>
        /// Directory mapping of content type to the extension of the file.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, string> mimeExtensionMap = new System.Collections.Generic.Dictionary<string, string> ();

    }
}
