/*
 * Formats a text value through a mask formula: Evaluate(normalized, hAlignment, value) parses the
 * formula and delegates rendering to EvaluateMaskText. The class itself supplies the menu of
 * character placeholders and separators, and extends the base class's option handling with the
 * character-placeholder code.
 */
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Text;
using static EvlaNia.Evaluate.Masks.EvaluateMaskText;

namespace EvlaNia.Evaluate.Formats
{
	public class EvaluateFormatText : EvaluateText
	{
		private EvaluateOption[] m_EvaluateOptions;

		public override string Label()
		{
			return "Format Text";
		}

		public override EvaluateOption[] Options()
		{
			return m_EvaluateOptions;
		}

		public EvaluateFormatText(string[] normalized = null)
			: base(normalized, SyntaxType.Text)
		{
		}

		public string Evaluate(string[] normalized, Alignment hAlignment, string value)
		{
			return EvlaNia.Evaluate.Masks.EvaluateMaskText.Evaluate(EvaluateText.Formula(normalized), hAlignment, value);
		}

		public Block Evaluate(int uniqueSignature)
		{
			if (Options() == null)
			{
				// Menu built once and cached, since Options() only returns the field.
				m_EvaluateOptions = FinalizeMenu(EvaluateOptions());
			}
			return Evaluate();
		}

		private EvaluateOption[] EvaluateOptions()
		{
			string[] tab = new string[1] { "Separator" };
			return new EvaluateOption[14]
			{
				base.OptionClear,
				base.OptionSeparator,
				new EvaluateOption(null, "One character|?||If applicable, copies one character from the source value.", "MkCh"),
				new EvaluateOption(null, "5 characters|?|5|If applicable, copies up to 5 characters from the source value.", "MkCh"),
				base.OptionSeparator,
				new EvaluateOption(tab, "/||/|This is an example.\r\nYou can type in any character you want.", ""),
				new EvaluateOption(tab, "+||+|This is an example.\r\nYou can type in any character you want.", ""),
				new EvaluateOption(tab, "-||-|This is an example.\r\nYou can type in any character you want.", ""),
				new EvaluateOption(tab, ",||,|This is an example.\r\nYou can type in any character you want.", ""),
				new EvaluateOption(tab, ".||.|This is an example.\r\nYou can type in any character you want.", ""),
				new EvaluateOption(tab, ";||;|This is an example.\r\nYou can type in any character you want.", ""),
				new EvaluateOption(tab, ":||:|This is an example.\r\nYou can type in any character you want.", ""),
				new EvaluateOption(tab, "→||→|This is an example.\r\nYou can type in any character you want.", ""),
				new EvaluateOption(tab, "Space|Space||Same value as a space on the keyboard.\r\nThis one is always visible in the dialog box.", "ChSp")
			};
		}

		public override Block OptionValue(string[] parameters, OptionValueMode mode)
		{
			try
			{
				// Standard options go to the base class; the catch handles only the character
				// placeholder.
				return base.OptionValue(parameters, mode);
			}
			catch (NotAStandardOptionException)
			{
				switch (mode)
				{
				case OptionValueMode.ValidateParameters:
				{
					if (parameters[0] == "MkCh")
					{
						// The placeholder's count is checked against 1 to 9999.
						EvaluateText.ValidateParameters0To1Int32(parameters, 1, 9999);
					}
					break;
				}
				case OptionValueMode.Evaluate:
				case OptionValueMode.Validate:
				{
					string text = null;
					if (parameters[0] == "MkCh")
					{
						// The placeholder renders as empty text in this mode; any other code falls
						// through to null.
						text = "";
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
	}
}
