using System.Collections.Generic;

namespace ArchiveLinkAPI
{
    /// <summary>
    /// Represents a collection of <see cref="Components"/> on a remote computer running Archivelink server.
    /// </summary>
    public class AlDocument
    {

        /// <summary>
        /// Represents a collection of <see cref="Components"/>.
        /// </summary>
        readonly List<AlComponent> ComponentList = new List<AlComponent> ();

        /// <summary>
        /// Created only through AlRepository.GetDocument.
        /// </summary>
        internal AlDocument (AlRepository ArchiveLinkRepository, string DocumentID)
        {
            ID = DocumentID;
            Repository = ArchiveLinkRepository;
        }

        /// <summary>
        /// Gets the document identification.
        /// </summary>
        public string ID {
            get;
            private set;
        }

        /// <summary>
        /// Get the <see cref="AlRepository"/> on the Archivelink server, which contains this document.
        /// </summary>
        public AlRepository Repository {
            get;
            private set;
        }

        /// <summary>
        /// Gets a collection of <see cref="AlComponent"/>s in this document.
        /// </summary>
        public IEnumerable<AlComponent> Components {
            get {
                return ComponentList;
            }
        }

        /// <summary>
        /// Gets the document creation date: YYYYMMDD hhmmss (20161101 170505)
        /// </summary>
        public string CreationDateUTC {
            get; private set;
        }

        /// <summary>
        /// Gets the document modification date: YYYYMMDD hhmmss (20161101 170505)
        /// </summary>
        public string ModificationDateUTC {
            get; private set;
        }

        /// <summary>
        /// Create a document component with default <see cref="AlComponent.Name"/> equal to 'data'.
        /// </summary>
        public AlComponent GetComponent ()
        {
            return GetComponent (null);
        }

        /// <summary>
        /// Create a document component with the specified <paramref name="ComponentID"/>.
        /// </summary>
        public AlComponent GetComponent (string ComponentID)
        {
            // Every call appends a new component, even for a name already present. After two
            // calls, CreatePut and UpdatePut throw, as they need exactly one component.
            if (string.IsNullOrEmpty (ComponentID)) ComponentID = "data";
            AlComponent component = new AlComponent (this, ComponentID);
            ComponentList.Add (component);
            return component;
        }


        /// <summary>
        /// Gets information about a document from the archive server.
        /// </summary>
        public void Info ()
        {
            // Replaces the local components with the server's, discarding any added with
            // GetComponent and not yet sent.
            ComponentList.Clear ();
            System.IO.Stream ResponseStream;
            System.Collections.Generic.Dictionary<string, string> ResponseHeaders;

            AlCommand.Info (this, out ResponseStream, out ResponseHeaders);

            // Both the date and the time header must be present; otherwise the previous value is
            // kept.
            if (ResponseHeaders.ContainsKey ("X-dateC") && ResponseHeaders.ContainsKey ("X-timeC"))
                CreationDateUTC = ResponseHeaders["X-dateC"] + " " + ResponseHeaders["X-timeC"];

            if (ResponseHeaders.ContainsKey ("X-dateM") && ResponseHeaders.ContainsKey ("X-timeM"))
                ModificationDateUTC = ResponseHeaders["X-dateM"] + " " + ResponseHeaders["X-timeM"];

            var List = new HttpMultipartParser.MultipartFormDataParser (ResponseStream);
            var FilePartVector = List.Files;

            if (FilePartVector != null && FilePartVector.Count > 0) {
                foreach (var vv in FilePartVector) {
                    ComponentList.Add (new AlComponent (this, vv));
                }
            }
        }

        /// <summary>
        /// Create a document with a component. This method is responsible for "CREATE_PUT" command.
        /// </summary>
        public void CreatePut ()
        {
            // The PUT commands carry exactly one component.
            if (ComponentList == null || ComponentList.Count != 1) throw new System.Exception ("document should have a component");
            AlCommand.CreatePut (this);
        }


        /// <summary>
        /// Updates the document with a component. This method is responsible for "UPDATE_PUT" command.
        /// </summary>
        public void UpdatePut ()
        {
            if (ComponentList == null || ComponentList.Count != 1) throw new System.Exception ("document should have a component");
            AlCommand.UpdatePut (this);
        }

        /// <summary>
        /// Gets a document object from the archive server.
        /// </summary>
        public void Get ()
        {
            // As in Info, unsent local components are discarded.
            ComponentList.Clear ();
            System.IO.Stream ResponseStream;
            System.Collections.Generic.Dictionary<string, string> ResponseHeaders;

            AlCommand.Get (this, out ResponseStream, out ResponseHeaders);

            if (ResponseHeaders.ContainsKey ("X-dateC") && ResponseHeaders.ContainsKey ("X-timeC"))
                CreationDateUTC = ResponseHeaders["X-dateC"] + " " + ResponseHeaders["X-timeC"];

            if (ResponseHeaders.ContainsKey ("X-dateM") && ResponseHeaders.ContainsKey ("X-timeM"))
                ModificationDateUTC = ResponseHeaders["X-dateM"] + " " + ResponseHeaders["X-timeM"];

            var List = new HttpMultipartParser.MultipartFormDataParser (ResponseStream);
            var FilePartVector = List.Files;
            if (FilePartVector != null && FilePartVector.Count > 0) {
                foreach (var vv in FilePartVector) {
                    ComponentList.Add (new AlComponent (this, vv));
                }
            }
        }


        /// <summary>
        /// Delete this document from the remote archivelink server.
        /// </summary>
        public void Delete ()
        {
            // The local list is emptied before the request, so it stays empty even when the delete
            // fails.
            ComponentList.Clear ();
            AlCommand.Delete (this);
        }

        /// <summary>
        /// Creates a document with one or more components. This method is responsible for "CREATE_POST" command.
        /// </summary>
        public void CreatePost ()
        {
            // POST needs at least one component. UpdatePost makes no such check.
            if (ComponentList == null || ComponentList.Count == 0) throw new System.Exception ("document should have a component");
            AlCommand.CreatePost (this);
        }

        /// <summary>
        /// Updates a document with one or more components. This method is responsible for "UPDATE_POST" command.
        /// </summary>
        public void UpdatePost ()
        {
            AlCommand.UpdatePost (this);
        }
    }
}
