/*
 * Records which caller started an Azure form run, plus two flags, and writes them to the text
 * serializer after a leading version number. Deserialize reads that number first and then the
 * fields in the same order Serialize wrote them, so the two methods must change together. An
 * unknown version throws DeserializeException.
 */
using MiroNor;
using System;
using RaltaVik.Exceptions;

namespace EvlaNia.Actions.Extract.Extract.AzureForm
{
    public class AzureFormContext : ISerializable
    {
        /// <summary>
        /// Stored as its integer value, so reordering or inserting members changes how saved data
        /// is read back.
        /// </summary>
        public enum CallerId
        {
            ExtractRuleExtractAzureForm,
            ExtractRuleExtractAzure,
            ConvertToSearchablePdf
        }
        public CallerId Caller;
        public bool CalledFromSetup;
        public bool ConvertToSearchableParallel;
        public bool ConvertToSearchableAlsoConvertAlreadySearchable;
        public Guid TypeId { get { return new Guid("{ed57b6d6-1ff2-4d09-b61d-9885aa3e0676}"); } }
        public string Label { get { return "Azure Form Caller Context"; } }
        public string Category { get { return "Settings";; } }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                // Version 1 does not store ConvertToSearchableAlsoConvertAlreadySearchable, so it
                // stays false after reading.
                case 1:
                    return new AzureFormContext
                    {
                        Caller = (CallerId)reader.ReadInt32(),
                        CalledFromSetup = reader.ReadBoolean(),
                        ConvertToSearchableParallel = reader.ReadBoolean()
                    };
                default:
                    throw new DeserializeException(this.GetType(), version);
            }
        }
        public void Serialize(TextSerializer writer)
        {
            writer.Write(1);
            writer.Write((int)Caller);
            writer.Write(CalledFromSetup);
            writer.Write(ConvertToSearchableParallel);
        }
    }
}
