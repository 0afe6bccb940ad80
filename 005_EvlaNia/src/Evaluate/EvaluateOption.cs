/*
 * Describes one evaluation menu option, or a separator, by splitting a pipe-delimited option
 * string into display text, value name, parameters and tooltip. The parameterless constructor
 * builds a separator with an empty menu path. A serializable exception type for non-standard
 * options is declared alongside.
 */
using System;
using System.Runtime.Serialization;

namespace EvlaNia.Evaluate
{
	[Serializable]
	internal class NotAStandardOptionException : Exception
	{
		protected NotAStandardOptionException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public NotAStandardOptionException() { }
	}

	public class EvaluateOption
	{
		public bool Separator;
		public string[] Menu;
		public string Text;
		public string ValueName; // Value name, such as $Amount or someName
		public string ValueNameLower; // The value name, lower cased and without spaces, such as $amount or somename
		public string Parameters;
		public string ToolTip;
		public string Tag;

		public EvaluateOption() : this(true)
		{
		}

		public EvaluateOption(string[] menu, string option = "", string tag = "") : this(false, menu, option, tag)
		{
		}

		public EvaluateOption(bool separator, string[] menu = null, string option = "", string tag = "")
		{
			Separator = separator;
			Menu = menu ?? new string[0];
			// Appending four pipes ensures at least five parts, so indexes 0 to 3 always exist:
			// "Total|$Amount" gives Total, $Amount, "", "", and fields past the fourth are
			// ignored.
			string[] textName = (option + "||||").Split('|');
			Text = textName[0];
			ValueName = textName[1];
			ValueNameLower = ValueName.ToLower().Replace(" ", "");
			Parameters = textName[2];
			ToolTip = textName[3];
			Tag = tag;
		}
	}
}
