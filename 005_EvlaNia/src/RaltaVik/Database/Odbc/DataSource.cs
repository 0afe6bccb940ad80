/*
 * Builds SQL text for ODBC data sources. It turns schema-table rows into table and field
 * descriptors, and composes SELECT, INSERT and UPDATE statements whose quoting, row-count syntax,
 * case folding, qualification and terminator follow a SqlFormat. Each public builder first copies
 * the format's bracket pair and case format into instance fields. The private Where, WhereStarts,
 * StartsNumber, EscapeName and Bracket helpers read those fields, so they only produce matching
 * text after a builder has set them. FindString runs the filters and the record-field condition
 * through WhereFilter, then hands the combined WHERE text to one of four row-limiting templates.
 */
namespace RaltaVik.Database.Odbc
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using RaltaVik.Database.SqlFormats;

    public class DataSource
    {
        /// <summary>
        /// Row cap used when FindCount is Exact or Maxi; FindCount.Multiple uses 2 instead, and any
        /// other count uses 0.
        /// </summary>
        public const int MaxiRecords = 1001;

        /// <summary>
        /// Chooses how EscapeValue shapes a string literal: Equals leaves the value as is,
        /// StartsWith appends a LIKE wildcard, and Contains also prepends one.
        /// </summary>
        private enum SearchMode
        {
            Equals = 0,
            StartsWith = 1,
            Contains = 2
        }

        public readonly string Name;
        /// <summary>
        /// Matched by substring in InsertString and UpdateString to pick the image-value
        /// placeholder.
        /// </summary>
        public readonly string DriverName;
        /// <summary>
        /// Opening and closing name quotes: "[" and "]" for the square bracket format, otherwise
        /// empty. Each public builder sets them before any name is wrapped.
        /// </summary>
        private string m_BracketIn;
        private string m_BracketOut;
        /// <summary>
        /// Case folding for string comparisons. UCase and Upper wrap the column in that function
        /// and upper-case the value; any other format compares the value as typed.
        /// </summary>
        private CaseFormat m_CaseFormat;

        public DataSource(string name, string driverName)
        {
            Name = name;
            DriverName = driverName;
        }

        /// <summary>
        /// Maps one table-schema row to a DbTableName. Any TABLE_TYPE other than system table,
        /// table or view returns null, so callers can skip those rows. A null TABLE_SCHEM becomes
        /// an empty schema, which later leaves the name unqualified.
        /// </summary>
        public static DbTableName TableName(DataRow row)
        {
            string tableName = row["TABLE_NAME"] as string;
            string tableType = row["TABLE_TYPE"] as string;
            if (tableType != "SYSTEM TABLE" && tableType != "TABLE" && tableType != "VIEW")
            {
                return null;
            }
            // The raw TABLE_NAME stays as the id used in SQL; only the display name is cleaned.
            string displayName = Displayable(tableName);
            string schema = row["TABLE_SCHEM"] as string ?? string.Empty;
            return new DbTableName(tableName, displayName, schema);
        }

        /// <summary>
        /// Maps one column-schema row to a DbField using the first DataType whose name matches
        /// TYPE_NAME case-insensitively. The result is null when TYPE_NAME is missing, when nothing
        /// matches, when the CLR type is outside the listed set, or when the column name is blank
        /// or contains a double quote, question mark or brace.
        /// </summary>
        public static DbField Field(DataType[] dataTypes, DataRow row)
        {
            string dbTypeName = (row["TYPE_NAME"] as string)?.ToLower();
            foreach (DataType type in dataTypes)
            {
                if (type.Name.ToLower() == dbTypeName)
                {
                    string systemType = type.SystemType.ToString();
                    if (systemType != "System.String" &&
                        systemType != "System.Guid" &&
                        systemType != "System.DateTime" &&
                        systemType != "System.Boolean" &&
                        systemType != "System.Single" &&
                        systemType != "System.Double" &&
                        systemType != "System.Decimal" &&
                        systemType != "System.Byte" &&
                        systemType != "System.Byte[]" &&
                        systemType != "System.Int16" &&
                        systemType != "System.Int32" &&
                        systemType != "System.Int64" &&
                        systemType != "System.UInt16" &&
                        systemType != "System.UInt32" &&
                        systemType != "System.UInt64")
                    {
                        return null;
                    }
                    // Byte arrays are flagged as image fields, which the insert and update
                    // builders send through a parameter placeholder.
                    bool isImage = systemType == "System.Byte[]";
                    string fieldName = row["COLUMN_NAME"] as string;
                    if (string.IsNullOrWhiteSpace(fieldName) || -1 != fieldName.IndexOfAny(new char[] { '"', '?', '{', '}' }))
                    {
                        return null;
                    }
                    // The size later caps how many digit ranges StartsNumber emits. A DBNull size
                    // turns into an empty string, which Convert.ToInt64 rejects with a
                    // FormatException.
                    return new DbField(fieldName, type.SystemType, type.Name, Convert.ToInt64(row["COLUMN_SIZE"].ToString()), isImage);
                }
            }
            return null;
        }

        /// <summary>
        /// Composes a SELECT of the given fields. The count sets the row cap: 1001 for Exact or
        /// Maxi, 2 for Multiple, 0 otherwise. With a cap of 0 the WHERE stays "WHERE 1=1 ", so
        /// filters and the record condition are dropped and no limit is added. Exact requires
        /// recordField to equal recordFieldValue; other counts use a prefix or contains search per
        /// searchSettings. Filters apply only when filter is true.
        /// </summary>
        public string FindString(SqlFormat sqlFormat, DbTableName table, bool filter, DbField[] filterFields, int[] filterTypes, string[] filterValues, DbField recordField, string recordFieldValue, DbSearchSettings searchSettings, FindCount count, DbField[] fields)
        {
            int maxiRecords = FindCount.Exact == count ? MaxiRecords : (FindCount.Multiple == count ? 2 : ((FindCount.Maxi == count ? MaxiRecords : 0)));
            // These settings must be stored before any name or condition below is built, because
            // Bracket and Where read them.
            m_CaseFormat = sqlFormat.CaseFormat;
            if (BracketFormat.Square == sqlFormat.BracketFormat)
            {
                m_BracketIn = "[";
                m_BracketOut = "]";
            }
            else
            {
                m_BracketIn = string.Empty;
                m_BracketOut = string.Empty;
            }
            // The schema prefix appears only for OrderBySchema with a non-empty schema. For
            // example, schema sales and id Orders give "[sales].[Orders]" with square brackets,
            // and otherwise just "[Orders]".
            string tableName = (!string.IsNullOrEmpty(table.Schema) && QualifyFormat.OrderBySchema == sqlFormat.QualifyFormat ? Bracket(table.Schema) + "." : string.Empty) + Bracket(table.Id);
            string[] selectFields = EscapeNames(fields);
            string where = "WHERE 1=1 ";
            // Only a cap above zero builds a real condition. Passing null filter fields makes
            // WhereFilter keep just the record-field condition.
            if (0 < maxiRecords)
            {
                where = WhereFilter(filter ? filterFields : null, filterTypes, filterValues, FindCount.Exact == count ? Where(recordField, "=", recordFieldValue) : WhereStarts(recordField, recordFieldValue, searchSettings));
            }
            // Sorting is by the record field only, qualified with the table name unless
            // QualifyFormat is Default, e.g. "ORDER BY [sales].[Orders].[Code]".
            string orderBy = string.Empty;
            if (recordField != null)
            {
                List<string> order = new List<string>();
                order.Add(string.Format("{1}{0}", EscapeName(recordField.Name), QualifyFormat.Default == sqlFormat.QualifyFormat ? "" : tableName + "."));
                orderBy = "ORDER BY " + string.Join(",", order);
            }
            string sql;
            // The CountFormat decides where the cap goes: LIMIT after ORDER BY, ROWNUM inside the
            // WHERE, TOP right after SELECT. The None case adds no cap.
            switch (sqlFormat.CountFormat)
            {
                case CountFormat.Limit:
                    sql = LimitString(tableName, where, maxiRecords, orderBy, selectFields);
                    break;
                case CountFormat.RowNum:
                    sql = RowNumString(tableName, where, maxiRecords, orderBy, selectFields);
                    break;
                case CountFormat.Top:
                    sql = TopString(tableName, where, maxiRecords, orderBy, selectFields);
                    break;
                default: // None
                    sql = FetchString(tableName, where, maxiRecords, orderBy, selectFields);
                    break;
            }
            // The terminator is appended after the dialect template so it closes the whole
            // statement.
            if (TerminatorFormat.Semicolon == sqlFormat.TerminatorFormat)
            {
                sql += ";";
            }
            return sql;
        }

        /// <summary>
        /// Builds an INSERT from parallel lists of fields and value texts. Values are placed
        /// verbatim, so each must already be a SQL literal or placeholder. The caller's lists are
        /// modified when imageField is set.
        /// </summary>
        public string InsertString(SqlFormat sqlFormat, DbTableName table, List<DbField> fields, List<string> values, DbField imageField)
        {
            m_CaseFormat = sqlFormat.CaseFormat;
            if (BracketFormat.Square == sqlFormat.BracketFormat)
            {
                m_BracketIn = "[";
                m_BracketOut = "]";
            }
            else
            {
                m_BracketIn = string.Empty;
                m_BracketOut = string.Empty;
            }
            string tableName = (!string.IsNullOrEmpty(table.Schema) && QualifyFormat.OrderBySchema == sqlFormat.QualifyFormat ? Bracket(table.Schema) + "." : string.Empty) + Bracket(table.Id);
            string[] insertFields;
            // The image field goes last in both lists so its value can be bound as a parameter.
            // Drivers whose name contains either checked string get a positional "?"; all others
            // get a named "@value".
            if (imageField != null)
            {
                fields.Add(imageField);
                bool isAccess = DriverName.Contains("Microsoft Access") || DriverName.Contains("Microsoft Excel");
                values.Add(isAccess ? "?" : "@value");
            }
            insertFields = EscapeNames(fields);
            // For example, fields Code and Qty with values 'A1' and 5 give "INSERT INTO [Orders]
            // ([Code], [Qty]) VALUES ('A1', 5)".
            string sql = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", tableName, string.Join(", ", insertFields), string.Join(", ", values));
            if (TerminatorFormat.Semicolon == sqlFormat.TerminatorFormat)
            {
                sql += ";";
            }
            return sql;
        }

        /// <summary>
        /// Builds an UPDATE in which the first field and value form the WHERE key and every later
        /// pair forms the SET list. So fields[0] must be the key column, and the lists must stay
        /// aligned by index. As in InsertString, the caller's lists get the image field appended.
        /// </summary>
        public string UpdateString(SqlFormat sqlFormat, DbTableName table, List<DbField> fields, List<string> values, DbField imageField)
        {
            m_CaseFormat = sqlFormat.CaseFormat;
            if (BracketFormat.Square == sqlFormat.BracketFormat)
            {
                m_BracketIn = "[";
                m_BracketOut = "]";
            }
            else
            {
                m_BracketIn = string.Empty;
                m_BracketOut = string.Empty;
            }
            string tableName = (!string.IsNullOrEmpty(table.Schema) && QualifyFormat.OrderBySchema == sqlFormat.QualifyFormat ? Bracket(table.Schema) + "." : string.Empty) + Bracket(table.Id);
            string[] assignments;
            string sql;
            if (imageField != null)
            {
                fields.Add(imageField);
                bool isAccess = DriverName.Contains("Microsoft Access") || DriverName.Contains("Microsoft Excel");
                values.Add(isAccess ? "?" : "@value");
            }
            // Assignments quote field.Id. The key's own assignment is built here too but dropped
            // by Skip(1) below.
            assignments = fields.Select((field, index) =>
            {
                return EscapeName(field.Id) + " = " + values[index];
            }).ToArray();
            // For example, fields Id and Name with values 7 and 'Bo' give "UPDATE [T] SET [Name] =
            // 'Bo' WHERE [Id] = 7". With only the key field, the SET list is empty.
            sql = string.Format("UPDATE {0} SET {3} WHERE {1} = {2}", tableName, EscapeName(fields[0].Id), values[0],
                string.Join(", ", assignments.Skip(1).ToArray()));
            if (TerminatorFormat.Semicolon == sqlFormat.TerminatorFormat)
            {
                sql += ";";
            }
            return sql;
        }

        /// <summary>
        /// Cleans a table name for display. A name of three or more characters wrapped in single
        /// quotes loses them, a trailing dollar sign is removed when more than one character
        /// remains, and doubled quotes become single. For example, "'Q1 Data$'" becomes "Q1 Data".
        /// </summary>
        private static string Displayable(string name)
        {
            if (2 < name.Length && '\'' == name[0] && '\'' == name[name.Length - 1])
            {
                name = name.Substring(1, name.Length - 2);
            }
            if (1 < name.Length && '$' == name[name.Length - 1])
            {
                name = name.Substring(0, name.Length - 1);
            }
            name = name.Replace("''", "'");
            return name;
        }

        /// <summary>
        /// The row cap goes at the very end, e.g. "SELECT [A] FROM [T] WHERE (...) ORDER BY [A]
        /// LIMIT 1001". A cap of 0 adds nothing.
        /// </summary>
        private static string LimitString(string tableName, string where, int maxiRecords, string orderBy, string[] fieldNames)
        {
            //https://dev.mysql.com/doc/refman/8.0/en/select.html
            return string.Format("SELECT {3} FROM {0} {2}{4}{1}",
                tableName, 0 < maxiRecords ? string.Format(" LIMIT {0}", maxiRecords) : "", where,
                string.Join(",", fieldNames), orderBy);
        }

        /// <summary>
        /// Folds the cap into the condition. Substring(6) strips the leading "WHERE " that
        /// WhereFilter always emits, so "WHERE (a) AND (b) " becomes "WHERE ((a) AND (b)) AND
        /// (ROWNUM &lt;= 2) ". A cap of 0 passes the where text unchanged.
        /// </summary>
        private static string RowNumString(string tableName, string where, int maxiRecords, string orderBy, string[] fieldNames)
        {
            return string.Format("SELECT {3} FROM {0} {2}{4}{1}",
                tableName, "", 0 < maxiRecords ? string.Format("WHERE ({0}) AND (ROWNUM <= {1}) ", where.Substring(6).Trim(), maxiRecords) : where,
                string.Join(",", fieldNames), orderBy);
        }

        /// <summary>
        /// TOP sits right after SELECT, so this template has no trailing slot, e.g. "SELECT TOP 2
        /// [A] FROM [T] WHERE (...) ORDER BY [A]".
        /// </summary>
        private static string TopString(string tableName, string where, int maxiRecords, string orderBy, string[] fieldNames)
        {
            //https://docs.microsoft.com/en-us/sql/t-sql/queries/select-transact-sql
            return string.Format("SELECT{1} {3} FROM {0} {2}{4}",
                tableName, 0 < maxiRecords ? string.Format(" TOP {0}", maxiRecords) : "", where,
                string.Join(",", fieldNames), orderBy);
        }

        /// <summary>
        /// maxiRecords is not used here, so the query carries no row cap.
        /// </summary>
        private static string FetchString(string tableName, string where, int maxiRecords, string orderBy, string[] fieldNames)
        {
            return string.Format("SELECT {3} FROM {0} {2}{4}{1}",
                tableName, "", where, string.Join(",", fieldNames), orderBy);
        }

        /// <summary>
        /// Joins the filter conditions and the final where text into one clause. Each condition
        /// sits in parentheses; the first is prefixed WHERE and the rest AND, e.g. "WHERE ([Qty] =
        /// 5) AND (1=1) ". filterTypes and filterValues are read at the same index as filterFields,
        /// so they must be at least as long. The result always starts with "WHERE ", which
        /// RowNumString relies on.
        /// </summary>
        private string WhereFilter(DbField[] filterFields, int[] filterTypes, string[] filterValues, string where)
        {
            List<string> filters = new List<string>();
            string conditionPrefix;
            string clause;
            if (filterFields != null)
            {
                for (int i = 0; i < filterFields.Length; i++)
                {
                    // Filter type codes as handled here: 3 blank, 4 not blank, 0 equals, 2 not
                    // equals, -1 ignored, and any other code a prefix search. The value-based
                    // codes are skipped when the value is empty.
                    if (null == filterFields[i])
                    {
                        continue;
                    }
                    else if (3 == filterTypes[i])
                    {
                        filters.Add(WhereBlank(filterFields[i]));
                    }
                    else if (4 == filterTypes[i])
                    {
                        filters.Add(WhereNotBlank(filterFields[i]));
                    }
                    else if (-1 != filterTypes[i] && !string.IsNullOrEmpty(filterValues[i]))
                    {
                        // WhereStarts is called without search settings here, so filters always
                        // use prefix matching.
                        filters.Add(0 == filterTypes[i] ? Where(filterFields[i], "=", filterValues[i]) : 2 == filterTypes[i] ? Where(filterFields[i], "<>", filterValues[i]) : WhereStarts(filterFields[i], filterValues[i]));
                    }
                }
            }
            filters.Add(where);
            conditionPrefix = "WHERE";
            clause = string.Empty;
            foreach (string condition in filters)
            {
                clause += conditionPrefix + " (" + condition.Trim() + ") ";
                conditionPrefix = "AND";
            }
            return clause;
        }

        /// <summary>
        /// Builds one comparison of op against a typed literal; a null field or empty value yields
        /// the neutral "1=1 ". Strings and Guids follow the case format, DateTime is quoted as
        /// typed, and Booleans accept any prefix of true or false. Numbers are parsed in the
        /// current culture and written in invariant form, e.g. "1,5" under a comma-decimal culture
        /// becomes 1.5. Unlisted types throw.
        /// </summary>
        private string Where(DbField field, string op, string value)
        {
            if (null == field || string.IsNullOrEmpty(value))
            {
                return "1=1 ";
            }
            string systemType = field.SystemType.ToString();
            switch (systemType)
            {
                case "System.String":
                case "System.Guid":
                    string clause;
                    switch (m_CaseFormat)
                    {
                        case CaseFormat.UCase:
                            clause = "UCASE(" + EscapeName(field.Name) + ") " + op + " " + EscapeValue(field, value.ToUpper(), SearchMode.Equals) + " ";
                            break;
                        case CaseFormat.Upper:
                            clause = "UPPER(" + EscapeName(field.Name) + ") " + op + " " + EscapeValue(field, value.ToUpper(), SearchMode.Equals) + " ";
                            break;
                        default: // Displayed
                            clause = EscapeName(field.Name) + " " + op + " " + EscapeValue(field, value, SearchMode.Equals) + " ";
                            break;
                    }
                    // For non-equality, rows whose column is NULL are included too, since the
                    // comparison alone would not match them. For example, "<> 'X'" becomes "(([C]
                    // IS NULL) OR (...))".
                    if ("=" != op && !string.IsNullOrEmpty(value))
                    {
                        clause = "((" + EscapeName(field.Name) + " IS NULL) OR (" + clause + "))";
                    }
                    return clause;
                case "System.DateTime":
                    return EscapeName(field.Name) + " " + op + " " + EscapeValue(field, value) + " ";
                case "System.Boolean":
                    // "t" or "TRUE" compares with 1, and "f" with 0. Any other text gives the
                    // constant "1=0 " for "=", which is always false, or "1<>0 " for "<>", which
                    // is always true.
                    if ("true".StartsWith(value.ToLower()))
                    {
                        return EscapeName(field.Name) + " " + op + " 1 ";
                    }
                    else if ("false".StartsWith(value.ToLower()))
                    {
                        return EscapeName(field.Name) + " " + op + " 0 ";
                    }
                    else
                    {
                        return "1" + op + "0 ";
                    }
                case "System.Single":
                case "System.Double":
                case "System.Decimal":
                    value = Convert.ToDecimal(value, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture);
                    return EscapeName(field.Name) + " " + op + " " + value + " ";
                case "System.UInt16":
                case "System.UInt32":
                case "System.UInt64":
                case "System.Byte":
                case "System.Int16":
                case "System.Int32":
                case "System.Int64":
                    value = Convert.ToInt64(value, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture);
                    return EscapeName(field.Name) + " " + op + " " + value + " ";
                default:
                    throw new Exception(string.Format("SQL formatter does not handle field type {0}", field.SystemType));
            }
        }

        /// <summary>
        /// Treats NULL as blank for every type, and for strings and Guids the empty string as well.
        /// </summary>
        private string WhereBlank(DbField field)
        {
            string systemType = field.SystemType.ToString();
            if (systemType == "System.String" || systemType == "System.Guid")
            {
                return "(" + EscapeName(field.Name) + " IS NULL) OR (" + EscapeName(field.Name) + " = '')";
            }
            else
            {
                return EscapeName(field.Name) + " IS NULL";
            }
        }

        /// <summary>
        /// The opposite of WhereBlank: not NULL, and for strings and Guids also not empty.
        /// </summary>
        private string WhereNotBlank(DbField field)
        {
            string systemType = field.SystemType.ToString();
            if (systemType == "System.String" || systemType == "System.Guid")
            {
                return "(" + EscapeName(field.Name) + " IS NOT NULL) AND (" + EscapeName(field.Name) + " <> '')";
            }
            else
            {
                return EscapeName(field.Name) + " IS NOT NULL";
            }
        }

        /// <summary>
        /// Builds a prefix-style match. Strings and Guids use LIKE with a trailing wildcard, plus a
        /// leading one when the settings ask for Contains. Booleans match on a prefix of true or
        /// false, and numbers go to StartsNumber as value ranges. Null settings fall back to a
        /// default DbSearchSettings.
        /// </summary>
        private string WhereStarts(DbField field, string value, DbSearchSettings searchSettings = null)
        {
            if (null == field || string.IsNullOrEmpty(value))
            {
                return "1=1 ";
            }
            else
            {
                if (searchSettings == null)
                {
                    searchSettings = new DbSearchSettings();
                }
                string systemType = field.SystemType.ToString();
                switch (systemType)
                {
                    case "System.String":
                    case "System.Guid":
                        SearchMode searchMode = ((DbSearchMethod.Contains == searchSettings.SearchMethod) ? SearchMode.Contains : SearchMode.StartsWith);
                        switch (m_CaseFormat)
                        {
                            case CaseFormat.UCase:
                                return "UCASE(" + EscapeName(field.Name) + ") LIKE " + EscapeValue(field, value.ToUpper(), searchMode) + " ";
                            case CaseFormat.Upper:
                                return "UPPER(" + EscapeName(field.Name) + ") LIKE " + EscapeValue(field, value.ToUpper(), searchMode) + " ";
                            default: // Displayed
                                return EscapeName(field.Name) + " LIKE " + EscapeValue(field, value, searchMode) + " ";
                        }
                    case "System.Boolean":
                        if ("true".StartsWith(value.ToLower()))
                        {
                            return EscapeName(field.Name) + " = 1 ";
                        }
                        else if ("false".StartsWith(value.ToLower()))
                        {
                            return EscapeName(field.Name) + " = 0 ";
                        }
                        else
                        {
                            // Unlike Where, unrecognized Boolean text here always gives the false
                            // constant, so no rows match.
                            return "1=0 ";
                        }
                    case "System.Single":
                    case "System.Double":
                    case "System.Decimal":
                        return StartsNumber(field, value, true);
                    case "System.UInt16":
                    case "System.UInt32":
                    case "System.UInt64":
                    case "System.Byte":
                    case "System.Int16":
                    case "System.Int32":
                    case "System.Int64":
                        return StartsNumber(field, value, false);
                    default:
                        throw new Exception(string.Format("SQL formatter does not handle field type {0}", field.SystemType));
                }
            }
        }

        /// <summary>
        /// Turns a typed number prefix into range conditions matching numbers that begin with those
        /// digits. A lone "-" matches negatives and a lone "+" non-negatives. For decimal types, a
        /// value with a separator gives one range at the typed precision. Whole values give one
        /// range per extra digit, limited by field.Size.
        /// </summary>
        private string StartsNumber(DbField field, string value, bool withDecimals)
        {
            string name = EscapeName(field.Name);
            List<string> conditions = new List<string>();
            if ("-" == value)
            {
                return "(" + name + " < 0) ";
            }
            else if ("+" == value)
            {
                return "(" + name + " >= 0) ";
            }
            else
            {
                // Parsing and the separator lookup both follow the current culture, so the decimal
                // count is measured with that culture's separator.
                decimal number = Convert.ToDecimal(value);
                CultureInfo culture = new CultureInfo(CultureInfo.CurrentCulture.Name);
                int index = value.IndexOf(culture.NumberFormat.NumberDecimalSeparator);
                if (withDecimals && -1 != index)
                {
                    int decimals = value.Length - index - 1;
                    if (0 < decimals)
                    {
                        // rate is 10 to the power of the typed decimals, because the substring
                        // keeps "1" plus that many zeros; two decimals give 100.
                        decimal rate = Convert.ToDecimal("10000000000".Substring(0, 1 + decimals));
                        if (value.Contains("-"))
                        {
                            // Negative case, e.g. "-1.2": -1.2 * 10 truncates to -12 and lower is
                            // -13. After division the condition is "((-1.3 < X) AND (X <= -1.2))",
                            // formatted to one decimal place.
                            decimal upper = decimal.Truncate(number * rate);
                            decimal lower = upper - decimal.One;
                            lower /= rate;
                            upper /= rate;
                            string zeros = "000000000".Substring(0, decimals);
                            conditions.Add(string.Format(CultureInfo.InvariantCulture, string.Format("(({{1:0.{0}}} < {{0}}) AND ({{0}} <= {{2:0.{0}}}))", zeros), name, lower, upper));
                        }
                        else
                        {
                            // Positive case, e.g. "1.25": rate 100, lower 125, upper 126, giving
                            // "((1.25 <= X) AND (X < 1.26))". This matches every value written as
                            // 1.25 followed by more digits.
                            decimal lower = decimal.Truncate(number * rate);
                            decimal upper = lower + decimal.One;
                            lower /= rate;
                            upper /= rate;
                            string zeros = "000000000".Substring(0, decimals);
                            conditions.Add(string.Format(CultureInfo.InvariantCulture, string.Format("(({{1:0.{0}}} <= {{0}}) AND ({{0}} < {{2:0.{0}}}))", zeros), name, lower, upper));
                        }
                    }
                    else
                    {
                        // A separator with no digits after it covers the whole unit: "3." gives
                        // "((3.0 <= X) AND (X < 4.0))", and "-3." gives "((-4.0 < X) AND (X <=
                        // -3.0))".
                        if (value.Contains("-"))
                        {
                            conditions.Add(string.Format(CultureInfo.InvariantCulture, "(({1:0.0} < {0}) AND ({0} <= {2:0.0}))", name, number - decimal.One, number));
                        }
                        else
                        {
                            conditions.Add(string.Format(CultureInfo.InvariantCulture, "(({1:0.0} <= {0}) AND ({0} < {2:0.0}))", name, number, number + decimal.One));
                        }
                    }
                }
                else
                {
                    // The cast truncates any fraction the parsed value has.
                    long intNumber = (long)number;
                    if (value.Contains("-"))
                    {
                        // Negative case, e.g. "-12": the first range is -13 < X <= -12, then -130
                        // < X <= -120, multiplying both ends by 10 each pass. The bound on left
                        // keeps the next multiply from overflowing.
                        for (long left = intNumber - 1; left > long.MinValue / 10; left *= 10)
                        {
                            // Stops once either bound has as many characters as field.Size, sign
                            // included. A size-4 field searched with "12" gets 12..13 and
                            // 120..130, but not 1200..1300.
                            if (intNumber.ToString().Length >= field.Size || left.ToString().Length >= field.Size)
                            {
                                break; // for
                            }
                            conditions.Add(string.Format("(({2} < {0}) AND ({0} <= {1}))", name, intNumber, left));
                            intNumber *= 10;
                        }
                    }
                    else
                    {
                        // Positive case, e.g. "12": 12 <= X < 13, then 120 <= X < 130, and so on.
                        // The bound on right likewise prevents overflow on the next multiply.
                        for (long right = intNumber + 1; right < long.MaxValue / 10; right *= 10)
                        {
                            if (intNumber.ToString().Length >= field.Size || right.ToString().Length >= field.Size)
                            {
                                break; // for
                            }
                            conditions.Add(string.Format("(({1} <= {0}) AND ({0} < {2}))", name, intNumber, right));
                            intNumber *= 10;
                        }
                    }
                    // When Size stopped the loop before any range was added, a single range around
                    // the typed number is used instead. intNumber is unchanged then, because the
                    // break comes before the multiply.
                    if (0 == conditions.Count)
                    {
                        conditions.Add(value.Contains("-") ? string.Format("(({2} < {0}) AND ({0} <= {1}))", name, intNumber, intNumber - 1) : string.Format("(({1} <= {0}) AND ({0} < {2}))", name, intNumber, intNumber + 1));
                    }
                }
                // Ranges are joined with OR but not parenthesized as a group; WhereFilter later
                // wraps the whole result in parentheses.
                return string.Join(" OR ", conditions.ToArray()) + " ";
            }
        }

        private string[] EscapeNames(IEnumerable<DbField> fields)
        {
            return fields.Select(field =>
            {
                return EscapeName(field.Name);
            }).ToArray();
        }

        /// <summary>
        /// Quoting follows the bracket pair the last public builder set.
        /// </summary>
        private string EscapeName(string fieldName)
        {
            return Bracket(fieldName);
        }

        /// <summary>
        /// Accepts only string, Guid and DateTime fields and throws otherwise. Equals passes the
        /// value through, StartsWith escapes LIKE characters and appends "%", and Contains also
        /// prepends "%". The result is then quoted.
        /// </summary>
        private static string EscapeValue(DbField field, string value, SearchMode searchMode = SearchMode.Equals)
        {
            string systemType = field.SystemType.ToString();
            if (systemType != "System.String" && systemType != "System.Guid" && systemType != "System.DateTime")
            {
                throw new Exception(string.Format("SQL formatter does not handle field type {0}", field.SystemType));
            }
            // Equals skips Like, so wildcard characters in an equality value stay literal text.
            return EscapeValue(SearchMode.Equals == searchMode ? value : (SearchMode.StartsWith == searchMode ? Like(value) : "%" + Like(value)));
        }

        /// <summary>
        /// With the non-square format both parts are empty, so names go out unquoted.
        /// </summary>
        private string Bracket(string value)
        {
            return m_BracketIn + value + m_BracketOut;
        }

        /// <summary>
        /// Doubles embedded single quotes and wraps the value in quotes, e.g. O'Neil becomes
        /// 'O''Neil'.
        /// </summary>
        private static string EscapeValue(string value)
        {
            value = value.Replace("'", "''");
            return "'" + value + "'";
        }

        /// <summary>
        /// Wraps each LIKE special character in brackets so it matches literally, then appends the
        /// trailing wildcard: "50%_a" becomes "50[%][_]a%". "[" is replaced first so the brackets
        /// added for later characters are not escaped again.
        /// </summary>
        private static string Like(string value)
        {
            return value.Replace("[", "[[]").Replace("?", "[?]").Replace("^", "[^]").Replace("*", "[*]").Replace("_", "[_]").Replace("%", "[%]").Replace("#", "[#]") + "%";
        }
    }
}
