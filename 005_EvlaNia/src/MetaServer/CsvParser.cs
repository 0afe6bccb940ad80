/*
 * Reads delimited text files: one method inspects a file to find its field delimiter, line
 * separator and whether it ends without a line break, and two character-by-character state
 * machines turn a StreamReader into rows of fields, either as strings or as CsvValue items.
 * ParseHeadAndTail ties these together by inspecting the file, opening its own reader, consuming
 * only the first row as field names and handing back that reader for the remaining rows. Both
 * parsers handle quoted fields, doubled qualifiers, leading whitespace and a leading '=' sign, and
 * produce rows lazily.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;

namespace EvlaNia.MetaServer
{
	/// <summary>
	/// A very simple CSV parser; not very robust, but fast and simple
	/// </summary>
	public static class CsvParser
	{
		/// <summary>
		/// The returned reader is positioned just past the header row and belongs to the caller,
		/// who must dispose it. It can be passed to Parse or ParseEx with the returned delimiter to
		/// read the data rows.
		/// </summary>
		public static StreamReader ParseHeadAndTail(string fileName, out char delimiter, out string lineSeparator, out bool missingLastSeparator, out string[] fieldNames, char qualifier = '"')
		{
			Delimiter(fileName, out delimiter, out lineSeparator, out missingLastSeparator);
			// A second reader is needed because Delimiter(fileName) opens and closes its own
			// readers.
			StreamReader reader = new StreamReader(fileName);
			// HeadAndTail pulls only the first parsed row; on an empty file the enumerator's
			// Current is default, so an empty header is used in that case.
			fieldNames = (Parse(reader, delimiter, qualifier).HeadAndTail().Item1 ?? new string[0]).ToArray();
			return reader;
		}

		/// <summary>
		/// Only the first physical line is inspected, and it is not quote-aware, so a line break
		/// inside a quoted header name ends the sample. The separator is built from the break
		/// characters seen: "\r\n" gives "\r\n", a lone "\n" gives "\n" and a lone "\r" gives "\r".
		/// If the file has no break at all, "\r\n" is assumed.
		/// </summary>
		public static void Delimiter(string fileName, out char delimiter, out string lineSeparator, out bool missingLastSeparator)
		{
			lineSeparator = string.Empty;
			StringBuilder header = new StringBuilder();
			using (StreamReader reader = new StreamReader(fileName))
			{
				while (-1 != reader.Peek())
				{
					char value = (char)reader.Read();
					if ('\r' == value)
					{
						lineSeparator = "\r";
						continue;
					}
					if ('\n' == value)
					{
						lineSeparator += "\n";
						continue;
					}
					// The first non-break character after a separator marks the start of the
					// second line, so scanning stops there.
					if (0 < lineSeparator.Length)
					{
						break;
					}
					header.Append(value);
				}
			}
			delimiter = Delimiter(header.ToString());
			if (string.IsNullOrEmpty(lineSeparator))
			{
				lineSeparator = "\r\n";
			}
			missingLastSeparator = true;
			using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				using (BinaryReader reader = new BinaryReader(stream))
				{
					// Files of zero or one byte keep missingLastSeparator true. Otherwise the last
					// raw byte is checked for CR (13) or LF (10).
					if (1 < reader.BaseStream.Length)
					{
						reader.BaseStream.Seek(-1, SeekOrigin.End);
						byte lastByte = reader.ReadByte();
						missingLastSeparator = (13 != lastByte) && (10 != lastByte);
					}
				}
			}
		}

		/// <summary>
		/// Returns the first ',' or ';' found outside double quotes, and ',' if neither occurs. For
		/// example, "a;b",c gives ',' because the ';' is quoted. The quote character is fixed here
		/// and does not follow the parser's qualifier.
		/// </summary>
		public static char Delimiter(string header)
		{
			bool inQuote = false;
			for (int i = 0; i < header.Length; i++)
			{
				char value = header[i];
				if (inQuote)
				{
					if ('\"' == value)
					{
						// A doubled quote inside quotes is an escaped quote, so it is skipped and
						// the field stays quoted.
						if (i + 1 < header.Length && '\"' == header[i + 1])
						{							
							i++;							
						}
						else
						{						
							inQuote = false;
						}
					}
					continue;
				}
				if ('\"' == value)
				{
					inQuote = true;
					continue;
				}
				if (',' == value || ';' == value)
				{
					return value;
				}
			}
			return ',';
		}

		/// <summary>
		/// Each yielded list is a new instance, so callers can keep earlier rows. Fields before the
		/// line's last non-empty one are kept, but trailing empty fields are dropped. Lines with no
		/// remaining fields are not yielded, even with keepBlank.
		/// </summary>
		public static IEnumerable<IList<string>> Parse(StreamReader reader, char delimiter, char qualifier, int fieldCount = -1, bool keepBlank = false)
		{
			bool inQuote = false;
			List<string> line = new List<string>();
			StringBuilder value = new StringBuilder();
			bool hasValue = false;
			while (-1 != reader.Peek())
			{
				char nextCharacter = (char)reader.Read();
				if (('\n' == nextCharacter) || ('\r' == nextCharacter))
				{
					// CRLF is consumed as one break, so it never produces an extra empty row.
					if (('\r' == nextCharacter) && ('\n' == (char)reader.Peek()))
					{
						reader.Read();
					}
					// A break inside quotes becomes part of the value: CR is kept only for a CR or
					// CRLF break, and "\n" is always added.
					if (inQuote)
					{
						if ('\r' == nextCharacter)
						{
							value.Append('\r');
						}							
						value.Append('\n');
						continue;
					}
					if ((0 < line.Count || 0 < value.Length) || keepBlank)
					{
						line.Add(value.ToString());
						value.Clear();
						hasValue = false;
					}
					if (0 < line.Count)
					{
						// Only return fields until the last non-empty field.
						for (int i = line.Count - 1; 0 <= i; i--)
						{
							if (!string.IsNullOrEmpty(line[i]))
							{
								break;
							}
							line.RemoveAt(i);
						}
						yield return line;
					}
					line = new List<string>();
					continue;
				}
				else
				{
					if (0 == value.Length && !inQuote)
					{
						// A leading '=' is dropped, so ="007" reads as 007.
						if ('=' == nextCharacter)
						{
							continue;
						}
						
						// At the start of a value, skip whitespace until we find a
						// qualifier.
						if (qualifier == nextCharacter)
						{
							inQuote = true;
							hasValue = true;
							continue;
						}
						
						if (delimiter == nextCharacter)
						{
							line.Add(value.ToString());
							value.Clear();
							hasValue = true;
							continue;
						}
						
						// Leading whitespace is skipped, but whitespace inside or after a value is
						// kept.
						if (char.IsWhiteSpace(nextCharacter))
						{
							continue;
						}
					}
					
					if (delimiter == nextCharacter)
					{
						if (inQuote)
						{
							value.Append(delimiter);
						}
						else
						{
							line.Add(value.ToString());
							value.Clear();
							hasValue = true;
						}
						continue;
					}
					if (qualifier == nextCharacter)
					{
						if (inQuote)
						{
							// Inside quotes, a doubled qualifier yields one literal qualifier, and
							// a single qualifier closes the quote. Any text that follows before
							// the delimiter is appended, so "a"b reads as ab.
							if (qualifier == (char)reader.Peek())
							{
								reader.Read();
								value.Append(qualifier);
								continue;
							}
							inQuote = false;
							continue;
						}

						// Treat quotes as regular text.						
						value.Append(nextCharacter);
						continue;
					}
					value.Append(nextCharacter);
				}
			}
			// At end of input, no trailing fields are removed. hasValue keeps a final empty quoted
			// field, so a file holding just "" yields one row containing one empty string.
			if ((0 < line.Count || 0 < value.Length) || hasValue || keepBlank)
			{
				line.Add(value.ToString());
			}
			if (0 < line.Count)
			{
				yield return line;
			}
		}

		/// <summary>
		/// Unlike Parse, every line break closes a field and yields a row, so a blank line yields a
		/// row with one empty value. No trailing fields are removed. When fieldCount is positive,
		/// shorter rows are padded with CsvValue() up to that count.
		/// </summary>
		public static IEnumerable<IList<CsvValue>> ParseEx(StreamReader reader, char delimiter, char qualifier, int fieldCount = -1)
		{
			bool inQuote = false;
			List<CsvValue> line = new List<CsvValue>();
			StringBuilder value = new StringBuilder();
			bool hasValue = false;
			bool hasEqualSign = false;
			while (-1 != reader.Peek())
			{
				char nextCharacter = (char)reader.Read();
				if (('\n' == nextCharacter) || ('\r' == nextCharacter))
				{
					if (('\r' == nextCharacter) && ('\n' == (char)reader.Peek()))
					{
						reader.Read();
					}
					if (inQuote)
					{
						if ('\r' == nextCharacter)
						{
							value.Append('\r');
						}							
						value.Append('\n');
						continue;
					}
					// The '=' flag seen at the start of this field is passed to CsvValue and reset
					// for the next field.
					line.Add(new CsvValue(value, hasEqualSign));
					hasEqualSign = false;
					value.Clear();
					hasValue = false;
					if (0 < line.Count)
					{
						if (0 < fieldCount)
						{
							// Extend line to the desired field count by adding
							// empty values			
							for (int i = line.Count; i < fieldCount; i++)
							{
								line.Add(new CsvValue());
							}
						}
						yield return line;
					}
					// The next row is a new list whose capacity is the previous row's length.
					line = new List<CsvValue>(line.Count);
					continue;
				}
				else
				{
					if (0 == value.Length && !inQuote)
					{
						// The '=' is recorded rather than dropped; a later non-qualifier character
						// at field start clears the flag again.
						if ('=' == nextCharacter)
						{
							hasEqualSign = true;
							continue;
						}
						
						// At the start of a value, skip whitespace until we find a
						// qualifier.
						if (qualifier == nextCharacter)
						{
							inQuote = true;
							hasValue = true;
							continue;
						}
						hasEqualSign = false;
						if (delimiter == nextCharacter)
						{
							// An empty field closed by a delimiter is added as CsvValue() rather
							// than from the buffer.
							line.Add(new CsvValue());
							value.Clear();
							hasValue = false;
							continue;
						}
						if (char.IsWhiteSpace(nextCharacter))
						{
							continue;
						}
					}
					
					if (delimiter == nextCharacter)
					{
						if (inQuote)
						{
							value.Append(delimiter);
						}
						else
						{
							line.Add(new CsvValue(value, hasEqualSign));
							hasEqualSign = false;
							value.Clear();
							hasValue = false;
						}
						continue;
					}
					if (qualifier == nextCharacter)
					{
						if (inQuote)
						{
							if (qualifier == (char)reader.Peek())
							{
								reader.Read();
								value.Append(qualifier);
								continue;
							}
							inQuote = false;
							continue;
						}

						// Treat quotes as regular text.						
						value.Append(nextCharacter);
						continue;
					}
					value.Append(nextCharacter);
				}
			}
			if ((0 < line.Count || 0 < value.Length) || hasValue)
			{
				line.Add(new CsvValue(value, false));
			}
			if (0 < line.Count)
			{
				if (0 < fieldCount)
				{
					// Extend line to the desired field count by adding
					// empty values			
					for (int i = line.Count; i < fieldCount; i++)
					{
						line.Add(new CsvValue());
					}
				}
				yield return line;
			}
		}

		/// <summary>
		/// Splits the source sequence into its first element and its tail.
		/// </summary>
		/// <returns>A 2-tuple of the first element and an empty sequence if the source was empty; otherwise, a 2-tuple of the first element and its tail.</returns>
		private static Tuple<T, IEnumerable<T>> HeadAndTail<T>(this IEnumerable<T> source)
		{
			// The enumerator is advanced once without checking the result. On an empty source,
			// Current holds the default value, which is null for reference types such as rows.
			if (source == null) throw new ArgumentNullException("source");
			IEnumerator<T> enumerator = source.GetEnumerator();
			enumerator.MoveNext();
			// The tail shares the same enumerator, so enumerating it continues after the head and
			// can only be done once.
			return Tuple.Create(enumerator.Current, EnumerateTail(enumerator));
		}

		private static IEnumerable<T> EnumerateTail<T>(IEnumerator<T> enumerator)
		{
			while (enumerator.MoveNext())
				yield return enumerator.Current;
		}
	}
}
