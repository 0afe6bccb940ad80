using System;
using System.Collections.Generic;
using EvlaNia.DebugInfo;
using EvlaNia.Text;

namespace EvlaNia.SharePoint
{
    /// <summary>
    /// A connection to a SharePoint site as the SharePoint export and its setup use it: through the
    /// site's web services (BasicSharePointConnector) or through a Microsoft sign-in
    /// (MsalSharePointConnector).
    /// </summary>
    public interface ISharePointConnector
    {
        bool Connected { get; }
        string UserName { get; }
        void Open(Log log, Uri uri, string userName, string password, string domain, int timeoutSeconds);
        void Close();
        Library[] GetLibraries();
        /// <summary>The last segment of the library's root folder URL.</summary>
        string RootFolder(Library library);
        ContentType[] GetContentTypes(Library library);
        IndexField[] GetIndexFields(Library library, ContentType contentType);
        /// <summary>Stores the file at sharePointFileName (library-relative), creating missing folders, with the index values mapped to the content type's fields.</summary>
        void UploadFile(bool noChunk, int chunkSize, string sourceFileName, Library library, string libraryRootFolder,
                        ContentType contentType, IndexField[] contentTypeIndexFields, string sharePointFileName,
                        IDictionary<string, Block> indexData, string[] dateFormat);
    }
}
