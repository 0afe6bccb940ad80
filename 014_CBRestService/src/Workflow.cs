/*
 * Data contracts sent to clients: Workflow holds one workflow's ID, name and description, and
 * ErrorMessage carries the text returned in a web fault.
 */
using System;
using System.Runtime.Serialization;

namespace CB_RestService {
    [ DataContract]
    public class Workflow {
        [ DataMember]
        public Guid Id;

        [ DataMember]
        public string Name;

        [ DataMember]
        public string Description;
    }

    [ DataContract]
    public class ErrorMessage {
        public ErrorMessage( string error ) {
            Error = error;
        }

        [ DataMember]
        public string Error { get; private set; }
    }
}
