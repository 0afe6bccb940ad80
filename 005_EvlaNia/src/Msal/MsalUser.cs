/*
 * Holds a signed-in user's name, tokens and token expiry and converts them to and from bytes
 * through the MiroNor text serializer. ToBytes writes the object with a leading version number,
 * and Deserialize reads the fields back in the same order they were written.
 */
using System;

namespace EvlaNia.Msal
{
    // Information about the user that signed in via MSAL.
    public class MsalUser : MiroNor.ISerializable
    {
        public MsalUser()
        {
        }

        public Guid TypeId => new Guid("{59494176-9C60-4F40-9223-73C97BF9CCD5}");

        public string Label => "Msal User";

        public string Category => "Settings";

        public string Name = "";
        public string AccessToken = "";
        public DateTimeOffset ExpiresOn;
        public string IdToken = "";

        public static MsalUser FromBytes(byte[] userBytes)
        {
            try
            {
                // Read serialized settings.
                return MiroNor.TextDeserializer.FromBytes<MsalUser>(userBytes);
            }
            catch
            {
                // Any exception while reading yields an empty user with blank strings and a
                // default ExpiresOn instead of propagating.
                return new MsalUser();
            }
        }

        public byte[] ToBytes()
        {
            // Write the serialized settings object as bytes.
            return MiroNor.TextSerializer.ToBytes(this);
        }

        public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
        {
            // Version 0 is the only layout read here, and its field order must match Serialize
            // exactly.
            var version = reader.ReadInt32();

            if (version == 0)
            {  
                return new MsalUser()
                {
                    Name = reader.ReadString(),
                    AccessToken = reader.ReadString(),
                    ExpiresOn = reader.ReadDateTimeOffset(),
                    IdToken = reader.ReadString()
                };                
            }
            else
            {
                // Any other version number stops reading with an exception.
                throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            }
        }
      
        public void Serialize(MiroNor.TextSerializer writer)
        {
            // Changing this number needs a matching branch in Deserialize, which throws for every
            // version but 0.
            writer.Write(0); // version

            writer.Write(Name);
            writer.Write(AccessToken);
            writer.Write(ExpiresOn);
            writer.Write(IdToken);
        }
    }
}
