/*
 * Settings for the Delayed Apply action, which holds a ValidationSettings object and forwards
 * Description and HighlightColorIndex to it. It offers seven outcome slots with Valid as the
 * default. It persists as version 0: the ValidationSettings, then the next-action offsets.
 * Deserialize reads that same order into a new instance, and Setup shows nothing.
 */
using EvlaNia.Actions.Validate.Fields;
using EvlaNia.MetaServer;
using MiroNor;
using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;


namespace EvlaNia.Actions.DelayedApply
{
    /// <summary> Defines DelayedApplySettings. </summary>
    public class DelayedApplySettings : IValidationSettings
    {
        public string Description => ValidationSettings.Description;
        /// <summary>
        /// Both accessors go straight to ValidationSettings, so replacing that object changes the
        /// value seen here.
        /// </summary>
        public int HighlightColorIndex { 
            get => ValidationSettings.HighlightColorIndex;
            set => ValidationSettings.HighlightColorIndex = value;
        } 

        public Guid TypeId => new Guid("{CEAA2C91-787E-46E0-A956-97DD0CC5F30B}");

        public string Label => "Delayed Apply";

        public string Category => "Action";
        public int EditingActionIndex { get; set; }
        /// <summary>
        /// Seven outcome slots; DefaultNextActionIndex 3 selects "Valid".
        /// </summary>
        public string[] NextActionLabels => new string[] { "Error", "Close Document", "Skip Document", "Valid", "Reject", "Spam", "Delete" };
        public int DefaultNextActionIndex => 3;
        public int[][] NextActionOffsets { get; set; }

        /// <summary>
        /// Initialized so the forwarding members work on a fresh instance; assigning null would
        /// make them throw NullReferenceException.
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
            // Only version 0 is accepted; any other value throws DeserializeException with this
            // type and the version.
            int version = reader.ReadInt32();
            if (version == 0)
            {
                var settings = new DelayedApplySettings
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
            // Writes the version, then ValidationSettings, then the offsets. Deserialize reads in
            // exactly this order, so the two must change together.
            writer.Write(0);
            writer.Write(ValidationSettings);
            writer.Write(NextActionOffsets);
        }
        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames,
            Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, EvlaNia.Actions.Fields fields, bool trace)
        {
            // Shows no UI and reports success on every call.
            return true;
        }

    }
}
