/*
 * Holds the saved configuration for the export action: server connection details, the cabinet to
 * file into, field mappings, date formats and where the next action jumps. The values persist as a
 * versioned text record. Deserialize reads a leading version number and then that version's fields
 * in a fixed order, and Serialize always writes the newest layout. The workflow editor reads the
 * Label, TypeId and next-action members to place the action, and Setup opens a dialog that edits
 * this same instance in place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using IServerInfo = EvlaNia.MetaServer.ServerInfo;
using EvlaNia.Dialogs;

namespace EvlaNia.Actions.ExportToDocuWare
{
    // ============================================================================ //

    public class ExportToDocuWareSettings : IDescActionSettings
    {
        /// <summary>
        /// Every field starts as an empty string, false, zero or an empty array, so a new instance
        /// can be serialized at once. Fields missing from an older stored layout keep these
        /// defaults after Deserialize.
        /// </summary>
        public string ServerUrl = string.Empty;
        public bool Connected = false;
        public string UserName = string.Empty;
        public string Password = string.Empty;
        public string Organization = string.Empty;
        public bool Log = false;

        /// <summary>
        /// Stored and read as a plain Int32 with no range check here, so any integer read from
        /// storage is accepted.
        /// </summary>
        public int FileSource = 0;                          // Search for Files         Exported Files
        public FileSourceLabelsSettings FileSourceLabels = new FileSourceLabelsSettings();
        public string CabinetId = string.Empty;

        // [v3.1] (v3.1.36.86) Enhanced DocuWare Settings
        public Guid CabinetFieldId = Guid.Empty;
        /// <summary>
        /// Version 0 records do not contain this array, so they load with it empty.
        /// </summary>
        public string[] DocumentName = new string[0];       // [< constants (0...5) >, < constants (0...5) >, ...]
        public IDictionary<string, string[]> FieldMapping = new Dictionary<string, string[]>(); // fieldName(s) = [< constants (0...5?) >, < constants (0...5?) >, ...]
        public string[] DateFormat = new string[0];         // [< source dateformat (0-2) >, < target dateformat (0-3) >, < add time (0-2) >]

        // [v3.4] New optional parameter in "Check In Document"
        public Guid DocumentLink = Guid.Empty;

        // Action:
        public string Description
        {
            get;
            set;
        }

        // Highlight color:
        public int HighlightColorIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Description is the only member set here. NextActionOffsets stays null until Deserialize
        /// or the setup dialog assigns it.
        /// </summary>
        public ExportToDocuWareSettings()
        {
            Description = string.Empty;
        }

        #region ISerializable
        /// <summary>
        /// Builds and returns a new instance rather than filling this one. The reader is consumed
        /// strictly in sequence, so each case must list its reads in the exact order the matching
        /// writer used. A single read out of place shifts every later value. Any version outside 0
        /// to 4 throws DeserializeException.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            Int32 version = reader.ReadInt32();
            switch (version)
            {
                // Oldest layout, with no DocumentName, DocumentLink, HighlightColorIndex or
                // CabinetFieldId. Those four keep their defaults, for example CabinetFieldId stays
                // Guid.Empty.
                case 0:
                    return new ExportToDocuWareSettings
                    {
                        Description = reader.ReadString(),
                        ServerUrl = reader.ReadString(),
                        Connected = reader.ReadBoolean(),
                        UserName = reader.ReadString(),
                        Password = reader.ReadPassword(),
                        Organization = reader.ReadString(),
                        Log = reader.ReadBoolean(),
                        FileSource = reader.ReadInt32(),
                        FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
                        CabinetId = reader.ReadString(),
                        FieldMapping = reader.ReadDictionaryStringArrayStrings(),
                        DateFormat = reader.ReadArrayStrings(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s(),
                    };

                // Same as version 0, plus DocumentName read between CabinetId and FieldMapping.
                case 1:
                    return new ExportToDocuWareSettings
                    {
                        Description = reader.ReadString(),
                        ServerUrl = reader.ReadString(),
                        Connected = reader.ReadBoolean(),
                        UserName = reader.ReadString(),
                        Password = reader.ReadPassword(),
                        Organization = reader.ReadString(),
                        Log = reader.ReadBoolean(),
                        FileSource = reader.ReadInt32(),
                        FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
                        CabinetId = reader.ReadString(),
                        DocumentName = reader.ReadArrayStrings(),
                        FieldMapping = reader.ReadDictionaryStringArrayStrings(),
                        DateFormat = reader.ReadArrayStrings(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s(),
                    };

                // Adds DocumentLink, read after DateFormat and before NextActionOffsets.
                case 2: // v3.4 of DllExpDocWare.dll ("v3.1.36.87" of MS)
                    return new ExportToDocuWareSettings
                    {
                        Description = reader.ReadString(),
                        ServerUrl = reader.ReadString(),
                        Connected = reader.ReadBoolean(),
                        UserName = reader.ReadString(),
                        Password = reader.ReadPassword(),
                        Organization = reader.ReadString(),
                        Log = reader.ReadBoolean(),
                        FileSource = reader.ReadInt32(),
                        FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
                        CabinetId = reader.ReadString(),
                        DocumentName = reader.ReadArrayStrings(),
                        FieldMapping = reader.ReadDictionaryStringArrayStrings(),
                        DateFormat = reader.ReadArrayStrings(),
                        DocumentLink = reader.ReadGuid(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s(),
                    };

                // Adds HighlightColorIndex, read immediately after Description, so every later
                // read moves one position compared with version 2.
                case 3:
                    return new ExportToDocuWareSettings
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        ServerUrl = reader.ReadString(),
                        Connected = reader.ReadBoolean(),
                        UserName = reader.ReadString(),
                        Password = reader.ReadPassword(),
                        Organization = reader.ReadString(),
                        Log = reader.ReadBoolean(),
                        FileSource = reader.ReadInt32(),
                        FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
                        CabinetId = reader.ReadString(),
                        DocumentName = reader.ReadArrayStrings(),
                        FieldMapping = reader.ReadDictionaryStringArrayStrings(),
                        DateFormat = reader.ReadArrayStrings(),
                        DocumentLink = reader.ReadGuid(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
				
				// [v3.1] (v3.1.36.86) Enhanced DocuWare Settings
                case 4:
                    // Adds CabinetFieldId between CabinetId and DocumentName. This is the layout
                    // Serialize produces.
                    return new ExportToDocuWareSettings
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        ServerUrl = reader.ReadString(),
                        Connected = reader.ReadBoolean(),
                        UserName = reader.ReadString(),
                        Password = reader.ReadPassword(),
                        Organization = reader.ReadString(),
                        Log = reader.ReadBoolean(),
                        FileSource = reader.ReadInt32(),
                        FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
                        CabinetId = reader.ReadString(),
                        CabinetFieldId = reader.ReadGuid(),
                        DocumentName = reader.ReadArrayStrings(),
                        FieldMapping = reader.ReadDictionaryStringArrayStrings(),
                        DateFormat = reader.ReadArrayStrings(),
                        DocumentLink = reader.ReadGuid(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };

                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        /// <summary>
        /// Always writes version 4. Reordering, adding or removing a write here needs a new version
        /// number and a matching new case in Deserialize, or existing stored records would be read
        /// wrongly.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            writer.Write((Int32)4);
			
            writer.Write(Description);
            writer.Write(HighlightColorIndex);

            writer.Write(ServerUrl);
            writer.Write(Connected);
            writer.Write(UserName);
            // Paired with ReadPassword in Deserialize. The two must stay matched because the
            // password is not stored with the plain string writer.
            writer.WritePassword(Password);
            writer.Write(Organization);
            writer.Write(Log);

            writer.Write(FileSource);
            writer.Write(FileSourceLabels);
            writer.Write(CabinetId);
            writer.Write(CabinetFieldId);
            writer.Write(DocumentName);
            writer.Write(FieldMapping);
            writer.Write(DateFormat);
            writer.Write(DocumentLink);

            // EditingActionIndex is not written, so it does not survive a save and reload.
            writer.Write(NextActionOffsets);
        }
        #endregion

        #region IActionSettings
        public Guid TypeId
        {
            // Returns the same identifier on every call, parsed from a fixed string each time.
            get { return new Guid("{D45DE93D-BF31-4FA8-8772-3A52FCE23408}"); }
        }

        public string Label
        {
            get { return "Export to DocuWare"; }
        }

        public string Category
        {
            get { return "Action"; }
        }

        public int EditingActionIndex                                   // Used by ExportToDocWareSetupDialog
        {
            get;
            set;
        }

        /// <summary>
        /// Defines two outcomes. Index 0 is labelled Error and index 1 has an empty label.
        /// </summary>
        public string[] NextActionLabels
        {
            get { return new string[] { "Error", "" }; }
        }

        public int DefaultNextActionIndex
        {
            // Points at index 1 of NextActionLabels, the outcome with the empty label rather than
            // Error.
            get { return 1; }
        }

        public int[][] NextActionOffsets { get; set; }

        /// <summary>
        /// Builds the one-line summary from Description and ServerUrl. With Description "Invoices"
        /// and ServerUrl "srv01" the result is "Invoices, srv01". A blank or whitespace-only
        /// Description drops the prefix and comma, giving just "srv01".
        /// </summary>
        public string Settings(Field[] fields)
        {
            return (string.IsNullOrWhiteSpace(Description) ? "" : Description + ", ") + ServerUrl;
        }

        public bool Setup(AppSettings appSettings, Control parent,
            string actionNumber, IServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords,
            int fitTypes, string pageSize, int jpegQuality,
            Fields fields, bool trace)
        {
            // The dialog receives this instance and all field definitions from fields.AllFields.
            // Any edits it makes land directly on these settings. The using block disposes the
            // form once ShowDialog returns.
            using (ExportToDocuWareSetupDialog exportToDocuWareSetupDialog =
                new ExportToDocuWareSetupDialog(appSettings, this, actionNumber, serverInfo, fields.AllFields, trace))
            {
                // True only when the dialog closes with OK. Any other result returns false, even
                // if the dialog changed settings before closing.
                return DialogResult.OK == exportToDocuWareSetupDialog.ShowDialog(parent);
            }
        }
        #endregion
    }

    // ============================================================================ //
}
