using System;

namespace ArchiveLinkRFC
{

    public class OACRepository
    {
        /// <summary>
        /// ContentRepostoryID
        /// </summary>
        public string Repository { get; internal set; }

        /// <summary>
        /// Protocol (HTTP, HTTPS)
        /// </summary>
        public string Protocol { get; internal set; }

        /// <summary>
        /// Signature
        /// Yes => Client-Signature required
        /// No => Client-Signature not required
        /// </summary>
        public bool Signature { get; internal set; }

        /// <summary>
        /// Http-Server
        /// </summary>
        public string HostName { get; internal set; }

        /// <summary>
        /// HTTP-Script
        /// </summary>
        public string HttpScript { get; internal set; }

        /// <summary>
        /// HTTP-Port
        /// Port xyz oder leer => HTTP not allowed
        /// </summary>
        public string HttpPort { get; internal set; }

        /// <summary>
        /// HTTPS-Port
        /// Port xyz oder leer => HTTPS not allowed
        /// </summary>
        public string HttpsPort { get; internal set; }

        /// <summary>
        /// URI des Content-Servers
        /// </summary>
        public Uri URI
        {
            get
            {
               
                // When a port does not parse, TryParse leaves 0, and 0 is treated as "no port".
                UriBuilder theURI = new UriBuilder();

                int ihttpsPort = 0;
                int.TryParse(HttpsPort, out ihttpsPort);

                int ihttpPort = 0;
                int.TryParse(HttpPort, out ihttpPort);

                // A nonzero HTTPS port wins: both 8080 and 8443 set gives https on port 8443.
                if (ihttpsPort != 0)
                {
                    theURI.Port = ihttpsPort;
                    theURI.Scheme = "https";
                }
                else
                {
                    if (ihttpPort != 0)
                    {
                        theURI.Port = ihttpPort;
                    }
                    else
                    {
                        // With neither port set, plain http on port 80 is used.
                        theURI.Port = 80;
                    }
                    theURI.Scheme = "http";
                }

                // An empty or invalid HostName can make the Uri getter throw; CREPHTTP relies on
                // this to drop rows.
                theURI.Host = HostName;
                theURI.Path = HttpScript;

                return theURI.Uri;
            }
        }

        

    }
}
