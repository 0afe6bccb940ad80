using System;
using MiroNor;
using EvlaNia.Document;
using static EvlaNia.Document.Validated;
using RaltaVik.Exceptions;

namespace MetaServer.Managers
{
    /// <summary>
    /// Shows that a document has been processed, whether exporting, creating a PDF or UBL file or
    /// importing to CBMS. The type it was validated as may be specified.
    /// After a user decision the pages to be processed are shown as processed too.
    /// </summary>
    public class DocProcessed : ISerializable
    {
        /// <summary>
        /// These ISerializable members are not implemented, so reading them throws.
        /// </summary>
        public Guid TypeId => throw new NotImplementedException();

        public string Label => throw new NotImplementedException();

        public string Category => throw new NotImplementedException();

        public ValidatedType ValidatedAs;
        public DiskDocument.DocumentType DocType = DiskDocument.DocumentType.Original;

        public DocProcessed()
        {
        }

        public DocProcessed(ValidatedType validatedAs, DiskDocument.DocumentType docType = DiskDocument.DocumentType.Original)
        {
            ValidatedAs = validatedAs;
            DocType = docType;
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                // Version 0 data has no document type, so DocType keeps its default, Original.
                case 0:
                    return new DocProcessed
                    {
                        ValidatedAs = (ValidatedType)reader.ReadInt32()
                    };
                case 1:
                    return new DocProcessed
                    {
                        ValidatedAs = (ValidatedType)reader.ReadInt32(),
                        DocType = (DiskDocument.DocumentType)reader.ReadInt32()
                    };
                default:
                    throw new DeserializeException(this.GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Always writes version 1; both versions remain readable.
            writer.Write(1);
            // Enums are stored as ints, so changing existing enum values breaks already saved
            // files.
            writer.Write((int)ValidatedAs);
            writer.Write((int)DocType);
        }
    }
}
