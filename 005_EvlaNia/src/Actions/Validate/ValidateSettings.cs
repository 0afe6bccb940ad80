/*
 * Wraps a ValidationSettings as the Validate workflow action. It exposes the description and
 * highlight color from that object, names seven outgoing branches and summarises the field count.
 * It reads three saved versions but always writes version 2. Setup hands the same
 * ValidationSettings instance to ValidateSetupDialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using RaltaVik;
using MiroNor;
using EvlaNia.Document;
using EvlaNia.Actions;
using EvlaNia.Actions.Validate.Fields;
using EvlaNia.MetaServer;
using RaltaVik.Exceptions;

namespace EvlaNia.Actions.Validate
{
    public class ValidateSettings : IValidationSettings
    {
        #region IValidationSettings Members

        public ValidationSettings ValidationSettings { get; set; } = new ValidationSettings();

        #endregion

        #region IDescActionSettings Members

        /// <summary>
        /// Description is a read-only pass-through, and HighlightColorIndex reads and writes
        /// straight into ValidationSettings, so both follow whichever ValidationSettings object is
        /// current.
        /// </summary>
        public string Description => ValidationSettings.Description;
        public int HighlightColorIndex
        {
            get => ValidationSettings.HighlightColorIndex;
            set => ValidationSettings.HighlightColorIndex = value;
        }

        #endregion        

        #region IActionSettings Members

        public Guid TypeId => new Guid("{CE53031C-F35B-48D1-B03F-368D54E2078B}");

        public string Label => "Validate";

        public string Category => "Action";

        public int EditingActionIndex { get; set; }

        public string[] NextActionLabels
        {
            get
            {
                // A new seven-item array on each read; DefaultNextActionIndex 3 points at "Valid".
                return new string[] { "Error", "*Close Document", "*Skip Document", "Valid", "Reject", "Spam", "Delete",  };
            }
        }
        public int DefaultNextActionIndex
        {
            get { return 3; }
        }
        /// <summary>
        /// Null until it is set or filled by Deserialize.
        /// </summary>
        public int[][] NextActionOffsets { get; set; }

        /// <summary>
        /// Builds a summary from ValidationSettings only. The description "Check" with three
        /// fields, two enabled, gives "Check, 3 fields (2 enabled)"; no description and one enabled
        /// field gives "1 field".
        /// </summary>
        public string Settings(Field[] flds)
        {
            string msg = string.IsNullOrWhiteSpace(ValidationSettings.Description) ? "" : ValidationSettings.Description + ", ";
            var fields = ValidationSettings.Fields;
            msg += string.Format(((1 == fields.Length) ? "{0} field" : "{0} fields"), fields.Length);
            int enabled = fields.Count(field => field.Enabled);
            if (fields.Length != enabled)
            {
                msg += $" ({enabled} enabled)";
            }
            return msg;
        }

        public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                case 0:
                    {
                        // Version 0 data has a string array before the offsets; it is read only to
                        // move the reader forward and is then dropped.
                        string[] dummy = reader.ReadArrayStrings();
                        return new ValidateSettings()
                        {
                            NextActionOffsets = reader.ReadArrayArrayInt32s()
                        };
                    }
                case 1:
                    {
                        // Versions 0 and 1 carry no ValidationSettings, so the result keeps the
                        // default new ValidationSettings.
                        return new ValidateSettings()
                        {
                            NextActionOffsets = reader.ReadArrayArrayInt32s(),
                        };
                    }
                case 2:
                    {
                        return new ValidateSettings()
                        {
                            ValidationSettings = reader.Read<ValidationSettings>(),
                            NextActionOffsets = reader.ReadArrayArrayInt32s(),
                        };
                    }
            }
            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(MiroNor.TextSerializer writer)
        {
            // Always writes version 2, so data saved here is read back by case 2 in the order
            // ValidationSettings, then offsets.
            writer.Write(2);
            writer.Write(ValidationSettings);
            writer.Write(NextActionOffsets);
        }

        public bool Setup(
            AppSettings appSettings,
            Control parent,
            string actionNumber,
            ServerInfo serverInfo,
            string[] groupNames,
            Guid  workflowId,
            string workflowName,
            string[] passwords,
            int fitTypes,
            string pageSize,
            int jpegQuality,
            Actions.Fields fields,
            bool trace
        )
        {
            // The dialog is disposed when the using block ends; Setup returns true only when the
            // dialog closed with OK.
            using (var dlg = new ValidateSetupDialog(appSettings, ValidationSettings, "Validate", actionNumber, serverInfo,  workflowId, workflowName, passwords, fitTypes, pageSize, jpegQuality, fields.AllFields))
            {
                return DialogResult.OK == dlg.ShowDialog(parent);
            }
        }

        #endregion

    }// class
}
