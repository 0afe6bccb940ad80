/*
 * Builds SQL text for lookups, inserts and updates, and turns schema rows into table and field
 * descriptions. TableName and the two Field overloads read DataRow schema columns. Field accepts
 * only a fixed list of system types and rejects blank column names or names containing a double
 * quote, '?', '{' or '}'. FindString joins filter conditions from WhereFilter with a record
 * condition from Where or WhereStarts. It then builds a LIMIT, ROWNUM, TOP or unlimited SELECT, or
 * a jaro_winkler ranked query for fuzzy search. Bracket, case and count settings live in instance
 * fields that each public builder writes first, and Bracket, EscapeName and Like read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Data;
using System.Globalization;
using RaltaVik.Database.SqlFormats;
using System.Text.RegularExpressions;

namespace RaltaVik.Database.MetaServer
{
    public class DataSource
    {
        #region Public

        public const int MaxiRecords = 1000 + 1;

        /// <summary>
        /// The id is the name passed through Displayable, so "'Sheet1$'" becomes "Sheet1" while
        /// Name keeps the raw text. A missing TABLE_SCHEMA becomes an empty schema. A TABLE_NAME
        /// that is not a string leaves name null, and Displayable then throws.
        /// </summary>
        public static DbTableName TableName(DataRow row)
        {
            string name = row["TABLE_NAME"] as string;
            string id = Displayable(name);
            string schema = row["TABLE_SCHEMA"] as string ?? string.Empty;
            return new DbTableName(name, id, schema);
        }

        /// <summary>
        /// Only the first data type whose name matches DATA_TYPE case-insensitively is examined,
        /// because every path inside the match returns at once. No match, an unsupported system
        /// type or a rejected column name all give null, so callers must handle null fields.
        /// </summary>
        public static DbField Field(DataType[] dataTypes, DataRow row)
        {
            // A DATA_TYPE that is missing or not a string becomes null here. Null never equals a
            // lowercased type name, so the method returns null.
            string typeName = (row["DATA_TYPE"] as string)?.ToLower();
            foreach (var dataType in dataTypes)
            {
                if (dataType.Name.ToLower() == typeName)
                {
                    string systemType = dataType.SystemType.ToString();
                    switch (systemType)
                    {
                        case "System.String":
                        case "System.Guid":
                        case "System.DateTime":
                        case "System.Boolean":
                        case "System.Single":
                        case "System.Double":
                        case "System.Decimal":
                        case "System.Byte":
                        case "System.Byte[]":
                        case "System.Int16":
                        case "System.Int32":
                        case "System.Int64":
                        case "System.UInt16":
                        case "System.UInt32":
                        case "System.UInt64":
                            break;
                        default:
                            return null;
                    }
                    // Byte arrays are flagged as blobs; every other accepted type is not.
                    bool isBlob = systemType == "System.Byte[]";

                    string fieldName = row["COLUMN_NAME"] as string;
                    // Blank names and names with a double quote, '?', '{' or '}' are refused with
                    // null rather than an exception.
                    if (string.IsNullOrWhiteSpace(fieldName) || -1 != fieldName.IndexOfAny(new char[] { '\"', '?', '{', '}' }))
                    {
                        return null;
                    }
                    // The size is CHARACTER_MAXIMUM_LENGTH when present (255 stays 255 after the
                    // string round trip) and otherwise the data type's own Size. A value that is
                    // not a whole number makes Convert.ToInt64 throw.
                    return new DbField(fieldName, dataType.SystemType, dataType.Name, (row["CHARACTER_MAXIMUM_LENGTH"] is DBNull) ? dataType.Size : Convert.ToInt64(row["CHARACTER_MAXIMUM_LENGTH"].ToString()), isBlob);
                }
            }
            return null;
        }

        /// <summary>
        /// Runs the same checks as the array overload against one given data type; a name mismatch
        /// returns null.
        /// </summary>
        public static DbField Field(DataType dataType, DataRow row)
        {
            string typeName = (row["DATA_TYPE"] as string)?.ToLower();
            if (dataType.Name.ToLower() == typeName)
            {
                string systemType = dataType.SystemType.ToString();
                switch (systemType)
                {
                    case "System.String":
                    case "System.Guid":
                    case "System.DateTime":
                    case "System.Boolean":
                    case "System.Single":
                    case "System.Double":
                    case "System.Decimal":
                    case "System.Byte":
                    case "System.Byte[]":
                    case "System.Int16":
                    case "System.Int32":
                    case "System.Int64":
                    case "System.UInt16":
                    case "System.UInt32":
                    case "System.UInt64":
                        break;
                    default:
                        return null;
                }
                bool isBlob = systemType == "System.Byte[]";

                string fieldName = row["COLUMN_NAME"] as string;
                if (string.IsNullOrWhiteSpace(fieldName) || -1 != fieldName.IndexOfAny(new char[] { '\"', '?', '{', '}' }))
                {
                    return null;
                }
                return new DbField(fieldName, dataType.SystemType, dataType.Name, (row["CHARACTER_MAXIMUM_LENGTH"] is DBNull) ? dataType.Size : Convert.ToInt64(row["CHARACTER_MAXIMUM_LENGTH"].ToString()), isBlob);
            }
            return null;
        }

        /// <summary>
        /// Builds the SELECT for a lookup. count decides the row limit: Exact or Maxi gives 1001,
        /// Multiple gives 2 (enough to tell a unique match from several), and anything else gives
        /// no limit and no record condition.
        /// </summary>
        public string FindString(SqlFormat sqlFormat, DbTableName table, bool filter, DbField[] filterFields, int[] filterTypes, string[] filterValues, DbField recordField, string recordFieldValue, DbSearchSettings searchSettings, FindCount count, DbField[] fields)
        {
            // Fuzzy mode needs non-null settings; with null settings the query is always an
            // equality or prefix lookup.
            bool approxi = (searchSettings != null) && (DbSearchMethod.Fuzzy == searchSettings.SearchMethod);

            int maxiRecords = ((FindCount.Exact == count) ? MaxiRecords : ((FindCount.Multiple == count) ? 2 : ((FindCount.Maxi == count) ? MaxiRecords : 0)));

            // Bracket, case and count settings are stored on the instance, so the helpers below
            // depend on this being set first; one instance should not build two queries at once.
            m_CaseFormat = sqlFormat.CaseFormat;
            m_CountFormat = sqlFormat.CountFormat;
            if (BracketFormat.Square == sqlFormat.BracketFormat)
            {
                m_BracketIn = "[";
                m_BracketOut = "]";
            }
            else
            {
                m_BracketIn = "";
                m_BracketOut = "";
            }
            // The schema prefix is added only for a non-empty schema under
            // QualifyFormat.OrderBySchema. With square brackets, schema "dbo" and id "Items" give
            // "[dbo].[Items]"; otherwise the result is just "[Items]".
            string tableName = (!string.IsNullOrEmpty(table.Schema) && (QualifyFormat.OrderBySchema == sqlFormat.QualifyFormat) ? Bracket(table.Schema) + "." : string.Empty) + Bracket(table.Id);
            // Selected columns use each field's Id, while conditions built by Where and
            // WhereStarts use field.Name.
            string[] fieldNames = EscapeNames(fields);

            // This default stays when maxiRecords is 0, so those queries ignore both the filters
            // and the record value.
            string where = "WHERE 1=1 ";
            // Filter fields count only when filter is true. The record condition is 1=1 in fuzzy
            // mode, because ranking replaces matching. For Exact it is an equality test,
            // optionally transliterated, and otherwise a starts-with or contains match.
            if (0 < maxiRecords)
            {
                where = WhereFilter(filter ? filterFields : null, filterTypes, filterValues, (approxi ? "1=1 " : ((FindCount.Exact == count) ? Where(recordField, "=", recordFieldValue, (searchSettings != null) && searchSettings.Transliterate) : WhereStarts(recordField, recordFieldValue, searchSettings))));
            }

            string orderBy = string.Empty;
            // Without a record field there is no ORDER BY, so rows come back in whatever order the
            // database returns them.
            if (null != recordField)
            {
                List<string> orderFields = new List<string>();
                // The ORDER BY column is qualified with the table name unless the qualify format
                // is Default.
                orderFields.Add(string.Format("{1}{0}", EscapeName(recordField.Id), ((QualifyFormat.Default == sqlFormat.QualifyFormat) ? "" : tableName + ".")));
                orderBy = "ORDER BY " + string.Join(",", orderFields);
            }

            string findString;

            if (approxi)
            {
                // Each run of characters other than letters and ASCII digits becomes one space, so
                // "O'Neil-Smith" is searched as "O Neil Smith".
                if (searchSettings.NormalizeFuzzy)
                {
                    recordFieldValue = Regex.Replace(recordFieldValue, @"[^\p{L}0-9]+", " ");
                }
                // The confidence column is left out of the inner select because the CTE creates it
                // as the score alias. The outer select still lists it. With square brackets,
                // EscapeName has turned it into printf('%.2f', 100 * [...]), so a score of 0.875
                // is returned as 87.50.
                var fieldNamesWithoutConfidence = fieldNames.Where(fieldName => !fieldName.Contains(DbConnection.LookupFuzzyConfidence.Id)).ToArray();
                // The CTE scores each row with jaro_winkler between the lowercased, transliterated
                // search value and record column; the database has to provide both SQL functions.
                // The outer query applies the WHERE, sorts by score descending and adds LIMIT
                // whenever maxiRecords is positive, whatever the CountFormat. The CTE name and
                // alias are always written in square brackets.
                findString = string.Format("WITH Jar0Winkler AS (SELECT jaro_winkler(LOWER(translit({6})), LOWER(translit({5}))) AS [{7}],{4} FROM {0}) SELECT {3} FROM [Jar0Winkler] {2}ORDER BY [{7}] DESC{1};", tableName, (0 < maxiRecords) ? string.Format(" LIMIT {0}", maxiRecords) : "", where, string.Join(",", fieldNames),string.Join(",", fieldNamesWithoutConfidence), EscapeName(recordField.Id),EscapeValue(recordFieldValue),DbConnection.LookupFuzzyConfidence.Id);
            }
            else
            {
                // Each builder puts the row limit in its own dialect's position; unlisted formats
                // fall back to FetchString.
                switch (sqlFormat.CountFormat)
                {
                    case CountFormat.Limit:
                        findString = LimitString(tableName, where, maxiRecords, orderBy, fieldNames);
                        break;
                    case CountFormat.RowNum:
                        findString = RowNumString(tableName, where, maxiRecords, orderBy, fieldNames);
                        break;
                    case CountFormat.Top:
                        findString = TopString(tableName, where, maxiRecords, orderBy, fieldNames);
                        break;
                    default:
                        findString = FetchString(tableName, where, maxiRecords, orderBy, fieldNames);
                        break;
                }
            }

            if (TerminatorFormat.Semicolon == sqlFormat.TerminatorFormat)
            {
                findString += ";";
            }

            return findString;
        }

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
                m_BracketIn = "";
                m_BracketOut = "";
            }
            string tableName = (!string.IsNullOrEmpty(table.Schema) && (QualifyFormat.OrderBySchema == sqlFormat.QualifyFormat) ? Bracket(table.Schema) + "." : string.Empty) + Bracket(table.Id);

            if (imageField != null)
            {
                fields.Add(imageField);
                values.Add("@value");
            }
            string[] fieldNames = EscapeNames(fields);

            // For fields A and B with values 'x' and 1 under square brackets, this gives INSERT
            // INTO [T] ([A], [B]) VALUES ('x', 1).
            string insertString = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", tableName, string.Join(", ", fieldNames), string.Join(", ", values));
            if (TerminatorFormat.Semicolon == sqlFormat.TerminatorFormat)
            {
                insertString += ";";
            }
            return insertString;
        }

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
                m_BracketIn = "";
                m_BracketOut = "";
            }
            string tableName = (!string.IsNullOrEmpty(table.Schema) && (QualifyFormat.OrderBySchema == sqlFormat.QualifyFormat) ? Bracket(table.Schema) + "." : string.Empty) + Bracket(table.Id);

            if (imageField != null)
            {
                fields.Add(imageField);
                values.Add("@value");
            }
            // Every pair is formatted here, the key included; Skip(1) below drops the key pair.
            string[] fieldNames = fields.Select((DbField field, int index) => EscapeName(field.Id) + " = " + values[index]).ToArray();

            // For fields Id and Name with values 5 and 'Bob', this yields UPDATE [T] SET [Name] =
            // 'Bob' WHERE [Id] = 5. With only the key field, the SET list is empty.
            string updateString = string.Format("UPDATE {0} SET {3} WHERE {1} = {2}", tableName, EscapeName(fields[0].Id), values[0], string.Join(", ", fieldNames.Skip(1).ToArray()));
            if (TerminatorFormat.Semicolon == sqlFormat.TerminatorFormat)
            {
                updateString += ";";
            }
            return updateString;
        }
        #endregion

        #region Private
        /// <summary>
        /// Bracket wraps names in these two strings; both are empty unless BracketFormat is Square.
        /// </summary>
        string m_BracketIn;
        string m_BracketOut;
        CaseFormat m_CaseFormat;
        /// <summary>
        /// Only FindString writes this field; Like reads it to decide which wildcard characters get
        /// a backslash.
        /// </summary>
        CountFormat m_CountFormat;

        /// <summary>
        /// Removes enclosing single quotes (only for names longer than two characters), then one
        /// trailing '$', then turns doubled quotes into single ones, so "'O''Brien$'" becomes
        /// "O'Brien". A null name throws.
        /// </summary>
        static string Displayable(string name)
        {
            if (2 < name.Length)
            {
                if ((name[0] == '\'') && (name[name.Length - 1] == '\''))
                {
                    name = name.Substring(1, name.Length - 2);
                }
            }

            if (1 < name.Length)
            {
                if (name[name.Length - 1] == '$')
                {
                    name = name.Substring(0, name.Length - 1);
                }
            }

            name = name.Replace("''", "'");
            return name;
        }

        static string LimitString(string tableName, string where, int maxiRecords, string orderBy, string[] fieldNames)
        {
            // Produces "SELECT a,b FROM t WHERE ... ORDER BY x LIMIT 1001". The where text ends in
            // a space, which keeps it apart from ORDER BY.
            return string.Format("SELECT {3} FROM {0} {2}{4}{1}", tableName, ((0 < maxiRecords) ? string.Format(" LIMIT {0}", maxiRecords) : ""), where, string.Join(",", fieldNames), orderBy);
        }

        static string RowNumString(string tableName, string where, int maxiRecords, string orderBy, string[] fieldNames)
        {
            // The leading "WHERE " (six characters) is cut off and the remaining conditions are
            // wrapped. So "WHERE (a) AND (b) " becomes "WHERE ((a) AND (b)) AND (ROWNUM <= 1001)
            // ". This relies on where starting with "WHERE ", as both WhereFilter's result and the
            // default do.
            return string.Format("SELECT {3} FROM {0} {2}{4}{1}", tableName, "", ((0 < maxiRecords) ? string.Format("WHERE ({0}) AND (ROWNUM <= {1}) ", where.Substring(6).Trim(), maxiRecords) : where), string.Join(",", fieldNames), orderBy);
        }

        static string TopString(string tableName, string where, int maxiRecords, string orderBy, string[] fieldNames)
        {
            // TOP goes straight after SELECT, giving "SELECT TOP 1001 a,b FROM t WHERE ... ORDER
            // BY x".
            return string.Format("SELECT{1} {3} FROM {0} {2}{4}", tableName, ((0 < maxiRecords) ? string.Format(" TOP {0}", maxiRecords) : ""), where, string.Join(",", fieldNames), orderBy);
        }

        static string FetchString(string tableName, string where, int maxiRecords, string orderBy, string[] fieldNames)
        {
            // Adds no row-limit syntax; only the filters and ordering shape the result.
            return string.Format("SELECT {3} FROM {0} {2}{4}{1}", tableName, "", where, string.Join(",", fieldNames), orderBy);
        }

        /// <summary>
        /// filterFields, filterTypes and filterValues are read at the same index, so the other two
        /// arrays must be at least as long as filterFields. Each kept entry becomes one
        /// parenthesised term; the first gets a WHERE prefix and the rest get AND.
        /// </summary>
        string WhereFilter(DbField[] filterFields, int[] filterTypes, string[] filterValues, string where)
        {
            List<string> whereList = new List<string>();
            if (null != filterFields)
            {
                // Entries whose filter field is null are skipped.
                for (int f = 0; f < filterFields.Length; ++f)
                {
                    if (null == filterFields[f])
                    {
                        continue;
                    }
                    // Filter type codes: 3 is blank, 4 is not blank, -1 is ignored, 0 is equals, 2
                    // is not equals, and any other code is a starts-with match. Every code except
                    // 3 and 4 is skipped when its value is empty.
                    if (3 == filterTypes[f])
                    {
                        whereList.Add(WhereBlank(filterFields[f]));
                    }
                    else
                    {
                        if (4 == filterTypes[f])
                        {
                            whereList.Add(WhereNotBlank(filterFields[f]));
                        }
                        else if (-1 != filterTypes[f] && !string.IsNullOrEmpty(filterValues[f]))
                        {
                            // The starts-with case passes no search settings, so filters always
                            // match prefixes, never contains.
                            whereList.Add(((filterTypes[f] == 0) ? Where(filterFields[f], "=", filterValues[f]) : (2 == filterTypes[f]) ? Where(filterFields[f], "<>", filterValues[f]) : WhereStarts(filterFields[f], filterValues[f])));
                        }
                    }
                }
            }
            // The record condition is always the last term, so the result always begins with
            // WHERE. For one equality filter it reads "WHERE (UPPER([A])= UPPER('x')) AND (1=1) ".
            whereList.Add(where);

            string style = "WHERE";
            string result = string.Empty;
            foreach (var item in whereList)
            {
                result += style + " (" + item.Trim() + ") ";
                style = "AND";
            }

            return result;
        }

        /// <summary>
        /// A missing field or an empty value gives 1=1, which restricts nothing. The shown callers
        /// pass "=" or "&lt;&gt;" as op.
        /// </summary>
        string Where(DbField field, string op, string value, bool transliterate = false)
        {
            if ((null == field) || string.IsNullOrEmpty(value))
            {
                return "1=1 ";
            }

            string systemType = field.SystemType.ToString();
            switch (systemType)
            {
                case "System.String":
                case "System.Guid":
                    {
                        string valueToFind;
                        if (transliterate)
                            valueToFind = "UPPER(translit(" + EscapeName(field.Name) + "))= UPPER(translit(" + EscapeValue(field, value) + "))";
                        else
                        {
                            // Values made only of ASCII letters and digits are compared through
                            // UPPER on both sides. Any other value is tested against case
                            // variants: as typed, LOWER, UPPER, first letter capitalised and, when
                            // it contains a space, each word capitalised. So "jean-luc picard"
                            // also tries "Jean-luc picard" and "Jean-luc Picard".
                            if (IsAlphaNum(value))
                            {
                                valueToFind = "UPPER(" + EscapeName(field.Name) + ")= UPPER(" + EscapeValue(field, value) + ")";
                            }
                            else
                            {
                                valueToFind = "(" + EscapeName(field.Name) + " = " + EscapeValue(field, value) + " OR LOWER(" + EscapeName(field.Name) + ") = LOWER(" + EscapeValue(field, value) + ") OR UPPER(" + EscapeName(field.Name) + ") = UPPER(" + EscapeValue(field, value) + ")";
                                string first = value.Substring(0, 1).ToUpper() + value.Substring(1).ToLower();
                                valueToFind = valueToFind + " OR " + EscapeName(field.Name) + " = " + EscapeValue(field, first);
                                if (value.Contains(" "))
                                {
                                    valueToFind = valueToFind + " OR " + EscapeName(field.Name) + " = " + EscapeValue(field, Capitalized(value));
                                } valueToFind += ")";
                            }
                        }
                        // Any operator other than "=" wraps the whole string comparison in NOT.
                        return ("=" == op) ? valueToFind : "(NOT (" + valueToFind + "))";
                    }
                case "System.DateTime":
                    // Dates are quoted as typed, leaving their interpretation to the database.
                    return EscapeName(field.Name) + " " + op + " " + EscapeValue(field, value) + " ";

                case "System.Boolean":
                    // Any prefix of "true" or "false", in any case, selects 1 or 0, so "t" and
                    // "FA" both work. Other text gives 1=0 or 1<>0, which matches no row or every
                    // row.
                    return ("true".StartsWith(value.ToLower())) ? (EscapeName(field.Name) + " " + op + " 1 ")
                                                                : ("false".StartsWith(value.ToLower())) ? (EscapeName(field.Name) + " " + op + " 0 ")
                                                                                                        : "1" + op + "0 ";

                case "System.Single":
                case "System.Double":
                case "System.Decimal":
                    // The value is parsed in the current culture and written in invariant form, so
                    // "1,5" under a comma-decimal culture becomes 1.5. Text that is not a number
                    // throws FormatException.
                    value = Convert.ToDecimal(value, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture);
                    return EscapeName(field.Name) + " " + op + " " + value + " ";

                case "System.UInt16":
                case "System.UInt32":
                case "System.UInt64":
                case "System.Byte":
                case "System.Int16":
                case "System.Int32":
                case "System.Int64":
                    // Text that is not a whole number throws. Values beyond the Int64 range throw
                    // OverflowException, even for UInt64 fields.
                    value = Convert.ToInt64(value, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture);
                    return EscapeName(field.Name) + " " + op + " " + value + " ";

                default:
                    // Only the listed types reach SQL; any other type throws.
                    throw new Exception(string.Format("SQL formatter does not handle field type {0}", field.SystemType));
            }
        }

        /// <summary>
        /// Uppercases the first character and every character after a space and lowercases the
        /// rest, so "aNNE mARIE" becomes "Anne Marie". Hyphens and tabs do not start a new word.
        /// </summary>
        static string Capitalized(string value)
        {
            bool capitalize = true;
            char[] chars = new char[value.Length];
            for (int i = 0; i < value.Length; ++i)
            {
                char c = value[i];
                chars[i] = capitalize ? char.ToUpper(c) : char.ToLower(c);
                capitalize = (' ' == c);
            }
            return new string(chars);
        }

        /// <summary>
        /// For String and Guid columns, an empty string counts as blank as well as NULL; for other
        /// types, only NULL does.
        /// </summary>
        string WhereBlank(DbField field)
        {
            string systemType = field.SystemType.ToString();
            return (systemType == "System.String" || systemType == "System.Guid") ? "(" + EscapeName(field.Name) + " IS NULL) OR (" + EscapeName(field.Name) + " = '')"
                                                                                  : EscapeName(field.Name) + " IS NULL";
        }

        /// <summary>
        /// Mirrors WhereBlank: text columns must be both non-null and non-empty.
        /// </summary>
        string WhereNotBlank(DbField field)
        {
            string systemType = field.SystemType.ToString();
            return (systemType == "System.String" || systemType == "System.Guid") ? "(" + EscapeName(field.Name) + " IS NOT NULL) AND (" + EscapeName(field.Name) + " <> '')"
                                                                                  : EscapeName(field.Name) + " IS NOT NULL";
        }

        /// <summary>
        /// Builds a prefix or contains match. Null settings become defaults, and only
        /// DbSearchMethod.Contains switches to contains mode. Only String, Boolean and numeric
        /// types are handled; Guid and DateTime fields reach the default case and throw.
        /// </summary>
        string WhereStarts(DbField field, string value, DbSearchSettings searchSettings = null)
        {
            if ((null == field) || string.IsNullOrEmpty(value))
            {
                return "1=1 ";
            }

            if (searchSettings == null)
                searchSettings = new DbSearchSettings();

            string systemType = field.SystemType.ToString();
            switch (systemType)
            {
                case "System.String":
                    SearchMode searchMode = (DbSearchMethod.Contains == searchSettings.SearchMethod) ? SearchMode.Contains : SearchMode.StartsWith;
                    if (IsAlphaNum(value))
                    {
                        // Alphanumeric input uses one LIKE on the uppercased column. "ab" in
                        // starts-with mode gives UPPER([C]) LIKE 'AB%' Escape '\', and in contains
                        // mode the pattern is '%AB%'.
                        return "UPPER(" + EscapeName(field.Name) + ") LIKE " + EscapeValue(field, value.ToUpper(), searchMode) + " Escape '\\'";
                    }
                    // Other input tries the same case variants as Where, each as its own LIKE with
                    // backslash as the escape character.
                    string where = "(" + EscapeName(field.Name) + " LIKE " + EscapeValue(field, value, searchMode) + "    Escape '\\' OR " + EscapeName(field.Name) + " LIKE " + EscapeValue(field, value.ToLower(), searchMode) + "    Escape '\\' OR " + EscapeName(field.Name) + " LIKE " + EscapeValue(field, value.ToUpper(), searchMode) + "    Escape '\\'";
                    string first = value.Substring(0, 1).ToUpper() + value.Substring(1).ToLower();
                    where = where + " OR " + EscapeName(field.Name) + " LIKE " + EscapeValue(field, first, searchMode) + "    Escape '\\'";
                    if (value.Contains(" "))
                    {
                        where = where + " OR " + EscapeName(field.Name) + " LIKE " + EscapeValue(field, Capitalized(value), searchMode) + "    Escape '\\'";
                    }
                    return where + ")";

                case "System.Boolean":
                    // Uses the same prefix rule as Where, but text matching neither word gives
                    // 1=0, so no row matches.
                    return ("true".StartsWith(value.ToLower())) ? (EscapeName(field.Name) + " = 1 ")
                                                                : ("false".StartsWith(value.ToLower())) ? (EscapeName(field.Name) + " = 0 ")
                                                                                                        : "1=0 ";
                case "System.Single":
                case "System.Double":
                case "System.Decimal":
                    // Numbers are matched by value ranges rather than by text, as built in
                    // StartsNumber.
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

        /// <summary>
        /// True only for one or more ASCII letters or digits. Accented letters, spaces, punctuation
        /// and an empty string all give false.
        /// </summary>
        static bool IsAlphaNum(string value)
        {
            return Regex.IsMatch(value, "^[a-zA-Z0-9]+$");
        }

        /// <summary>
        /// Treats the typed number as the start of a value and returns OR-joined ranges covering
        /// every value that begins with it. A lone "-" or "+" selects negative or non-negative
        /// values. The value is parsed in the current culture, so text that is not a number throws.
        /// </summary>
        string StartsNumber(DbField field, string value, bool withDecimals)
        {
            string name = EscapeName(field.Name);

            var terms = new List<string>();
            if ("-" == value)
            {
                return "(" + name + " < 0) ";
            }
            if ("+" == value)
            {
                return "(" + name + " >= 0) ";
            }
            decimal number = Convert.ToDecimal(value);
            CultureInfo culture = new CultureInfo(CultureInfo.CurrentCulture.Name);
            // The decimal separator comes from the current culture, so "1.2" counts as having a
            // fraction only where the separator is a dot.
            int dot = value.IndexOf(culture.NumberFormat.NumberDecimalSeparator);
            if (withDecimals && (-1 != dot))
            {
                int afterDot = value.Length - dot - 1;
                if (0 < afterDot)
                {
                    // place is 10 raised to the number of digits typed after the separator, read
                    // from a string of zeros. For "1.2", place is 10, lower is 12/10 = 1.2 and
                    // upper is 13/10 = 1.3, giving ((1.2 <= [X]) AND ([X] < 1.3)). More than nine
                    // digits after the separator make the format Substring throw.
                    decimal place = Convert.ToDecimal("10000000000".Substring(0, 1 + afterDot));
                    if (value.Contains("-"))
                    {
                        // For negatives the range is mirrored: "-1.2" gives upper -12/10 = -1.2
                        // and lower -13/10 = -1.3, so the term is ((-1.3 < [X]) AND ([X] <=
                        // -1.2)).
                        decimal upper = decimal.Truncate(number * place);
                        decimal lower = upper - decimal.One;
                        lower /= place;
                        upper /= place;
                        string format = "000000000".Substring(0, afterDot);
                        terms.Add(string.Format(CultureInfo.InvariantCulture, string.Format("(({{1:0.{0}}} < {{0}}) AND ({{0}} <= {{2:0.{0}}}))", format), name, lower, upper));
                    }
                    else
                    {
                        decimal lower = decimal.Truncate(number * place);
                        decimal upper = lower + decimal.One;
                        lower /= place;
                        upper /= place;
                        string format = "000000000".Substring(0, afterDot);
                        terms.Add(string.Format(CultureInfo.InvariantCulture, string.Format("(({{1:0.{0}}} <= {{0}}) AND ({{0}} < {{2:0.{0}}}))", format), name, lower, upper));
                    }
                }
                else
                {
                    // A value ending in the separator covers the next whole unit: "1." gives ((1.0
                    // <= [X]) AND ([X] < 2.0)), and "-1." gives ((-2.0 < [X]) AND ([X] <= -1.0)).
                    if (value.Contains("-"))
                    {
                        terms.Add(string.Format(CultureInfo.InvariantCulture, "(({1:0.0} < {0}) AND ({0} <= {2:0.0}))", name, number - decimal.One, number));
                    }
                    else
                    {
                        terms.Add(string.Format(CultureInfo.InvariantCulture, "(({1:0.0} <= {0}) AND ({0} < {2:0.0}))", name, number, number + decimal.One));
                    }
                }
            }
            else
            {
                // The cast truncates toward zero. This branch also serves decimal columns when no
                // separator was typed.
                long whole = (long)number;
                if (value.Contains("-"))
                {
                    // Each step multiplies both ends by ten, so "-12" yields (-13, -12], (-130,
                    // -120] and so on, each range holding numbers whose digits begin with 12.
                    for (long bound = whole - 1; bound > (long.MinValue / 10); bound *= 10)
                    {
                        // Digit counts are compared with field.Size so that no ranges are built
                        // beyond the column's width. If the first range already exceeds it, only
                        // that first range is used.
                        if ((whole.ToString().Length >= field.Size) || (bound.ToString().Length >= field.Size))
                        {
                            break;
                        }
                        terms.Add(string.Format("(({2} < {0}) AND ({0} <= {1}))", name, whole, bound));
                        whole *= 10;
                    }
                }
                else
                {
                    // With field.Size 4, "12" yields [12, 13) and [120, 130), then stops because
                    // 1200 has four digits. The loop also ends before bound passes a tenth of
                    // long.MaxValue.
                    for (long bound = whole + 1; bound < (long.MaxValue / 10); bound *= 10)
                    {
                        if ((whole.ToString().Length >= field.Size) || (bound.ToString().Length >= field.Size))
                        {
                            break;
                        }
                        terms.Add(string.Format("(({1} <= {0}) AND ({0} < {2}))", name, whole, bound));
                        whole *= 10;
                    }
                }
                if (0 == terms.Count)
                {
                    terms.Add(value.Contains("-") ? string.Format("(({2} < {0}) AND ({0} <= {1}))", name, whole, whole - 1) : string.Format("(({1} <= {0}) AND ({0} < {2}))", name, whole, whole + 1));
                }
            }

            // Terms are joined with OR and no outer parentheses. WhereFilter wraps each condition,
            // which keeps this OR apart from neighbouring AND terms.
            return string.Join(" OR ", terms.ToArray()) + " ";
        }

        string[] EscapeNames(IEnumerable<DbField> fields)
        {
            // Names come from each field's Id, unlike the conditions, which use Name.
            return fields.Select(field => EscapeName(field.Id)).ToArray();
        }

        string EscapeName(string fieldName)
        {
            // After bracketing, a name equal to the bracketed confidence Id is replaced by an
            // expression giving 100 times the score with two decimals, so 0.8765 is shown as
            // 87.65. The pattern searched for always uses square brackets.
            return Bracket(fieldName).Replace("[" + DbConnection.LookupFuzzyConfidence.Id + "]", "printf('%.2f', 100 * [" + DbConnection.LookupFuzzyConfidence.Id + "])");
        }

        /// <summary>
        /// Only String, Guid and DateTime values can be quoted; other types throw. StartsWith
        /// escapes LIKE wildcards and appends %, and Contains also adds a leading %. So "50%_off"
        /// in starts-with mode becomes '50\%\_off%'.
        /// </summary>
        string EscapeValue(DbField field, string value, SearchMode searchMode = SearchMode.Equals)
        {
            string systemType = field.SystemType.ToString();
            if (systemType == "System.String" || systemType == "System.Guid" || systemType == "System.DateTime")
            {
                return EscapeValue(SearchMode.Equals == searchMode ? value : SearchMode.StartsWith == searchMode ? Like(value) : "%" + Like(value));
            }
            throw new Exception(string.Format("SQL formatter does not handle field type {0}", field.SystemType));
        }

        string Bracket(string value)
        {
            // A closing bracket inside a name is doubled, so a]b becomes [a]]b]. With brackets
            // off, the value is returned unchanged. A null value yields "[]" or an empty string.
            if (!string.IsNullOrEmpty(m_BracketOut) && null != value)
            {
                value = value.Replace(m_BracketOut, m_BracketOut + m_BracketOut);
            }
            return m_BracketIn + value + m_BracketOut;
        }

        static string EscapeValue(string value)
        {
            // Single quotes are doubled before wrapping, so O'Brien becomes 'O''Brien'; a null
            // value throws.
            value = value.Replace("'", "''");
            return "'" + value + "'";
        }

        /// <summary>
        /// Escapes LIKE wildcards with a backslash, which must be replaced first so that the
        /// escapes added later are not escaped again. The pattern is used with ESCAPE '\'.
        /// Characters from several dialects ('*', '?', '#', '[', '^') are covered, except in the
        /// RowNum dialect, where escaping anything but '%', '_' and '\' is an error.
        /// </summary>
        string Like(string value)
        {
            // With RowNum, "a*b" stays "a*b%", while other formats give "a\*b%". '_' and '%' get a
            // backslash in every format.
            string escape = (CountFormat.RowNum == m_CountFormat) ? "" : "\\";
            return value.Replace("\\", "\\\\").
                                Replace("[", escape + "[").
                                Replace("?", escape + "?").
                                Replace("^", escape + "^").
                                Replace("*", escape + "*").
                                Replace("_", "\\_").
                                Replace("%", "\\%").
                                Replace("#", escape + "#") + "%";
        }

        /// <summary>
        /// Equals passes the value as typed; StartsWith and Contains go through Like, and Contains
        /// also gets a leading %.
        /// </summary>
        enum SearchMode
        {
            Equals,
            StartsWith,
            Contains
        }

        #endregion
    }
}
