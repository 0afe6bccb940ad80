/*
 * Holds the configuration of an export-to-database flow action and converts it to and from a
 * versioned text stream. Serialize always writes format version 5. Deserialize reads the leading
 * version number and picks the matching read sequence for versions 0 through 5, building a fresh
 * instance rather than filling the current one. Fields that an older layout lacks keep their
 * initializer or constructor defaults. Settings builds the short label shown in the flow chart.
 * Setup passes this same instance to a setup dialog and reports whether the dialog closed with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaltaVik;
using System.Windows;
using MiroNor;
using EvlaNia.MetaServer;
using RaltaVik.Database;

namespace EvlaNia.Actions.ExportToDatabase
{
    /// <summary>
    /// Settings for the export to database action.
    /// </summary>
    public class ExportToDatabaseSettings : IDescActionSettings
    {
        public string Description { get; set; }
        /// <summary>
        /// Stored only from format version 4 on, so instances loaded from older streams keep 0
        /// here.
        /// </summary>
        public int HighlightColorIndex { get; set; }

        /// <summary>
        /// Database parameters
        /// </summary>
        public DatabaseSettings Db = new DatabaseSettings();

        /// <summary>
        /// Id of a field
        /// </summary>
        public Guid FieldId = Guid.Empty;

        /// <summary>
        /// Mapping between a field Id and a column name
        /// </summary>
        public IDictionary<string, string[]> FieldMapping = new Dictionary<string, string[]>();
        /// <summary>
        /// Field to be uploaded to database
        /// </summary>
        public string ImageField = String.Empty;
        /// <summary>
        /// Date display format
        /// </summary>
        public string[] DateFormat = new[] { "", "FmDa,YYYY", "", "MkCh", "", "FmDa,MM", "", "MkCh", "", "FmDa,DD" };

        /// <summary>
        /// The serialized description is read in the Deserialize method, which creates a new instance of class ExportToDatabaseSettings.
        /// </summary>
        public ExportToDatabaseSettings()
        {
            // Description is the only value set here, which matters for version 0 streams: they
            // carry no description, so those instances keep this empty string.
            Description = string.Empty;
        }

        #region ISerializablePlugIn

        /// <summary>
        /// Type Id of the plug-in.
        /// </summary>
        public Guid TypeId { get { return new Guid("{6C83E056-E15E-45B1-B110-CE4C05380024}"); } }

        /// <summary>
        /// Reads one saved instance and returns it as a new object, leaving the current instance's
        /// fields unchanged. The reader is sequential, so the reads must follow exactly the order
        /// in which that version was written. A single mismatch shifts every later value.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            // Each case matches one stream layout. Version 0 has no description and version 1 adds
            // it. Version 2 reads the password with ReadPassword. Version 3 reads the database
            // parameters as one object, version 4 adds HighlightColorIndex and version 5 adds
            // ImageField.
            switch (version)
            {
                case 0:
                    // Versions 0 to 2 rebuild DatabaseSettings from eleven separate values in this
                    // fixed order, from DbTypeId through LookupField. The table and filter table
                    // are read through their own Read calls.
                    return new ExportToDatabaseSettings
                           {
                               Db = new DatabaseSettings
                               {
                                   DbTypeId = reader.ReadGuid(),
                                   DbName = reader.ReadString(),
                                   DbNameByFieldId = reader.ReadGuid(),
                                   Connected = reader.ReadBoolean(),
                                   UserName = reader.ReadString(),
                                   Password = reader.ReadString(),
                                   TimeoutSeconds = reader.ReadInt32(),
                                   Log = reader.ReadBoolean(),
                                   Table = reader.Read<DbTableName>(),
                                   FilterTable = reader.Read<FilterTableSettings>(),
                                   LookupField = reader.ReadString()
                               },
                               FieldId = reader.ReadGuid(),
                               FieldMapping = reader.ReadDictionaryStringArrayStrings(),
                               DateFormat = reader.ReadArrayStrings(),
                               NextActionOffsets = reader.ReadArrayArrayInt32s()
                           };
                case 1:
                    return new ExportToDatabaseSettings
                           {
                               Description = reader.ReadString(),
                               Db = new DatabaseSettings
                               {
                                   DbTypeId = reader.ReadGuid(),
                                   DbName = reader.ReadString(),
                                   DbNameByFieldId = reader.ReadGuid(),
                                   Connected = reader.ReadBoolean(),
                                   UserName = reader.ReadString(),
                                   Password = reader.ReadString(),
                                   TimeoutSeconds = reader.ReadInt32(),
                                   Log = reader.ReadBoolean(),
                                   Table = reader.Read<DbTableName>(),
                                   FilterTable = reader.Read<FilterTableSettings>(),
                                   LookupField = reader.ReadString()
                               },
                               FieldId = reader.ReadGuid(),
                               FieldMapping = reader.ReadDictionaryStringArrayStrings(),
                               DateFormat = reader.ReadArrayStrings(),
                               NextActionOffsets = reader.ReadArrayArrayInt32s()
                           };
                case 2:
                    // Same layout as version 1, except that the password is read with ReadPassword
                    // instead of ReadString.
                    return new ExportToDatabaseSettings
                           {
                               Description = reader.ReadString(),
                               Db = new DatabaseSettings
                               {
                                   DbTypeId = reader.ReadGuid(),
                                   DbName = reader.ReadString(),
                                   DbNameByFieldId = reader.ReadGuid(),
                                   Connected = reader.ReadBoolean(),
                                   UserName = reader.ReadString(),
                                   Password = reader.ReadPassword(),
                                   TimeoutSeconds = reader.ReadInt32(),
                                   Log = reader.ReadBoolean(),
                                   Table = reader.Read<DbTableName>(),
                                   FilterTable = reader.Read<FilterTableSettings>(),
                                   LookupField = reader.ReadString()
                               },
                               FieldId = reader.ReadGuid(),
                               FieldMapping = reader.ReadDictionaryStringArrayStrings(),
                               DateFormat = reader.ReadArrayStrings(),
                               NextActionOffsets = reader.ReadArrayArrayInt32s()
                           };
                case 3:
                    // Replaces the eleven separate database values of versions 0 to 2 with a
                    // single Read of a serialized DatabaseSettings object.
                    return new ExportToDatabaseSettings
                           {
                               Description = reader.ReadString(),
                               Db = reader.Read<DatabaseSettings>(),
                               FieldId = reader.ReadGuid(),
                               FieldMapping = reader.ReadDictionaryStringArrayStrings(),
                               DateFormat = reader.ReadArrayStrings(),
                               NextActionOffsets = reader.ReadArrayArrayInt32s()
                           };
                case 4:
                    // Same as version 3, but HighlightColorIndex is read directly after
                    // Description.
                    return new ExportToDatabaseSettings
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        Db = reader.Read<DatabaseSettings>(),
                        FieldId = reader.ReadGuid(),
                        FieldMapping = reader.ReadDictionaryStringArrayStrings(),
                        DateFormat = reader.ReadArrayStrings(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                case 5:
                    // Adds ImageField between FieldMapping and DateFormat. This is the layout
                    // Serialize currently writes.
                    return new ExportToDatabaseSettings
                    {
                        Description = reader.ReadString(),
                        HighlightColorIndex = reader.ReadInt32(),
                        Db = reader.Read<DatabaseSettings>(),
                        FieldId = reader.ReadGuid(),
                        FieldMapping = reader.ReadDictionaryStringArrayStrings(),
                        ImageField = reader.ReadString(),
                        DateFormat = reader.ReadArrayStrings(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                default:
                    // Any other version, such as a negative one or one above 5, raises
                    // DeserializeException with this type and the version that was read.
                    throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            }
        }

        /// <summary>
        /// Writes format version 5, and the sequence of writes must stay identical to the version 5
        /// case in Deserialize. Adding a stored value means writing a new version number here and
        /// adding a matching case there. The existing cases must stay intact so that older streams
        /// still load.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            writer.Write(5);
            writer.Write(Description);
            writer.Write(HighlightColorIndex);
            writer.Write(Db);
            writer.Write(FieldId);
            writer.Write(FieldMapping);
            writer.Write(ImageField);
            writer.Write(DateFormat);
            writer.Write(NextActionOffsets);
        }

        #endregion

        #region IActionPlugIn

        /// <summary>
        /// Name of the plug-in.
        /// </summary>
        public string Label { get { return "Export to Database"; } }
        /// <summary>
        /// Name of the category to which the plug-in belongs.
        /// </summary>
        public string Category { get { return "Action"; } }

        /// <summary>
        /// Not written by Serialize, so its value does not survive a save and reload.
        /// </summary>
        public int EditingActionIndex { get; set; }
        /// <summary>
        /// Names of the actions, under which this action appears. Each string is the output name of the node.
        /// </summary>
        public string[] NextActionLabels { get { return new[] { "Error", "" }; } }
        /// <summary>
        /// Index of the default action (starts with 0).
        /// </summary>
        public int DefaultNextActionIndex { get { return 1; } }
        /// <summary>
        /// The last item read and written in every version. Its outer index presumably follows
        /// NextActionLabels, where index 0 is the "Error" output and index 1 is the unnamed default
        /// output selected by DefaultNextActionIndex.
        /// </summary>
        public int[][] NextActionOffsets { get; set; }

        /// <summary>
        /// Short display of the item settings (displayed inside the flow chart item)
        /// </summary>
        public string Settings(Field[] fields)
        {
            // Example: Description "Invoices" and DbName "Sales" give "Invoices, Sales". An empty
            // or whitespace-only description gives just "Sales". The fields argument is not used.
            return (string.IsNullOrWhiteSpace(Description) ? "" : Description + ", ") + Db.DbName;
        }

        /// <summary>
        /// Configure action
        /// </summary>
        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, 
                          string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes,
                          string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            // The dialog receives this instance, the server info and only the AllFields list from
            // fields. The method returns true only when the dialog closes with OK, and the using
            // block disposes the dialog whatever the result.
            using (var dialog = new ExportToDatabaseSetupDialog(appSettings, this, actionNumber, serverInfo, fields.AllFields, trace))
                return DialogResult.OK == dialog.ShowDialog(parent);
        }

        #endregion
    }
}
