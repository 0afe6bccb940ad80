/*
 * Writes values from a workflow document into a database table row, located through a lookup
 * field, together with the document's first processed file. The constructor registers the module
 * label in a shared dictionary and obtains a DbManager with it, which Close releases. ApplyAction
 * stores the settings and runs the static Export delegate through Utilities.DoRetry, passing the
 * action as the argument. Export connects, evaluates the field mapping at document level, verifies
 * that the mapped, lookup and image fields exist in the table, and calls UpdateDb. On failure the
 * details are logged as a warning: one query-size error becomes a RetryException after the
 * connection is closed, and any other error is rethrown.
 */
using EvlaNia.Actions;
using EvlaNia.Actions.Validate;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Extensions;
using EvlaNia.Actions.ExportToDatabase;
using EvlaNia.Actions.ExportToFolder.Formatter;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Common.Exceptions;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using EvlaNia.MetaServer;
using MetaServer.Managers;

namespace MetaServer.Actions.Actions
{
    internal class ExportToDatabaseAction : ProcessAction
    {
        // Private members
        private readonly DbManager m_Db = null;
        /// <summary>
        /// Set in ApplyAction before Export runs; Export reads it through the action argument.
        /// </summary>
        private ExportToDatabaseSettings m_Settings = null;
        /// <summary>
        /// Passed to DbManager.GetDbManager and holds the module label under Shared.ModuleLabel.
        /// </summary>
        private readonly IDictionary<Guid, object> m_Share = new Dictionary<Guid, object>();

        // Constructors
        public ExportToDatabaseAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
            : base(new ExportToDatabaseSettings(), serverInfo, queueStatus, delayMilliseconds, pause, MsModule.EXPORT_TO_DATABASE)
        {
            // Share
            m_Share.Add(Shared.ModuleLabel, "MetaServer");

            // Database cache
            m_Db = DbManager.GetDbManager(m_Share);
        }

        // Public methods
        internal override void Close()
        {
            // The null-conditional call makes Close do nothing when no manager was obtained.
            m_Db?.Close();
        }

        // Private methods
        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
        {
            m_Settings = (ExportToDatabaseSettings)ActionSettings;

            // Export with retry
            Utilities.DoRetry<bool>(500, 2, 4, Export!, this);

            return 1;
        }

        // Private methods
        private static readonly Func<ExportToDatabaseAction, bool> Export = delegate (ExportToDatabaseAction action) {

            // Set data to export
            DbManager dbManager = action.m_Db;
            // The delegate is static and takes everything it needs from the action it is given, so
            // the retry helper can call it again with the same argument.
            ExportToDatabaseSettings settings = action.m_Settings;
            WfDocument document = action.Document;
            ServerInfo serverInfo = action.ServerInfo;
            string processedDirectory = action.DocumentProcessedDirectory;
            string actionLabel = action.Label;
            // These are created before the try so the catch can report the lookup field name, the
            // lookup value and the mapped values even when the failure comes before they are
            // filled.
            DbConnection? dbConnection = null;
            DbField lookupField = new DbField();
            FieldValue fieldValue = new FieldValue();
            Dictionary<string, string> mapped = new Dictionary<string, string>();
            try {

                // Connect to the database
                dbConnection = dbManager.Connect(string.Empty, settings.Db, document.FieldValues);

                // Field values mapped from defaults or document variables
                EvaluateDocument evaluateDocument = new EvaluateDocument();
                foreach (KeyValuePair<string, string[]> item in settings.FieldMapping) {
                    // Evaluated without a selected file, so the values describe the whole document
                    // rather than any single attachment.
                    string value = evaluateDocument.Evaluate(item.Value, serverInfo, document, null, new SeparatePageInfo { PageIndex = -1, PageSizeCm = new SizeF(21.0f, 29.7f) }).Text(false);
                    mapped.Add(item.Key, value);
                }

                // Verify mapping
                dbConnection.DbConnector.VerifyFields(settings.Db.Table, new List<string>(mapped.Keys) { settings.Db.LookupField, settings.ImageField }.ToArray());

                // Remove any lookup field from fields to query
                List<DbField> queryFields = new List<DbField>(dbConnection.DbConnector.GetQueryFields(settings.Db.Table)) { new DbField(string.Empty, typeof(string), "counter", -1, false) };

                // Retrieve lookup field
                lookupField = DbConnection.GetField(settings.Db.Table, queryFields.ToArray(), settings.Db.LookupField);

                // Get lookup value
                fieldValue = document.FieldValues.GetValue(settings.FieldId);
                // Stays null when no image field is configured. Otherwise the field is looked up
                // among the table's image fields only.
                DbField imageField = string.IsNullOrEmpty(settings.ImageField) ? null : DbConnection.GetField(settings.Db.Table, dbConnection.DbConnector.GetImageFields(settings.Db.Table), settings.ImageField);

                // Get document
                if (0 < document.DiskDocument.DiskFiles.Length) {
                    DiskFile diskFile = document.DiskDocument.DiskFiles[0];
                    string exportFile = Path.Combine(processedDirectory, diskFile.ProcessedFileName);
                    // The lookup value is the document field's value, joined with spaces.
                    dbConnection.UpdateDb(settings.Db.Table, lookupField, fieldValue.Value.Text(" "), mapped, imageField, exportFile, settings.DateFormat);
                }

                // Done
                return true;
            }
            catch (Exception exception) {
                // Each mapped pair is added under its field name prefixed with "Map, ", so the
                // warning lists every value that was meant for the row.
                List<(string, string)> values = new List<(string, string)> { ("Error", exception.Message), ("Document", document.StringId), ("Lookup field", lookupField.Name), ("Value", fieldValue.Value.Text(" ", "", " ")) };
                foreach (KeyValuePair<string, string> item in mapped) {
                    values.Add(($"Map, {item.Key}", item.Value));
                }
                LogException.WriteWarning("MetaServer", MetaServer.ServerValues(false), actionLabel, "Update db", document, values);
                // Only this one error text is turned into a retry, and the test is a substring
                // match on the message.
                if (exception.Message.Contains("the size of the query result is larger than the maximum size of a database")) {

                    // Dispose connection
                    if (null != dbConnection) {
                        try {
                            // Errors while closing are swallowed so that the RetryException below
                            // is still thrown.
                            dbManager.Close(dbConnection);
                        }
                        catch {
                        }
                    }
                    throw new RetryException(exception);
                }
                else {
                    // Any other error is rethrown with its original stack trace.
                    throw;
                }
            }
        };
    }
}
