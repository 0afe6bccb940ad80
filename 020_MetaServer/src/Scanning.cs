/*
 * Small data types for document sets and processing. SetHeader records a set's document IDs, which
 * are timestamps, together with a restorable flag, a count and a body ID. It writes them through
 * the TextSerializer format as version 1 and reads back either version 0, which lacks BodyId, or
 * version 1. DocumentCountInfo pairs a document ID with a workflow ID, and DocumentProcessing
 * pairs a keep timestamp with a processing type.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using MiroNor;
using EvlaNia;
using RaltaVik.Exceptions;
using MetaServer.Managers;

namespace MetaServer
{
    public class SetHeader: ISerializable
    {
        /// <summary>
        /// Document IDs in the order they were added; duplicates are kept.
        /// </summary>
        private List<DateTime> m_DocumentIds = new List<DateTime>();

        public Boolean Restorable { get; }
        /// <summary>
        /// Starts at -1; Deserialize restores the stored value.
        /// </summary>
        public Int32 DocumentCount { get; set; } = -1;
        public DateTime[] DocumentIds
        {
            get
            {
                // Returns a new array on each call, so callers cannot change the list through it.
                return m_DocumentIds.ToArray();
            }
        }
        /// <summary>
        /// Stays DateTime.MinValue when read from version 0 data.
        /// </summary>
        public DateTime BodyId = DateTime.MinValue;

        /// <summary>
        /// Constant, so every SetHeader reports the same TypeId.
        /// </summary>
        public Guid TypeId => new Guid("{3F61767A-BB19-40EF-8CF9-24C20E6AF944}");

        public String Label => "Set Header";

        public String Category => "Settings";

        public SetHeader()
        {
        }
        public SetHeader(Boolean restorable)
        {
            Restorable = restorable;
        }

        /// <summary>
        /// Used by Deserialize to restore the read-only Restorable together with the count.
        /// </summary>
        private SetHeader(Boolean restorable, Int32 documentCount)
        {
            this.Restorable = restorable;
            this.DocumentCount = documentCount;
        }
        /// <summary>
        /// Builds a new header from the reader rather than filling this one; fields must be read in
        /// the order Serialize writes them.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            Int32 type = reader.ReadInt32();
            switch (type)
            {
                case 0:
                    return new SetHeader(reader.ReadBoolean(), reader.ReadInt32()) { m_DocumentIds = reader.ReadArrayDateTime().ToList() };
                case 1:
                    return new SetHeader(reader.ReadBoolean(), reader.ReadInt32()) { m_DocumentIds = reader.ReadArrayDateTime().ToList(), BodyId = reader.ReadDateTime() };
                default:
                    // Unknown version numbers throw DeserializeException.
                    throw new DeserializeException(this.GetType(), type);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Always writes version 1, so BodyId is always included.
            writer.Write(1); // Type
            writer.Write(this.Restorable);
            writer.Write(this.DocumentCount);
            writer.Write(m_DocumentIds.ToArray());
            writer.Write(this.BodyId);
        }

        internal void Add(DateTime dateTime)
        {
            m_DocumentIds.Add(dateTime);
        }
    }

    class DocumentCountInfo
    {
        internal readonly DateTime DocumentId;
        internal readonly Guid WorkflowId;

        internal DocumentCountInfo(DateTime documentId, Guid workflowId)
        {
            DocumentId = documentId;
            WorkflowId = workflowId;
        }
    }

    public class DocumentProcessing
    {
        internal readonly DateTime KeepTimeStamp;
        internal readonly ProcessingType Processing;

        internal DocumentProcessing(DateTime keepTimeStamp, ProcessingType processing)
        {
            KeepTimeStamp = keepTimeStamp;
            Processing = processing;
        }
    }
}
