/*
 * Holds the settings of the action labelled "Preorganize Document" by wrapping a
 * ValidationSettings object. It stores that object and the offsets in format 0. The three exits
 * are Error, Valid and Invalid, with Valid as the default. Setup shows an information message and
 * always reports success, without opening an editor.
 */
using System;
using MiroNor;
using RaltaVik;
using EvlaNia.MetaServer;
using RaltaVik.Exceptions;
using System.Windows.Forms;
using EvlaNia.Actions.Validate.Fields;
using DevExpress.XtraEditors;

namespace EvlaNia.Actions.Preorganize
{
    public class PreorganizeSettings : IValidationSettings
    {
        /// <summary>
        /// Read-only here: the description always comes from the wrapped ValidationSettings.
        /// </summary>
        public string Description { get { return this.ValidationSettings.Description; } }
        /// <summary>
        /// Both get and set pass through to the wrapped ValidationSettings, so a change to either
        /// one is seen by the other.
        /// </summary>
        public int HighlightColorIndex { get { return this.ValidationSettings.HighlightColorIndex; } set { this.ValidationSettings.HighlightColorIndex = value; } }
        /// <summary>
        /// Initialised eagerly so the forwarding properties have an object to read before anything
        /// is loaded.
        /// </summary>
        public ValidationSettings ValidationSettings { get; set; } = new ValidationSettings();

        #region IActionSettings Members

        public Guid TypeId { get { return new System.Guid("{2A96BC73-4F84-42CD-9AAB-F0328B5B21CA}"); } }
        public string Label { get { return "Preorganize Document"; } }
        public string Category { get { return "Action"; } }
        public int EditingActionIndex { get; set; }
        public string[] NextActionLabels { get { return new string[] { "Error", "Valid", "Invalid" }; } }
        public int DefaultNextActionIndex { get { return 1; } }
        public int[][] NextActionOffsets { get; set; }

        public string Settings(Field[] fields)
        {
            return string.Empty;
        }
        public ISerializable Deserialize(TextDeserializer reader)
        {
            // Only format 0 is known. The wrapped settings are read first and the offsets second,
            // which is the same order Serialize writes them.
            int dataFormatIndex = reader.ReadInt32();
            switch (dataFormatIndex)
            {
                case 0:
                    return new PreorganizeSettings()
                    {
                        ValidationSettings = reader.Read<ValidationSettings>(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                default:
                    // Any other format number raises a DeserializeException.
                    throw new DeserializeException(this.GetType(), dataFormatIndex);
            }

        }
        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(this.ValidationSettings);
            writer.Write(this.NextActionOffsets);

        }
        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            // The message only informs the user. Nothing is edited, and the method returns true
            // straight afterwards.
            XtraMessageBox.Show(parent, "Documents are preorganized.", actionNumber + " " + this.Label + " - Setup");
            return true;
        }

        #endregion
    }
}
