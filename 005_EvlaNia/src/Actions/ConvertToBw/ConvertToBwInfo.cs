/*
 * Holds three per-page flags that ConvertToBwSettings.ConvertPage records when information saving
 * is on: whether an image covers the page, whether the page was already black and white, and
 * whether a bitonal bitmap was rendered. Only the serialization members work; TypeId, Label and
 * Category throw NotSupportedException.
 */
using RaltaVik.Exceptions;
using MiroNor;
using System;


namespace EvlaNia.Actions.ConvertToBw
{
    public class ConvertToBwInfo : ISerializable
    {
        public bool ImageCoversPage;
        public bool IsBw;
        public bool IsConverted;

        public Guid TypeId { get { throw new NotSupportedException(); } }

        public string Label { get { throw new NotSupportedException(); } }

        public string Category { get { throw new NotSupportedException(); } }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            // Only version 0 exists, and its flags are read in the order Serialize writes them;
            // any other version throws.
            int version = reader.ReadInt32();
            if (0 == version)
                return new ConvertToBwInfo
                {
                    ImageCoversPage = reader.ReadBoolean(),
                    IsBw = reader.ReadBoolean(),
                    IsConverted = reader.ReadBoolean()
                };

            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write((int)0); // version
            writer.Write(ImageCoversPage);
            writer.Write(IsBw);
            writer.Write(IsConverted);
        }
    }
}
