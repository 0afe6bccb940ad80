/*
 * Copies records from a source database into a temporary CSV database named after
 * TargetDatabaseName in the task's temp directory. Apply picks the source by Db.DbTypeId. A
 * MetaServer-type database is read from a CSV already present in the temp directory. An Azure-type
 * database gets connection settings rebuilt from the Azure resource whose Guid is stored in
 * ServerUrl, and any other type uses Db as stored. If no CSV records were read, the FindAll
 * delegate is run through Utilities.DoRetry to fetch all records. Settings persist in a versioned
 * text layout: Serialize always writes version 3, and Deserialize accepts versions 0 to 3.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

using MiroNor;

using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Exceptions;

using EvlaNia.MetaServer;
using EvlaNia.AzureLib;

namespace EvlaNia.Tasks.DbSync
{
    public class TaskDbSyncSettings : ITaskActionSettings
    {
        /// <summary>
        /// Source connection settings; for the Azure type, ServerUrl must hold a Guid string naming
        /// a resource, not an endpoint.
        /// </summary>
        public DatabaseConnectionSettings Db = new DatabaseConnectionSettings();
        /// <summary>
        /// Persisted flag, written and read in the same position in every version.
        /// </summary>
        public bool Connected = false;
        /// <summary>
        /// Source table, passed to Connect, GetMapFields and FindAll on the remote path.
        /// </summary>
        public DbTableName Table = new DbTableName();
        /// <summary>
        /// Decimal digits passed to the remote FindAll; initialised from the current culture's
        /// NumberDecimalDigits, for example 2 under en-US.
        /// </summary>
        public int DigitsAfterDecimal = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits;
        public string TargetDatabaseName = string.Empty;
        /// <summary>
        /// Ordered source field ids; they become the CSV column names, and each one must match a
        /// source DbField.Id or the remote fetch throws.
        /// </summary>
        public string[] Fields = new string[0];
        /// <summary>
        /// Set to true only by the version 3 branch of Deserialize; Serialize never writes it, so
        /// the stored version number carries it.
        /// </summary>
        public bool SelectionV2 = false;

        #region ITaskActionSettings Members

        /// <summary>
        /// Gets ITaskAction TypeId
        /// </summary>
        public Guid TypeId { get { return new Guid("{52592E78-91C4-4669-A679-93991A1B8247}"); } }

        /// <summary>
        /// Gets action's label. It is displayed in the workflow template.
        /// </summary>
        public string Label { get { return "Sync MetaServer Database"; } }

        /// <summary>
        /// Type's string representation.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Label;
        }

        /// <summary>
        /// Gets action's category. Actions of same category are located within same tree node.
        /// </summary>
        public string Category { get { return "Task"; } }

        /// <summary>
        /// True if action should be executed
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Optional settings. The only purpose is to display settings in the workflow template.
        /// </summary>
        public string Settings { get { return TargetDatabaseName; } }

        /// <summary>
        /// Deserializes action.
        /// </summary>
        /// <param name="reader">Text reader.</param>
        /// <returns>Deserialized action.</returns>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            // The leading version number selects the layout, and each branch must read fields in
            // exactly the order the matching Serialize wrote them.
            int version = reader.ReadInt32();

            switch (version)
            {
                // Version 0
                // System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits was not serialized
                case 0:
                    {
                        // Version 0 has no digits entry, so DigitsAfterDecimal keeps the field
                        // initialiser, taken from the culture at load time.
                        return new TaskDbSyncSettings() {
                            Enabled = reader.ReadBoolean(),
                            Description = reader.ReadString(),
                            Db = reader.Read<DatabaseConnectionSettings>(),
                            Connected = reader.ReadBoolean(),
                            Table = reader.Read<DbTableName>(),
                            TargetDatabaseName = reader.ReadString(),
                            Fields = reader.ReadArrayStrings()
                        };
                    }
                // Version 1
                // Boolean DigitsAfterDecimal was serialized
                // False = 0 and True = 2
                case 1:
                    {
                        // Version 1 stored a boolean; true resolves to the loading machine's
                        // culture digit count rather than a stored number.
                        return new TaskDbSyncSettings() {
                            Enabled = reader.ReadBoolean(),
                            Description = reader.ReadString(),
                            Db = reader.Read<DatabaseConnectionSettings>(),
                            Connected = reader.ReadBoolean(),
                            Table = reader.Read<DbTableName>(),
                            DigitsAfterDecimal = (reader.ReadBoolean()) ? System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits : 0,
                            TargetDatabaseName = reader.ReadString(),
                            Fields = reader.ReadArrayStrings()
                        };
                    }
                // Version 2
                // Int32 DigitsAfterDecimal was serialized
                case 2:
                    {
                        // Version 2 reads an explicit digit count; SelectionV2 stays false.
                        return new TaskDbSyncSettings() {
                            Enabled = reader.ReadBoolean(),
                            Description = reader.ReadString(),
                            Db = reader.Read<DatabaseConnectionSettings>(),
                            Connected = reader.ReadBoolean(),
                            Table = reader.Read<DbTableName>(),
                            DigitsAfterDecimal = reader.ReadInt32(),
                            TargetDatabaseName = reader.ReadString(),
                            Fields = reader.ReadArrayStrings()
                        };
                    }
                // Version 3 has the same layout as version 2; it differs only by switching
                // SelectionV2 on.
                case 3:
                    {
                        return new TaskDbSyncSettings()
                        {
                            Enabled = reader.ReadBoolean(),
                            Description = reader.ReadString(),
                            Db = reader.Read<DatabaseConnectionSettings>(),
                            Connected = reader.ReadBoolean(),
                            Table = reader.Read<DbTableName>(),
                            DigitsAfterDecimal = reader.ReadInt32(),
                            TargetDatabaseName = reader.ReadString(),
                            Fields = reader.ReadArrayStrings(),
                            SelectionV2 = true
                        };
                    }
                default:
                    // Any version outside 0 to 3, including a newer one, fails here rather than
                    // being read with a guessed layout.
                    throw new DeserializeException(GetType(), version);
            }
        }

        /// <summary>
        /// Serializes action.
        /// Invoked when saving action
        /// </summary>
        /// <param name="writer">Text writer.</param>
        public void Serialize(TextSerializer writer)
        {
            // Always version 3, so re-saving settings loaded from versions 0 to 2 makes them load
            // with SelectionV2 true afterwards.
            writer.Write(3); // Version
            writer.Write(Enabled);
            writer.Write(Description);
            // The order from here on must match the version 3 branch of Deserialize.
            writer.Write(Db);
            writer.Write(Connected);
            writer.Write(Table);

            // Version 2: Int32 DigitsAfterDecimal was serialized
            writer.Write(DigitsAfterDecimal);
            writer.Write(TargetDatabaseName);
            writer.Write(Fields);
        }

        /// <summary>
        /// Invoked when creating new ITaskAction or editing existing one.
        /// This function sets settings for this action using setup dialog.
        /// </summary>
        /// <param name="appSettings"></param>
        /// <param name="parent">Parent window, this dialog should belong to.</param>
        /// <param name="actionNumber">Workflow position at which this action will be executed.</param>
        /// <param name="serverInfo">MetaServer information</param>
        /// <param name="taskId">The task Id</param>
        /// <param name="taskName">The task Name</param>
        /// <param name="trace">Activate the trace</param>
        /// <returns>True if setup was successful.</returns>
        public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, Guid taskId, string taskName, bool trace)
        {
            // Only appSettings, this instance, actionNumber and serverInfo reach the dialog; the
            // result is true only when it closes with OK.
            using (TaskDbSyncSetupDialog dialog = new TaskDbSyncSetupDialog(appSettings, this, actionNumber, serverInfo))
                return (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog(parent));
        }

        /// <summary>
        /// A static delegate whose four parameters line up with the trailing arguments Apply passes
        /// to Utilities.DoRetry; it returns the column names together with every record of
        /// settings.Table.
        /// </summary>
        private static readonly Func<TaskDbSyncSettings, DatabaseConnectionSettings, string, string[], FindResults> FindAll = (TaskDbSyncSettings settings, DatabaseConnectionSettings dbSettings, string url, string[] fieldNames) =>
        {
            using (DbManager db = new DbManager("MetaServer"))
            {
                try
                {
                    // Connects through the MetaServer URL from Apply using either the stored or
                    // the rebuilt Azure connection settings.
                    DbConnection metaServerDbConnection = db.Connect(url, dbSettings, settings.Table, null);

                    List<DbField> mapFields = new List<DbField>();
                    // The source field list is fetched once and searched linearly for each
                    // configured id.
                    List<DbField> dbFields = new List<DbField>(metaServerDbConnection.DbConnector.GetMapFields(settings.Table));
                    // mapFields keeps the order of settings.Fields, and the first source field
                    // with a matching Id wins.
                    foreach (string dbFieldIdItem in settings.Fields)
                    {
                        bool found = false;
                        foreach (DbField dbfieldItem in dbFields)
                        {
                            if (dbfieldItem.Id == dbFieldIdItem)
                            {
                                found = true;
                                mapFields.Add(dbfieldItem);
                                break;
                            }
                        }
                        // A missing id throws a plain Exception, which is not turned into a
                        // RetryException.
                        if (!found)
                            throw new Exception("Field " + dbFieldIdItem + " not found in Source database");
                    }

                    // For this connector the output column names are rewritten. Each id becomes
                    // its field Name, prefixed by the Name of the field whose Id equals its
                    // TableId. For example, id "F7" with Name "Amount" and TableId "T1", where
                    // "T1" has Name "Lines", gives "Lines.Amount".
                    if (metaServerDbConnection.DbConnector is Actions.ExportToDocuWare.DocuWareConnector)
                    {
                        List<string> fieldNamesTable = new List<string>();
                        foreach (string fieldname in fieldNames)
                        {
                            // An id with no matching source field leaves both values empty,
                            // producing an empty column name.
                            string tableId = string.Empty;
                            string dfName = string.Empty;

                            foreach (DbField dbfieldItem in dbFields)
                            {
                                if (dbfieldItem.Id == fieldname)
                                {
                                    tableId = dbfieldItem.TableId;
                                    dfName = dbfieldItem.Name;
                                    break;
                                }
                            }

                            // A field without a TableId keeps its bare name.
                            if (!string.IsNullOrEmpty(tableId))
                            {
                                foreach (DbField dbfieldItem in dbFields)
                                {
                                    if (dbfieldItem.Id == tableId)
                                    {
                                        dfName = dbfieldItem.Name + "." + dfName;
                                        break;
                                    }
                                }
                            }

                            fieldNamesTable.Add(dfName);
                        }
                        // Only the column names change; mapFields and the records fetched below
                        // are unaffected.
                        fieldNames = fieldNamesTable.ToArray();
                    }

                    // Records are fetched with the mapped fields in configured order, so the
                    // columns line up with fieldNames position by position.
                    FindResults results = new FindResults(fieldNames)
                    {
                        AllRecords = metaServerDbConnection.FindAll(settings.Table, mapFields.ToArray(), false, settings.DigitsAfterDecimal)
                    };

                    return results;
                }
                catch (System.Net.WebException ex) when (ex.Message.Contains("The operation has timed out."))
                {
                    // Only a WebException whose message contains the timeout text becomes a
                    // RetryException; other errors propagate unchanged, and the DbManager is
                    // disposed either way.
                    throw new EvlaNia.Common.Exceptions.RetryException(ex);
                }
            }
        };

        /// <summary>
        /// This function is executed if workflow executes action.
        /// </summary>
        /// <param name="serverInfo"></param>
        /// <param name="taskTempDirectory">Temporary directory.</param>
        /// <param name="task"></param>
        public void Apply(ServerInfo serverInfo, string taskTempDirectory, TaskDefinition task)
        {
            // check if database is csv temporary or azure
            DatabaseConnectionSettings dbSettings = Db;
            // AllRecords stays null unless the CSV branch fills it, and null is what triggers the
            // remote fetch below.
            FindResults allRecords = new FindResults(Fields);

            // Type ids are compared by creating a throwaway instance of each database type.
            if (Db.DbTypeId == new RaltaVik.Database.MetaServer.MetaServerDb().ObjectTypeId)
            {
                // The CSV is looked up by Db.DbName. If the file is absent, nothing is read and
                // the remote path runs with Db unchanged.
                string tempFileCsv = Path.Combine(taskTempDirectory, Db.DbName + ".csv");
                if (System.IO.File.Exists(tempFileCsv))
                {
                    CsvDatabase csv = new CsvDatabase(tempFileCsv);

                    // CSV columns are addressed directly by the configured ids, without the source
                    // mapping or DocuWare renaming done in FindAll.
                    DbField[] dbFields = Fields.Select(fieldName => new DbField(fieldName)).ToArray();
                    allRecords.AllRecords = csv.FindAll(dbFields, false);
                }
            }
            else
            {
                if (Db.DbTypeId == new RaltaVik.Database.Azure.AzureDb().ObjectTypeId)
                {
                    // ServerUrl is parsed with new Guid, which throws a FormatException when it is
                    // not a Guid string.
                    AzureResourceSettings resourceSettings = AzureResourceSettings.ResourceSettings(new Guid(Db.ServerUrl));

                    // Builds a separate settings object, so the stored Db keeps its Guid. DbTypeId
                    // and Extra are copied, and the resource's ApiVersion goes into DbName.
                    dbSettings = new DatabaseConnectionSettings()
                    {
                        DbTypeId = Db.DbTypeId,
                        Password = resourceSettings.ServerKey,
                        ServerUrl = resourceSettings.ServerEndpoint,
                        Proxy = resourceSettings.Proxy,
                        DbName = resourceSettings.ApiVersion,
                        Extra = Db.Extra
                    };
                }
            }

            // Runs only when no CSV records were loaded; the three numbers are passed to
            // Utilities.DoRetry as they stand, followed by FindAll's arguments.
            if (allRecords.AllRecords == null)
                allRecords = Utilities.DoRetry<FindResults>(15000, 2, 4, FindAll, this, dbSettings, serverInfo.Url, Fields);

            // create temporary csv database with result
            CsvDatabase.CreateDb(Path.Combine(taskTempDirectory, TargetDatabaseName + ".csv"), allRecords.FieldNames, allRecords.AllRecords);

            // Without this call, csv file remains locked after this dll is unloaded.
            GC.Collect();
        }
        /// <summary>
        /// Pairs output column names with the fetched records. Apply creates it with only the
        /// names, and AllRecords stays null until some source fills it.
        /// </summary>
        internal class FindResults
        {
            internal string[] FieldNames;
            internal DbRecords AllRecords;

            public FindResults(string[] fieldNames)
            {
                FieldNames = fieldNames;
            }
        }

        #endregion
    }
}
