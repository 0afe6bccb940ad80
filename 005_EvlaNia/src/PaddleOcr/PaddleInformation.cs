/*
 * Carries Paddle OCR limits (an OCR flag, a minimum confidence and character size bounds) and
 * saves them as a version-0 record whose four values follow the version in a fixed order shared by
 * Serialize and Deserialize.
 */
using System;
using RaltaVik.Exceptions;
using MiroNor;
using TextDeserializer = MiroNor.TextDeserializer;

namespace EvlaNia.PaddleOcr
{
    public class PaddleInformation : ISerializable
    {
        public bool Ocr;
        public int MinimumConfidence;
        public int MinimumCharacterSize;
        public int MaximumCharacterSize;

        public Guid TypeId => new Guid("{423F6331-B078-480B-887F-84ACA1EB3257}");
        public string Label => "Paddle Information";
        public string Category => "Settings and Value";

        /// <summary>
        /// Reads into a new object; the values must come back in the order Serialize wrote them,
        /// since the stream does not name them, and any other version throws DeserializeException.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();

            if (0 == version)
            {
                return new PaddleInformation
                {
                    Ocr = reader.ReadBoolean(),
                    MinimumConfidence = reader.ReadInt32(),
                    MinimumCharacterSize = reader.ReadInt32(),
                    MaximumCharacterSize = reader.ReadInt32()
                };
            }

            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(MiroNor.TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(Ocr);
            writer.Write(MinimumConfidence);
            writer.Write(MinimumCharacterSize);
            writer.Write(MaximumCharacterSize);
        }
    }
}
