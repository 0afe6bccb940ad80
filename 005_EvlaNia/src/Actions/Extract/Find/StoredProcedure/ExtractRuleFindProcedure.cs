/*
 * An extract rule that runs a stored procedure and writes its results into document fields. Its
 * settings are edited in a setup dialog and persisted through Serialize and Deserialize. Apply
 * resolves the database type from DbTypeId and connects. It evaluates each Argument into a name
 * and value pair, executes ProcedureName, and then routes the return value, the record data or the
 * named output values to the fields listed in ReturnValues. The connection is closed in a finally
 * block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Database;
using MiroNor;
using EvlaNia.Actions.Extract.Find.StoredProcedure.DbType;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using EvlaNia.Text;

namespace EvlaNia.Actions.Extract.Find.StoredProcedure
{
    public class ExtractRuleFindProcedure : IExtractRule, MiroNor.ISerializable
    {
        public bool Connected;

        public Guid TypeId { get { return new Guid("{865367B4-7435-45BD-ACD2-3406B449FE12}"); } }
        public string Label { get { return "Find Stored Procedure"; } }
        public override string ToString() { return Label; }
        public string Category { get { return "Extract Rule"; } }

        public bool Enabled { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// The default is the SpSqlDb type id, and GetDbType resolves the stored id when Apply
        /// runs.
        /// </summary>
        public Guid DbTypeId = new SpSqlDb().ObjectTypeId;
        public string ServerUrl = string.Empty;
        public string DbName = string.Empty;
        public string UserName = string.Empty, Password = string.Empty;
        public string Extra = string.Empty;
        public int TimeoutSeconds = 30;
        public bool Log;
        public string ProcedureName = string.Empty;
        public Argument[] Arguments = new Argument[0];
        /// <summary>
        /// Maps a target field id to a result label. The labels are "Return value", "Records
        /// affected: columns", "Records affected: values" or an output parameter name, and Apply's
        /// switch matches them exactly.
        /// </summary>
        public IDictionary<Guid, string> ReturnValues = new Dictionary<Guid, string>();

        /// <summary>
        /// The summary shows only the procedure name, and the fields argument is ignored.
        /// </summary>
        public string Settings(Field[] fields) { return ProcedureName; }

        public ExtractRuleFindProcedure()
        {
            Enabled = true;
            Description = string.Empty;
        }

        public MiroNor.ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                // Version 0 data has no database type, database name, credentials, Extra, timeout
                // or Log. Those keep their initializer defaults, such as the SpSqlDb id and a
                // 30-second timeout.
                case 0:
                    return new ExtractRuleFindProcedure()
                    {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        ServerUrl = reader.ReadString(),
                        Connected = reader.ReadBoolean(),
                        ProcedureName = reader.ReadString(),
                        Arguments = reader.ReadArray<Argument>(),
                        ReturnValues = reader.ReadDictionaryGuidString()
                    };
                // The reads here must mirror Serialize field for field, password included.
                case 1:
                    return new ExtractRuleFindProcedure()
                    {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        ServerUrl = reader.ReadString(),
                        DbTypeId = reader.ReadGuid(),
                        DbName = reader.ReadString(),
                        Connected = reader.ReadBoolean(),
                        UserName = reader.ReadString(),
                        Password = reader.ReadPassword(),
                        Extra = reader.ReadString(),
                        TimeoutSeconds = reader.ReadInt32(),
                        Log = reader.ReadBoolean(),
                        ProcedureName = reader.ReadString(),
                        Arguments = reader.ReadArray<Argument>(),
                        ReturnValues = reader.ReadDictionaryGuidString()
                    };
                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Serialize always writes version 1, so a rule loaded from version 0 is saved in the
            // newer layout.
            writer.Write(1); // version
            writer.Write(Enabled);
            writer.Write(Description);
            writer.Write(ServerUrl);
            writer.Write(DbTypeId);
            writer.Write(DbName);
            writer.Write(Connected);
            writer.Write(UserName);
            writer.WritePassword(Password);
            writer.Write(Extra);
            writer.Write(TimeoutSeconds);
            writer.Write(Log);
            writer.Write(ProcedureName);
            writer.Write(Arguments);
            writer.Write(ReturnValues);
        }

        public bool Setup(AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex)
        {
            // Returns true only if the dialog closes with OK. The using block disposes the dialog
            // in every case.
            using (ExtractRuleFindProcedureSetupDialog dialog = new ExtractRuleFindProcedureSetupDialog(appSettings, this, ruleNumber, serverInfo, workflowId, workflowName, fields))
                return DialogResult.OK == dialog.ShowDialog(parent);
        }

        /// <summary>
        /// Builds fresh instances on each call and lists the two database types that GetDbType can
        /// resolve.
        /// </summary>
        public static ISpDbType[] LoadDbTypes()
        {
            return new ISpDbType[]
            {
                new SpSqlDb(),
                new SpSqlMetaServerDb(),
            };
        }

        public static ISpDbType GetDbType(Guid dbTypeId)
        {
            // Returns the first type whose ObjectTypeId matches. An unknown id throws here, before
            // any connection is opened.
            foreach (ISpDbType dbType in LoadDbTypes().Where(dbType => dbType.ObjectTypeId.Equals(dbTypeId)))
                return dbType;
            throw new Exception(String.Format("Database type not found: {0}", dbTypeId));
        }

        public void Apply(EvlaNia.DebugInfo.Log log, RaltaVik.Database.DbManager db, ServerInfo serverInfo, EvlaNia.Activation.LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document)
        {
            ISpDbType dbType = GetDbType(DbTypeId);
            // In setup mode with the meta-server type, the server string joins ServerUrl,
            // serverInfo.Url and "Setup" with newlines. For example, "a" and "b" become
            // "a\nb\nSetup". In every other case it is ServerUrl alone.
            IProcConnector dbConnector = dbType.Connect(string.Empty, setup && dbType is SpSqlMetaServerDb ? ServerUrl + "\n" + serverInfo.Url + "\nSetup" : ServerUrl, DbName, UserName, Password, Extra, TimeoutSeconds);
            // The try begins after Connect, so Disconnect is not reached if connecting itself
            // throws.
            try
            {
                EvaluateDocument evaluate = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
                int returnValue;
                string[][] outputValues, recordsAffectedColumns;
                string[] recordsAffectedValues;
                // Each argument's Value is evaluated against the document, its last export file
                // and the page info, then turned to text with Text(false). The results are passed
                // as {parameter name, text} pairs in the order of Arguments. Execute fills the
                // output values, the record values and the record rows, and returns an int.
                returnValue = dbConnector.Execute(ProcedureName, Arguments.Select(argument => new { argument, argument.Parameter }).Select(a => new { a, stringValue = evaluate.Evaluate(a.argument.Value, serverInfo, document, document.LastExportFile, separatePageInfo).Text(false) }).Select(a => new string[] { a.a.argument.Parameter.Name, a.stringValue }).ToArray(), out outputValues, out recordsAffectedValues, out recordsAffectedColumns);
                // Each mapping sets at most one field, and mappings are handled in dictionary
                // order.
                foreach (KeyValuePair<Guid, string> kvp in ReturnValues)
                    switch (kvp.Value)
                    {
                        case "Return value":
                            document.SetFieldValue(kvp.Key, returnValue);
                            break;
                        case "Records affected: columns":
                            // Builds a one-line Block with one WordGroup per string in
                            // recordsAffectedValues. Each word gets fixed source info: page 0,
                            // SetValue, confidence 100 and a 600 by 850 rectangle.
                            document.SetFieldValue(kvp.Key, new Block(new Line(recordsAffectedValues.Select(recordName => new WordGroup(recordName, new TextSourceInfo() { PageIndex = 0, ReadTextType = TextSourceInfo.TextType.SetValue, Confidence = 100, RectanglePt = new RectangleF(0, 0, 600, 850) })).ToList())));
                            break;
                        case "Records affected: values":
                            Block block = new Block();
                            // Each row array in recordsAffectedColumns becomes its own Line, so
                            // the field receives a block with one line per row and the same fixed
                            // source info on every word.
                            foreach (string[] recordValues in recordsAffectedColumns)
                                block.AddLine(new Line(recordValues.Select(recordVal => new WordGroup(recordVal, new TextSourceInfo() { PageIndex = 0, ReadTextType = TextSourceInfo.TextType.SetValue, Confidence = 100, RectanglePt = new RectangleF(0, 0, 600, 850) })).ToList()));
                            document.SetFieldValue(kvp.Key, block);
                            break;
                        default:
                            // Any other label is treated as an output parameter name. The first
                            // row whose element 0 equals the label supplies element 1, and the
                            // inner break stops further matches. For example, the label "@Total"
                            // with the row {"@Total","42"} sets the field to "42". With no match,
                            // the field is left unchanged.
                            foreach (string[] outputValue in outputValues.Where(outputValue => kvp.Value == outputValue[0]))
                            {
                                document.SetFieldValue(kvp.Key, outputValue[1]);
                                break;
                            }
                            break;
                    }
            }
            finally
            {
                // Runs whether evaluation, Execute or a field update throws, so the connector is
                // closed on every path after a successful connect.
                dbConnector.Disconnect();
            }
        }
    }
}
