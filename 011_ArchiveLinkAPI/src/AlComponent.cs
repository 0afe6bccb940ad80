using System;

namespace ArchiveLinkAPI
{

    /// <summary>
    /// Represents a document component on a remote computer running Archivelink server.
    /// </summary>
    public sealed class AlComponent
    {
        internal AlComponent (AlDocument AlDocument, string ComponentName)
        {
            Document = AlDocument;
            Name = ComponentName;
        }

        /// <summary>
        /// Properties come from the part's headers. A part without headers leaves only Document
        /// set.
        /// </summary>
        internal AlComponent (AlDocument archiveLinkDocument, HttpMultipartParser.FilePart part)
        {
            Document = archiveLinkDocument;
            FromFilePart (part);
        }

        /// <summary>
        /// Gets the component content length.
        /// </summary>
        public long ContentLength { get; private set; }

        /// <summary>
        /// Gets the component name.
        /// </summary>
        public string Name { get; private set; }

        string fileName;

        /// <summary>
        /// Gets or sets the data file on the client to be sent to server. The file will be transfered during transaction command is performed, 
        /// for example, <see cref="Append"/>, <see cref="Info"/> or <see cref="Get"/>, the name of the file on the remote computer should 
        /// not be changed unless, Append or Put commands are performed.
        /// </summary>
        public string DataFile {
            get { return fileName; }
            set {
                // The file must exist when assigned. ContentLength and ContentType are recomputed
                // from it, so call SetSapDocumentType after setting DataFile to keep the SAP type.
                System.IO.FileInfo Fi = new System.IO.FileInfo (value);
                if (!Fi.Exists) throw new Exception ("file " + value + " does not exist");
                ContentLength = Fi.Length;
                ContentType = Document.Repository.Client.ExtensionToMime (value);
                fileName = value;
            }
        }

        /// <summary>
        /// Gets the component creation date: YYYYMMDD hhmmss (20050610 121212)
        /// </summary>
        public string CreationDateUTC { get; private set; }

        /// <summary>
        /// Gets the component modification date: YYYYMMDD hhmmss (20050610 121212)
        /// </summary>
        public string ModificationDateUTC { get; private set; }

        /// <summary>
        /// Gets the document parent of this component.
        /// </summary>
        public AlDocument Document { get; private set; }

        /// <summary>
        /// Gets the component status: valid values are:
        ///<list type="bullet">
        ///<item>
        ///<description>{blank}     -> The component was never written on the server</description>
        ///</item>
        ///<item>
        ///<description>WRITTEN     -> The component was written to the server</description>
        ///</item>
        ///<item>
        ///<description>BROKEN      -> The component was sent, but its data contained errors and was rejected (see x-errorr)</description>
        ///</item>
        ///<item>
        ///<description>LOCKED      -> The component was locked by another user</description>
        ///</item>
        ///</list>
        /// </summary>
        public string Status { get; private set; }

        /// <summary>
        /// Gets the content type of the content file associated with the component.
        /// </summary>
        public string ContentType { get; private set; }


        /// <summary>
        /// Sets the component content types to the predefined SAP ContentTypes.
        /// </summary>
        /// <param name="SapDocumentType">SAP Document type, valid values are: tif, fax, pdf</param>
        public void SetSapDocumentType (string SapDocumentType)
        {
            // A null argument throws. Unknown values leave ContentType unchanged.
            if ("tif".Equals (SapDocumentType.ToLower ().Trim ())) ContentType = "image/tiff";
            else if ("fax".Equals (SapDocumentType.ToLower ().Trim ())) ContentType = "image/tiff";
            else if ("pdf".Equals (SapDocumentType.ToLower ().Trim ())) ContentType = "application/pdf";
        }


        /// <summary>
        /// Gets info about the document component from the archive server.
        /// </summary>
        public void Info ()
        {
            System.IO.Stream ResponseStream;
            System.Collections.Generic.Dictionary<string, string> ResponseHeaders;

            AlCommand.Info (this, out ResponseStream, out ResponseHeaders);

            var List = new HttpMultipartParser.MultipartFormDataParser (ResponseStream);
            var FilePartVector = List.Files;
            if (FilePartVector != null && FilePartVector.Count > 0) {
                foreach (var vv in FilePartVector) {
                    // Every part overwrites this component's fields, so the last part wins.
                    FromFilePart (vv);
                }
            }
        }

        /// <summary>
        /// Adds or Appends the <see cref="DataFile"/> to the existing component on server.
        /// </summary>
        public void Append ()
        {
            AlCommand.AppendPut (this);
        }

        /// <summary>
        /// Gets the content, <see cref="DataFile"/> from the archive server, in this document component.
        /// </summary>        
        public void Get ()
        {
            System.IO.Stream ResponseStream;
            System.Collections.Generic.Dictionary<string, string> ResponseHeaders;

            AlCommand.Get (this, out ResponseStream, out ResponseHeaders);

            foreach (var k in ResponseHeaders.Keys) {
                // Header names compare case-insensitively. An unparsable content-length keeps the
                // previous value.
                if (k.ToLowerInvariant ().CompareTo ("content-type") == 0) ContentType = ResponseHeaders[k];
                else if (k.ToLowerInvariant ().CompareTo ("content-length") == 0) {
                    if (long.TryParse (ResponseHeaders[k], out long value)) ContentLength = value;
                }
            }
            // Each Get writes a new temp file and leaves the previous DataFile on disk. fileName
            // is set directly, bypassing the DataFile setter, so ContentType and ContentLength
            // stay as the headers gave them.
            fileName = CreateTempFileName (ContentType);

            using (var fs = new System.IO.FileStream (fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite)) {
                ResponseStream.CopyTo (fs);
            }
            ResponseStream.Close ();
        }


        /// <summary>
        /// Creates a temporary file name for the given content type.
        /// </summary>
        /// <param name="ContentType">Contenttype MIME type.</param>
        /// <returns></returns>
        public string CreateTempFileName (string ContentType)
        {
            string Tmpdir = Document.Repository.Client.TempDir;
            string RandomFile = System.IO.Path.GetRandomFileName ();
            var Ext = Document.Repository.Client.MimeToExtension (ContentType);
            // GetRandomFileName yields an 8.3 name whose random extension is replaced by one from
            // the MIME type. "k2v9x7qa.m3d" with application/pdf becomes "k2v9x7qa.pdf".
            string FileName = System.IO.Path.GetFileNameWithoutExtension (RandomFile) + "." + Ext;
            return System.IO.Path.Combine (Tmpdir, FileName);
        }

        internal void FromFilePart (HttpMultipartParser.FilePart part)
        {
            var headers = part.Headers;
            if (headers == null) return;

            if (headers.ContainsKey ("x-compid")) Name = System.Web.HttpUtility.UrlDecode (headers["x-compid"]);
            // long.Parse throws on a malformed x-content-length, unlike the TryParse used for
            // content-length below.
            if (headers.ContainsKey ("x-content-length")) ContentLength = long.Parse (headers["x-content-length"]);

            // Stored as "date time" only when both headers are present; otherwise the previous
            // value is kept.
            if (headers.ContainsKey ("x-compdatec") && headers.ContainsKey ("x-comptimec"))
                CreationDateUTC = headers["x-compdatec"] + " " + headers["x-comptimec"];

            if (headers.ContainsKey ("x-compdatem") && headers.ContainsKey ("x-comptimem"))
                ModificationDateUTC = headers["x-compdatem"] + " " + headers["x-comptimem"];

            if (headers.ContainsKey ("x-compstatus")) Status = headers["x-compstatus"];
            if (headers.ContainsKey ("content-type")) ContentType = headers["content-type"];

            if (headers.ContainsKey ("content-length")) {
                // This local shadows the property. The property is set from the written file's
                // size through DataFile below. A zero length or missing data writes no file and
                // keeps the previous DataFile.
                if (long.TryParse (headers["content-length"], out long ContentLength)) {
                    if (ContentLength > 0 && part.Data != null) {
                        string FileName = CreateTempFileName (ContentType);
                        var Fs = System.IO.File.Create (FileName);
                        part.Data.CopyTo (Fs);
                        Fs.Close ();
                        part.Data.Close ();
                        // Through the setter, ContentType is recomputed from the temp file's
                        // extension. A type MimeToExtension does not know, such as "text/plain;
                        // charset=utf-8", becomes ".dat" and then application/octet-stream.
                        DataFile = FileName;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when there is no DataFile. The whole file is loaded into memory, and
        /// Content-Length carries the ContentLength property, which a server response may have set
        /// instead of the file.
        /// </summary>
        internal HttpMultipartParser.FilePart ToFilePart ()
        {
            if (DataFile == null) return null;
            var mem = new System.IO.MemoryStream (System.IO.File.ReadAllBytes (DataFile));
            mem.Seek (0, System.IO.SeekOrigin.Begin);
            string FileName = System.IO.Path.GetFileName (DataFile);
            var Headers = new System.Collections.Generic.Dictionary<string, string> ();
            Headers.Add ("X-compId", Name);
            Headers.Add ("Content-Length", ContentLength.ToString ());

            return new HttpMultipartParser.FilePart (Name, FileName, mem, Headers, ContentType);
        }
    }
}
