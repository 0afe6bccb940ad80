using System;
using System.Linq;
using System.Collections.Generic;
using System.Configuration;
using ArchiveLinkCommon;

namespace ArchiveLinkAPI
{
    /// <summary>
    /// Represents a remote Archivelink Repository.
    /// </summary>
    public sealed class AlRepository
    {

        /// <summary>
        /// Status of the AlRepository certificate request status at the server.
        /// </summary>
        public string CertificateStatus { get; internal set; } = "Not Sent";
        static AppLogger logger = AppLogger.Default ();

        /// <summary>
        /// SetConfigValues runs for every repository, including those built from server info, and
        /// may overwrite UseSecurity on the shared client.
        /// </summary>
        internal AlRepository (AlClient ArchiveLinkClient, string RepositoryName)
        {
            Client = ArchiveLinkClient;
            Name = RepositoryName;
            SetConfigValues ();
        }

        /// <summary>
        /// Gets the URI location of this remote Archivelink repository.
        /// </summary>
        public string Location {
            get {
                return Name + " @ " + Client.URI?.ToString ();
            }
        }

        /// <summary>
        /// Gets the name of this remote Archivelink repository.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets or sets the barcode profile. The profile is used by the server to generate a UUID. The UUID is then used to 
        /// alert the archivelink server to indentify the document (create/update etc). This value is added to URL at the server.
        /// </summary>
        public string BarcodeProfile { get; set; }

        /// <summary>
        /// Applies only sections whose url equals Client.URI and whose name matches Name exactly,
        /// case-sensitively. A url that is not an absolute URI throws UriFormatException and aborts
        /// the constructor. In a matching section, a missing "security" sets UseSecurity false,
        /// overriding any secKey found in the query. A missing "barcode-profile" sets an empty
        /// profile. When several sections match, the last one wins.
        /// </summary>
        void SetConfigValues ()
        {
            ConfigurationSectionGroup SectionGroup = ConfigurationSectionExtensions.getRepositorySectionGroup ();
            if (SectionGroup == null) return;
            ConfigurationSectionCollection SectionCollection = SectionGroup.Sections;
            if (SectionCollection != null) {
                foreach (string key in SectionCollection.Keys) {
                    var Section = ConfigurationSectionExtensions.GetSection ("repositories/" + key);
                    if (Section != null) {
                        var nvc = ConfigurationSectionExtensions.GetAs<System.Collections.Specialized.NameValueCollection> (Section);
                        if (nvc != null && nvc.AllKeys.Contains ("url")) {
                            string url = nvc["url"];
                            // Client.URI never carries a query. A section whose url has a query
                            // string therefore never applies here, and its repository keeps the
                            // secKey result.
                            if (Client.URI.Equals (new Uri (url))) {
                                string name = nvc["name"];
                                if (Name.Equals (name)) {
                                    string authSecurityValue = "false";
                                    if (nvc.AllKeys.Contains ("security")) { authSecurityValue = nvc["security"]; }
                                    if ("true".Equals (authSecurityValue, StringComparison.InvariantCultureIgnoreCase)) Client.UseSecurity = true;
                                    else Client.UseSecurity = false;
                                    string profile = "";
                                    if (nvc.AllKeys.Contains ("barcode-profile")) {
                                        profile = nvc["barcode-profile"];
                                    }
                                    BarcodeProfile = profile;
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Gets all the locally configured Archivelink repositories. Repository configuration can be changed at runtime.
        /// </summary>
        public static AlRepository[] getConfiguredRepositories ()
        {
            // Each section gets its own AlClient, so repositories sharing a url share no client,
            // server info or UseSecurity. A section missing url or name throws
            // ConfigurationErrorsException, and no list is returned.
            var Repositories = new List<AlRepository> ();

            ConfigurationSectionGroup SectionGroup = ConfigurationSectionExtensions.getRepositorySectionGroup ();
            if (SectionGroup != null) {
                ConfigurationSectionCollection SectionCollection = SectionGroup.Sections;
                if (SectionCollection != null) {
                    foreach (string key in SectionCollection.Keys) {
                        var Section = ConfigurationSectionExtensions.GetSection ("repositories/" + key);
                        if (Section != null) {
                            var nvc = ConfigurationSectionExtensions.GetAs<System.Collections.Specialized.NameValueCollection> (Section);
                            if (nvc != null) {
                                var Rep = FromConfig (nvc);
                                Repositories.Add (Rep);
                            }
                        }
                    }
                }
            }
            return Repositories.ToArray ();
        }


        static AlRepository FromConfig (System.Collections.Specialized.NameValueCollection sectionValuesCollection)
        {
            if (!sectionValuesCollection.AllKeys.Contains ("url")) throw new System.Configuration.ConfigurationErrorsException ("missing key url in configuration");
            // Built from the full url, so secKey detection runs first. The repository constructor
            // below may then overwrite UseSecurity from the same section.
            var client = new AlClient (sectionValuesCollection["url"]);
            if (!sectionValuesCollection.AllKeys.Contains ("name")) throw new System.Configuration.ConfigurationErrorsException ("missing key name in configuration");
            string name = sectionValuesCollection["name"];

            var Rep = new AlRepository (client, name);
            // Defaults to 0047 here, while repositories read from server info get an empty string
            // when pVersion is absent. The server is not contacted.
            if (sectionValuesCollection.AllKeys.Contains ("pVersion")) Rep.ProtocolVersion = sectionValuesCollection["pVersion"];
            else Rep.ProtocolVersion = "0047";

            if (sectionValuesCollection.AllKeys.Contains ("certstatus")) Rep.CertificateStatus = sectionValuesCollection["certstatus"];

            return Rep;
        }

        /// <summary>
        /// Gets the <see cref="AlRepository"/> by its repository name <paramref name="configProfile"/> from locally configured repositories. 
        /// Repository configuration can be changed at runtime.
        /// </summary>
        public static AlRepository getConfiguredRepository (string configProfile)
        {
            ConfigurationSectionGroup SectionGroup = ConfigurationSectionExtensions.getRepositorySectionGroup ();
            // Section names are compared as "repositories/" plus the profile, ignoring case. "A1"
            // matches a section named "Repositories/a1". The profile is encoded as the writers
            // encode it. An unknown profile returns null.
            configProfile = "repositories/" + System.Xml.XmlConvert.EncodeLocalName (configProfile);
            if (SectionGroup != null) {
                ConfigurationSectionCollection SectionCollection = SectionGroup.Sections;
                if (SectionCollection != null) {
                    foreach (string key in SectionCollection.Keys) {
                        string SectionName = "repositories/" + key;
                        var Section = ConfigurationSectionExtensions.GetSection (SectionName);
                        if (Section != null && SectionName.Equals (configProfile, StringComparison.InvariantCultureIgnoreCase)) {
                            var nvc = ConfigurationSectionExtensions.GetAs<System.Collections.Specialized.NameValueCollection> (Section);
                            if (nvc != null) {
                                return FromConfig (nvc);
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Adds this instance of the <see cref="AlRepository"/> to local configuration. The value of the <see cref="Name"/> must be unique.
        /// </summary>
        public void AddToConfiguration ()
        {
            ConfigurationSectionExtensions.AddConfiguration (this);
        }

        /// <summary>
        /// Deletes this instance of the <see cref="AlRepository"/> from local configuration. 
        /// </summary>
        public void DeleteFromConfiguration ()
        {
            ConfigurationSectionExtensions.DeleteConfiguration (this);
        }

        /// <summary>
        /// Updates this instance of the <see cref="AlRepository"/> with current configuration. If you change repository name, then old instance of the repository 
        /// is removed from local configuration, and new instance with changed name is updated in local configuration.
        /// </summary>
        public void UpdateConfiguration ()
        {
            ConfigurationSectionExtensions.UpdateConfiguration (this);
        }

        public override bool Equals (object obj)
        {
            if (obj == null) return false;
            // Reference equality; AlRepository defines no == operator.
            if (this == obj) return true;
            if (GetType () != obj.GetType ()) return false;
            AlRepository Rep = (AlRepository)obj;
            // Name compares case-sensitively. Repositories with the same name on different servers
            // are unequal.
            if (!Rep.Name.Equals (Name)) return false;
            if (!Rep.Client.URI.Equals (Client.URI)) return false;
            return true;
        }

        /// <summary>
        /// Gets the client associated with this repository.
        /// </summary>
        public AlClient Client {
            get;
            private set;
        }

        /// <summary>
        /// Gets the status of this repository at the remote server.
        /// </summary>
        public string Status {
            get;
            internal set;
        }

        /// <summary>
        /// Gets the protocol version supported by this repository at the remote server.
        /// </summary>
        public string ProtocolVersion {
            get;
            internal set;
        }

        /// <summary>
        /// Gets the description of this repository at the remote server.
        /// </summary>
        public string Description {
            get;
            internal set;
        }




        /// <summary>
        /// Create a document with a random document identification number. 
        /// </summary>
        public AlDocument GetDocument ()
        {
            return GetDocument (null);
        }

        /// <summary>
        /// Create a document with the given document identification number.
        /// <paramref name="DocID"/> can be a simple string or a query string with repository name.
        /// </summary>
        public AlDocument GetDocument (string DocID)
        {
            // The "N" format gives 32 upper-case hex digits with no dashes.
            if (string.IsNullOrEmpty (DocID)) DocID = System.Guid.NewGuid ().ToString ("N").ToUpper (); // do not generate a too long random ID, Since it may be used for web access to access SAP.
            // A query string such as "contRep=A1&docId=D1" yields "D1". docId must not be the
            // first key. A missing or empty docId returns null instead of a document.
            if (DocID.Contains ("&docId=")) {
                var Kvp = System.Web.HttpUtility.ParseQueryString (DocID);
                DocID = Kvp.Get ("docId");
                if (string.IsNullOrEmpty (DocID)) return null;
            }
            return new AlDocument (this, DocID);
        }

        /// <summary>
        /// Requests a certificate from the server for the client to use each subsequent TLS/SSL transaction in the current session.        
        /// </summary>
        public void PutCert ()
        {
            AlCommand.PutCert (this);
            // Set only when PutCert returns; an exception leaves the previous status.
            CertificateStatus = "Sent";
        }

        /// <summary>
        /// Uses Name only, which stays consistent with Equals because equal instances have equal
        /// names.
        /// </summary>
        public override int GetHashCode ()
        {
            return Name.GetHashCode ();
        }

    }
}
