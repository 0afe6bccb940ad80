using System;
using System.Linq;
using MiroNor;

namespace EvlaNia.Actions.Validate.Fields
{
    /// <summary>
    /// Does nothing to store data of the validate field.
    /// </summary>
    public class FieldDataEmpty : IFieldData, ISerializable
    {
        #region ISerializable

        /// <summary>
        /// Returns the Field representation GUID.
        /// </summary>
        public Guid TypeId { get { return new Guid("{7D851EE3-0BF4-403E-ACBC-8104CDCDB4A1}"); } }

        public string Label { get { return "Field Data Empty"; } }
        public string Category { get { return "Data"; } }

        /// <summary>
        /// Loads this object from the serialized string.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            // This type carries no data; only its version number is stored.
            var version = reader.ReadInt32();

            // Only version 0 exists, and any other value throws. Inside
            // ValidateUISettings.Deserialize that exception turns into default settings.
            if (version == 0)
                return new FieldDataEmpty();

            else
                throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
        }

        /// <summary>
        /// Outputs this object to the writer as a string.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            // This must stay in step with the version check in Deserialize.
            writer.Write(0); // version
        }

        #endregion // ISerializable
    }
}
