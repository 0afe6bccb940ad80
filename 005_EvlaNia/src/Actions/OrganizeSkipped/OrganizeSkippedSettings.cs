/*
 * Settings for the Organize Skipped action, with the same shape as the Delayed Apply settings. A
 * ValidationSettings object backs Description and HighlightColorIndex, and seven outcome slots
 * default to Valid. The stored form is version 0 followed by ValidationSettings and the offsets,
 * and Deserialize reads it back into a new instance. Unlike Delayed Apply, Setup reports failure.
 */
using RaltaVik;
using RaltaVik.Exceptions;
using EvlaNia.Actions.Validate.Fields;
using EvlaNia.MetaServer;
using MiroNor;
using System;
using System.Windows.Forms;

namespace EvlaNia.Actions.OrganizeSkipped
{
    /// <summary> Defines OrganizeSkippedSettings. </summary>
    public class OrganizeSkippedSettings : IValidationSettings
    {
        public string Description => ValidationSettings.Description;
        /// <summary>
        /// Reads and writes pass through to ValidationSettings, so this value follows whichever
        /// object that property holds.
        /// </summary>
        public int HighlightColorIndex
        {
            get => ValidationSettings.HighlightColorIndex;
            set => ValidationSettings.HighlightColorIndex = value;
        }

        public Guid TypeId => new Guid("{2A1494BE-1611-4D56-8C36-828AB18B7909}");

        public string Label => "Organize Skipped";

        public string Category => "Action";
        public int EditingActionIndex { get; set; }
        /// <summary>
        /// Same seven outcome slots as Delayed Apply, with index 3, "Valid", as the default.
        /// </summary>
        public string[] NextActionLabels => new string[] { "Error", "Close Document", "Skip Document", "Valid", "Reject", "Spam", "Delete" };
        public int DefaultNextActionIndex => 3;
        public int[][] NextActionOffsets { get; set; }

        /// <summary>
        /// A new object by default, so the forwarding members work before Deserialize runs; a null
        /// here would make them throw.
        /// </summary>
        public ValidationSettings ValidationSettings { get; set; } = new ValidationSettings();

        public string Settings(Field[] fields)
        {
            return string.Empty;
        }

#pragma warning disable CS0618 // 'TextDeserializer.ReadArrayArrayInt32s()' is obsolete: 'Use ReadDictionary<int, int[]>.'
        public ISerializable Deserialize(TextDeserializer reader)
#pragma warning restore CS0618 // 'TextDeserializer.ReadArrayArrayInt32s()' is obsolete: 'Use ReadDictionary<int, int[]>.'
        {
            // Version 0 is the only layout; anything else throws DeserializeException carrying
            // this type and the version read.
            int version = reader.ReadInt32();
            if (version == 0)
            {
                var settings = new OrganizeSkippedSettings
                {
                    ValidationSettings = reader.Read<ValidationSettings>(),
#pragma warning disable CS0618 // 'TextDeserializer.ReadArrayArrayInt32s()' is obsolete: 'Use ReadDictionary<int, int[]>.'
                    NextActionOffsets = reader.ReadArrayArrayInt32s()
#pragma warning restore CS0618 // 'TextDeserializer.ReadArrayArrayInt32s()' is obsolete: 'Use ReadDictionary<int, int[]>.'
                };
                return settings;
            }
            else
            {
                throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // The order is version, ValidationSettings, then offsets, mirroring Deserialize; a
            // change on one side breaks reading on the other.
            writer.Write(0);
            writer.Write(ValidationSettings);
            writer.Write(NextActionOffsets);
        }
        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames,
            Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, EvlaNia.Actions.Fields fields, bool trace)
        {
            // Shows no UI and returns false on every call, so setup never reports success.
            return false;
        }

    }
}
