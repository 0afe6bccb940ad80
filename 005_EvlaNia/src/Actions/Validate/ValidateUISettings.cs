using System;
using System.Linq;
using EvlaNia.Actions.Validate.Fields;
using MiroNor;

namespace EvlaNia.Actions.Validate
{
    /// <summary>
    /// Prepares the validate UI based on settings. Keeps track of settings.
    /// Handles serialization of settings.
    /// </summary>
    public class ValidateUISettings : ISerializable
    {
        #region Properties

        /// <summary>
        /// Returns the Validate Section representation GUID.
        /// </summary>
        public Guid TypeId { get { return new Guid("{280597C6-470C-4621-AD48-DD8525D4D63C}"); } }

        public string Label { get { return "Validate UI Settings"; } }
        public string Category { get { return "Settings"; } }

        /// <summary>
        /// Keeps track of the validation UI field index.
        /// </summary>
        public int FieldIndex { get; private set; } = -1;

        public bool[] HasBeenFocused { get; private set; } = new bool[] { };

        /// <summary>
        /// Keeps track of the validity of each document.
        /// </summary>
        public Validity[] Validity { get; private set; } = new Validity[] { };

        /// <summary>
        /// Keeps track of document images' data.
        /// </summary>
        public IFieldData[] Data { get; private set; } = new IFieldData[] { };

        #endregion // Properties

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ValidateUISettings() { }

        /// <summary>
        /// Serialized constructor for version 3.1.19.0.
        /// </summary>
        /// <param name="fieldIndex">UI field index.</param>
        /// <param name="hasBeenFocused">Keeps track of if each document in focus.</param>
        public ValidateUISettings(
            int fieldIndex,
            bool[] hasBeenFocused)
        {
            FieldIndex = fieldIndex;
            HasBeenFocused = hasBeenFocused;

            // Version 0 stored no validity or data, so both arrays take their length from
            // HasBeenFocused. Validity entries keep the enum's default value. Data entries get
            // FieldDataEmpty so SerializeFieldData can write every entry.
            Validity = new Validity[hasBeenFocused.Length];
            Data = new IFieldData[hasBeenFocused.Length];
            for (int i = 0; i < Data.Length; i++)
                Data[i] = new FieldDataEmpty();
        }

        /// <summary>
        /// Serialized constructor for version 3.1.36.0.
        /// </summary>
        /// <param name="fieldIndex">UI field index.</param>
        /// <param name="hasBeenFocused">Keeps track of if each document in focus.</param>
        /// <param name="validity">Keeps track of the validity of each document.</param>
        /// <param name="data">Keeps track of document images' data.</param>
        public ValidateUISettings(
            int fieldIndex,
            bool[] hasBeenFocused,
            Validity[] validity,
            IFieldData[] data)
        {
            FieldIndex = fieldIndex;
            HasBeenFocused = hasBeenFocused;
            Validity = validity;
            Data = data;
        }

        /// <summary>
        /// Serialized constructor for version 3.1.22.0.
        /// </summary>
        /// <param name="fieldIndex">UI field index.</param>
        /// <param name="hasBeenFocused">Keeps track of if each document in focus.</param>
        /// <param name="validity">Keeps track of the validity of each document.</param>
        private ValidateUISettings(
            int fieldIndex,
            bool[] hasBeenFocused,
            bool[] validity)
        {
            FieldIndex = fieldIndex;
            HasBeenFocused = hasBeenFocused;

            // Version 1 stored validity as booleans: true maps to Valid and false maps to Invalid.
            // Data is filled with FieldDataEmpty.
            Validity = new Validity[validity.Length];
            Data = new IFieldData[validity.Length];
            for (int i = 0; i < validity.Length; i++)
            {
                Validity[i] = validity[i] ? Fields.Validity.Valid : Fields.Validity.Invalid;
                Data[i] = new FieldDataEmpty();
            }
        }

        /// <summary>
        /// Serialized constructor for version 3.1.33.0.
        /// </summary>
        /// <param name="fieldIndex">UI field index.</param>
        /// <param name="hasBeenFocused">Keeps track of if each document in focus.</param>
        /// <param name="validity">Keeps track of the validity of each document.</param>
        private ValidateUISettings(
            int fieldIndex,
            bool[] hasBeenFocused,
            short[] validity)
        {
            FieldIndex = fieldIndex;
            HasBeenFocused = hasBeenFocused;

            Validity = new Validity[validity.Length];
            Data = new IFieldData[validity.Length];;
            for (int i = 0; i < validity.Length; i++)
            {
                // Version 2 stored each enum as its short value and casts it back unchanged, so
                // the numeric values of Validity must never change.
                Validity[i] = (Validity)validity[i];
                Data[i] = new FieldDataEmpty();
            }
        }

        #endregion // Constructors

        #region Serialization

        /// <summary>
        /// Loads this object from the serialized string.
        /// </summary>
        /// <remarks>
        /// The this object that this method is called on will not be modified.
        /// Rather, it will return a new object that represents the serialized data.
        /// </remarks>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            // Any read failure or unknown version returns a default instance (FieldIndex -1, empty
            // arrays) instead of throwing. A damaged record loses its state without notice.
            try
            {
                // The version number leads every record and selects which layout follows.
                int version = reader.ReadInt32();

                switch (version)
                {
                    case 0: // 3.1.19.0
                        return new ValidateUISettings
                            (reader.ReadInt32(),
                            reader.ReadArrayBooleans());

                    case 1: // 3.1.22.0
                        return new ValidateUISettings
                            (reader.ReadInt32(),
                            reader.ReadArrayBooleans(),
                            reader.ReadArrayBooleans());

                    case 2: // 3.1.33.0
                        return new ValidateUISettings
                            (reader.ReadInt32(),
                            reader.ReadArrayBooleans(),
                            reader.ReadArrayInt16s());

                    case 3: // 3.1.36.0
                        // An object initializer runs its assignments in written order, so these
                        // reads must follow the write order in Serialize.
                        return new ValidateUISettings()
                        {
                            FieldIndex = reader.ReadInt32(),
                            HasBeenFocused = reader.ReadArrayBooleans(),
                            Validity = DeserializeValidity(reader),
                            Data = DeserializeFieldData(reader)
                        };

                    default:
                        throw new Exception("Deserialization: Unexpected version.");
                }
            }
            catch
            {
                return new ValidateUISettings();
            }
        }

        /// <summary>
        /// Reads an array of Validity.
        /// </summary>
        private Validity[] DeserializeValidity(TextDeserializer reader)
        {
            // The count prefix comes from SerializeValidity.
            var size = reader.ReadInt32();
            var values = new Validity[size];
            for (int i = 0; i < size; i++)
            {
                values[i] = (Validity)reader.ReadInt16();
            }
            return values;
        }

        /// <summary>
        /// Reads an array of IFieldData.
        /// </summary>
        public static IFieldData[] DeserializeFieldData(TextDeserializer reader)
        {
            var size = reader.ReadInt32();
            var values = new IFieldData[size];
            for (int i = 0; i < size; i++)
            {
                // Each entry starts with the TypeId written by SerializeFieldData.
                // FieldData.FieldTypes must list every type ever written, or that entry cannot
                // load.
                values[i] = (IFieldData)Field.DeserializeField(
                    reader, FieldData.FieldTypes());
            }
            return values;
        }

        /// <summary>
        /// Outputs this object to the writer as a string.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            // This always writes the newest layout, version 3. Changing the layout needs a new
            // version number and a new case in Deserialize.
            writer.Write(3);
            writer.Write(FieldIndex);
            writer.Write(HasBeenFocused);
            SerializeValidity(writer, Validity);
            SerializeFieldData(writer, Data);
        }

        /// <summary>
        /// Writes an array of Validity.
        /// </summary>
        public static void SerializeValidity(
            TextSerializer writer, Validity[] values)
        {
            writer.Write(values.Length);
            foreach (var value in values)
            {
                // Written as a short to match ReadInt16 in DeserializeValidity, so Validity values
                // must fit in a short.
                var temp = (short)value;
                writer.Write(temp);
            }
        }

        /// <summary>
        /// Writes an array of IFieldData.
        /// </summary>
        public static void SerializeFieldData(
            TextSerializer writer, IFieldData[] values)
        {
            writer.Write(values.Length);
            foreach (var value in values)
            {
                // The TypeId goes first so the reader can choose the type before reading its body.
                writer.Write(value.TypeId);
                writer.Write((ISerializable)value);
            }
        }

        #endregion // Serialization
    }
}
