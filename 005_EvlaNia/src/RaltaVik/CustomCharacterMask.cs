/*
 * Decides which characters a settings mask accepts: the enabled lowercase, uppercase and digit
 * classes, plus extra characters compared without regard to case. The mask is stored through the
 * text serializer under format version 0. Serialize and Deserialize must keep the same field
 * order: three booleans, then the string array.
 */
using System;
using System.Linq;
using RaltaVik.Exceptions;
using MiroNor;

namespace RaltaVik
{
    public class CustomCharacterMask : ISerializable
    {
        public bool UppercaseLetters = true;
        public bool LowercaseLetters = true;
        public bool Digits;
        public string[] Characters = { "-", ",", "." };

        public Guid TypeId { get { return new Guid("{B570C9E3-E63C-4A02-948C-B8139FB0F75A}"); } }
        public string Label { get { return "Custom Character Mask"; } }
        public string Category { get { return "Settings"; } }

        /// <summary>
        /// Returns a new mask instead of filling this one, and throws DeserializeException for any
        /// version other than 0.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();

            if (version == 0)
                return new CustomCharacterMask { UppercaseLetters = reader.ReadBoolean(), LowercaseLetters = reader.ReadBoolean(), Digits = reader.ReadBoolean(), Characters = reader.ReadArrayStrings() };

            throw new DeserializeException(this.GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(UppercaseLetters);
            writer.Write(LowercaseLetters);
            writer.Write(Digits);
            writer.Write(Characters);
        }

        public bool IsValid(char ch)
        {
            if ((LowercaseLetters && char.IsLower(ch)) || (UppercaseLetters && char.IsUpper(ch)) || (Digits && char.IsDigit(ch)))
                return true;

            // Only the first character of each entry is compared. With the defaults, '-' and 'A'
            // pass, but '5' fails because Digits starts false.
            return Characters.Any(character => char.ToLower(ch) == char.ToLower(character[0]));
        }
    }
}
