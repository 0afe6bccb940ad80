/*
 * Builds SQL text for SELECT, INSERT and UPDATE statements from table and field descriptors, and
 * turns schema-metadata rows into those descriptors. Each public builder first copies the case and
 * bracket settings from its SqlFormat into instance fields, which the private helpers (Bracket,
 * Where, WhereStarts) then read, so helper output depends on the last builder call made on the
 * same instance. FindString joins optional filters and a match on one record field into a WHERE
 * clause, orders by that field and applies one of four row-limit syntaxes. Text, GUID and date
 * values become quoted literals, while numbers and booleans are written inline.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using RaltaVik.Database.SqlFormats;

namespace RaltaVik.Database.Sql
{
	public class DataSource
	{
		/// <summary>
		/// Row limit used for FindCount.Exact and FindCount.Maxi; FindCount.Multiple uses 2
		/// instead.
		/// </summary>
		public const int MaxiRecords = 1001;

		/// <summary>
		/// Identifier delimiters written by Bracket: square brackets or empty strings, reset at the
		/// start of every public builder.
		/// </summary>
		private string m_BracketIn;
		private string m_BracketOut;
		/// <summary>
		/// Chooses whether string comparisons wrap the column in UCASE, UPPER or nothing; set by
		/// each public builder before any WHERE helper runs.
		/// </summary>
		private CaseFormat m_CaseFormat;

		#region Methods
		/// <summary>
		/// Reads TABLE_NAME and TABLE_SCHEMA from a metadata row; a null or DBNull schema becomes
		/// an empty string, and the display name is the table name passed through Displayable.
		/// </summary>
		public static DbTableName TableName( DataRow row )
		{
			string tableName = row[ "TABLE_NAME" ] as string;
			string displayName = Displayable( tableName );
			string tableSchema = row[ "TABLE_SCHEMA" ] as string ?? string.Empty;
			return new DbTableName( tableName, displayName, tableSchema );
		}

		/// <summary>
		/// Matches DATA_TYPE case-insensitively against the known types, first match wins. Returns
		/// null when no type matches, the mapped system type is not one of the listed primitives,
		/// strings, GUIDs, dates or byte arrays, or the column name is blank or contains a double
		/// quote, question mark or brace. The size is CHARACTER_MAXIMUM_LENGTH, read through its
		/// string form as Int64, or the DataType's own Size when that column is DBNull.
		/// </summary>
		public static DbField Field( DataType[] dataTypes, DataRow row )
		{
			string typeName = ( row[ "DATA_TYPE" ] as string )?.ToLower();
			foreach ( DataType dataType in dataTypes )
			{
				if ( dataType.Name.ToLower() == typeName )
				{
					string type = dataType.SystemType.ToString();
					if ( "System.String" != type &&
							"System.Guid" != type &&
							"System.DateTime" != type &&
							"System.Boolean" != type &&
							"System.Single" != type && "System.Double" != type && "System.Decimal" != type &&
							"System.Byte" != type && "System.Byte[]" != type &&
							"System.Int16" != type && "System.Int32" != type && "System.Int64" != type &&
							"System.UInt16" != type && "System.UInt32" != type && "System.UInt64" != type )
					{
						return null;
					}

					// Only byte-array columns are flagged as image fields.
					bool imageType = ( "System.Byte[]" == type );
					string fieldName = row[ "COLUMN_NAME" ] as string;
					if ( string.IsNullOrWhiteSpace( fieldName ) || -1 != fieldName.IndexOfAny( "\"?{}".ToCharArray() ) )
					{
						return null;
					}

					return new DbField( fieldName, dataType.SystemType, dataType.Name,
							row[ "CHARACTER_MAXIMUM_LENGTH" ] is DBNull ? dataType.Size : Convert.ToInt64( row[ "CHARACTER_MAXIMUM_LENGTH" ].ToString() ),
							imageType );
				}
			}

			return null;
		}

		public string FindString( SqlFormat sqlFormat, DbTableName table,
				bool filter, DbField[] filterFields, int[] filterTypes, string[] filterValues,
				DbField recordField, string recordFieldValue, DbSearchSettings searchSettings,
				FindCount count, DbField[] fields )
		{
			// Exact gives 1001, Multiple gives 2, Maxi gives 1001, and any other count gives 0,
			// which means no limit clause and a WHERE of just "WHERE 1=1 " with no filters or
			// record match.
			int maxiRecords = ( FindCount.Exact == count ? MaxiRecords :
					( FindCount.Multiple == count ? 2 :
					( FindCount.Maxi == count ? MaxiRecords : 0 ) ) );

			// Set the SQL format things
			m_CaseFormat = sqlFormat.CaseFormat;
			if ( BracketFormat.Square == sqlFormat.BracketFormat )
			{
				m_BracketIn = "[";
				m_BracketOut = "]";
			}
			else
			{
				m_BracketIn = string.Empty;
				m_BracketOut = string.Empty;
			}

			// The schema prefix is added only for OrderBySchema qualification with a non-empty
			// schema; with square brackets, schema "sales" and id "Items" give "[sales].[Items]".
			string tableName = ( !string.IsNullOrEmpty( table.Schema ) && QualifyFormat.OrderBySchema == sqlFormat.QualifyFormat ?
					Bracket( table.Schema ) + "." : string.Empty ) + Bracket( table.Id );
			string[] fieldNames = EscapeNames( fields );
			string @where = "WHERE 1=1 ";
			if ( 0 < maxiRecords )
			{
				// Exact compares the record field with "=", the other counts use a prefix or
				// contains match chosen by searchSettings. Filters are passed on only when filter
				// is true.
				@where = WhereFilter( filter ? filterFields : null, filterTypes, filterValues,
						( FindCount.Exact == count ? Where( recordField, "=", recordFieldValue ) :
						WhereStarts( recordField, recordFieldValue, searchSettings ) ) );
			}

			string orderBy = string.Empty;
			// ORDER BY is emitted only when a record field is given; under QualifyFormat.Default
			// the column is bare, otherwise prefixed with the table name, e.g. "ORDER BY
			// [sales].[Items].[Code]".
			if ( null != recordField )
			{
				var recordOrder = new List<string>();
				recordOrder.Add( string.Format( "{1}{0}",
						EscapeName( recordField.Name ),
						QualifyFormat.Default == sqlFormat.QualifyFormat ? "" : tableName + "." ) );
				orderBy = "ORDER BY " + string.Join( ",", recordOrder );
			}

			string findString;
			// Any CountFormat not listed falls to FetchString, which writes no row limit.
			switch ( sqlFormat.CountFormat )
			{
				case CountFormat.Limit:
				{
					findString = LimitString( tableName, @where, maxiRecords, orderBy, fieldNames );
					break;
				}
				case CountFormat.RowNum:
				{
					findString = RowNumString( tableName, @where, maxiRecords, orderBy, fieldNames );
					break;
				}
				case CountFormat.Top:
				{
					findString = TopString( tableName, @where, maxiRecords, orderBy, fieldNames );
					break;
				}
				default:
				{
					findString = FetchString( tableName, @where, maxiRecords, orderBy, fieldNames );
					break;
				}
			}

			if ( TerminatorFormat.Semicolon == sqlFormat.TerminatorFormat )
			{
				findString += ";";
			}

			return findString;
		}

		/// <summary>
		/// fields and values are parallel lists, and values are inserted unquoted, so each entry
		/// must already be SQL text. Example: fields Code and Name with values "'A1'" and "'Box'"
		/// give "INSERT INTO [Items] ([Code], [Name]) VALUES ('A1', 'Box')".
		/// </summary>
		public string InsertString( SqlFormat sqlFormat, DbTableName table,
				List<DbField> fields, List<string> values, DbField imageField )
		{
			// Set the SQL format things
			m_CaseFormat = sqlFormat.CaseFormat;
			if ( BracketFormat.Square == sqlFormat.BracketFormat )
			{
				m_BracketIn = "[";
				m_BracketOut = "]";
			}
			else
			{
				m_BracketIn = string.Empty;
				m_BracketOut = string.Empty;
			}

			string tableName = ( !string.IsNullOrEmpty( table.Schema ) && QualifyFormat.OrderBySchema == sqlFormat.QualifyFormat ?
					Bracket( table.Schema ) + "." : string.Empty ) + Bracket( table.Id );

			if ( null != imageField )
			{
				// Appends to the caller's lists, so they grow by one entry on each call that
				// passes an image field; the image value is bound through the "@value" parameter
				// name.
				fields.Add( imageField );
				values.Add( "@value" );
			}
			string[] fieldNames = EscapeNames( fields );
			string insertString = string.Format( "INSERT INTO {0} ({1}) VALUES ({2})",
					tableName,
					string.Join( ", ", fieldNames ),
					string.Join( ", ", values ) );
			if ( TerminatorFormat.Semicolon == sqlFormat.TerminatorFormat )
			{
				insertString += ";";
			}

			return insertString;
		}

		/// <summary>
		/// The first field and value form the WHERE key and are left out of SET; the rest become
		/// assignments. Columns are named by field.Id here, while find and insert use field.Name.
		/// Example: fields Id and Name with values "7" and "'Box'" give "UPDATE [Items] SET [Name]
		/// = 'Box' WHERE [Id] = 7". An image field is appended last, so it lands in SET.
		/// </summary>
		public string UpdateString( SqlFormat sqlFormat, DbTableName table,
				List<DbField> fields, List<string> values, DbField imageField )
		{
			// Set the SQL format things
			m_CaseFormat = sqlFormat.CaseFormat;
			if ( BracketFormat.Square == sqlFormat.BracketFormat )
			{
				m_BracketIn = "[";
				m_BracketOut = "]";
			}
			else
			{
				m_BracketIn = string.Empty;
				m_BracketOut = string.Empty;
			}

			string tableName = ( !string.IsNullOrEmpty( table.Schema ) && QualifyFormat.OrderBySchema == sqlFormat.QualifyFormat ?
					Bracket( table.Schema ) + "." : string.Empty ) + Bracket( table.Id );

			if ( null != imageField )
			{
				fields.Add( imageField );
				values.Add( "@value" );
			}
			string[] fieldUpdates =
				fields.Select( ( field, index ) => EscapeName( field.Id ) + " = " + values[ index ] ).ToArray();
			string updateString = string.Format( "UPDATE {0} SET {3} WHERE {1} = {2}",
					tableName,
					EscapeName( fields[ 0 ].Id ), // OK because there is no QualifyFormat.xxx for update
					values[ 0 ],
					string.Join( ", ", fieldUpdates.Skip( 1 ).ToArray() ) );
			if ( TerminatorFormat.Semicolon == sqlFormat.TerminatorFormat )
			{
				updateString += ";";
			}

			return updateString;
		}
		#endregion

		#region Utility Methods
		/// <summary>
		/// Example: "'Data$'" loses its enclosing quotes to become "Data$", then its trailing
		/// dollar to become "Data". Only one trailing dollar is removed, and the quote strip needs
		/// more than two characters, so "''" is not emptied there.
		/// </summary>
		private static string Displayable( string name )
		{
			// Strip enclosing default schema quotes
			if ( 2 < name.Length && '\'' == name[ 0 ] && '\'' == name[ name.Length - 1 ] )
			{
				name = name.Substring( 1, name.Length - 2 );
			}

			// Strip trailing '$'s
			if ( 1 < name.Length && '$' == name[ name.Length - 1 ] )
			{
				name = name.Substring( 0, name.Length - 1 );
			}

			// Strip double-enclosing ''s becoming single-enclosing ''s
			name = name.Replace( "''", "'" );

			return name;
		}

		/// <summary>
		/// LIMIT goes after ORDER BY, e.g. "SELECT [a],[b] FROM [T] WHERE (...) ORDER BY [a] LIMIT
		/// 2"; no LIMIT is written when the limit is zero.
		/// </summary>
		private static string LimitString( string tableName,
				string where, int maxiRecords, string orderBy, string[] fieldNames )
		{
			return string.Format( "SELECT {3} FROM {0} {2}{4}{1}",
					tableName,
					0 < maxiRecords ? string.Format( " LIMIT {0}", maxiRecords ) : "",
					where,
					string.Join( ",", fieldNames ),
					orderBy );
		}

		/// <summary>
		/// Substring(6) drops the leading "WHERE " that WhereFilter always writes, so "WHERE (x)
		/// AND (y) " becomes "WHERE ((x) AND (y)) AND (ROWNUM &lt;= 2) ". The limit therefore sits
		/// inside the WHERE clause, ahead of ORDER BY.
		/// </summary>
		private static string RowNumString( string tableName,
				string where, int maxiRecords, string orderBy, string[] fieldNames )
		{
			return string.Format( "SELECT {3} FROM {0} {2}{4}{1}",
					tableName,
					"",
					0 < maxiRecords ? string.Format( "WHERE ({0}) AND (ROWNUM <= {1}) ", where.Substring( 6 ).Trim(), maxiRecords ) : where,
					string.Join( ",", fieldNames ),
					orderBy );
		}

		/// <summary>
		/// TOP is placed straight after SELECT, e.g. "SELECT TOP 2 [a] FROM [T] WHERE (...) ORDER
		/// BY [a]".
		/// </summary>
		private static string TopString( string tableName,
				string where, int maxiRecords, string orderBy, string[] fieldNames )
		{
			return string.Format( "SELECT{1} {3} FROM {0} {2}{4}",
					tableName,
					0 < maxiRecords ? string.Format( " TOP {0}", maxiRecords ) : "",
					where,
					string.Join( ",", fieldNames ),
					orderBy );
		}

		/// <summary>
		/// The limit argument is ignored; argument 1 is always empty, so no row limit is written.
		/// </summary>
		private static string FetchString( string tableName,
				string where, int maxiRecords, string orderBy, string[] fieldNames )
		{
			return string.Format( "SELECT {3} FROM {0} {2}{4}{1}",
					tableName,
					"",
					where,
					string.Join( ",", fieldNames ),
					orderBy );
		}

		/// <summary>
		/// filterTypes codes: 3 means blank, 4 means not blank, -1 is skipped, 0 is equality, 2 is
		/// inequality, and any other code is a prefix match with default search settings. Null
		/// fields are skipped, and comparing codes are skipped when their value is empty.
		/// filterTypes and filterValues are indexed in step with filterFields. Example: one
		/// equality filter plus a record clause of "1=1 " gives "WHERE ([Code] = 'X') AND (1=1) ".
		/// </summary>
		private string WhereFilter( DbField[] filterFields, int[] filterTypes, string[] filterValues, string @where )
		{
			var wheres = new List<string>();
			if ( filterFields != null )
			{
				for ( int i = 0; i < filterFields.Length; ++i )
				{
					if ( null == filterFields[ i ] )
					{
						continue;
					}
					if ( 3 == filterTypes[ i ] )
					{
						wheres.Add( WhereBlank( filterFields[ i ] ) );
					}
					else if ( 4 == filterTypes[ i ] )
					{
						wheres.Add( WhereNotBlank( filterFields[ i ] ) );
					}
					else if ( -1 != filterTypes[ i ] && !string.IsNullOrEmpty( filterValues[ i ] ) )
					{
						wheres.Add( 0 == filterTypes[ i ] ? Where( filterFields[ i ], "=", filterValues[ i ] ) :
								( 2 == filterTypes[ i ] ? Where( filterFields[ i ], "<>", filterValues[ i ] ) :
								WhereStarts( filterFields[ i ], filterValues[ i ] ) ) );
					}
				}
			}
			// The record clause is always added last, so the result is never empty and always
			// starts with "WHERE ", as RowNumString requires.
			wheres.Add( @where );
			string word = "WHERE";
			string newWhere = String.Empty;
			foreach ( var wh in wheres )
			{
				newWhere += word + " (" + wh.Trim() + ") ";
				word = "AND";
			}
			return newWhere;
		}

		/// <summary>
		/// A null field or empty value yields "1=1 ", so the condition matches every row.
		/// </summary>
		private string Where( DbField field, string op, string value )
		{
			if ( null == field || string.IsNullOrEmpty( value ) )
			{
				return "1=1 ";
			}

			string type = field.SystemType.ToString();
			switch ( type )
			{
				case "System.String":
				case "System.Guid":
				{
					string fieldComparison;
					// UCase and Upper wrap the column in the function and upper-case the value, so
					// the comparison ignores case.
					switch ( m_CaseFormat )
					{
						case CaseFormat.UCase:
						{
							fieldComparison = "UCASE(" + EscapeName( field.Name ) + ") " + op + " " +
									EscapeValue( field, value.ToUpper(), SearchMode.Equals ) + " ";
							break;
						}
						case CaseFormat.Upper:
						{
							fieldComparison = "UPPER(" + EscapeName( field.Name ) + ") " + op + " " +
									EscapeValue( field, value.ToUpper(), SearchMode.Equals ) + " ";
							break;
						}
						default:
						{
							fieldComparison = EscapeName( field.Name ) + " " + op + " " +
									EscapeValue( field, value, SearchMode.Equals ) + " ";
							break;
						}
					}
					// For "<>", rows whose column is NULL are also matched, because a plain NULL
					// <> 'x' comparison is not true in SQL.
					if ( "=" != op && !string.IsNullOrEmpty( value ) )
					{
						fieldComparison = "((" + EscapeName( field.Name ) + " IS NULL) OR (" + fieldComparison + "))";
					}
					return fieldComparison;
				}
				case "System.DateTime":
				{
					return EscapeName( field.Name ) + " " + op + " " + EscapeValue( field, value, SearchMode.Equals ) + " ";
				}
				case "System.Boolean":
				{
					// Any prefix of "true" or "false" is accepted, e.g. "t" or "fa". Other input
					// gives "1=0 " for "=" (no rows) and "1<>0 " for "<>" (all rows).
					if ( "true".StartsWith( value.ToLower() ) )
					{
						return EscapeName( field.Name ) + " " + op + " 1 ";
					}
					else if ( "false".StartsWith( value.ToLower() ) )
					{
						return EscapeName( field.Name ) + " " + op + " 0 ";
					}
					else
					{
						return "1" + op + "0 ";
					}
				}
				case "System.Single":
				case "System.Double":
				case "System.Decimal":
				{
					// Parsed in the current culture and written in the invariant one, so "1,5"
					// typed in a comma-decimal culture becomes "1.5"; input that does not parse
					// throws FormatException.
					value = Convert.ToDecimal( value, System.Globalization.CultureInfo.CurrentCulture ).ToString( System.Globalization.CultureInfo.InvariantCulture );
					return EscapeName( field.Name ) + " " + op + " " + value + " ";
				}
				case "System.UInt16":
				case "System.UInt32":
				case "System.UInt64":
				case "System.Byte":
				case "System.Int16":
				case "System.Int32":
				case "System.Int64":
				{
					// Integer types are parsed as Int64, so input with a decimal separator or
					// outside the Int64 range throws.
					value = Convert.ToInt64( value, System.Globalization.CultureInfo.CurrentCulture ).ToString( System.Globalization.CultureInfo.InvariantCulture );
					return EscapeName( field.Name ) + " " + op + " " + value + " ";
				}
				default:
				{
					throw new Exception( string.Format( "SQL formatter does not handle field type {0}", field.SystemType ) );
				}
			}
		}

		/// <summary>
		/// For strings and GUIDs, blank means NULL or the empty string; other types only test for
		/// NULL.
		/// </summary>
		private string WhereBlank( DbField field )
		{
			string type = field.SystemType.ToString();
			switch ( type )
			{
				case "System.String":
				case "System.Guid":
				{
					return "(" + EscapeName( field.Name ) + " IS NULL) OR (" + EscapeName( field.Name ) + " = '')";
				}
				default:
				{
					return EscapeName( field.Name ) + " IS NULL";
				}
			}
		}

		/// <summary>
		/// Negation of WhereBlank: strings and GUIDs must be non-NULL and non-empty, other types
		/// only non-NULL.
		/// </summary>
		private string WhereNotBlank( DbField field )
		{
			string type = field.SystemType.ToString();
			switch ( type )
			{
				case "System.String":
				case "System.Guid":
				{
					return "(" + EscapeName( field.Name ) + " IS NOT NULL) AND (" + EscapeName( field.Name ) + " <> '')";
				}
				default:
				{
					return EscapeName( field.Name ) + " IS NOT NULL";
				}
			}
		}

		/// <summary>
		/// Matches values that begin with the typed text. It returns "1=1 " on a null field or
		/// empty value, and uses default settings (prefix search) when none are given.
		/// </summary>
		private string WhereStarts( DbField field, string value, DbSearchSettings searchSettings = null )
		{
			if ( null == field || string.IsNullOrEmpty( value ) )
			{
				return "1=1 ";
			}
			if ( null == searchSettings )
			{
				searchSettings = new DbSearchSettings();
			}

			string type = field.SystemType.ToString();
			switch ( type )
			{
				case "System.String":
				{
					// Contains puts "%" on both sides of the pattern; any other method gives a
					// prefix pattern.
					var searchMode = ( DbSearchMethod.Contains == searchSettings.SearchMethod ? SearchMode.Contains : SearchMode.StartsWith );
					switch ( m_CaseFormat )
					{
						case CaseFormat.UCase:
						{
							return "UCASE(" + EscapeName( field.Name ) + ") LIKE " + EscapeValue( field, value.ToUpper(), searchMode ) + " ";
						}
						case CaseFormat.Upper:
						{
							return "UPPER(" + EscapeName( field.Name ) + ") LIKE " + EscapeValue( field, value.ToUpper(), searchMode ) + " ";
						}
						default:
						{
							return EscapeName( field.Name ) + " LIKE " + EscapeValue( field, value, searchMode ) + " ";
						}
					}
				}
				case "System.Boolean":
				{
					// Booleans ignore the search mode and compare for equality; input that is not
					// a prefix of "true" or "false" gives "1=0 " and matches nothing.
					if ( "true".StartsWith( value.ToLower() ) )
					{
						return EscapeName( field.Name ) + " = 1 ";
					}
					else if ( "false".StartsWith( value.ToLower() ) )
					{
						return EscapeName( field.Name ) + " = 0 ";
					}
					else
					{
						return "1=0 ";
					}
				}
				case "System.Single":
				case "System.Double":
				case "System.Decimal":
				{
					return StartsNumber( field, value, true );
				}
				case "System.UInt16":
				case "System.UInt32":
				case "System.UInt64":
				case "System.Byte":
				case "System.Int16":
				case "System.Int32":
				case "System.Int64":
				{
					return StartsNumber( field, value, false );
				}
				default:
				{
					throw new Exception( string.Format( "SQL formatter does not handle field type {0}", field.SystemType ) );
				}
			}
		}

		/// <summary>
		/// Turns a typed number prefix into numeric ranges holding every value whose digits start
		/// with it. A lone "-" selects negatives and a lone "+" selects non-negatives. Decimal
		/// input gives one range at the typed precision, while integer input gives one range per
		/// extra digit, up to the field's Size.
		/// </summary>
		private string StartsNumber( DbField field, string value, bool withDecimals )
		{
			string fieldName = EscapeName( field.Name );
			var newWheres = new List<string>();

			if ( "-" == value )
			{
				return "(" + fieldName + " < 0) ";
			}
			if ( "+" == value )
			{
				return "(" + fieldName + " >= 0) ";
			}

			decimal decimalValue = Convert.ToDecimal( value );
			System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo( System.Globalization.CultureInfo.CurrentCulture.Name );
			// The separator is looked up using the current culture, the same culture that
			// Convert.ToDecimal applied just above.
			int decimalSeparatorPosition = value.IndexOf( ci.NumberFormat.NumberDecimalSeparator );

			if ( withDecimals && -1 != decimalSeparatorPosition )
			{
				// Counts the digits after the separator, e.g. "12.34" has its separator at index 2
				// and length 5, giving 2.
				int decimals = value.Length - decimalSeparatorPosition - 1;
				if ( 0 < decimals )
				{
					// Add a sufficient number of '0'
					decimal multiplier = Convert.ToDecimal( "10000000000".Substring( 0, 1 + decimals ) );

					// Formatting like "-123.456" with 3 digits after decimal
					if ( value.Contains( "-" ) )
					{
						// Example "-1.23": truncating -123 and stepping down gives -124, and both
						// divided by 100 give "((-1.24 < [F]) AND ([F] <= -1.23))".
						decimal valueCut = decimal.Truncate( decimalValue * multiplier );
						decimal leftValueCut = valueCut - decimal.One;
						leftValueCut /= multiplier;
						valueCut /= multiplier;
						string format = "000000000".Substring( 0, decimals );
						newWheres.Add( string.Format( System.Globalization.CultureInfo.InvariantCulture,
								string.Format( "(({{1:0.{0}}} < {{0}}) AND ({{0}} <= {{2:0.{0}}}))", format ),
								fieldName, leftValueCut, valueCut ) );
					}
					// Formatting like "123.456" with 3 digits after decimal
					else
					{
						// Example "1.23": 123 and 124 divided by 100 give "((1.23 <= [F]) AND ([F]
						// < 1.24))".
						decimal valueCut = decimal.Truncate( decimalValue * multiplier );
						decimal rightValueCut = valueCut + decimal.One;
						valueCut /= multiplier;
						rightValueCut /= multiplier;
						string format = "000000000".Substring( 0, decimals );
						newWheres.Add( string.Format( System.Globalization.CultureInfo.InvariantCulture,
								string.Format( "(({{1:0.{0}}} <= {{0}}) AND ({{0}} < {{2:0.{0}}}))", format ),
								fieldName, valueCut, rightValueCut ) );
					}
				}
				else if ( value.Contains( "-" ) )
				{
					newWheres.Add( string.Format( System.Globalization.CultureInfo.InvariantCulture,
							"(({1:0.0} < {0}) AND ({0} <= {2:0.0}))",
							fieldName, ( decimalValue - decimal.One ), decimalValue ) );
				}
				else
				{
					newWheres.Add( string.Format( System.Globalization.CultureInfo.InvariantCulture,
							"(({1:0.0} <= {0}) AND ({0} < {2:0.0}))",
							fieldName, decimalValue, ( decimalValue + decimal.One ) ) );
				}
			}
			else
			{
				// Each pass adds the range one digit longer. Example "12" with Size 5: [12,13),
				// [120,130) and [1200,1300) are added, then 12000 has 5 characters and stops the
				// loop. Decimal types with no separator in the input also come here, truncated to
				// long.
				long newValue = ( long )decimalValue;
				if ( value.Contains( "-" ) )
				{
					// Negative ranges run downward, e.g. "-3" gives (-4,-3], then (-40,-30]. The
					// length test counts the minus sign as a character.
					for ( long newPow = newValue - 1; newPow > -922337203685477580L; newPow *= 10 )
					{
						if ( newValue.ToString().Length >= field.Size || newPow.ToString().Length >= field.Size )
						{
							break;
						}
						newWheres.Add( string.Format( "(({2} < {0}) AND ({0} <= {1}))", fieldName, newValue, newPow ) );
						newValue *= 10;
					}
				}
				else
				{
					for ( long newPow = newValue + 1; newPow < 922337203685477580L; newPow *= 10 )
					{
						if ( newValue.ToString().Length >= field.Size || newPow.ToString().Length >= field.Size )
						{
							break;
						}
						newWheres.Add( string.Format( "(({1} <= {0}) AND ({0} < {2}))", fieldName, newValue, newPow ) );
						newValue *= 10;
					}
				}
				// Used when Size is too small for even the first range; newValue is still the
				// typed value here, since no pass ran.
				if ( 0 == newWheres.Count )
				{
					newWheres.Add( value.Contains( "-" ) ?
							string.Format( "(({2} < {0}) AND ({0} <= {1}))", fieldName, newValue, newValue - 1 ) :
							string.Format( "(({1} <= {0}) AND ({0} < {2}))", fieldName, newValue, newValue + 1 ) );
				}
			}

			// Ranges are OR-ed together, so a value in any one of them matches.
			return string.Join( " OR ", newWheres.ToArray() ) + " ";
		}

		/// <summary>
		/// Uses each field's Name, bracketed with the current delimiters.
		/// </summary>
		private string[] EscapeNames( IEnumerable<DbField> fields )
		{
			return ( from field in fields select EscapeName( field.Name ) ).ToArray();
		}

		private string EscapeName( string fieldName )
		{
			return Bracket( fieldName );
		}

		/// <summary>
		/// Only string, GUID and date fields are quoted; any other type throws. Equals quotes the
		/// value as typed, StartsWith escapes it for LIKE and appends "%", and Contains also puts
		/// "%" in front. Example: "a_b" with StartsWith gives 'a[_]b%'.
		/// </summary>
		private static string EscapeValue( DbField field, string value, SearchMode searchMode = SearchMode.Equals )
		{
			string type = field.SystemType.ToString();
			if ( "System.String" == type || "System.Guid" == type || "System.DateTime" == type )
			{
				return EscapeValue( SearchMode.Equals == searchMode ? value : ( SearchMode.StartsWith == searchMode ? Like( value ) : "%" + Like( value ) ) );
			}

			throw new Exception( string.Format( "SQL formatter does not handle field type {0}", field.SystemType ) );
		}

		/// <summary>
		/// With empty delimiters the name is returned unchanged.
		/// </summary>
		private string Bracket( string value )
		{
			return m_BracketIn + value + m_BracketOut;
		}

		/// <summary>
		/// Doubles single quotes before wrapping, so it's becomes 'it''s'.
		/// </summary>
		private static string EscapeValue( string value )
		{
			value = value.Replace( "'", "''" );
			return "'" + value + "'";
		}

		/// <summary>
		/// Wraps each LIKE wildcard in brackets so it is matched literally. "[" is replaced first
		/// so the brackets added later are not escaped again. Example: "50%" becomes "50[%]%", with
		/// the trailing "%" as the prefix wildcard.
		/// </summary>
		private static string Like( string value )
		{
			string s = value;
			s = s.Replace( "[", "[[]" );
			s = s.Replace( "?", "[?]" );
			s = s.Replace( "^", "[^]" );
			s = s.Replace( "*", "[*]" );
			s = s.Replace( "_", "[_]" );
			s = s.Replace( "%", "[%]" );
			s = s.Replace( "#", "[#]" );
			s += "%";
			return s;
		}
		#endregion

		/// <summary>
		/// Tells EscapeValue whether to write a plain literal, a prefix pattern or a contains
		/// pattern.
		/// </summary>
		private enum SearchMode
		{
			Equals = 0,
			StartsWith = 1,
			Contains = 2,
		}
	}
}
