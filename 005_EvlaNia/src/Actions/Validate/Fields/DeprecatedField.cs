/*
 * Reads a deprecated validate field from a versioned text stream and wraps it as a ValidateText,
 * shown by its name. Both layouts read a type GUID first; the newer one then hands the remaining
 * data to Actions.Field.DeserializeField, offering only that ValidateText as a candidate type.
 */
using MiroNor;
using System.Linq;

namespace EvlaNia.Actions.Validate.Fields
{
    /// <summary>
    /// Contains Validate Fields that are deprecated.
    /// </summary>
    public class DeprecatedField
    {
        /// <summary>
        /// Loads this object from the serialized string.
        /// </summary>
        public static DeprecatedField Deserialize(
            TextDeserializer reader)
        {
            // This leading integer picks the layout, so every later read must follow the writer's
            // order exactly.
            var version = reader.ReadInt32();
            switch (version)
            {
                case 0: // 3.0.4.0, 3.0.11.0
                    {
                        // The GUID comes before the name; swapping these reads would misparse the
                        // stream.
                        var typeId = reader.ReadGuid();
                        return new DeprecatedField
                        {
                            Field = new Text.ValidateText(typeId)
                            {
                                Name = reader.ReadString()
                            }
                        };
                    }
                case 1: // 3.1.34.0
                    {
                        var typeId = reader.ReadGuid();
                        return new DeprecatedField
                        {
                            Field = (IValidateField)Actions.Field.DeserializeField(
                                reader, new ISerializable[] { new Text.ValidateText(typeId) })
                        };
                    }
                // An unknown layout number raises a DeserializeException naming this type and that
                // number.
                default:
                    throw new RaltaVik.Exceptions.DeserializeException(
                        typeof(DeprecatedField), version);
            }
        }

        /// <summary>
        /// Keeps track of a Validate Field.
        /// </summary>
        public IValidateField Field;

        public override string ToString()
        {
            return Field.Name;
        }
    }
}
