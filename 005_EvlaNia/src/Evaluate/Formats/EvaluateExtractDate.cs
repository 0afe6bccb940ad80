/*
 * Reads a date and time out of an input string by walking a formula of literal text and option
 * codes, each step working on m_Value at the shared cursor m_ValueIndex. Literal items must match
 * the input ignoring case, and character options skip input. Date and time codes parse digits or
 * names into the day, month, year, day-of-year and time fields. Evaluate(normalized, value, out
 * lastChar) resets that state, runs the formula, fills unset parts from the current date and
 * builds the DateTime. The same options also feed the menu and UiText, where m_Value is not set
 * and nothing is consumed.
 */
using System;
using System.Globalization;
using System.Linq;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Properties;
using EvlaNia.Text;

namespace EvlaNia.Evaluate.Formats
{
	public class EvaluateExtractDate : EvaluateText
	{
		/// <summary>
		/// Menu built on the first Evaluate(int) call and handed out by Options(); null until then.
		/// </summary>
		private EvaluateOption[] m_EvaluateOptions;

		/// <summary>
		/// Cursor into m_Value that every consuming step advances, so option order in the formula
		/// must follow the order of the input.
		/// </summary>
		private int m_ValueIndex;

		private string m_Value;

		/// <summary>
		/// -1 marks a day or month not found in the input; Evaluate then falls back to today's
		/// value.
		/// </summary>
		private int m_Day;

		private int m_Month;

		private int m_Year;

		/// <summary>
		/// Day of year from JJJ, or -1. When set it overrides day, month and time, but any later
		/// DD, MM, MMM, MMMM, YY or YYYY item resets it.
		/// </summary>
		private int m_Julian;

		/// <summary>
		/// Position just past the last digits or name consumed, reported as lastChar; literals and
		/// character skips do not move it.
		/// </summary>
		private int m_LastChar;

		private int m_Hour;

		private int m_Minute;

		private int m_Second;

		/// <summary>
		/// 0 for AM, 1 for PM, as returned by StringIndex on { AM, PM }; read only when m_24 is
		/// false.
		/// </summary>
		private int m_Tt;

		private bool m_24;

		public override string Label()
		{
			return "Extract Date";
		}

		public override EvaluateOption[] Options()
		{
			return m_EvaluateOptions;
		}

		public EvaluateExtractDate(string[] normalized = null, SyntaxType syntax = SyntaxType.Text)
			: base(normalized, syntax)
		{
		}

		public DateTime Evaluate(string[] normalized, string value, out int lastChar)
		{
			try
			{
				// Parse state lives in fields and is reset on each call: year defaults to the
				// current year, time to midnight in 24-hour mode, day and month to unset.
				m_ValueIndex = 0;
				m_Value = value;
				m_Day = -1;
				m_Month = -1;
				m_Year = DateTime.Now.Year;
				m_Julian = -1;
				m_LastChar = -1;
				m_Hour = 0;
				m_Minute = 0;
				m_Second = 0;
				m_Tt = 0;
				m_24 = true;
				// A literal mismatch or unmatched name throws out of here; the finally block still
				// clears the input and sets lastChar.
				Evaluate(EvaluateText.Formula(normalized));
			}
			finally
			{
				m_ValueIndex = 0;
				m_Value = string.Empty;
				// Never negative: if no digits or name were consumed, lastChar is 0.
				lastChar = Math.Max(m_LastChar, 0);
			}
			if (-1 != m_Julian)
			{
				// Example: year 2024 with JJJ 060 gives 1 January plus 59 days, 29 February 2024.
				// Hours, minutes and seconds are not applied on this path.
				return new DateTime(m_Year, 1, 1).AddDays(m_Julian - 1);
			}
			if (!m_24)
			{
				// 12-hour conversion: 12 AM becomes hour 0, 1 PM becomes 13, 12 PM stays 12; other
				// hours keep their value.
				switch (m_Tt)
				{
				case 0:
					if (12 == m_Hour)
					{
						m_Hour -= 12;
					}
					break;
				case 1:
					if (12 > m_Hour)
					{
						m_Hour += 12;
					}
					break;
				}
			}
			if (-1 == m_Month)
			{
				m_Month = DateTime.Now.Month;
			}
			if (-1 == m_Day)
			{
				// Today's day clamped to the month's length, found as the day before the first of
				// the next month; December is handled apart because month 13 is not valid.
				// Example: on the 31st with month 4 parsed, 1 May minus one day gives 30.
				m_Day = Math.Min(DateTime.Now.Day, (12 == m_Month) ? 31 : new DateTime(m_Year, m_Month + 1, 1, m_Hour, m_Minute, m_Second).AddDays(-1.0).Day);
			}
			return new DateTime(m_Year, m_Month, m_Day, m_Hour, m_Minute, m_Second);
		}

		/// <summary>
		/// Builds the option menu once and caches it, since Options() only returns the field, then
		/// evaluates.
		/// </summary>
		public Block Evaluate(int uniqueSignature)
		{
			if (Options() == null)
			{
				m_EvaluateOptions = FinalizeMenu(EvaluateOptions());
			}
			return Evaluate();
		}

		private EvaluateOption[] EvaluateOptions()
		{
			string[] tab = new string[1] { "Separator" };
			string[] tab2 = new string[1] { "Date" };
			string[] tab3 = new string[1] { "Time" };
			// Entries with an empty code hold a ready-made formula, e.g. DD/MM/YYYY expands to
			// three Date items joined by literal slashes; coded entries map to the cases in
			// OptionValue.
			return new EvaluateOption[38]
			{
				base.OptionClear,
				base.OptionSeparator,
				new EvaluateOption(tab, Resources.Evaluate_Menu_Z0001_1Character, "MkCh"),
				new EvaluateOption(tab, "/||/|This is an example.\r\nYou can type in any character you want.", ""),
				new EvaluateOption(tab, "-||-|This is an example.\r\nYou can type in any character you want.", ""),
				new EvaluateOption(tab, ",||,|This is an example.\r\nYou can type in any character you want.", ""),
				new EvaluateOption(tab, ".||.|This is an example.\r\nYou can type in any character you want.", ""),
				new EvaluateOption(tab, "Space|Space||Same value as a space on the keyboard.\r\nThis one is always visible in the dialog box.", "ChSp"),
				base.OptionSeparator,
				new EvaluateOption(tab2, "DDMMYYYY|Date|DDMMYYYY", "FmDa"),
				new EvaluateOption(tab2, "DD/MM/YYYY||{ Date, DD }/{ Date, MM }/{ Date, YYYY }", ""),
				new EvaluateOption(tab2, "DD-MM-YYYY||{ Date, DD }-{ Date, MM }-{ Date, YYYY }", ""),
				new EvaluateOption(tab2, "MMDDYYYY|Date|MMDDYYYY", "FmDa"),
				new EvaluateOption(tab2, "MM/DD/YYYY||{ Date, MM }/{ Date, DD }/{ Date, YYYY }", ""),
				new EvaluateOption(tab2, "MM-DD-YYYY||{ Date, MM }-{ Date, DD }-{ Date, YYYY }", ""),
				new EvaluateOption(tab2, "YYYYMMDD|Date|YYYYMMDD", "FmDa"),
				new EvaluateOption(tab2, "YYYY/MM/DD||{ Date, YYYY }/{ Date, MM }/{ Date, DD }", ""),
				new EvaluateOption(tab2, "YYYY-MM-DD||{ Date, YYYY }-{ Date, MM }-{ Date, DD }", ""),
				base.OptionSeparator,
				new EvaluateOption(tab2, "JJJ - Julian day of year (001 - 365/366)|Date|JJJ", "FmDa"),
				new EvaluateOption(tab2, "YYJJJ - Julian date|Date|YYJJJ", "FmDa"),
				new EvaluateOption(tab2, "DD - Day of month (01 - 28/29/30/31)|Date|DD", "FmDa"),
				new EvaluateOption(tab2, "MM - Month (01 - 12)|Date|MM", "FmDa"),
				new EvaluateOption(tab2, "MMM - Month (Jan - Dec)|Date|MMM", "FmDa"),
				new EvaluateOption(tab2, "MMMM - Month (January - December)|Date|MMMM", "FmDa"),
				new EvaluateOption(tab2, "YY - Year (short)|Date|YY", "FmDa"),
				new EvaluateOption(tab2, "YYYY - Year (full)|Date|YYYY", "FmDa"),
				base.OptionSeparator,
				new EvaluateOption(tab3, "HHmmss - Time (24-hour format)|Time|HHmmss", "FmTi"),
				new EvaluateOption(tab3, "HH:mm:ss - Time (24-hour format)||{ Time, HH }:{ Time, mm }:{ Time, ss }", ""),
				new EvaluateOption(tab3, "hhmmsstt - Time (12-hour format)|Time|hhmmsstt", "FmTi"),
				new EvaluateOption(tab3, "hh:mm:ss tt - Time (12-hour format)||{ Time, hh }:{ Time, mm }:{ Time, ss } { Time, tt }", ""),
				base.OptionSeparator,
				new EvaluateOption(tab3, "HH - Hour (24-hour format)|Time|HH", "FmTi"),
				new EvaluateOption(tab3, "hh - Hour (12-hour format)|Time|hh", "FmTi"),
				new EvaluateOption(tab3, "mm - Minute|Time|mm", "FmTi"),
				new EvaluateOption(tab3, "ss - Second|Time|ss", "FmTi"),
				new EvaluateOption(tab3, "tt - AM/PM|Time|tt", "FmTi")
			};
		}

		/// <summary>
		/// Builds a preview of the formula. Items alternate between literal text and option codes,
		/// starting with literal text, which is why isLiteral toggles on every item. Each character
		/// placeholder is shown as "?".
		/// </summary>
		public string UiText(string[] format)
		{
			string text = string.Empty;
			bool isLiteral = true;
			foreach (string[] item in EvaluateText.Formula(format))
			{
				if (isLiteral)
				{
					text += item[0];
				}
				else
				{
					switch (item[0])
					{
					case "MkCh":
						text += "?";
						break;
					// A space option previews as one space whatever its count parameter.
					case "ChSp":
						text += " ";
						break;
					case "FmDa":
						// Date and time items preview as their format token, e.g. DD or HHmmss.
						text += item[1];
						break;
					case "FmTi":
						text += item[1];
						break;
					}
				}
				isLiteral = !isLiteral;
			}
			return text;
		}

		public override Block OptionValue(string[] parameters, OptionValueMode mode)
		{
			// Dispatches on the mode: localizing and validating parameters, parsing in Evaluate
			// and Validate, matching literal text in EvaluateConstant; other modes and unmatched
			// codes return null.
			switch (mode)
			{
			case OptionValueMode.LocalizeParameters:
			{
				switch (parameters[0])
				{
				case "FmDa":
					LocalizeParametersDate(parameters);
					break;
				case "FmTi":
					LocalizeParametersTime(parameters);
					break;
				}
				break;
			}
			case OptionValueMode.ValidateParameters:
			{
				switch (parameters[0])
				{
				case "ChSp":
					// Space count checked against 0 to 100, character-skip count against 1 to
					// 9999.
					EvaluateText.ValidateParameters0To1Int32(parameters, 0, 100);
					break;
				case "MkCh":
					EvaluateText.ValidateParameters0To1Int32(parameters, 1, 9999);
					break;
				case "FmDa":
					ValidateParametersDate(parameters);
					break;
				case "FmTi":
					EvaluateText.ValidateParametersTime(parameters);
					break;
				default:
					EvaluateText.ValidateParametersNone(parameters);
					break;
				}
				break;
			}
			case OptionValueMode.Evaluate:
			case OptionValueMode.Validate:
			{
				string text = null;
				switch (parameters[0])
				{
				case "ChSp":
					// Spaces are counted, not compared: the cursor moves by the rendered space
					// count whatever characters sit there.
					text = EvaluateText.Spaces(parameters);
					m_ValueIndex += text.Length;
					break;
				case "MkCh":
					// Skips exactly one input character, whatever it is.
					m_ValueIndex++;
					text = "";
					break;
				case "FmDa":
					// Parsing happens as a side effect; ConvertDate and ConvertTime return an
					// empty string, so the block carries no text.
					text = ConvertDate(parameters[1]);
					break;
				case "FmTi":
					text = ConvertTime(parameters[1]);
					break;
				}
				if (text != null)
				{
					return new Block(text);
				}
				break;
			}
			case OptionValueMode.EvaluateConstant:
			{
				string text = parameters[0];
				if (m_Value != null)
				{
					// Input ended before the literal: an empty block is returned instead of
					// failing, so trailing literals may be missing from the input.
					if (m_Value.Length < m_ValueIndex + text.Length)
					{
						return new Block();
					}
					// Ordinal comparison ignoring case; a mismatch throws and aborts the whole
					// extraction.
					if (string.Compare(m_Value.Substring(m_ValueIndex, text.Length), text, StringComparison.OrdinalIgnoreCase) != 0)
					{
						throw new Exception();
					}
					m_ValueIndex += text.Length;
				}
				return new Block(text);
			}
			}
			return null;
		}

		protected void ValidateParametersDate(string[] parameters)
		{
			// Needs the code plus exactly one format name from this list, e.g. [FmDa, DD].
			if (2 != parameters.Length || !new string[11]
			{
				"DDMMYYYY", "MMDDYYYY", "YYYYMMDD", "JJJ", "YYJJJ", "DD", "MM", "MMM", "MMMM", "YY",
				"YYYY"
			}.Contains(parameters[1]))
			{
				throw new Exception(parameters[0] + ": Missing or invalid parameter.");
			}
		}

		protected string ConvertDate(string format)
		{
			// Composite formats recurse into their parts in order, so 31122024 read as DDMMYYYY
			// fills day 31, month 12, year 2024.
			switch (format)
			{
			case "DDMMYYYY":
				ConvertDate("DD");
				ConvertDate("MM");
				ConvertDate("YYYY");
				break;
			case "MMDDYYYY":
				ConvertDate("MM");
				ConvertDate("DD");
				ConvertDate("YYYY");
				break;
			case "YYYYMMDD":
				ConvertDate("YYYY");
				ConvertDate("MM");
				ConvertDate("DD");
				break;
			case "JJJ":
				// Requires exactly three digits, e.g. 060.
				m_Julian = IntValue(3, 3);
				break;
			case "YYJJJ":
				ConvertDate("YY");
				ConvertDate("JJJ");
				break;
			case "DD":
				m_Day = IntValue(1, 2);
				// Resetting m_Julian lets an explicit day, month or year override an earlier JJJ;
				// YYJJJ reads YY before JJJ so its day of year survives.
				m_Julian = -1;
				break;
			case "MM":
				m_Month = IntValue(1, 2);
				m_Julian = -1;
				break;
			case "MMM":
				m_Month = ShortMonth();
				m_Julian = -1;
				break;
			case "MMMM":
				m_Month = LongMonth();
				m_Julian = -1;
				break;
			case "YY":
				m_Year = WithCentury(IntValue(2, 2));
				m_Julian = -1;
				break;
			case "YYYY":
				m_Year = IntValue(4, 4);
				// With fewer than four digits IntValue returns 0 without moving the cursor, so a
				// two-digit year is tried instead and widened by WithCentury.
				if (m_Year == 0)
				{
					m_Year = WithCentury(IntValue(2, 2));
				}
				m_Julian = -1;
				break;
			default:
				throw new Exception("Invalid date format: " + format);
			}
			return "";
		}

		protected string ConvertTime(string format)
		{
			switch (format)
			{
			case "HHmmss":
				ConvertTime("HH");
				ConvertTime("mm");
				ConvertTime("ss");
				break;
			case "hhmmsstt":
				ConvertTime("hh");
				ConvertTime("mm");
				ConvertTime("ss");
				ConvertTime("tt");
				break;
			case "HH":
				m_Hour = IntValue(1, 2);
				m_24 = true;
				break;
			case "hh":
				m_Hour = IntValue(1, 2);
				m_24 = false;
				break;
			case "mm":
				m_Minute = IntValue(1, 2);
				break;
			case "ss":
				m_Second = IntValue(1, 2);
				break;
			case "tt":
				// Switching to 12-hour mode here makes Evaluate adjust the hour from m_Tt.
				m_Tt = StringIndex(new string[2] { "AM", "PM" });
				m_24 = false;
				break;
			default:
				throw new Exception("Invalid time format: " + format);
			}
			return "";
		}

		private int IntValue(int minLength, int maxLength)
		{
			// Without input (menu or preview) nothing is parsed.
			if (m_Value == null)
			{
				return 0;
			}
			int digitCount = 0;
			// Greedy: reads up to maxLength consecutive digits. With (1, 2), input 7/3 yields 7
			// and moves one place; 123 yields 12 and leaves 3.
			while (digitCount < maxLength && m_ValueIndex + digitCount < m_Value.Length && char.IsDigit(m_Value[m_ValueIndex + digitCount]))
			{
				digitCount++;
			}
			if (minLength > digitCount)
			{
				// Too few digits: returns 0 and leaves the cursor and m_LastChar unchanged.
				return 0;
			}
			int result = Math.Abs(Convert.ToInt32(m_Value.Substring(m_ValueIndex, digitCount)));
			m_ValueIndex += digitCount;
			m_LastChar = m_ValueIndex;
			return result;
		}

		private int ShortMonth()
		{
			if (m_Value == null)
			{
				return 0;
			}
			// Invariant-culture English abbreviations, so jan matches and the result is 1 to 12;
			// the search stops at 12 entries because the framework's array has a 13th.
			return 1 + StringIndex(new DateTimeFormatInfo().AbbreviatedMonthNames, 12);
		}

		private int LongMonth()
		{
			if (m_Value == null)
			{
				return 0;
			}
			return 1 + StringIndex(new DateTimeFormatInfo().MonthNames, 12);
		}

		private int StringIndex(string[] names, int maxCount = -1)
		{
			if (m_Value == null)
			{
				return 0;
			}
			if (-1 == maxCount)
			{
				maxCount = names.Length;
			}
			// The first name that prefixes the remaining input wins, compared ignoring case, so
			// order in names matters; the cursor then moves past it.
			for (int i = 0; i < maxCount && i < names.Length; i++)
			{
				string name = names[i];
				string rest = m_Value.Substring(m_ValueIndex);
				if (name.Length <= rest.Length && string.Compare(name, rest.Substring(0, name.Length), StringComparison.OrdinalIgnoreCase) == 0)
				{
					m_ValueIndex += name.Length;
					m_LastChar = m_ValueIndex;
					return i;
				}
			}
			// No name matched: throws, aborting the extraction.
			throw new Exception();
		}

		private static int WithCentury(int year)
		{
			// Expands the year with the invariant culture calendar's two-digit-year rule.
			return new DateTimeFormatInfo().Calendar.ToFourDigitYear(year);
		}
	}
}
