/*
 * Connects to a DocuWare server and exposes it through the IDbConnector interface, with file
 * cabinets as tables and index fields as columns. Open creates the ServiceConnection and stores
 * the log and base URI that every later call reads, so it must run first. GetCabinets and
 * GetIndexFields describe the server's structure, and GetTables, GetQueryFields and GetMapFields
 * reshape that description for the caller. UploadFile turns string index data into typed DocuWare
 * index values and stores a file. FindAll reads every document of a cabinet back as rows of
 * strings. Searching with filters and updating records are not implemented.
 */
using DocuWare.Platform.ServerClient;
using RaltaVik.Database;
using RaltaVik.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;

namespace EvlaNia.Actions.ExportToDocuWare
{
    /// <summary>
    /// Adapter from the generic database connector contract to the DocuWare client; one instance
    /// holds one server connection at a time.
    /// </summary>
    public class DocuWareConnector : IDbConnector
    {
        /// <summary>
        /// Set to true only after ServiceConnection.Create returns without throwing, and reset by
        /// Disconnect.
        /// </summary>
        public bool Connected { get; private set; }

        /// <summary>
        /// Log, base URI and connection are all assigned in Open; any other method called before
        /// Open reads null fields.
        /// </summary>
        private DebugInfo.Log m_Log;
        /// <summary>
        /// Kept so UploadFile can build a web client link to the uploaded document.
        /// </summary>
        private Uri m_Uri;
        private ServiceConnection m_Connection;

        public void Open(DebugInfo.Log log, Uri uri, string userName, string password, string extra)
        {
            // Closes any previous connection first, so calling Open again replaces the old session
            // instead of leaving it open.
            Disconnect();

            // Prefix for the wrapped exception message; it is set before logging and connecting,
            // so a failure in either step is reported with it.
            string messagr = string.Empty;
            try
            {
                m_Log = log;
                m_Uri = uri;

                messagr = "NetworkCredential: ";
                // Only the URI and user name are logged; the password is not written.
                m_Log.Write("Credentials", uri + "\r\n" + userName);

                // The typed null casts select which Create overload is called.
                m_Connection = ServiceConnection.Create(
                                                uri,
                                                userName,
                                                password,
                                                extra,
                                                (DWProductTypes?)null,
                                                (HttpMessageHandler)null,
                                                (ProductInfoHeaderValue[])null);

                Connected = true;
            }
            catch (Exception e)
            {
                // Keeps the original exception as the inner exception, so the caller still sees
                // the server's error details.
                throw new Exception(messagr + e.Message, e);
            }
        }

        public void Disconnect()
        {
            // Only a connection that was actually opened is disconnected; before a successful
            // Open, m_Connection may be null.
            if (Connected)
            {
                m_Connection.Disconnect();
            }

            Connected = false;
        }

        /// <summary>
        /// Lists the cabinets of the first organization only. With export true, baskets are
        /// included; with false, they are left out. The log records them in server order, then the
        /// array is sorted by lower-cased name, so "beta" comes before "Gamma".
        /// </summary>
        public Cabinet[] GetCabinets(bool export = true)
        {
            m_Log.Write("LoadCabinets_Request", "Cabinets");
            var cabinets = (from cabinet in m_Connection.Organizations[0].GetFileCabinetsFromFilecabinetsRelation().FileCabinet.Cast<FileCabinet>()
                            where export || !cabinet.IsBasket
                            select new Cabinet(cabinet.Id, cabinet.Name, cabinet.IsBasket, cabinet.AssignedCabinetId)).ToArray();
            m_Log.Write("LoadCabinets_Reply", (from cabinet in cabinets
                                               select "Name: " + cabinet.Name + "\tId: " + cabinet.Id).ToArray());
            cabinets = (from cabinet in cabinets
                        orderby cabinet.Name.ToLower()
                        select cabinet).ToArray();
            return cabinets;
        }

        /// <summary>
        /// Any failure, such as an unknown id or a lost connection, gives null instead of an
        /// exception.
        /// </summary>
        public Cabinet GetCabinet(string cabinetId)
        {
            try
            {
                FileCabinet cabinet = m_Connection.GetFileCabinet(cabinetId);
                return new Cabinet(cabinet.Id, cabinet.Name, cabinet.IsBasket, cabinet.AssignedCabinetId);
            }
            catch { return null; }
        }

        /// <summary>
        /// Returns the supported fields ordered by display name. A table field carries its
        /// supported columns in cabinet order. Fields of other types are skipped. Any outer failure
        /// gives an empty array.
        /// </summary>
        public IndexField[] GetIndexFields(Cabinet cabinet)
        {
            try
            {
                m_Log.Write("GetIndexFields_Request", cabinet.Name);
                
                // Keyed by display name. A second field with the same display name makes Add
                // throw, and the inner catch drops it, so the first one is kept.
                var indexFields = new SortedList<string, IndexField>();
                foreach (FileCabinetField field in m_Connection.GetFileCabinet(cabinet.Id).Fields)
                {
                    try
                    {
                        switch (field.DWFieldType)
                        {
                            case DWFieldType.String:
                            case DWFieldType.Memo:
                            case DWFieldType.Keywords:
                            case DWFieldType.DateTime:
                            case DWFieldType.Int:
                            case DWFieldType.Decimal:
                            case DWFieldType.Date:
                                indexFields.Add(field.DisplayName, new IndexField(field.DBFieldName, field.DisplayName, field.DWFieldType, null));
                                break;

                            case DWFieldType.Table:
                                var tableFields = new List<IndexField>();
                                foreach (FileCabinetFieldBase tableField in field.TableFieldColumns)
                                {
                                    switch (tableField.DWFieldType)
                                    {
                                        case DWFieldType.String:
                                        case DWFieldType.Memo:
                                        case DWFieldType.Keywords:
                                        case DWFieldType.DateTime:
                                        case DWFieldType.Int:
                                        case DWFieldType.Decimal:
                                        case DWFieldType.Date:
                                            tableFields.Add(new IndexField(tableField.DBFieldName, tableField.DisplayName, tableField.DWFieldType, null));
                                            break;
                                    }
                                }
                                // A table field is added even when none of its columns has a
                                // supported type; its column array is then empty.
                                indexFields.Add(field.DisplayName, new IndexField(field.DBFieldName, field.DisplayName, field.DWFieldType, tableFields.ToArray()));
                                break;
                        }
                    }
                    catch { }
                }

                // Merges in the fields of the assigned cabinet, recursively, but only those whose
                // display name is not taken yet, so the cabinet's own fields take precedence. If
                // the assigned cabinet cannot be loaded, GetCabinet returns null, the recursive
                // call fails on cabinet.Name and returns an empty array, and nothing is merged.
                if (!string.IsNullOrEmpty(cabinet.AssignedCabinetId))
                {
                    Cabinet assigned = GetCabinet(cabinet.AssignedCabinetId);
                    IndexField[] assignedIndexFields = GetIndexFields(assigned);
                    foreach (IndexField assignedIndexField in assignedIndexFields)
                    {
                        if (!indexFields.ContainsKey(assignedIndexField.Name))
                        {
                            indexFields.Add(assignedIndexField.Name, assignedIndexField);
                        }
                    }
                }

                m_Log.Write("GetIndexFields_Reply", (from field in indexFields.Values
                                                     select "Name: " + field.Name +
                                                            "\tInternal name: " + field.Id +
                                                            "\tField type: " + field.FieldType.ToString()));

                // SortedList enumerates in key order, so the result is sorted by display name.
                return (from kvp in indexFields
                        select kvp.Value).ToArray();

            }
            catch { return Array.Empty<IndexField>(); }
        }

        /// <summary>
        /// indexData is keyed by field Id (the database field name). Fields with no entry are not
        /// sent. Plain fields become one value each. Table fields become rows built from multi-line
        /// column values. Returns a web client link to the new document.
        /// </summary>
        public string UploadFile(string documentStringId, string documentActionTempDirectory, string sourceFileName, Cabinet cabinet, IndexField[] indexFields, IDictionary<string, string> indexData, string[] dateFormat)
        {
            var docIndexFields = new List<DocumentIndexField>();
            foreach (IndexField indexField in indexFields)
            {
                if (indexField.FieldType != DWFieldType.Table)
                {
                    // Value gives null for an empty Int, Decimal, Date or DateTime, and such a
                    // field is left out of the upload.
                    if (indexData.TryGetValue(indexField.Id, out var lines))
                    {
                        var docIndexField = Value(indexField, lines, dateFormat);
                        if (docIndexField != null)
                        {
                            docIndexFields.Add(docIndexField);
                        }
                    }
                }
                else
                {
                    int lineCount = 0;
                    var columnFields = new List<IndexField>();
                    var columnFieldsLines = new List<string[]>();
                    foreach (IndexField tableField in indexField.TableFields)
                    {
                        if (indexData.TryGetValue(tableField.Id, out var lines))
                        {
                            columnFields.Add(tableField);
                            // CRLF and lone CR are normalised to LF before splitting, so each text
                            // line becomes one table row.
                            var tableFieldLines = lines.Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');
                            // The table gets as many rows as its longest column. Columns "1\n2\n3"
                            // and "x" give 3 rows, and the second column is empty in rows 2 and 3.
                            lineCount = Math.Max(lineCount, tableFieldLines.Length);
                            columnFieldsLines.Add(tableFieldLines);
                        }
                    }

                    // The table field is sent only if at least one of its columns had data.
                    if (0 < lineCount && 0 < columnFieldsLines.Count)
                    {
                        var tableField = new DocumentIndexField()
                        {
                            FieldName = indexField.Id,
                            ItemElementName = ItemChoiceType.Table
                        };
                        var rows = new List<DocumentIndexFieldTableRow>();
                        for (int lineIndex = 0; lineIndex < lineCount; lineIndex++)
                        {
                            // For each column that had data, this takes its value at this row, or
                            // null if the column is shorter. Any null, including one Value returns
                            // for an empty number or date, becomes an empty string value. Each row
                            // therefore has exactly one entry per column, in columnFields order.
                            var columnFieldLines = columnFieldsLines
                                                    .Select((lineValues, colIndex) => lineIndex < lineValues.Length ? Value(columnFields[colIndex], lineValues[lineIndex], dateFormat) : null)
                                                    .Select((colField, colIndex) => colField ?? DocumentIndexField.Create(columnFields[colIndex].Id, ""))
                                                    .ToList();
                            rows.Add(new DocumentIndexFieldTableRow()
                            {
                                ColumnValue = columnFieldLines
                            });
                        }
                        tableField.Item = new DocumentIndexFieldTable() { Row = rows };
                        docIndexFields.Add(tableField);
                    }
                }
            }

            FileCabinet fileCabinet = m_Connection.GetFileCabinet(cabinet.Id);
            // The file extension is lower-cased before upload, for example "scan.PDF" becomes
            // "scan.pdf".
            var file = new System.IO.FileInfo(System.IO.Path.ChangeExtension(sourceFileName, System.IO.Path.GetExtension(sourceFileName)?.ToLower()));
            var document = fileCabinet.UploadDocument(new global::DocuWare.Platform.ServerClient.Document() { Fields = docIndexFields }, new System.IO.FileInfo[] { file });

            // Trailing slashes are trimmed from the base URI so exactly one slash joins it to the
            // web client path; the query carries the document id and cabinet id.
            return m_Uri.ToString().TrimEnd(new char[] { '/' }) + $"/WebClient/Client/Document?did={document.Id}&fc={fileCabinet.Id}";
        }

        /// <summary>
        /// Converts one string into a typed DocuWare index value. Conversion errors are rethrown
        /// with the field name, id and value. Types not listed here, such as Table, reach the final
        /// throw.
        /// </summary>
        private static DocumentIndexField Value(IndexField field, string lines, string[] dateFormat)
        {
            // Only CRLF pairs are removed; Memo uses the untouched text, so it keeps its line
            // breaks.
            var indexField = lines.Replace("\r\n", "");
            try
            {
                switch (field.FieldType)
                {
                    case DWFieldType.String:
                        return DocumentIndexField.Create(field.Id, indexField);
                    case DWFieldType.Memo:
                        return DocumentIndexField.Create(field.Id, lines);
                    case DWFieldType.Keywords:
                        // Keywords are split on single spaces, so "red blue" gives two keywords,
                        // and two spaces in a row give an empty keyword.
                        return DocumentIndexField.Create(field.Id, new DocumentIndexFieldKeywords() { Keyword = indexField.Split(' ').ToList() });
                    case DWFieldType.Int:
                        // Convert uses the current culture, so decimal and digit-group separators
                        // depend on the machine's settings.
                        return string.IsNullOrEmpty(indexField) ? null : DocumentIndexField.Create(field.Id, Convert.ToInt32(indexField));
                    case DWFieldType.Decimal:
                        return string.IsNullOrEmpty(indexField) ? null : DocumentIndexField.Create(field.Id, Convert.ToDecimal(indexField));
                    case DWFieldType.Date:
                        return string.IsNullOrEmpty(indexField) ? null : DocumentIndexField.CreateDate(field.Id, indexField.ToDate(dateFormat));
                    case DWFieldType.DateTime:
                        return string.IsNullOrEmpty(indexField) ? null : DocumentIndexField.Create(field.Id, indexField.ToDate(dateFormat));
                }
            }
            catch (Exception e)
            {
                throw new Exception($"Document index field {field.Name} ({field.Id}): Invalid value: {indexField}, {e.Message}");
            }
            throw new Exception($"Document index field {field.Name} ({field.Id}): Unexpected field type: {field.FieldType}");
        }

        /// <summary>
        /// One table per cabinet, using the cabinet id as the table id and its name as the display
        /// name.
        /// </summary>
        public DbTableName[] GetTables(bool export)
        {
            var tables = new List<DbTableName>();
            foreach (Cabinet cabinet in GetCabinets(export))
            {
                tables.Add(new DbTableName(cabinet.Id, cabinet.Name, ""));
            }
            return tables.ToArray();
        }

        public void VerifyFields(DbTableName table, string[] fields)
        {

        }

        /// <summary>
        /// Flattens the index fields into a list. Each field is followed directly by its columns,
        /// and each column's TableId is set to the parent's Id. Every field is reported as a string
        /// of length 256, with the DocuWare type name as its DbType. Baskets are searched too,
        /// because GetCabinets defaults to export.
        /// </summary>
        public DbField[] GetQueryFields(DbTableName table)
        {
            try
            {
                Cabinet cabinet = GetCabinets().FirstOrDefault(c => c.Id == table.Id);
                var fields = new List<DbField>();

                foreach (var field in GetIndexFields(cabinet))
                {
                    fields.Add(new DbField(field.Id, field.Name, string.Empty.GetType(), field.FieldType.ToString(), 256, false, ""));
                    foreach (var tableField in field.TableFields)
                    {
                        fields.Add(new DbField(tableField.Id, tableField.Name, string.Empty.GetType(), tableField.FieldType.ToString(), 256, false, field.Id));
                    }
                }

                return fields.ToArray();
            }
            catch { return Array.Empty<DbField>(); }
        }

        public DbField[] GetMapFields(DbTableName table)
        {
            return GetQueryFields(table);
        }

        public DbField[] GetImageFields(DbTableName table)
        {
            return Array.Empty<DbField>();
        }

        /// <summary>
        /// Builds one row of strings per document. A plain field gives one string. Each column of a
        /// table field gives one string, joined across table rows with " | ".
        /// </summary>
        public DbRecords FindAll(DbTableName table, DbField[] fields, bool hideDecimals, int digitsAfterDecimal)
        {
            Cabinet cabinet = GetCabinet(table.Id);
            var fieldValues = new List<string[]>();
            foreach (var document in ListAllDocuments(cabinet.Id))
            {
                var lines = new List<string>();

                int i = 0;
                while (i < fields.Length)
                {
                    DbField field = fields[i];
                    if (!string.IsNullOrEmpty(field.TableId))
                    {
                        var ids = new List<string>();
                        // Consumes consecutive fields that share a TableId as one group, so it
                        // relies on columns being adjacent, as GetQueryFields lists them.
                        while (i < fields.Length && fields[i].TableId == field.TableId) { ids.Add(fields[i].Id); i++; }
                        DocumentIndexField tableField = document.GetDocumentIndexFieldsFromFieldsRelation().Field.FirstOrDefault(docField => docField.FieldName == field.TableId);
                        // If the document has no such table field, no strings are added for the
                        // whole group, so that row has fewer entries than fields.
                        if (tableField != null)
                        {
                            foreach (string tableFieldId in ids)
                            {
                                var columnValues = new List<string>();
                                // For each table row, takes the first column value with this name
                                // and a non-null Item; a missing value gives an empty string.
                                foreach (DocumentIndexField columnField in ((DocumentIndexFieldTable)tableField.Item).Row.Select(row => row.ColumnValue.FirstOrDefault(rowField => rowField.FieldName == tableFieldId && rowField.Item != null)))
                                {
                                    columnValues.Add(columnField == null
                                                        ? ""
                                                        : "date" == columnField.ItemElementName.ToString().ToLower()
                                                            ? ((columnField.Item?.ToString() + " ").Split(' ')[0])
                                                            : columnField.Item.ToString());
                                }
                                lines.Add(string.Join(" | ", columnValues));
                            }
                        }
                    }
                    else
                    {
                        string indexField = "";
                        DocumentIndexField valueField = document.Fields.FirstOrDefault(docField => docField.FieldName == field.Id);
                        if (valueField != null)
                        {
                            if (valueField.Item != null)
                            {
                                // The date check compares against the DbType that GetQueryFields
                                // fills from the DocuWare type name. "Date" matches and is cut at
                                // the first space, but "DateTime" does not match and keeps its
                                // full text.
                                indexField = "date" == field.DbType.ToLower()
                                                ? ((valueField.Item?.ToString() + " ").Split(' ')[0])
                                                : valueField.Item.ToString();
                            }
                        }
                        else
                        {
                            // When the document has no field with this Id, the value is taken from
                            // the document's keywords field with this Id, if any.
                            DocumentIndexField keywordsField = document.GetDocumentIndexFieldsFromFieldsRelation().Field.FirstOrDefault(docField => docField.FieldName == field.Id && docField.Item is DocumentIndexFieldKeywords);
                            if (keywordsField != null)
                            {
                                indexField = string.Join(" | ", ((DocumentIndexFieldKeywords)keywordsField.Item).Keyword);
                            }
                        }
                        lines.Add(indexField);
                        i++;
                    }
                }
                fieldValues.Add(lines.ToArray());
            }

            return new DbRecords(fields, fieldValues.ToArray());
        }

        /// <summary>
        /// Ignores every filter argument and returns an empty record set with the requested fields.
        /// </summary>
        public DbRecords Find(DbTableName table, bool filter, DbField[] filterFields, int[] filterTypes, string[] filterValues, DbField recordField, string recordFieldValue, DbSearchSettings searchSettings, FindCount count, DbField[] fields)
        {
            return new DbRecords(fields, Array.Empty<string[]>());
        }

        /// <summary>
        /// Requests up to count documents (10000 by default) for the first page, then follows the
        /// next-page links. Blocking on .Result makes the call synchronous.
        /// </summary>
        private List<global::DocuWare.Platform.ServerClient.Document> ListAllDocuments(string fileCabinetId, int? count = 10000)
        {
            var result = m_Connection.GetFromDocumentsForDocumentsQueryResultAsync(fileCabinetId, count: count).Result;

            var documents = new List<global::DocuWare.Platform.ServerClient.Document>();
            GetAllDocuments(result, documents);
            return documents;
        }

        /// <summary>
        /// Appends one page, then recurses once per further page until no next link remains.
        /// </summary>
        private static void GetAllDocuments(DocumentsQueryResult queryResult, List<global::DocuWare.Platform.ServerClient.Document> documents)
        {
            documents.AddRange(queryResult.Items);
            if (queryResult.NextRelationLink != null)
            {
                var result = queryResult.GetDocumentsQueryResultFromNextRelationAsync().Result;
                GetAllDocuments(result, documents);
            }
        }

        public void UpdateDb(DbTableName table, DbField recordField, string recordFieldValue, Dictionary<string, string> mappedValues, DbField imageField, string imageFileName, string[] dateFormat)
        {
            // Writing back to DocuWare through this interface is not supported.
            throw new NotSupportedException();
        }
    }

}
