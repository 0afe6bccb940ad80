/*
 * Implements this service's REST endpoints: UDP discovery of meta servers, a settings file mapping
 * each meta server to a shared upload directory, workflow listing, and multipart uploads.
 * UploadDocument and both webhook endpoints funnel into Parse. Parse buffers the whole body,
 * splits it on the boundary, saves file parts to disk and keeps form fields in a dictionary, then
 * either creates a document on the meta server or logs the fields. Meta server calls go through
 * the static Server helpers after ValidateRestApiVersion, and errors reach clients as JSON web
 * faults from ThrowError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.ServiceModel.Discovery;
using System.ServiceModel.Web;
using System.Text;
using CB_RestService.MetaServer;

namespace CB_RestService {
    public class RestService : IRestService {
        /// <summary>
        /// Meta server API version this service works with; ValidateRestApiVersion rejects servers
        /// reporting a lower value, while MetaServers keeps only servers reporting exactly this
        /// value.
        /// </summary>
        private const int ExpectedMSRestApiVersion = 1;

        /// <summary>
        /// Throws an error to the client
        /// </summary>
        /// <param name="message">Message to be displayed</param>
        /// <param name="statusCode">Status code for message</param>
        private void ThrowError( string message, HttpStatusCode statusCode = HttpStatusCode.BadRequest ) {
            // Sets the outgoing content type to JSON before throwing, so the ErrorMessage body of
            // the fault is sent as JSON; the method never returns normally, so code after a
            // ThrowError call runs only when the check passed.
            OutgoingWebResponseContext context = WebOperationContext.Current.OutgoingResponse;
            context.ContentType = "application/json";
            throw new WebFaultException<ErrorMessage>( new ErrorMessage( message ), statusCode );
        }

        /// <summary>
        /// Provides the version of this REST API
        /// </summary>
        /// <returns>Value of this REST API</returns>
        public int Version() {
            return 1;
        }

        /// <summary>
        /// Provides the version of the MetaServer.RestApi implemented by a meta server
        /// </summary>
        /// <param name="serverUrl">URL of the meta server</param>
        /// <returns>Value of MetaServer.RestApi within the meta server</returns>
        public int MetaServerRestApiVersion( string serverUrl ) {
            return Server.Version( serverUrl );
        }

        /// <summary>
        /// Throws an error to the client if the MetaServer Rest API version of a server is incompatible with this REST server
        /// </summary>
        /// <param name="serverUrl">Server URL</param>
        private void ValidateRestApiVersion( string serverUrl ) {
            int version = MetaServerRestApiVersion( serverUrl );
            // A server version of 1 or higher passes; for example, a server reporting 0 gets a 400
            // fault, while one reporting 2 is accepted.
            if ( ExpectedMSRestApiVersion > version ) {
                ThrowError( $"Expecting version {ExpectedMSRestApiVersion} of the Rest API." +
                    $"This MetaServer implements version {version}.", HttpStatusCode.BadRequest );
            }
        }

        /// <summary>
        /// Provides the list of available meta servers, 
        /// i.e. servers which host the meta server
        /// </summary>
        /// <returns>Available meta servers</returns>
        public string[] MetaServers() {
            // Probes the local network by UDP discovery for endpoints of IServerInfoService; the
            // using block disposes the client even if Find throws.
            using ( var discoveryClient = new DiscoveryClient( new UdpDiscoveryEndpoint() ) ) {
                var findResponse = discoveryClient.Find( new FindCriteria(
                    typeof( CB_RestService.ServerInfoService.IServerInfoService ) ) );

                // Turns each discovered service address into the server's base URL by replacing
                // the ServerInfoService path with a single '/', which keeps scheme, host and a
                // trailing slash.
                var urls = findResponse.Endpoints
                                            .Select( endPoint => endPoint.Address.Uri.ToString()
                                                  .Replace( "/DorreNia/MetaServer/Services/ServerInfoService/", "/" ) )
                                            .ToList();
                discoveryClient.Close();
                // Each candidate is probed with a synchronous version call, one after another;
                // because Server.Version rethrows, one unreachable server makes the whole call
                // fail instead of being skipped.
                return urls.Where( serverUrl => ExpectedMSRestApiVersion == MetaServerRestApiVersion( serverUrl + "DorreNia/MetaServer/Services/" ) )
                            .ToArray();
            }
        }

        /// <summary>
        /// Provides the directory in which uploaded documents are saved for a given Meta Server
        /// </summary>
        /// <param name="metaServer">Meta Server</param>
        /// <returns>Directory in which uploaded documents are saved</returns>
        public string SharedDirectory( string metaServer ) {
            if ( string.IsNullOrEmpty( metaServer ) ) {
                ThrowError( "Missing metaserver.", HttpStatusCode.BadRequest );
            }
            // Each access reloads the map from the settings file under this lock, so the file, not
            // the in-memory dictionary, holds the current state.
            lock ( m_MetaServerSharedDirectories ) {
                LoadSharedDirectories();
                return m_MetaServerSharedDirectories.ContainsKey( metaServer ) ? m_MetaServerSharedDirectories[metaServer] : "";
            }
        }

        /// <summary>
        /// Returns a string->string pair for each meta server/shared directory
        /// </summary>
        /// <returns></returns>
        public KeyValuePair<string, string>[] SharedDirectories() {
            lock ( m_MetaServerSharedDirectories ) {
                LoadSharedDirectories();
                return m_MetaServerSharedDirectories.ToArray();
            }
        }

        /// <summary>
        /// Sets the directory in which uploaded documents are saved for a given Meta Server
        /// </summary>
        /// <param name="metaServer">Meta Server</param>
        /// <param name="directory">Directory in which uploaded documents are saved</param>
        public void SetSharedDirectory( string metaServer, string directory ) {
            if ( string.IsNullOrEmpty( metaServer ) ) {
                ThrowError( "Missing metaserver.", HttpStatusCode.BadRequest );
            }
            if ( string.IsNullOrEmpty( directory ) ) {
                ThrowError( "Invalid directory.", HttpStatusCode.BadRequest );
            }

            lock ( m_MetaServerSharedDirectories ) {
                LoadSharedDirectories();
                if ( m_MetaServerSharedDirectories.ContainsKey( metaServer ) ) {
                    m_MetaServerSharedDirectories.Remove( metaServer );
                }
                m_MetaServerSharedDirectories.Add( metaServer, directory );
                SaveSharedDirectories();
            }
        }

        /// <summary>
        /// Provides the list of workflows in a meta server
        /// </summary>
        /// <param name="metaserver">Address of the meta server</param>
        /// <returns>List of workflow ID/name pairs</returns>
        public Workflow[] Workflows( string metaserver ) {
            if ( string.IsNullOrEmpty( metaserver ) ) {
                ThrowError( "Missing metaserver.", HttpStatusCode.BadRequest );
            }
            // Path.Combine adds no separator when metaserver already ends in '/', as the URLs
            // returned by MetaServers do.
            string serverUrl = Path.Combine( metaserver, "DorreNia/MetaServer/Services/" );
            // Checked outside the try below, so a version fault or a connection failure here
            // propagates unchanged instead of being mapped to 404 or 400.
            ValidateRestApiVersion( serverUrl );

            var retval = new List<Workflow>();
            try {
                // One call fetches the IDs, then one WorkflowHeader call runs per ID, each on a
                // fresh client; an empty ID list yields an empty array.
                Guid[] ids = Server.WorkflowIds( serverUrl );
                foreach ( Guid id in ids ) {
                    MSRestService.RestWorkflow ws = Server.WorkflowHeader( serverUrl, id );
                    retval.Add( new Workflow {
                        Id = id,
                        Name = ws.Name,
                        Description = ws.Description
                    } );
                }
            }
            catch ( System.ServiceModel.EndpointNotFoundException ) {
                // An unreachable server becomes 404; any other failure becomes 400 carrying the
                // exception message.
                ThrowError( $"Unable to connect to MetaServer: {metaserver}", HttpStatusCode.NotFound );
            }
            catch ( Exception exc ) {
                ThrowError( "Unexpected error: " + exc.Message, HttpStatusCode.BadRequest );
            }
            return retval.ToArray();
        }

        public string UploadDocument( Stream data ) {
            // Mode 0 with no directory: Parse picks a fresh upload folder under the meta server's
            // shared directory and then creates the document.
            return Parse( data, 0 );
        }

        /// <summary>
        /// Loads shared directories
        /// </summary>
        private void LoadSharedDirectories() {
            // Clears first so that entries removed from the file do not linger; with no file, the
            // map stays empty.
            m_MetaServerSharedDirectories.Clear();
            if ( File.Exists( SettingsFileName ) ) {
                foreach ( string line in File.ReadAllLines( SettingsFileName ) ) {
                    // Each line is 'server,directory', split at the first comma, so directories
                    // may contain commas; a line with no comma throws from Substring, and a
                    // repeated name throws from Add.
                    string serverName = line.Split( ',' )[0];
                    m_MetaServerSharedDirectories.Add( serverName, line.Substring( serverName.Length + 1 ) );
                }
            }
        }

        /// <summary>
        /// Saves shared directories
        /// </summary>
        private void SaveSharedDirectories() {
            File.Delete( SettingsFileName );
            File.WriteAllLines( SettingsFileName, m_MetaServerSharedDirectories.Select( kvp => kvp.Key + "," + kvp.Value ) );
        }

        /// <summary>
        /// Per-instance map from meta server name to shared upload directory; it is also the lock
        /// object for every read or write of the settings file in this class.
        /// </summary>
        private readonly IDictionary<string, string> m_MetaServerSharedDirectories = new Dictionary<string, string>();

        /// <summary>
        /// Provides location of shared directory settings file
        /// </summary>
        private static string SettingsFileName {
            get {
                // DORRENIA_DRIVE stands in for the C: drive as it does for the server (ProgramData below it)
                string drive = Environment.GetEnvironmentVariable( "DORRENIA_DRIVE" );
                // Without DORRENIA_DRIVE, the common application data folder is used; either way,
                // the settings live in DorreNia\Programs\RestService beneath it.
                string settingsDirectory = Path.Combine( null == drive ? Environment.GetFolderPath( Environment.SpecialFolder.CommonApplicationData ) : Path.Combine( drive, "ProgramData" ),
                    "DorreNia\\Programs\\RestService" );
                Directory.CreateDirectory( settingsDirectory );
                return Path.Combine( settingsDirectory, "RestService.CBMSRSSettings" );
            }
        }

        #region Webhooks

        /// <summary>
        /// Folder of the webhooks' and requests' files (setting TestRestDirectory of the host's config)
        /// </summary>
        private static string TestRestDirectory =>
            System.Configuration.ConfigurationManager.AppSettings["TestRestDirectory"] ?? @"\\uploads.example\Share\Temp\Test Rest";

        public void DocumentFailed( Stream data ) {
            // Webhook bodies go through the same multipart parser in mode 2, with fields logged to
            // a timestamped file in the Failed folder.
            Parse( data, 2, Path.Combine( TestRestDirectory, "Webhooks", "Failed" ) );
        }

        public void DocumentProcessed( Stream data ) {
            Parse( data, 1, Path.Combine( TestRestDirectory, "Webhooks", "Processed" ) );
        }

        #endregion

        /// <summary>
        /// Kind of the current multipart part; it stays Unknown until a Content-Disposition header
        /// is recognised, and a part still Unknown at the blank line is rejected.
        /// </summary>
        private enum PartDataType {
            Unknown,
            Data,
            File
        }

        /// <summary>
        /// Mode 0 creates a document on the meta server and returns its timestamp; modes 1 and 2
        /// write the fields to a file in documentDirectory; any other mode returns an empty string
        /// after parsing. An empty documentDirectory makes file parts go to a new folder under the
        /// shared directory.
        /// </summary>
        public string Parse( Stream data, int mode, string documentDirectory = "" ) {
            #region Read HTTP POST Input
            var webOperationContext = WebOperationContext.Current;
            var request = webOperationContext.IncomingRequest;
            string contentType = request.ContentType;

            // The boundary is whatever follows the first '=' in the Content-Type, e.g.
            // 'multipart/form-data; boundary=XyZ' gives 'XyZ'; a header without '=' throws
            // IndexOutOfRangeException.
            string boundary = contentType.Split( '=' )[1];
            byte[] boundaryBuffer = Encoding.UTF8.GetBytes( "--" + boundary );
            // Starts at 512 KiB minus one byte and doubles whenever a read fills it, so the whole
            // body ends up in memory, with bufferIndex as its length.
            var buffer = new byte[512 * 1024 - 1];
            int bufferIndex = 0;
            int bytesRead;

            //-----------------------------------------------------------------------------------------------------
            // Read incoming stream
            while ( 0 < ( bytesRead = data.Read( buffer, bufferIndex, buffer.Length - bufferIndex ) ) ) {
                bufferIndex += bytesRead;
                if ( bufferIndex == buffer.Length ) {
                    Array.Resize( ref buffer, buffer.Length * 2 );
                }
            }

            //-----------------------------------------------------------------------------------------------------
            // Save the input file (will be useful for debugging)
            string sDirectory = Path.Combine( TestRestDirectory, "Requests" );
            // Each raw body is copied to Requests as 'Request <mode>.txt', overwriting the
            // previous request of the same mode.
            Directory.CreateDirectory( sDirectory );

            using ( FileStream fs = new FileStream( Path.Combine( sDirectory, string.Format( "Request {0}.txt", mode ) ),
                                                    FileMode.Create, FileAccess.Write ) ) {
                fs.Write( buffer, 0, bufferIndex );
            }

            //-----------------------------------------------------------------------------------------------------
            // Find boundaries
            var indecies = new List<int>();
            int startIndex = 0;
            for ( ; ; ) {
                // Collects the start offset of every '--boundary' marker in order; a search that
                // finds no further marker before the closing one ends in a 400 fault.
                startIndex = IndexOf( buffer, bufferIndex, boundaryBuffer, startIndex );

                // Boundary not found?
                if ( -1 == startIndex ) {
                    ThrowError( "boundary is not defined.", HttpStatusCode.BadRequest );
                }

                indecies.Add( startIndex );
                // Steps past the marker; when exactly four bytes remain after it, this was the
                // closing marker, and those bytes must be '--' followed by CR LF.
                startIndex += boundaryBuffer.Length;

                // End boundary found?
                if ( startIndex == bufferIndex - 4 ) {
                    // verify last 4 bytes
                    startIndex = IndexOf( buffer, bufferIndex, Encoding.UTF8.GetBytes( "--\r\n" ), startIndex );
                    if ( startIndex != bufferIndex - 4 ) {
                        ThrowError( "Invalid content.", HttpStatusCode.BadRequest );
                    }
                    break;
                }
            }

            var mappedValues = new Dictionary<string, string>();
            var fileNames = new List<string>();
            #endregion Read HTTP POST Input
            #region Analyze HTTP POST Input
            try {
                var lengths = new List<int>();
                // Part lengths are the gaps between consecutive markers, so n markers give n-1
                // parts; e.g. markers at 0, 60 and 130 give parts of 60 and 70 bytes.
                for ( int index = 1; index < indecies.Count; ++index ) {
                    lengths.Add( indecies[index] - indecies[index - 1] );
                }
                string keyName = string.Empty;
                for ( int partIndex = 0; partIndex < lengths.Count; ++partIndex ) {
                    int boundaryIndex = indecies[partIndex];
                    PartDataType dataType = PartDataType.Unknown;
                    string targetFileName = string.Empty;
                    // Skips the marker and the CR LF after it to reach the first header line.
                    var pos = boundaryIndex + boundaryBuffer.Length + 2;
                    for ( ; ; ) {
                        int headerEndIndex = IndexOf( buffer, bufferIndex, Encoding.UTF8.GetBytes( "\r\n" ), pos );
                        // Throws 400 when no CR LF follows, or when the next one lies past pos
                        // plus the part length.
                        if ( -1 == headerEndIndex || headerEndIndex > pos + lengths[partIndex] ) {
                            ThrowError( "Invalid content.", HttpStatusCode.BadRequest );
                        }
                        int headerLength = headerEndIndex - pos;
                        // An empty line ends the headers; the body starts two bytes later and
                        // stops two bytes before the next marker, leaving out the CR LF that
                        // precedes it.
                        if ( 0 == headerLength ) {
                            switch ( dataType ) {
                                case PartDataType.Unknown:
                                    ThrowError( "Missing Content-Disposition.", HttpStatusCode.BadRequest );
                                    break;
                                case PartDataType.Data:
                                    // Example: marker at 0 of length 5, blank line at 49, next
                                    // marker at 60; the body starts at 51 with length 60 - (51 -
                                    // 0) - 2 = 7. A repeated field name throws from Add.
                                    mappedValues.Add( keyName, Encoding.UTF8.GetString( buffer,
                                        headerEndIndex + 2,
                                        lengths[partIndex] - ( headerEndIndex + 2 - boundaryIndex ) - 2 ) );
                                    break;
                                case PartDataType.File:
                                    if ( string.IsNullOrEmpty( targetFileName ) ) {
                                        ThrowError( "Missing filename.", HttpStatusCode.BadRequest );
                                    }
                                    // The first file part chooses the folder, and later parts
                                    // reuse it; this needs the metaserver field in an earlier
                                    // part, since fields are collected in body order.
                                    if ( string.IsNullOrEmpty( documentDirectory ) ) {
                                        if ( !mappedValues.ContainsKey( "metaserver" ) ) {
                                            ThrowError( "File part: Missing metaserver.", HttpStatusCode.BadRequest );
                                        }
                                        lock ( m_MetaServerSharedDirectories ) {
                                            LoadSharedDirectories();
                                            // A metaserver with no saved shared directory throws
                                            // KeyNotFoundException from the indexer; otherwise
                                            // DocumentDirectory creates a fresh, uniquely named
                                            // subfolder.
                                            documentDirectory = DocumentDirectory(
                                                m_MetaServerSharedDirectories[mappedValues["metaserver"]] );
                                        }
                                    }
                                    // targetFileName has already lost any path part; a second file
                                    // with the same name overwrites the first, while fileNames
                                    // lists it twice.
                                    string fileName = documentDirectory + @"\" + targetFileName;
                                    fileNames.Add( targetFileName );
                                    Directory.CreateDirectory( documentDirectory );
                                    using ( FileStream fs = new FileStream( fileName, FileMode.Create, FileAccess.Write ) ) {
                                        fs.Write( buffer, headerEndIndex + 2,
                                            lengths[partIndex] - ( headerEndIndex + 2 - boundaryIndex ) - 2 );
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        }

                        var content = Encoding.UTF8.GetString( buffer, pos, Math.Min( headerEndIndex - pos, 350 ) );
                        // Only a part named exactly 'file' that has a filename counts as a file;
                        // the closing quote is cut off, and Path.GetFileName keeps the last
                        // segment, e.g. 'C:\scans\a.pdf' becomes 'a.pdf'.
                        if ( content.StartsWith( "Content-Disposition: form-data; name=\"file\"; filename=\"" ) ) {
                            dataType = PartDataType.File;
                            targetFileName = content.Substring( "Content-Disposition: form-data; name=\"file\"; filename=\"".Length );
                            targetFileName = targetFileName.Substring( 0, targetFileName.Length - 1 );
                            targetFileName = Path.GetFileName( targetFileName );
                        }
                        else if ( content.StartsWith( "Content-Disposition: form-data; name=\"" ) ) {
                            dataType = PartDataType.Data;
                            keyName = content.Substring( "Content-Disposition: form-data; name=\"".Length );
                            keyName = keyName.Substring( 0, keyName.Length - 1 );
                        }

                        pos = headerEndIndex + 2;
                    }
                }
            }
            catch {
                // Any failure during analysis, including faults from ThrowError, removes the
                // upload folder if one was chosen or passed in, then rethrows.
                if ( !string.IsNullOrEmpty( documentDirectory ) ) {
                    Directory.Delete( documentDirectory );
                }
                throw;
            }

            #endregion Analyze HTTP POST Input
            #region Recreate HTTP POST Content
            // New content: 
            // metaserver: Address of the meta server
            // workflow_id: ID of the workflow
            // field_<field name>: Mapped value for field name
            string returnValue;
            // Mode 0 requires the metaserver and workflow_id fields; each field named field_<name>
            // is passed on as <name>, e.g. field_Amount becomes Amount, and fields without the
            // prefix are not sent.
            switch ( mode ) {
                case 0: // Attempt to parse data
                    if ( !mappedValues.ContainsKey( "metaserver" ) ) {
                        ThrowError( "File part: Missing metaserver.", HttpStatusCode.BadRequest );
                    }
                    if ( !mappedValues.ContainsKey( "workflow_id" ) ) {
                        ThrowError( "File part: Missing workflow_id.", HttpStatusCode.BadRequest );
                    }
                    string serverUrl = Path.Combine( mappedValues["metaserver"], "DorreNia/MetaServer/Services/" );
                    ValidateRestApiVersion( serverUrl );
                    var mappedFields = new Dictionary<string, string>();
                    foreach ( var keyValuePair in mappedValues ) {
                        if ( keyValuePair.Key.StartsWith( "field_" ) ) {
                            mappedFields.Add( keyValuePair.Key.Substring( 6 ), keyValuePair.Value );
                        }
                    }
                    DateTime now;
                    try {
                        // The meta server receives the upload folder and the bare file names, not
                        // the file contents; a malformed workflow_id throws from the Guid
                        // constructor and, like any creation failure, becomes a 500 fault.
                        now = Server.CreateDocument( serverUrl,
                                                    new Guid( mappedValues["workflow_id"] ),
                                                    documentDirectory,
                                                    fileNames.ToArray(),
                                                    mappedFields );
                        returnValue = now.ToString( "yyyy-MM-dd HH-mm-ss-fff", System.Globalization.CultureInfo.InvariantCulture );
                    }
                    catch ( Exception exc ) {
                        ThrowError( "Unable to create document: " + exc.Message, HttpStatusCode.InternalServerError );
                        return string.Empty;
                    }
                    break;

                case 1: // Document processed successfully
                case 2: // Document processing error
                        // Create the response
                    now = DateTime.Now;
                    // The log file is named after the current local time to the millisecond; two
                    // webhooks in the same millisecond write the same file, and the later one
                    // replaces the earlier.
                    string fileName = now.ToString( "yyyy-MM-dd HH-mm-ss-fff", System.Globalization.CultureInfo.InvariantCulture ) + ".txt";
                    fileName = Path.GetInvalidPathChars().Aggregate( fileName,
                                ( current, ch ) => current.Replace( ch, '_' ) );
                    Directory.CreateDirectory( documentDirectory );
                    string file = Path.Combine( documentDirectory, fileName );
                    File.Delete( file );
                    File.WriteAllLines( file, mappedValues.Select( kvp => kvp.Key + "=" + kvp.Value ) );
                    returnValue = string.Empty;
                    break;

                default:
                    returnValue = string.Empty;
                    break;
            }

            return returnValue;

            #endregion Recreate HTTP POST Content
        }

        /// <summary>
        /// Finds the starting position of a sequence of value within a buffer
        /// </summary>
        /// <param name="buffer">Array in which to search for the sequence of value</param>
        /// <param name="bufferLength">Length of the buffer</param>
        /// <param name="value">Sequence to search in the buffer</param>
        /// <param name="startIndex">Starting position in the buffer</param>
        /// <returns></returns>
        int IndexOf( byte[] buffer, int bufferLength, byte[] value, int startIndex ) {
            // Plain forward scan over the first bufferLength bytes only; -1 means there is no
            // match at or after startIndex.
            for ( int bufferIndex = startIndex; bufferIndex <= bufferLength - value.Length; ++bufferIndex ) {
                int valueIndex = 0;
                for ( ; ; ) {
                    if ( valueIndex >= value.Length ) {
                        return bufferIndex;
                    }
                    if ( buffer[bufferIndex + valueIndex] != value[valueIndex] ) {
                        break;
                    }
                    valueIndex++;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns a download directory - Must be unique!
        /// </summary>
        /// <param name="sharedDirectory">Ultimate parent directory</param>
        /// <returns>Upload directory</returns>
        private string DocumentDirectory( string sharedDirectory ) {
            if ( string.IsNullOrEmpty( sharedDirectory ) ) {
                ThrowError( "Directory does not exist: " + sharedDirectory, HttpStatusCode.NotFound );
            }
            if ( !Directory.Exists( sharedDirectory ) ) {
                Directory.CreateDirectory( sharedDirectory );
            }
            string seondaryDirectory = string.Empty;
            try {
                for ( ; ; ) {
                    DateTime now = DateTime.Now;
                    // Creates a folder named after the current time, with 5 fractional digits and
                    // a '-0' suffix, then renames it to the time 1 ms later with '-1'. When the
                    // move fails, for example because that target exists, the loop retries with a
                    // new time; the '-1' path is returned.
                    string primaryDirectory = Path.Combine( sharedDirectory,
                        now.ToString( "yyyy-MM-dd HH-mm-ss-fffff-0", System.Globalization.CultureInfo.InvariantCulture ) );
                    if ( !Directory.Exists( primaryDirectory ) ) {
                        Directory.CreateDirectory( primaryDirectory );
                        now += new TimeSpan( 0, 0, 0, 0, 1 );
                        seondaryDirectory = Path.Combine( sharedDirectory,
                            now.ToString( "yyyy-MM-dd HH-mm-ss-fffff-1", System.Globalization.CultureInfo.InvariantCulture ) );
                        try {
                            Directory.Move( primaryDirectory, seondaryDirectory );
                            break;
                        }
                        catch {
                            //Keep trying
                        }
                    }
                }
            }
            catch ( Exception exc ) {
                // Other failures, such as being unable to create a folder, become a 500 fault
                // naming the last '-1' path tried, which is empty if none was built.
                ThrowError( "Unable to create document upload directory '" + seondaryDirectory + "': " + exc.Message, HttpStatusCode.InternalServerError );
            }
            return seondaryDirectory;
        }
    }

    [DataContract]
    public class ServiceSettings {
        [DataMember]
        public string MetaServer;
        [DataMember]
        public string Directory;
    }

}
