/*
 * Treats a CSV file as a simple database. Each editing method streams the file through CsvParser
 * and writes a rewritten UTF-8 copy to a .tmp path derived from MetaServerDbManager's name for the
 * file. That copy is moved over the original only when something changed, except in Sort, which
 * always moves it. Reads use an in-memory cache of the header and the rows. The cache is rebuilt
 * whenever the file's last write time differs from the time recorded at load, and reads are
 * serialized by locking on the file name string. Every value written passes through Quote.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Globalization;
using RaltaVik.Database;
using RaltaVik;

namespace EvlaNia.MetaServer
{
	/// <summary>
	/// Compares by the current culture, ignoring case and non-spacing marks such as accents;
	/// StringSort orders hyphens, apostrophes and other symbols before alphanumerics.
	/// </summary>
	public class DbValueComparer : IComparer<string>
	{		
		// See: http://msdn.microsoft.com/en-us/library/system.globalization.compareoptions.aspx
		public const CompareOptions ComparisonMode = 
			CompareOptions.IgnoreCase
			| CompareOptions.IgnoreNonSpace
			| CompareOptions.StringSort;

		public int Compare(string x, string y)
		{
			return string.Compare(x, y, CultureInfo.CurrentCulture, ComparisonMode);
		}
	}

	/// <summary>
	/// A database consisting of a CSV file
	/// </summary>
	public class CsvDatabase
	{		
		/// <summary>
		/// The file's last write time at the latest Load; ReloadIfOutdated compares against it.
		/// </summary>
		private DateTime m_TimeStamp;
		public string DatabaseFileName { get; }		
		private string[] m_FieldNames = new string[] { };
		private DbField[] m_Fields = new DbField[] { };
		/// <summary>
		/// Cached rows, left empty after a header-only load until FindAll triggers a full load.
		/// </summary>
		private string[][] m_Lines = new string[][] { };
		private object[][] m_SortedKeys = new object[][] { };

		/// <summary>
		/// Returns the cached array itself after refreshing it if the file changed.
		/// </summary>
		public string[] GetFieldNames()
		{			
			lock (DatabaseFileName)
			{
				ReloadIfOutdated();			
				return m_FieldNames;
			}
		}

		/// <summary>
		/// Delimiter, LineSeparator and MissingLastSeparator are filled by Load from the header
		/// parse and overwritten on every reload.
		/// </summary>
		public char Delimiter;
		public string LineSeparator;
		public bool MissingLastSeparator;

		/// <summary>
		/// Reads only the header; rows are parsed on the first FindAll.
		/// </summary>
		public CsvDatabase(string databaseFileName)
		{
			DatabaseFileName = databaseFileName;
			Load(true);
		}

		/// <summary>
		/// Runs in two passes over the file. The first collects every value of the field that
		/// appears more than once. The second rewrites the file, keeping the first row for each
		/// repeated value and dropping the later ones. For example, values A, B, A, A keep rows 1
		/// and 2 and drop rows 3 and 4.
		/// </summary>
		public void DeleteDuplicates(string fieldName)
		{
			StreamReader reader = CsvParser.ParseHeadAndTail(DatabaseFileName, out char delimiter, out string lineSeparator, out bool missingLastSeparator, out string[] fieldNames);
			string delimiterAsString;
			int fieldIndex;
			Dictionary<string, bool> duplicates;
			try
			{									
				delimiterAsString = delimiter.ToString();
		
				// The field name is matched ignoring case, but the values themselves are grouped
				// with exact, case-sensitive string equality.
				fieldIndex = Array.FindIndex(fieldNames, field => (field.Equals(fieldName, StringComparison.CurrentCultureIgnoreCase)));
				if (-1 == fieldIndex)
				{
					throw new Exception(string.Format("Field {1} not found in database {0}", Path.GetFileNameWithoutExtension(DatabaseFileName), fieldName));
				}

				// Rows too short to reach the field count as an empty value, so several such rows
				// count as duplicates of "".
				duplicates = CsvParser.Parse(reader, delimiter, '\"', fieldNames.Length, true)
					.Select(line => ((fieldIndex < line.Count) ? line[fieldIndex] : ""))
					.GroupBy(group => group)
					.Where(group => 1 < group.Count())
					.ToDictionary(group => group.Key, group => false); // false = still first instance of value, true = second (or more) instances							
			}
			finally
			{
				reader.Dispose();
			}
			// The file is rewritten only if some value repeats, and it is replaced only if a row
			// was actually dropped.
			if (0 < duplicates.Count)
			{
				string tempFileName = Path.ChangeExtension(MetaServerDbManager.Instance.GetDatabaseFileName(DatabaseFileName), ".tmp");
				bool changed = false;
				using (StreamReader reader2 = CsvParser.ParseHeadAndTail(DatabaseFileName, out char delimiter2, out string lineSeparator2, out bool missingLastSeparator2, out string[] fieldNames2))
				{
					using (Stream stream = new FileStream(tempFileName, FileMode.Create))
					{
						using (StreamWriter writer = new StreamWriter(stream, Encoding.UTF8))
						{
							writer.WriteLine(string.Join(delimiterAsString, fieldNames2.Select(value => Quote(value, delimiter2))));
							foreach (List<string> line2 in CsvParser.Parse(reader2, delimiter2, '\"', fieldNames2.Length, true))
							{
								string value = ((fieldIndex < line2.Count) ? line2[fieldIndex] : "");
								if (duplicates.ContainsKey(value))
								{
									// The first time a value is met, the flag flips from false to
									// true and the row is written; every later row with that value
									// is skipped.
									bool alreadyWritten = duplicates[value];
									duplicates[value] = true;
									if (alreadyWritten)
									{
										changed = true;
										continue;
									}
								}
								writer.WriteLine(string.Join(delimiterAsString, line2.Select(value2 => Quote(value2, delimiter2))));
							}
						}	
					}						
				}
				if (changed)
				{
					Utilities.MoveFile(tempFileName, DatabaseFileName, true);
				}
			}				
		}

		/// <summary>
		/// Removes every row whose field value, lowercased, equals one of the given values,
		/// lowercased.
		/// </summary>
		public void DeleteRecords(string fieldName, string[] values)
		{
			for (int i = 0; i < values.Length; i++)
			{
				// Changes the caller's array in place.
				values[i] = values[i].ToLower();
			}
			bool changed = false;
			string tempFileName = Path.ChangeExtension(MetaServerDbManager.Instance.GetDatabaseFileName(DatabaseFileName), ".tmp");
			{
				StreamReader reader = CsvParser.ParseHeadAndTail(DatabaseFileName, out char delimiter, out string lineSeparator, out bool missingLastSeparator, out string[] fieldNames);				
				try
				{
					string delimiterAsString = delimiter.ToString();

					int fieldIndex = Array.FindIndex(fieldNames, field => (field.Equals(fieldName, StringComparison.CurrentCultureIgnoreCase)));
					if (-1 == fieldIndex)
					{
						throw new Exception(string.Format("Field {1} not found in database {0}", Path.GetFileNameWithoutExtension(DatabaseFileName), fieldName));
					}
					
					using (Stream stream = new FileStream(tempFileName, FileMode.Create))
					{
						using (StreamWriter writer = new StreamWriter(stream, Encoding.UTF8))
						{
							writer.WriteLine(string.Join(delimiterAsString, fieldNames.Select(value => Quote(value, delimiter))));
							foreach (List<string> line in CsvParser.Parse(reader, delimiter, '\"', fieldNames.Length, true))
							{
								// Rows too short to reach the field are compared as "", so passing
								// "" also removes them.
								string value = ((fieldIndex < line.Count) ? line[fieldIndex].ToLower() : "");
								if (values.Contains(value))
								{
									changed = true;
								}
								else
								{
									writer.WriteLine(string.Join(delimiterAsString, line.Select(value2 => Quote(value2, delimiter))));
								}
							}
						}
					}
				}
				finally
				{
					reader.Dispose();
				}
			}
			if (changed)
			{
				Utilities.MoveFile(tempFileName, DatabaseFileName, true);
			}
		}
		
		/// <summary>
		/// Rewrites only the named column through ExtractRuleEditRemove.RemoveSpaces; rows too
		/// short to reach it are written unchanged.
		/// </summary>
		public void RemoveSpaces(string fieldName, bool removeSpacesBefore, bool removeSpacesBetween, bool removeSpacesAfter)
		{
			bool changed = false;
			string tempFileName = Path.ChangeExtension(MetaServerDbManager.Instance.GetDatabaseFileName(DatabaseFileName), ".tmp");
			{
				StreamReader reader = CsvParser.ParseHeadAndTail(DatabaseFileName, out char delimiter, out string lineSeparator, out bool missingLastSeparator, out string[] fieldNames);
				try
				{
					string delimiterAsString = delimiter.ToString();
					
					int fieldIndex = Array.FindIndex(fieldNames, field => (field.Equals(fieldName, StringComparison.CurrentCultureIgnoreCase)));
					if (-1 == fieldIndex)
					{
						throw new Exception(string.Format("Field {1} not found in database {0}", Path.GetFileNameWithoutExtension(DatabaseFileName), fieldName));
					}

					using (Stream stream = new FileStream(tempFileName, FileMode.Create))
					{
						using (StreamWriter writer = new StreamWriter(stream, Encoding.UTF8))
						{
							writer.WriteLine(string.Join(delimiterAsString, fieldNames.Select(value => Quote(value, delimiter))));
							foreach (List<string> line in CsvParser.Parse(reader, delimiter, '\"', fieldNames.Length, true))
							{
								if (fieldIndex < line.Count)
								{
									string fieldValue = EvlaNia.Actions.Extract.Edit.Remove.ExtractRuleEditRemove.RemoveSpaces(
										line[fieldIndex],
										removeSpacesBefore,
										removeSpacesBetween,
										removeSpacesAfter);
									if (fieldValue != line[fieldIndex])
									{
										line[fieldIndex] = fieldValue;
										changed = true;
									}
								}
								writer.WriteLine(string.Join(delimiterAsString, line.Select(value => Quote(value, delimiter))));								
							}
						}
					}
				}
				finally
				{
					reader.Dispose();
				}
			}
			if (changed)
			{
				Utilities.MoveFile(tempFileName, DatabaseFileName, true);
			}
		}

		/// <summary>
		/// Computes the target field from the source field's value with
		/// ExtractRuleEditReplaceText.Replace and writes it into the target column. If the target
		/// column is missing, it is created immediately after the source column.
		/// </summary>
		public void ReplaceText(string fieldName, string sourceFieldName, bool wholeWord, bool caseSensitive, TextSettings[] textSettings, string[][] textBys)
		{
			bool changed = false;
			string tempFileName = Path.ChangeExtension(MetaServerDbManager.Instance.GetDatabaseFileName(DatabaseFileName), ".tmp");
			{
				StreamReader reader = CsvParser.ParseHeadAndTail(DatabaseFileName, out char delimiter, out string lineSeparator, out bool missingLastSeparator, out string[] fieldNames);
				try
				{							
					string delimiterAsString = delimiter.ToString();
					
					int sourceFieldIndex = Array.FindIndex(fieldNames, field => (field.Equals(sourceFieldName, StringComparison.CurrentCultureIgnoreCase)));
					if (-1 == sourceFieldIndex)
					{
						throw new Exception(string.Format("Source field {1} not found in database {0}", Path.GetFileNameWithoutExtension(DatabaseFileName), sourceFieldName));
					}
					bool newField = false;
					int fieldIndex = Array.FindIndex(fieldNames, field => (field.Equals(fieldName, StringComparison.CurrentCultureIgnoreCase)));
					if (-1 == fieldIndex)
					{
						changed = true;
						newField = true;
						// For example, with header [Name, City], source Name and a new target
						// Code, the header becomes [Name, Code, City]. A new column alone counts
						// as a change.
						fieldIndex = sourceFieldIndex + 1;
						List<string> newFieldNames = fieldNames.ToList();
						if (fieldIndex < newFieldNames.Count)
						{
							newFieldNames.Insert(fieldIndex, fieldName);
						}
						else
						{
							newFieldNames.Add(fieldName);
						}
						fieldNames = newFieldNames.ToArray();
					}

					using (Stream stream = new FileStream(tempFileName, FileMode.Create))
					{
						using (StreamWriter writer = new StreamWriter(stream, Encoding.UTF8))
						{
							writer.WriteLine(string.Join(delimiterAsString, fieldNames.Select(value => Quote(value, delimiter))));
							foreach (List<string> line in CsvParser.Parse(reader, delimiter, '\"', fieldNames.Length, true))
							{
								string sourceFieldValue = (sourceFieldIndex < line.Count) ? line[sourceFieldIndex] : "";
								string targetFieldOldValue = "";
								// For a new column, an empty cell is inserted so that later cells
								// shift right. Rows shorter than the insertion point are padded
								// with empty cells only when the replacement is non-empty.
								if (newField && fieldIndex < line.Count)
								{
									line.Insert(fieldIndex, "");
								}
								else if (fieldIndex < line.Count)
								{								
									targetFieldOldValue = line[fieldIndex];
								}
								string targetFieldNewValue = EvlaNia.Actions.Extract.Edit.ReplaceText.ExtractRuleEditReplaceText.Replace(
									sourceFieldValue,
									wholeWord,
									caseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase,
									textSettings,
									textBys);
								// A row is changed only when the replacement differs from the old
								// target value, which is "" for a new column.
								if (targetFieldNewValue != targetFieldOldValue)
								{
									while (fieldIndex >= line.Count)
									{
										line.Add("");
									}
									line[fieldIndex] = targetFieldNewValue;
									changed = true;
								}
								writer.WriteLine(string.Join(delimiterAsString, line.Select(value => Quote(value, delimiter))));
							}
						}
					}
				}
				finally
				{
					reader.Dispose();
				}
			}
			if (changed)
			{
				Utilities.MoveFile(tempFileName, DatabaseFileName, true);
			}
		}

		/// <summary>
		/// Writes the rows ordered by one field. A fieldType of 0 sorts as text; any other value
		/// sorts numerically.
		/// </summary>
		public void Sort(string fieldName, int fieldType)
		{
			string tempFileName = Path.ChangeExtension(MetaServerDbManager.Instance.GetDatabaseFileName(DatabaseFileName), ".tmp");
			{
				StreamReader reader = CsvParser.ParseHeadAndTail(DatabaseFileName, out char delimiter, out string lineSeparator, out bool missingLastSeparator, out string[] fieldNames);
				try
				{
					string delimiterAsString = delimiter.ToString();

					int fieldIndex = Array.FindIndex(fieldNames, field => (field.Equals(fieldName, StringComparison.CurrentCultureIgnoreCase)));
					if (-1 == fieldIndex)
					{
						throw new Exception(string.Format("Field {1} not found in database {0}", Path.GetFileNameWithoutExtension(DatabaseFileName), fieldName));
					}

					//First read the records and sort them				
					using (Stream stream = new FileStream(tempFileName, FileMode.Create))
					{
						using (StreamWriter writer = new StreamWriter(stream, Encoding.UTF8))
						{
							writer.WriteLine(string.Join(delimiterAsString, fieldNames.Select(value => Quote(value, delimiter))));
							IEnumerable<List<string>> lines = CsvParser.Parse(reader, delimiter, '\"', fieldNames.Length, true).Cast<List<string>>();
							IEnumerable<List<string>> orderedLines;
							if (0 == fieldType) //sorting by Text or Alphanumeric
							{
								// OrderBy is stable, so rows with equal keys keep their file
								// order. Missing cells sort as "".
								orderedLines = lines.OrderBy(line => ((fieldIndex < line.Count) ? line[fieldIndex] : ""));
							}
							else
							{
								// Convert.ToDecimal parses with the current culture. A blank or
								// non-numeric cell throws FormatException, and the exception
								// leaves before MoveFile, so the original stays as it was.
								orderedLines = lines.OrderBy(line => Convert.ToDecimal((fieldIndex < line.Count) ? line[fieldIndex] : "0"));
							}
							foreach (List<string> line in orderedLines)
							{
								writer.WriteLine(string.Join(delimiterAsString, line.Select(value => Quote(value, delimiter))));
							}							
						}						
					}											
				}
				finally
				{
					reader.Dispose();
				}
			}
			// Replaces the file even if the order was already correct.
			Utilities.MoveFile(tempFileName, DatabaseFileName, true);
		}

		/// <summary>
		/// Wraps a value in quotes and doubles inner quotes when it contains a quote, the
		/// delimiter, CR or LF. For example, a"b becomes "a""b" and x,y becomes "x,y". Null and
		/// empty values both give "".
		/// </summary>
		public static string Quote(string value, char delimiter)
		{
			char[] specials = { '\"', delimiter, '\r', '\n' };
			if (!string.IsNullOrEmpty(value))
			{
				if (-1 != value.IndexOfAny(specials))
				{
					return "\"" + value.Replace("\"", "\"\"") + "\"";
				}
				return value;
			}
			return string.Empty;
		}
		
		/// <summary>
		/// Writes a comma-delimited UTF-8 file with the header and any given rows, overwriting an
		/// existing file; a null records argument gives a header-only file.
		/// </summary>
		public static void CreateDb(string databaseFileName, string[] fields, DbRecords records = null)
		{
			string delimiter = ','.ToString();
			List<string> lines = new List<string>() { string.Join(delimiter, fields.Select(value => Quote(value, ','))) };
			if (records != null)
			{
				foreach (string[] line in records.Lines)
				{
					lines.Add(string.Join(delimiter, line.Select(value => Quote(value, ','))));
				}
			}
			File.WriteAllLines(databaseFileName, lines, Encoding.UTF8);
		}

		/// <summary>
		/// Reloads on any difference in last write time, earlier or later. The header-only reload
		/// clears m_Loaded, so the next FindAll parses the rows again.
		/// </summary>
		private void ReloadIfOutdated()
		{
			if (!m_TimeStamp.Equals(new FileInfo(DatabaseFileName).LastWriteTime))
			{
				Load(true);				
			}
		}

		/// <summary>
		/// m_KeepBlank is the requested blank handling; m_LoadedKeepBlank is the setting the cached
		/// rows were actually parsed with.
		/// </summary>
		private bool m_KeepBlank;
		private bool m_LoadedKeepBlank;
		private bool m_Loaded = false;
		/// <summary>
		/// Clears the cached rows and the loaded flag before parsing. The header, delimiter,
		/// separators and timestamp are always refreshed; rows are parsed only when headerOnly is
		/// false.
		/// </summary>
		private void Load(bool headerOnly)
		{
			m_Loaded = false;
			m_Lines = new string[0][];
			using (StreamReader reader = CsvParser.ParseHeadAndTail(DatabaseFileName, out Delimiter, out LineSeparator, out MissingLastSeparator, out m_FieldNames))
			{						
				m_Fields = m_FieldNames.Select(fieldName => new DbField(fieldName)).ToArray();
				m_SortedKeys = new object[m_Fields.Length][];			
				m_TimeStamp = new FileInfo(DatabaseFileName).LastWriteTime;			
				if (!headerOnly)
				{
					m_LoadedKeepBlank = m_KeepBlank;
					m_Lines = CsvParser.Parse(reader, Delimiter, '\"', m_Fields.Length, m_LoadedKeepBlank).Cast<List<string>>().Select(line => line.ToArray()).ToArray();
					m_Loaded = true;
				}
			}			
		}

		private int FieldIndex(string fieldName)
		{
			return FieldIndex(DatabaseFileName, m_FieldNames, fieldName);
		}

		/// <summary>
		/// Matches names with DbValueComparer's options, ignoring case and accents, and returns the
		/// first match; it throws if no name matches.
		/// </summary>
		public static int FieldIndex(string databaseFileName, string[] fieldNames, string fieldName)
		{
			for (int i = 0; i < fieldNames.Length; i++)
			{
				if (string.Compare(fieldNames[i], fieldName, CultureInfo.CurrentCulture, DbValueComparer.ComparisonMode) == 0)
				{
					return i;
				}
			}
			throw new Exception("Database " + databaseFileName + ": Field not found: " + fieldName);
		}

		/// <summary>
		/// Returns a list of all records from the CSV database, limited to the specified fields.
		/// </summary>
		/// <param name="fields">An array of fields for which to return the values. All fields must exist in the database.</param>
		/// <returns>A two-dimensional array of lines and values.</returns>
		public DbRecords FindAll(DbField[] fields, bool keepBlank = false)
		{
			// The cache is reparsed if the file changed, if rows were never loaded, or if they
			// were parsed with a different keepBlank.
			lock (DatabaseFileName)
			{	
				ReloadIfOutdated();
				if (!m_Loaded || m_LoadedKeepBlank != keepBlank)
				{
					m_KeepBlank = keepBlank;
					Load(false);
				}
				// fieldIndexes is lazy, so FieldIndex runs again for each row. With no rows it
				// never runs, and an unknown field name then raises nothing.
				IEnumerable<int> fieldIndexes = fields.Select(field => field.Name).Select(FieldIndex);
				string[][] records = m_Lines.Select(line => {
					// Cells beyond a short row's length come back as "".
					return fieldIndexes.Select(fieldIndex => (fieldIndex < line.Length) ? line[fieldIndex] : "").ToArray();
				}).ToArray();
				return new DbRecords(fields, records);
			}
		}

		/// <summary>
		/// Returns every cached row with an empty field list, parsing them with blank lines kept if
		/// they were not parsed that way already.
		/// </summary>
		public DbRecords FindAll()
		{
			lock (DatabaseFileName)
			{
				ReloadIfOutdated();
				if (!m_Loaded || !m_LoadedKeepBlank)
				{
					m_KeepBlank = true;
					Load(false);
				}
				return new DbRecords(new DbField[] { }, m_Lines);
			}
		}
	}
}
