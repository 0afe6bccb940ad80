/*
 * An extract rule that looks a computed text up in a database table and copies columns of the
 * matching rows into document fields. Apply evaluates LookupValue against the document, evaluates
 * up to three filter values, and sends both to FuzzyFind or Find depending on SearchMethod. Those
 * two read the returned rows by fixed column positions that Apply sets up when it builds the
 * requested column list. Settings, Setup and the Serialize/Deserialize pair handle the display
 * text, the setup dialog and the versioned text storage of the same public fields.
 */
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions.Extract;
using EvlaNia.Activation;
using EvlaNia.DebugInfo;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Actions.Extract.Find.LookupDatabase
{
   /// <summary>
   /// Public fields hold the rule's configuration and are written to storage by Serialize; defaults
   /// apply to anything an older stored version does not contain.
   /// </summary>
   public class ExtractRuleLookupDatabase: IExtractRule, ISerializable
   {
      public RaltaVik.Database.DatabaseSettings Db = new DatabaseSettings();
      public string[] LookupValue = new string[0];
      public DbSearchMethod SearchMethod;
      public Match MatchType;
      /// <summary>
      /// Percentage threshold: FuzzyFind writes mapped values only when the best row's confidence
      /// reaches it, and it is also passed to the fuzzy search.
      /// </summary>
      public int MinFuzzy = 95;
      public bool NormalizeFuzzy;
      public bool Overwrite = true;
      public bool ClearIfBlank = true;
      public bool HideDecimals;
      /// <summary>
      /// Defaults to the current culture's decimal digits, for example 2 under en-US.
      /// </summary>
      public int DigitsAfterDecimal = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits;
      /// <summary>
      /// Keys are document field ids and values are database column names; a value may also be the
      /// fuzzy confidence column id, which FuzzyFind treats specially.
      /// </summary>
      public IDictionary<Guid, string> FieldMapping = new Dictionary<Guid, string>();

      /// <summary>
      /// Write-only setter used only by version 0 loading: a stored true becomes HideDecimals with
      /// zero digits, and false keeps the defaults.
      /// </summary>
      bool m_DeprecatedHideDecimals { set {
            if (value)
            {
               HideDecimals = true;
               DigitsAfterDecimal = 0;
            }
         } }
      /// <summary>
      /// Fixed id for this rule type, so it must not change once rules have been stored.
      /// </summary>
      public Guid TypeId { get { return new Guid("{0E9CAE30-12B0-4DBD-ACE5-30BD94EFC83E}"); } }
      public string Label { get { return "Find Database Lookup"; } }
      public override string ToString() { return Label; }
      public string Category { get { return "Extract Rule"; } }

      public bool Enabled { get; set; }
      public string Description { get; set; }
      /// <summary>
      /// Evaluates against a preview document built from the given fields and returns LookupValue
      /// localized for display, not looked up.
      /// </summary>
      public string Settings(Field[] fields)
      {
         var evaluateDocument = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
         evaluateDocument.Evaluate(new ServerInfo(), Document.WfDocument.PreviewDocument(DateTime.Now, fields), null, new SeparatePageInfo { PageIndex = 4, PageSizeCm = new SizeF(21.0f, 29.7f)});
         return evaluateDocument.Localize(LookupValue, true);
      }

      public ExtractRuleLookupDatabase()
      {
         Enabled = true;
         Description = string.Empty;
      }

      /// <summary>
      /// Reads the version number first, then the fields in that version's order; fields added by
      /// later versions keep their initializer defaults, such as MinFuzzy 95.
      /// </summary>
      public ISerializable Deserialize(TextDeserializer reader)
      {
         int Loadversion = reader.ReadInt32();
         switch (Loadversion)
         {
         case 0:
            // Version 0 stored a single hide-decimals flag instead of HideDecimals plus
            // DigitsAfterDecimal.
            return new ExtractRuleLookupDatabase { Enabled = reader.ReadBoolean(),
               Description = reader.ReadString(),
               Db = reader.Read<DatabaseSettings>(),
               LookupValue = reader.ReadArrayStrings(),
               SearchMethod = (DbSearchMethod)reader.ReadInt32(),
               MatchType = (Match)reader.ReadInt32(),
               Overwrite = reader.ReadBoolean(),
               ClearIfBlank = reader.ReadBoolean(),
               m_DeprecatedHideDecimals = reader.ReadBoolean(),
               FieldMapping = reader.ReadDictionaryGuidString() };
         case 1:
            // Version 1 adds DigitsAfterDecimal after HideDecimals.
            return new ExtractRuleLookupDatabase { Enabled = reader.ReadBoolean(),
               Description = reader.ReadString(),
               Db = reader.Read<DatabaseSettings>(),
               LookupValue = reader.ReadArrayStrings(),
               SearchMethod = (DbSearchMethod)reader.ReadInt32(),
               MatchType = (Match)reader.ReadInt32(),
               Overwrite = reader.ReadBoolean(),
               ClearIfBlank = reader.ReadBoolean(),
               HideDecimals = reader.ReadBoolean(),
               DigitsAfterDecimal = reader.ReadInt32(),
               FieldMapping = reader.ReadDictionaryGuidString() };
         case 2:
            // Version 2 adds MinFuzzy after MatchType.
            return new ExtractRuleLookupDatabase { Enabled = reader.ReadBoolean(),
               Description = reader.ReadString(),
               Db = reader.Read<DatabaseSettings>(),
               LookupValue = reader.ReadArrayStrings(),
               SearchMethod = (DbSearchMethod)reader.ReadInt32(),
               MatchType = (Match)reader.ReadInt32(),
               MinFuzzy = reader.ReadInt32(),
               Overwrite = reader.ReadBoolean(),
               ClearIfBlank = reader.ReadBoolean(),
               HideDecimals = reader.ReadBoolean(),
               DigitsAfterDecimal = reader.ReadInt32(),
               FieldMapping = reader.ReadDictionaryGuidString() };
         case 3:
            // Version 3 adds NormalizeFuzzy after MinFuzzy; this order must match Serialize
            // exactly.
            return new ExtractRuleLookupDatabase { Enabled = reader.ReadBoolean(),
               Description = reader.ReadString(),
               Db = reader.Read<DatabaseSettings>(),
               LookupValue = reader.ReadArrayStrings(),
               SearchMethod = (DbSearchMethod)reader.ReadInt32(),
               MatchType = (Match)reader.ReadInt32(),
               MinFuzzy = reader.ReadInt32(),
               NormalizeFuzzy = reader.ReadBoolean(),
               Overwrite = reader.ReadBoolean(),
               ClearIfBlank = reader.ReadBoolean(),
               HideDecimals = reader.ReadBoolean(),
               DigitsAfterDecimal = reader.ReadInt32(),
               FieldMapping = reader.ReadDictionaryGuidString() };
               }
               // Any version other than 0 to 3 cannot be read.
               throw new DeserializeException(GetType(), Loadversion);
               }
               /// <summary>
               /// Always writes version 3 in the field order that Deserialize's case 3 reads;
               /// adding a field needs a new version number and a new case there.
               /// </summary>
               public void Serialize(TextSerializer writer)
               {
                  writer.Write(3); // version
                  writer.Write(Enabled);
                  writer.Write(Description);
                  writer.Write(Db);
                  writer.Write(LookupValue);
                  writer.Write((int)SearchMethod);
                  writer.Write((int)MatchType);
                  writer.Write(MinFuzzy);
                  writer.Write(NormalizeFuzzy);
                  writer.Write(Overwrite);
                  writer.Write(ClearIfBlank);
                  writer.Write(HideDecimals);
                  writer.Write(DigitsAfterDecimal);
                  writer.Write(FieldMapping);
               }

      /// <summary>
      /// Both enums are stored as their integer values, so reordering or inserting members changes
      /// the meaning of saved rules.
      /// </summary>
      public enum DbSearchMethod { StartsWith, IsEqual, Contains, Fuzzy }
      public enum Match { All, First, Last, Unique, Skip}

      /// <summary>
      /// Returns true only when the dialog closes with OK; the dialog edits this instance.
      /// </summary>
      public bool Setup(AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex)
      {
         using (var dialog = new ExtractRuleLookupDatabaseSetupDialog(appSettings, this, ruleNumber, serverInfo, workflowId, workflowName, fields))
            return DialogResult.OK == dialog.ShowDialog(parent);
      }

      /// <summary>
      /// Runs the lookup for one document and, when something is found, writes the results into the
      /// mapped document fields. If the evaluated lookup text is empty, no query is made and no
      /// field is changed.
      /// </summary>
      public void Apply(Log log, RaltaVik.Database.DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, Document.WfDocument document)
      {
         var connection = db.Connect(serverInfo.Url, Db, document.FieldValues);
         // Every column the rule uses is checked with VerifyFields before any query runs.
         var fieldNames = new List<string>(FieldMapping.Values) { Db.LookupField };
         if (Db.FilterTable.Filter)
            fieldNames.AddRange(Db.FilterTable.Fields);

         connection.DbConnector.VerifyFields(Db.Table, fieldNames.ToArray());
         var fields = connection.DbConnector.GetQueryFields(Db.Table);
         var mapFields = connection.DbConnector.GetMapFields(Db.Table);
         var lookupField = RaltaVik.Database.DbConnection.GetField(Db.Table, fields, Db.LookupField);

         // Mapped columns come from the map field list, while the lookup and filter columns come
         // from the query field list.
         var mappedFields = FieldMapping.Select(kvp => RaltaVik.Database.DbConnection.GetField(Db.Table, mapFields, kvp.Value)).ToArray();
         // The requested columns form a fixed layout: 0 is the lookup column, 1 is the fuzzy
         // confidence (or the lookup column again), 2 to 4 are the three filter slots, and 5
         // onward are the mapped columns in FieldMapping order. FuzzyFind and Find depend on these
         // positions.
         var extraFields = new List<DbField> { lookupField };
         extraFields.Add(DbSearchMethod.Fuzzy == SearchMethod ? RaltaVik.Database.DbConnection.LookupFuzzyConfidence : lookupField);
         // Unused filter slots keep type -1 and fall back to the lookup column, so the layout
         // always has three filter columns.
         int[] filterTypes = { -1, -1, -1 };
         var nameFields = new DbField[] { lookupField, lookupField, lookupField };
         if (Db.FilterTable.Filter)
         {
            // Each non-empty filter field keeps its own slot. A blank second filter leaves slot 1
            // unused, so slots line up with the values from FilterValues.
            for (int i = 0; i < nameFields.Length && i < Db.FilterTable.Fields.Length; ++i)
               if (!string.IsNullOrEmpty(Db.FilterTable.Fields[i]))
               {
                  filterTypes[i] = Db.FilterTable.Types[i];
                  nameFields[i] = RaltaVik.Database.DbConnection.GetField(Db.Table, fields, Db.FilterTable.Fields[i]);
               }
         }
         foreach (DbField nameField in nameFields)
            extraFields.Add(nameField);
         extraFields.AddRange(mappedFields);
         var lookupFields = extraFields.ToArray();
         // Path of the first file in the processed directory, or empty when the document has no
         // files.
         var selectedFile = document.DiskDocument.DiskFiles.Length > 0 ? Path.Combine(documentDirectories.DocumentProcessedDirectory, document.DiskDocument.DiskFiles[0].ProcessedFileName) : string.Empty;
         var lastExportFile = document.LastExportFile;
         // The lookup text may refer to the current page's file. The list below holds one entry
         // per page of every file. For example, with a first file of 2 pages (A) and a second of
         // 3 pages (B), the list is [A,A,B,B,B]. PageIndex then picks from that list.
         if (!extract && 1 < document.DiskDocument.DiskFiles.Length)
         {
            var diskFileList = new List<Document.DiskFile>();
            for (var i = 0; i < document.DiskDocument.DiskFiles[0].ProcessedPageCount; ++i)
               diskFileList.Add(document.DiskDocument.DiskFiles[0]);
            foreach (var diskFile in document.DiskDocument.DiskFiles.Skip(1))
               for (var i = 0; i < diskFile.ProcessedPageCount; ++i)
               {
                  diskFileList.Add(diskFile);
               }
            lastExportFile = new EvlaNia.Actions.ExportToFolder.Formatter.SelectedFile(diskFileList[separatePageInfo.PageIndex], document.DiskDocument.WatchedDirectory, document.DiskDocument.SubDirectory);
         }
         // Evaluates the lookup expression with the page-specific file chosen above.
         var value = new EvaluateDocumentLines(LookupValue, EvaluateText.SyntaxType.Text).Evaluate(serverInfo, document, documentDirectories, lastExportFile, separatePageInfo, selectedFile, true);
         var strValue = value.Text(false);
         var filterValues = FilterValues(serverInfo, document.FieldValues);
         if (!string.IsNullOrEmpty(strValue))
         {
            if (DbSearchMethod.Fuzzy == SearchMethod)
               FuzzyFind(connection, document, nameFields, filterTypes, filterValues, lookupField, value, strValue, lookupFields, mappedFields);
            else
               Find(connection, document, nameFields, filterTypes, filterValues, lookupField, value, strValue, lookupFields, mappedFields);
         }
      }

      /// <summary>
      /// Asks for fuzzy matches and inspects only the first returned row. Its confidence is in
      /// column 1 and mapped values start at column 5.
      /// </summary>
      private void FuzzyFind(RaltaVik.Database.DbConnection connection, Document.WfDocument document, DbField[] filterFields, int[] filterTypes, string[] filterValues, DbField lookupField, Block lookupValue, string value, DbField[] fields, DbField[] mappedFields)
      {
         var dbRecords = connection.Find(Db.Table, Db.FilterTable.Filter, filterFields, filterTypes, filterValues, lookupField, value, new DbSearchSettings { SearchMethod = RaltaVik.Database.DbSearchMethod.Fuzzy, MinFuzzy = MinFuzzy, NormalizeFuzzy = NormalizeFuzzy, HideDecimals = HideDecimals, DigitsAfterDecimal = DigitsAfterDecimal }, RaltaVik.Database.FindCount.Maxi, fields);

         if (!dbRecords.Lines.Any())
            return;

         IDictionary<Guid, string> fieldMap;
         var vals = new List<List<string>>();
         // Convert.ToSingle parses the confidence text using the current culture.
         if (Convert.ToSingle(dbRecords.Lines[0][1]) >= MinFuzzy)
         {
            fieldMap = FieldMapping;
            for (var i = 0; i < mappedFields.Length; ++i)
               vals.Add(new List<string>());
            // Empty column values are skipped, so the ClearIfBlank rule below handles that field.
            for (var i = 0; i < mappedFields.Length; ++i)
               if (!string.IsNullOrEmpty(dbRecords.Lines[0][5 + i]))
                  vals[i].Add(dbRecords.Lines[0][5 + i]);
         }
         else
         {
            // Below the threshold, mapped columns are left alone and only a field mapped to the
            // confidence column gets the score; with no such mapping nothing is written.
            fieldMap = new Dictionary<Guid, string>();
            var confidenceMap = FieldMapping.FirstOrDefault(map => map.Value == RaltaVik.Database.DbConnection.LookupFuzzyConfidence.Id);
            if (Guid.Empty != confidenceMap.Key)
            {
               fieldMap.Add(confidenceMap.Key, confidenceMap.Value);
               vals.Add(new List<string> { dbRecords.Lines[0][1] });
            }
         }

         var sourceInfo = lookupValue.SourceInfo();
         int index = 0;
         foreach (var kvp in fieldMap)
         {
            var fieldValue = new Block(vals[index].ToArray(), sourceInfo);
            // With values, Overwrite chooses between a fresh block and appending to the field's
            // current value; with none, ClearIfBlank chooses between an empty block and keeping
            // the current value. For example, Overwrite false, existing "A", found "B" gives lines
            // "A" then "B".
            var text = (0 < fieldValue.LineCount ? Overwrite : ClearIfBlank) ? new Block() : document.FieldValues.GetValue(kvp.Key).Value;
            text.AddLines(fieldValue.Lines);
            document.SetFieldValue(kvp.Key, text);
            ++index;
         }
      }

      /// <summary>
      /// Non-fuzzy lookup: picks a row range from the results by MatchType and writes the mapped
      /// columns (from position 5) of those rows.
      /// </summary>
      private void Find(RaltaVik.Database.DbConnection connection, Document.WfDocument document, DbField[] filterFields, int[] filterTypes, string[] filterValues, DbField lookupField, Block lookupValue, string value, DbField[] fields, DbField[] mappedFields)
      {
         // Contains searches with Contains and every other method with StartsWith; IsEqual differs
         // by asking for FindCount.Maxi rather than Multiple.
         var dbRecords = connection.Find(Db.Table, Db.FilterTable.Filter, filterFields, filterTypes, filterValues, lookupField, value, new DbSearchSettings { SearchMethod = DbSearchMethod.Contains == SearchMethod ? RaltaVik.Database.DbSearchMethod.Contains : RaltaVik.Database.DbSearchMethod.StartsWith, HideDecimals = HideDecimals, DigitsAfterDecimal = DigitsAfterDecimal }, DbSearchMethod.IsEqual == SearchMethod ? FindCount.Maxi : FindCount.Multiple, fields);
         int start = -1;
         int end = -1;
         // A single result is used whatever MatchType says; start and end stay -1 when nothing is
         // found, or with Skip when several rows match, so no field is written.
         if (1 == dbRecords.Lines.Length)
            start = end = 0;
         else if (dbRecords.Lines.Any())
         {
            switch (MatchType)
            {
            case Match.All:
               start = 0;
               end = dbRecords.Lines.Length - 1;
               break;
            case Match.First:
               start = end = 0;
               break;
            case Match.Last:
               start = end = dbRecords.Lines.Length - 1;
               break;
            // Keeps the first row for each lookup column value, compared case-insensitively in the
            // current culture; for example rows "ab", "AB", "cd" become "ab", "cd".
            case Match.Unique:
               {
                  var uniqueLines = new List<string[]>();
                  foreach (var line in dbRecords.Lines)
                  {
                     // Set when the row matches one already kept, which excludes the row.
                     bool bIsUnique = false;
                     foreach (var uniqueLine in uniqueLines)
                           if (string.Compare(line[0], uniqueLine[0], StringComparison.CurrentCultureIgnoreCase) == 0)
                           {
                              bIsUnique = true;
                              break;
                           }
                     if (!bIsUnique)
                        uniqueLines.Add(line);
                  }
                  if (0 < uniqueLines.Count)
                  {
                     dbRecords = new DbRecords(dbRecords.Fields, uniqueLines.ToArray());
                     start = 0;
                     end = dbRecords.Lines.Length - 1;
                  }
               }
               break;
            }
         }

         var vals = new List<List<string>>();
         for(var i = 0; i < mappedFields.Length; ++i)
            vals.Add(new List<string>());

         // For a range, every value is added even when empty, so all fields get one line per row
         // and the lines stay aligned; with All and 3 rows, each field gets 3 lines.
         if (start != end)
         {
            for (var i = start; i <= end; ++i)
               for (var j = 0; j < mappedFields.Length; ++j)
                  vals[j].Add(dbRecords.Lines[i][5 + j]);
         }
         else if (-1 != start)
         {
            for (var j = 0; j < mappedFields.Length; ++j)
               if(!string.IsNullOrEmpty(dbRecords.Lines[start][5 + j]))
                  vals[j].Add(dbRecords.Lines[start][5 + j]);
         }

         if (-1 != start)
         {
            var sourceInfo = lookupValue.SourceInfo();
            int index = 0;
            // Relies on FieldMapping enumerating in the same order as when mappedFields was built
            // in Apply, since index pairs each entry with its column.
            foreach (var kvp in FieldMapping)
            {
               var fieldValue = new Block(vals[index].ToArray(), sourceInfo);
               var text = (0 < fieldValue.LineCount ? Overwrite : ClearIfBlank) ? new Block() : document.FieldValues.GetValue(kvp.Key).Value;
               text.AddLines(fieldValue.Lines);
               document.SetFieldValue(kvp.Key, text);
               ++index;
            }
         }
      }

      /// <summary>
      /// Returns three values indexed by the original filter position, which is also the slot used
      /// in Apply. Unset or failing filters yield an empty string, because evaluation errors are
      /// swallowed.
      /// </summary>
      private string[] FilterValues(ServerInfo serverInfo, IDictionary<Guid, Document.FieldValue> fieldValues)
      {
         // One slot per filter field; slots that are not filtered stay empty.
         string[] filterValues = { string.Empty, string.Empty, string.Empty };
         if (Db.FilterTable.Filter)
            for (var i = 0; i < filterValues.Length && i < Db.FilterTable.Fields.Length; ++i)
               if (0 < Db.FilterTable.Fields[i].Length && 0 != Db.FilterTable.Values[i].Length)
               {
                  try
                  {
                     filterValues[i] = new EvaluateFilterValue(Db.FilterTable.Values[i], EvaluateText.SyntaxType.Text).Evaluate(serverInfo, fieldValues, null).Text(" ", "", " ", true);
                  }
                  catch
                  {

                  }
               }
         return filterValues;
      }
   }

}
