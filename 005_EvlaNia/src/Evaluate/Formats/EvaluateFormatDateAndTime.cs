/*
 * Renders a DateTime as text by walking a formula of literal text and option codes. Either
 * Evaluate overload stores the date in m_Date before the formula runs, because OptionValue reads
 * it whenever a Date or Time code is reached. OptionValue defers to the base class first and
 * handles this class's own codes only when the base throws NotAStandardOptionException. Date and
 * time codes map to .NET format strings or calendar calculations, formatted with the current
 * culture.
 */
using System;
using System.Linq;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Text;

namespace EvlaNia.Evaluate.Formats
{
	public class EvaluateFormatDateAndTime : EvaluateText
	{
		private EvaluateOption[] m_EvaluateOptions;

		/// <summary>
		/// Set before each evaluation; read for every FmDa and FmTi item.
		/// </summary>
		protected DateTime m_Date;

		public override string Label()
		{
			return "Format Date and Time";
		}

		public override EvaluateOption[] Options()
		{
			return m_EvaluateOptions;
		}

		public EvaluateFormatDateAndTime(string[] normalized = null, SyntaxType syntax = SyntaxType.Text)
			: base(normalized, syntax)
		{
		}

		public Block Evaluate(string[] normalized, DateTime date)
		{
			m_Date = date;
			return Evaluate(EvaluateText.Formula(normalized));
		}

		public Block Evaluate(DateTime date)
		{
			m_Date = date;
			// Menu built once and cached, since Options() only returns the field.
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
			// Beyond the extraction menu's choices this adds system short and long forms, unpadded
			// D and M, weekday names and ISO week numbers.
			return new EvaluateOption[47]
			{
				base.OptionClear,
				base.OptionSeparator,
				new EvaluateOption(tab, "/||/|This is an example.\r\nYou can type in any text you want.", ""),
				new EvaluateOption(tab, "-||-|This is an example.\r\nYou can type in any text you want.", ""),
				new EvaluateOption(tab, ",||,|This is an example.\r\nYou can type in any text you want.", ""),
				new EvaluateOption(tab, ".||.|This is an example.\r\nYou can type in any text you want.", ""),
				new EvaluateOption(tab, "Space|Space||Same value as the space on the keyboard.\r\nThis one is always visible in the dialog box.", "ChSp"),
				base.OptionSeparator,
				new EvaluateOption(tab2, "Short|Date|System Short", "FmDa"),
				new EvaluateOption(tab2, "Long|Date|System Long", "FmDa"),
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
				new EvaluateOption(tab2, "D - Day of month (1 - 28/29/30/31)|Date|D", "FmDa"),
				new EvaluateOption(tab2, "DD - Day of month (01 - 28/29/30/31)|Date|DD", "FmDa"),
				new EvaluateOption(tab2, "DDD - Day of week (Mon - Sun)|Date|DDD", "FmDa"),
				new EvaluateOption(tab2, "DDDD - Day of week (Monday - Sunday)|Date|DDDD", "FmDa"),
				new EvaluateOption(tab2, "M - Month (1 - 12)|Date|M", "FmDa"),
				new EvaluateOption(tab2, "MM - Month (01 - 12)|Date|MM", "FmDa"),
				new EvaluateOption(tab2, "MMM - Month (Jan - Dec)|Date|MMM", "FmDa"),
				new EvaluateOption(tab2, "MMMM - Month (January - December)|Date|MMMM", "FmDa"),
				new EvaluateOption(tab2, "YY - Year (short)|Date|YY", "FmDa"),
				new EvaluateOption(tab2, "YYYY - Year (full)|Date|YYYY", "FmDa"),
				new EvaluateOption(tab2, "W - Week number (1-53)|Date|W", "FmDa"),
				new EvaluateOption(tab2, "WW - Week number (01-53)|Date|WW", "FmDa"),
				base.OptionSeparator,
				new EvaluateOption(tab3, "Short|Time|System Short", "FmTi"),
				new EvaluateOption(tab3, "Long|Time|System Long", "FmTi"),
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

		public override Block OptionValue(string[] parameters, OptionValueMode mode)
		{
			try
			{
				// Standard options are resolved by the base class; the catch below handles only
				// the codes it rejects.
				return base.OptionValue(parameters, mode);
			}
			catch (NotAStandardOptionException)
			{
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
					case "FmDa":
						ValidateParametersDate(parameters);
						break;
					case "FmTi":
						ValidateParametersTime(parameters);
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
					// A character placeholder renders as dashes instead of reading any input.
					case "MkCh":
						text = AnyChar(parameters);
						break;
					case "FmDa":
						text = ConvertDate(parameters[1], m_Date);
						break;
					case "FmTi":
						text = ConvertTime(parameters[1], m_Date);
						break;
					}
					if (text != null)
					{
						return new Block(text);
					}
					break;
				}
				}
			}
			return null;
		}

		protected string AnyChar(string[] parameters)
		{
			if (2 == parameters.Length)
			{
				// The count parameter sets how many, e.g. [MkCh, 3] gives ---; without one a
				// single dash.
				return new string('-', Convert.ToInt32(parameters[1]));
			}
			return "-";
		}

		protected void ValidateParametersDate(string[] parameters)
		{
			// Exactly one format name from this list is accepted, e.g. [FmDa, YYJJJ].
			if (2 != parameters.Length || !new string[19]
			{
				"SystemShort", "SystemLong", "DDMMYYYY", "MMDDYYYY", "YYYYMMDD", "JJJ", "YYJJJ", "D", "DD", "DDD",
				"DDDD", "M", "MM", "MMM", "MMMM", "YY", "YYYY", "W", "WW"
			}.Contains(parameters[1]))
			{
				throw new Exception(parameters[0] + ": Missing or invalid parameter.");
			}
		}

		protected void ValidateParametersTime(string[] parameters)
		{
			if (2 != parameters.Length || !new string[11]
			{
				"SystemShort", "SystemLong", "Hmmss", "HHmmss", "hmmsstt", "hhmmsstt", "HH", "hh", "mm", "ss",
				"tt"
			}.Contains(parameters[1]))
			{
				throw new Exception(parameters[0] + ": Missing or invalid parameter.");
			}
		}

		protected string ConvertDate(string format, DateTime date)
		{
			DateTime dateTime = date;
			// Spaces are removed first, so the menu's System Short reaches the SystemShort case.
			switch (format.Replace(" ", ""))
			{
			case "SystemShort":
				// ToShortDateString and ToString without a provider use the current culture, so
				// names such as MMM and DDDD follow it.
				return dateTime.ToShortDateString();
			case "SystemLong":
				return dateTime.ToLongDateString();
			case "DDMMYYYY":
				return dateTime.ToString("ddMMyyyy");
			case "MMDDYYYY":
				return dateTime.ToString("MMddyyyy");
			case "YYYYMMDD":
				return dateTime.ToString("yyyyMMdd");
			case "JJJ":
				return string.Format("{0:D3}", dateTime.DayOfYear);
			case "YYJJJ":
				// Year modulo 100 goes first, day of year second: 14 February 2024 gives 24045.
				return string.Format("{1:D2}{0:D3}", dateTime.DayOfYear, dateTime.Year % 100);
			case "DD":
				return dateTime.ToString("dd");
			case "DDD":
				return dateTime.ToString("ddd");
			case "DDDD":
				return dateTime.ToString("dddd");
			case "D":
				// Unpadded, unlike DD: day 5 gives 5.
				return dateTime.Day.ToString();
			case "MM":
				return dateTime.ToString("MM");
			case "MMM":
				return dateTime.ToString("MMM");
			case "MMMM":
				return dateTime.ToString("MMMM");
			case "M":
				return dateTime.Month.ToString();
			case "YY":
				return dateTime.ToString("yy");
			case "YYYY":
				return dateTime.ToString("yyyy");
			case "W":
				// ISO 8601 week, so 1 January 2021 gives 53, the last week of 2020.
				return string.Format("{0}", System.Globalization.ISOWeek.GetWeekOfYear(date));
			case "WW":
				return string.Format("{0:D2}", System.Globalization.ISOWeek.GetWeekOfYear(date));
			default:
				throw new Exception("Invalid date format: " + format);
			}
		}

		protected string ConvertTime(string format, DateTime date)
		{
			DateTime dateTime = date;
			// .NET custom specifiers: HH 24-hour, hh 12-hour, mm minutes, tt the AM/PM designator;
			// 13:05:09 as hhmmsstt gives 010509PM under an English culture.
			switch (format.Replace(" ", ""))
			{
			case "SystemShort":
				return dateTime.ToShortTimeString();
			case "SystemLong":
				return dateTime.ToLongTimeString();
			case "Hmmss":
				// The hour is unpadded, so 09:05:00 gives 90500.
				return dateTime.ToString("Hmmss");
			case "HHmmss":
				return dateTime.ToString("HHmmss");
			case "hmmsstt":
				return dateTime.ToString("hmmsstt");
			case "hhmmsstt":
				return dateTime.ToString("hhmmsstt");
			case "HH":
				return dateTime.ToString("HH");
			case "hh":
				return dateTime.ToString("hh");
			case "mm":
				return dateTime.ToString("mm");
			case "ss":
				return dateTime.ToString("ss");
			case "tt":
				return dateTime.ToString("tt");
			default:
				throw new Exception("Invalid date format: " + format);
			}
		}
	}
}
