/*
 * Reformats the text of one document field as a plain number or as currency. Apply passes the
 * field's Block to the static Format, which walks every word group, parses its text into a decimal
 * with ToDecimal, renders it with the chosen pattern and rebuilds the lines, dropping groups that
 * fail and, optionally, lines left empty. The public fields hold the rule's settings; Serialize
 * writes them in a fixed order that Deserialize reads back, and Setup passes this instance to a
 * setup dialog.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Activation;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using ISerializable = MiroNor.ISerializable;

namespace EvlaNia.Actions.Extract.Format.Number
{
	public class ExtractRuleFormatNumber : IExtractRule, ISerializable
	{
		/// <summary>
		/// Serialize writes this first; Deserialize accepts 0 and this value and throws for any
		/// other.
		/// </summary>
		public const int FILE_VERSION = 1;

		#region Constructors

		public ExtractRuleFormatNumber()
		{
			Enabled = true;
			Description = string.Empty;
		}

		#endregion

		#region Member variables

		public enum NumberFormat
		{
			Number,
			Currency
		}

		public Guid FieldId;
		public bool BothSeparators = true;
		public int MinimumDecimals = 2;
		public int MaximumDecimals = 2;
		public NumberFormat OutputFormat = NumberFormat.Currency;
		/// <summary>
		/// A new CultureInfo yields a writable copy of the current formats, so the currency dialog
		/// can assign to it.
		/// </summary>
		public NumberFormatInfo CurrencyFormat = new CultureInfo(CultureInfo.CurrentCulture.Name).NumberFormat;
		public string DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
		public int Decimals = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits;
		public string GroupSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
		public bool LeadingZeros;
		public int Length = 8;
		public string Example = "123456" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "789";
		public bool RemoveEmptyLines = true;

		#endregion

		#region IExtractRule Members

		public Guid TypeId
		{
			get
			{
				return new Guid("{24AC3854-32C3-4565-99CC-259A14B62455}");
			}
		}

		public string Label
		{
			get
			{
				return "Format Number";
			}
		}

		public override string ToString()
		{
			return Label;
		}

		public string Category
		{
			get
			{
				return "Format Rule";
			}
		}

		public bool Enabled { get; set; }

		public string Description { get; set; }

		public string Settings(Field[] fields)
		{
			return Field.IdToLabel(fields, FieldId, "Field not found");
		}

		#endregion

		#region Serial format

		public ISerializable Deserialize(TextDeserializer reader)
		{
			int fileVersion = reader.ReadInt32();
			switch (fileVersion)
			{
				// Version 0 has no RemoveEmptyLines entry, so such rules keep its default of true.
				case 0:
					return new ExtractRuleFormatNumber
					{
						Enabled = reader.ReadBoolean(),
						Description = reader.ReadString(),
						FieldId = reader.ReadGuid(),
						BothSeparators = reader.ReadBoolean(),
						MinimumDecimals = reader.ReadInt32(),
						MaximumDecimals = reader.ReadInt32(),
						OutputFormat = (NumberFormat)reader.ReadInt32(),
						CurrencyFormat = reader.ReadNumberFormat(),
						DecimalSeparator = reader.ReadString(),
						Decimals = reader.ReadInt32(),
						GroupSeparator = reader.ReadString(),
						LeadingZeros = reader.ReadBoolean(),
						Length = reader.ReadInt32(),
						Example = reader.ReadString()
					};
				case FILE_VERSION:
					return new ExtractRuleFormatNumber
					{
						Enabled = reader.ReadBoolean(),
						Description = reader.ReadString(),
						FieldId = reader.ReadGuid(),
						BothSeparators = reader.ReadBoolean(),
						MinimumDecimals = reader.ReadInt32(),
						MaximumDecimals = reader.ReadInt32(),
						OutputFormat = (NumberFormat)reader.ReadInt32(),
						CurrencyFormat = reader.ReadNumberFormat(),
						DecimalSeparator = reader.ReadString(),
						Decimals = reader.ReadInt32(),
						GroupSeparator = reader.ReadString(),
						LeadingZeros = reader.ReadBoolean(),
						Length = reader.ReadInt32(),
						Example = reader.ReadString(),
						RemoveEmptyLines = reader.ReadBoolean()
					};
				default:
					throw new DeserializeException(GetType(), fileVersion);
			}
		}

		public void Serialize(TextSerializer writer)
		{
			writer.Write(FILE_VERSION);
			writer.Write(Enabled);
			writer.Write(Description);
			writer.Write(FieldId);
			writer.Write(BothSeparators);
			writer.Write(MinimumDecimals);
			writer.Write(MaximumDecimals);
			writer.Write((int)OutputFormat);
			writer.Write(CurrencyFormat);
			writer.Write(DecimalSeparator);
			writer.Write(Decimals);
			writer.Write(GroupSeparator);
			writer.Write(LeadingZeros);
			writer.Write(Length);
			writer.Write(Example);
			writer.Write(RemoveEmptyLines);
		}

		#endregion

		#region Setup

		public bool Setup(AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex)
		{
			using (ExtractRuleFormatNumberSetupDialog setup = new ExtractRuleFormatNumberSetupDialog(appSettings, this, ruleNumber, serverInfo, fields))
			{
				// True only when the dialog closes with OK.
				return DialogResult.OK == setup.ShowDialog(parent);
			}
		}

		#endregion

		#region Apply

		public void Apply(Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document)
		{
			#region Format

			Format(document.FieldValues.GetValue(FieldId).Value, BothSeparators, OutputFormat, CurrencyFormat, DecimalSeparator,
				   Decimals, GroupSeparator, LeadingZeros, Length, RemoveEmptyLines);

			#endregion
		}

		#endregion

		#region Format

		public static bool Format(Block value, bool bothSeparators, NumberFormat outputFormat, NumberFormatInfo currencyFormat, string decimalSeparator, int decimals, string groupSeparator, bool leadingZeros, int length, bool removeEmptyLines)
		{
			bool success = true;
			// The separator ToDecimal splits on when bothSeparators is false: the currency decimal
			// symbol for currency output, otherwise the configured number separator.
			string sourceDecimalSeparator = NumberFormat.Currency == outputFormat ? currencyFormat.CurrencyDecimalSeparator : decimalSeparator;

			Block block = new Block();
			foreach (Line line in value.Lines)
			{
				Line newLine = new Line();
				foreach (WordGroup wordGroup in line.WordGroups)
				{
					try
					{
						string strValue = Format(wordGroup.Text(""), bothSeparators, sourceDecimalSeparator, outputFormat,
												 currencyFormat, decimalSeparator, decimals, groupSeparator, leadingZeros, length);
						wordGroup.SetText(strValue);
						newLine.AddWordGroup(wordGroup);
					}
					catch
					{
						// A word group that fails is left out of the new line and the call returns
						// false, but the remaining groups are still formatted.
						success = false;
					}
				}
				// With removeEmptyLines off, a line whose groups all failed stays as an empty
				// line.
				if (!removeEmptyLines || 0 < newLine.WordGroupCount)
				{
					block.AddLine(newLine);
				}
			}
			// The caller's Block is changed in place by swapping in the rebuilt lines.
			value.Lines = block.Lines;
			return success;
		}

		private static string Format(string strValue, bool bothSeparators, string sourceDecimalSeparator, NumberFormat outputFormat, NumberFormatInfo currencyFormat, string decimalSeparator, int decimals, string groupSeparator, bool leadingZeros, int length)
		{
			decimal value = ToDecimal(strValue, bothSeparators, sourceDecimalSeparator);
			switch (outputFormat)
			{
				case NumberFormat.Number:
					CultureInfo cultureNumber = new CultureInfo(CultureInfo.CurrentCulture.Name);
					cultureNumber.NumberFormat.NumberDecimalSeparator = decimalSeparator;
					cultureNumber.NumberFormat.NumberGroupSeparator = groupSeparator;
					// In this custom format ',' and '.' stand for the group and decimal separators
					// set above. With leading zeros and no group separator, length 8 keeps the
					// last 8 of 20 zeros; with one, 8 + (8 - 1) / 3 = 10 characters are kept,
					// giving 00,000,000. Without leading zeros, values under 10 get "0" and others
					// "0,0", which turns on grouping. Lengths above 20 make Substring throw.
					string format = leadingZeros
										? (0 == groupSeparator.Length
											? "00000000000000000000".Substring(20 - length)
											: "00,000,000,000,000,000,000".Substring(26 - (length + ((length - 1) / 3))))
										: (value < new decimal(10) ? "0" : "0,0");
					if (0 < decimals)
					{
						// Decimals of 2 appends ".00"; the string has nine zeros, so values above
						// 9 throw.
						format += ".000000000".Substring(0, decimals + 1);
					}
					return value.ToString(format, cultureNumber);
				case NumberFormat.Currency:
					CultureInfo cultureCurrency = new CultureInfo(CultureInfo.CurrentCulture.Name);
					// The "C" format takes symbol, digits, separators and both patterns from
					// currencyFormat.
					cultureCurrency.NumberFormat = currencyFormat;
					return value.ToString("C", cultureCurrency);
				default:
					throw new ArgumentException("Unexpected output format:" + outputFormat);
			}
		}

		private static decimal ToDecimal(string value, bool bothSeparators, string decimalSeparator)
		{
			try
			{
				// Find last decimal separator
				int pos = bothSeparators ? value.LastIndexOfAny(new[] { ',', '.' }) : value.LastIndexOf(decimalSeparator, StringComparison.CurrentCultureIgnoreCase);

				// Ignore separator on very end
				if (value.Length - 1 == pos)
				{
					// A trailing separator, as in "12.", does not count as a decimal point, and
					// the whole string is cleaned as an integer.
					pos = -1;
				}

				// Remove all but numbers and decimals
				CultureInfo culture = new CultureInfo(CultureInfo.CurrentCulture.Name);
				// With bothSeparators, "1.234,56" splits at the last ',': the left side keeps only
				// digits, minus signs and spaces, giving 1234, the right side gives 56, and they
				// are joined with the current culture's decimal separator for parsing. The last
				// separator always counts as decimal, so "1,234" reads as 1.234.
				value = (-1 == pos
							? Regex.Replace(value, @"[^-0-9 ]", string.Empty)
							: Regex.Replace(value.Substring(0, pos), @"[^-0-9 ]", string.Empty) + culture.NumberFormat.NumberDecimalSeparator + Regex.Replace(value.Substring(pos + 1), @"[^0-9 ]", string.Empty)).Trim();

				// Find last negative sign
				int negative = value.LastIndexOf('-');
				if (-1 != negative)
				{
					// Text before the last minus is dropped: "USD -45.00" cleans to " -45.00", is
					// trimmed to "-45.00" and parses as -45; "12-34" becomes -34.
					value = value.Substring(negative);
				}

				// Convert to value
				return Convert.ToDecimal(value, culture);
			}
			catch
			{
				// The message shows value as it stands when the failure occurs, which may already
				// be the cleaned string.
				throw new Exception("Invalid number: " + value);
			}
		}

		#endregion
	}
}
