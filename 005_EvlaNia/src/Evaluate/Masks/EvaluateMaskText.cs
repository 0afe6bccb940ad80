using System;
using System.Collections.Generic;
using System.Linq;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Actions;
using EvlaNia.Document;
using EvlaNia.Text;

namespace EvlaNia.Evaluate.Masks
{
    /// <summary>
    /// This class is used for mask field value construction for text fields.
    /// </summary>
    public class EvaluateMaskText : EvaluateText
    {
        /// <summary>
        /// Describes if an evaluation result is aligned near or far
        /// </summary>
        public enum Alignment
        {
            /// <summary>
            /// Values are filled in from the left, and any text longer than the mask is cut at the
            /// right.
            /// </summary>
            Near = 0,
            /// <summary>
            /// Values are filled in from the right, and any text longer than the mask is cut at the
            /// left.
            /// </summary>
            Far = 1,
        }

        /// <summary>
        /// Evaluate a masked formula for a text field
        /// </summary>
        /// <param name="formula">Masked formula</param>
        /// <param name="hAlignment">Horizontal alignment: near or far</param>
        /// <param name="value">Value</param>
        /// <returns>Masked value</returns>
        public static string Evaluate(IEnumerable<string[]> formula, Alignment hAlignment, string value)
        {
            // Expands the formula into two arrays of equal length. At each position, either
            // staticChars holds a literal and maskChars holds '\0', or maskChars holds one of the
            // mask letters '?', 'A', 'X', '9' or 'C'.
            char[] staticChars, maskChars;
            // No field values are passed, so this static form is meant for formulas without field
            // items.
            Expand(formula, new Dictionary<Guid, FieldValue>(), out staticChars, out maskChars);

            var chars = new List<char>();
            switch (hAlignment)
            {
                case Alignment.Near:
                    {
                        var valueIndex = 0;
                        int maskIndex;
                        // Literals are copied only while value characters remain. Every mask
                        // position ('?', 'A', 'X', '9' or 'C') takes a value character. Value
                        // characters left over when the mask ends are dropped.
                        for (maskIndex = 0; maskIndex < maskChars.Length && valueIndex < value.Length; maskIndex++)
                        {
                            var maskChar = maskChars[maskIndex];
                            switch (maskChar)
                            {
                                case '\0': // Static character
                                    chars.Add(staticChars[maskIndex]);
                                    break;
                                default: // Any mask character
                                    chars.Add(value[valueIndex]);
                                    valueIndex++;
                                    break;
                            }
                        }
                        // Appends only the literals after the last mask position, never a literal
                        // that sits between two unfilled mask positions. For example, mask "?? cm" with value
                        // "5" gives "5 cm", and mask "??/??" with value "123" gives "12/3".
                        if (0 < value.Length && maskIndex < maskChars.Length)
                        {
                            var maskLastQuestionMarkIndex = maskChars.Length;
                            // Scans backwards from the end of the mask, but never below maskIndex,
                            // to find the last mask position. If there is none, it stops one position before
                            // maskIndex.
                            while (0 <= --maskLastQuestionMarkIndex
                            && maskLastQuestionMarkIndex >= maskIndex
                            && '\0' == maskChars[maskLastQuestionMarkIndex]) { ; }
                            maskIndex = maskLastQuestionMarkIndex + 1;
                            for (; maskIndex < maskChars.Length; maskIndex++)
                            {
                                chars.Add(staticChars[maskIndex]);
                            }
                        }
                        // An empty value gives an empty string, because neither the loop nor the
                        // trailing step adds anything.
                        return new string(chars.ToArray());
                    }
                case Alignment.Far:
                    {
                        var valueIndex = value.Length - 1;
                        int maskIndex;
                        // Walks both the mask and the value from their ends, so the result is
                        // built reversed and turned back into order below.
                        for (maskIndex = maskChars.Length; 0 <= --maskIndex && valueIndex >= 0;)
                        {
                            var maskChar = maskChars[maskIndex];
                            switch (maskChar)
                            {
                                case '\0': // Static character
                                    chars.Add(staticChars[maskIndex]);
                                    break;
                                default: // Any mask character
                                    chars.Add(value[valueIndex]);
                                    valueIndex--;
                                    break;
                            }
                        }
                        // Mirrors the near case by adding the literals before the first mask position. For
                        // example, mask "$???" with value "12" collects "21" and then "$", which
                        // reverses to "$12".
                        if (0 < value.Length && 0 <= maskIndex)
                        {
                            var maskNextQuestionMarkIndex = -1;
                            while (++maskNextQuestionMarkIndex < maskChars.Length
                            && maskNextQuestionMarkIndex <= maskIndex
                            && '\0' == maskChars[maskNextQuestionMarkIndex]) { ; }
                            maskIndex = maskNextQuestionMarkIndex - 1;
                            for (; 0 <= maskIndex; maskIndex--)
                            {
                                chars.Add(staticChars[maskIndex]);
                            }
                        }
                        // The characters were collected from right to left.
                        chars.Reverse();
                        return new string(chars.ToArray());
                    }
                default:
                    throw new ArgumentException("Unexpected alignment " + hAlignment.ToString());
            }
        }

        private EvaluateOption[] m_EvaluateOptions;

        /// <summary>
        /// Array containing the static characters of the mask
        /// </summary>
        private char[] m_StaticChars;

        /// <summary>
        /// Array containing the mask character of each position, zero for static characters.
        /// </summary>
        private char[] m_MaskChars;

        /// <summary>
        /// Label for this kind of evaluation
        /// </summary>
        /// <returns>A label</returns>
        public override string Label()
        {
            return "Mask Text";
        }

        public override EvaluateOption[] Options()
        {
            return m_EvaluateOptions;
        }

        /// <summary>
        /// Constructor to be used for editing
        /// </summary>
        /// <param name="normalized">Normalized formula</param>
        public EvaluateMaskText(string[] normalized = null)
            : base(normalized, EvaluateText.SyntaxType.Text)
        {
        }

        /// <summary>
        /// Evaluates the formula
        /// </summary>
        /// <param name="serverInfo">Meta.Server information</param>
        /// <param name="document">Document</param>
        /// <returns>Evaluation result</returns>
        public EvlaNia.Text.Block Evaluate(EvlaNia.MetaServer.ServerInfo serverInfo, EvlaNia.Document.WfDocument document)
        {
            SaveStandardPreviewSettings(serverInfo, document, null);
            if (Options() == null)
            {
                m_EvaluateOptions = FinalizeMenu(EvaluateOptions(), document.FieldValues);
            }
            return Evaluate();
        }

        private EvaluateOption[] EvaluateOptions()
        {
            return new EvaluateOption[]
            {
                this.OptionClear,
                this.OptionSeparator,
                this.OptionMyText,

                this.OptionSeparator,
                this.Option1Character,
                this.Option1Alphabetic,
                this.Option1AlphaNumeric,
                this.Option1Numeric,
                this.Option1Custom,

                this.OptionSeparator,
                this.Option5Characters,
                this.Option5Alphabetic,
                this.Option5AlphaNumeric,
                this.Option5Numeric,
                this.Option5Custom,

                this.OptionSeparator,
                this.OptionFields
            };
        }

        public override EvlaNia.Text.Block OptionValue(string[] parameters, EvaluateText.OptionValueMode mode)
        {
            try
            {
                return base.OptionValue(parameters, mode);
            }
            catch (NotAStandardOptionException)
            {
                switch (mode)
                {
                   case OptionValueMode.ValidateParameters:
                        switch (parameters[0])
                        {
                            case "MkCh":
                            case "MkAl":
                            case "MkAN":
                            case "MkNu":
                            case "MkCu":
                                // Takes an optional repeat count from 1 to 9999. Without it, the
                                // placeholder stands for one character.
                                ValidateParameters0To1Int32(parameters, 1, 9999);
                                break;
                        }
                        break;
                    case OptionValueMode.Evaluate:
                    case OptionValueMode.Validate:
                        string text = null;
                        switch (parameters[0])
                        {
                            case "MkCh":
                            case "MkAl":
                            case "MkAN":
                            case "MkNu":
                            case "MkCu":
                                // Mask placeholders contribute no text to ordinary evaluation.
                                // Their meaning comes only from Expand.
                                text = "";
                                break;
                        }
                        if (text != null)
                        {
                            return new EvlaNia.Text.Block(text);
                        }
                        break;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the number of positions in the expanded mask. The expansion is cached on the
        /// first call of Length, Validate or ValidateWholeWord, and any fieldValues passed later
        /// are ignored.
        /// </summary>
        public int Length(IDictionary<Guid, FieldValue> fieldValues = null)
        {
            if (m_MaskChars == null)
            {
                Expand(m_Formula, fieldValues, out m_StaticChars, out m_MaskChars);
            }
            return m_MaskChars.Length;
        }

        /// <summary>
        /// Formula items alternate between static text and options, starting with static text, so
        /// their order in the formula must keep this pattern. A field item ("IxVa") inserts the
        /// field's text as literals. Any other option must be one of maskOptions.
        /// </summary>
        private static void Expand(IEnumerable<string[]> formula, IDictionary<Guid, FieldValue> fieldValues, out char[] staticChars, out char[] maskChars)
        {
            if (null == fieldValues)
            {
                fieldValues = new Dictionary<Guid, FieldValue>();
            }
            var unmaskedChars = new List<char>(); // This will become the static characters array
            var maskedChars = new List<char>(); // This will become the mask array
            var isStaticText = true; // Formula items alternate between static text and options
            var maskOptions = new string[] { "MkCh", "MkAl", "MkAN", "MkNu", "MkCu" };
            foreach (var item in formula)
            {
                if (isStaticText)
                {
                    foreach (var letter in item[0])
                    {
                        unmaskedChars.Add(letter);
                        maskedChars.Add('\0');
                    }
                }
                else if ("IxVa" == item[0]) // Metadata
                {
                    var strings = fieldValues.GetValue(new Guid(item[1])).Value.Text(" ", "", " ", true);
                    foreach (var letter in strings)
                    {
                        unmaskedChars.Add(letter);
                        maskedChars.Add('\0');
                    }
                }
                else // Any character, letters, letters and digits, digits or custom characters
                {
                    // Item 1 holds the repeat count. For example, ["MkNu", "3"] adds three '9'
                    // positions.
                    var count = 1 < item.Length ? Convert.ToInt32(item[1]) : 1;
                    // The letter is chosen by position: "MkCh" maps to '?', "MkAl" to 'A', "MkAN"
                    // to 'X', "MkNu" to '9' and "MkCu" to 'C'. The two lists must stay in the same
                    // order.
                    var maskChar = "?AX9C"[Array.IndexOf(maskOptions, item[0])];
                    for (var j = 0; j < count; j++)
                    {
                        unmaskedChars.Add('\0');
                        maskedChars.Add(maskChar);
                    }
                }
                isStaticText = !isStaticText;
            }
            staticChars = unmaskedChars.ToArray();
            maskChars = maskedChars.ToArray();
        }

        /// <summary>
        /// Checks the characters of a text against the mask, up to a minimum length.
        /// </summary>
        /// <param name="value">Text to be checked</param>
        /// <param name="fieldValues">Field values used for the expansion of the mask</param>
        /// <param name="minimumLength">Length of the text to be checked</param>
        /// <param name="customCharacters">Set of custom characters</param>
        /// <param name="comparison">Comparison used for the static characters</param>
        /// <returns>Index of the first character that is not valid with respect to the mask, or the number of checked characters</returns>
        public int Validate(string value, IDictionary<Guid, FieldValue> fieldValues, int minimumLength, CustomCharacterMask customCharacters, StringComparison comparison)
        {
            if (m_MaskChars == null)
            {
                Expand(m_Formula, fieldValues, out m_StaticChars, out m_MaskChars);
            }
            // The result is the first failing index. If nothing fails, it is the number of
            // characters checked, which is the smallest of the mask length, the value length and
            // minimumLength.
            int index;
            for (index = 0; index < m_MaskChars.Length && index < value.Length; index++)
            {
                if (minimumLength <= index)
                {
                    break;
                }
                // A '?' position accepts any character.
                switch (m_MaskChars[index])
                {
                    case '\0':
                        // Case is ignored only for CurrentCultureIgnoreCase. Every other
                        // comparison value compares the characters exactly.
                        if (StringComparison.CurrentCultureIgnoreCase == comparison)
                        {
                            var maskChar = char.ToLower(m_StaticChars[index]);
                            var valueChar = char.ToLower(value[index]);
                            if (maskChar != valueChar)
                            {
                                return index;
                            }
                        }
                        else
                        {
                            if (m_StaticChars[index] != value[index])
                            {
                                return index;
                            }
                        }
                        break;
                    case '9':
                        if (!Char.IsDigit(value[index]))
                        {
                            return index;
                        }
                        break;
                    case 'A':
                        if (!Char.IsLetter(value[index]))
                        {
                            return index;
                        }
                        break;
                    case 'X':
                        if (!Char.IsLetterOrDigit(value[index]))
                        {
                            return index;
                        }
                        break;
                    // customCharacters is used only where the mask holds 'C'.
                    case 'C':
                        if (!customCharacters.IsValid(value[index]))
                        {
                            return index;
                        }
                        break;
                }
            }
            return index;
        }

        /// <summary>
        /// Checks the characters of a whole word against the mask; checking stops at a space beyond the minimum length.
        /// </summary>
        /// <param name="value">Whole text to be checked</param>
        /// <param name="fieldValues">Field values used for the expansion of the mask</param>
        /// <param name="minimumLength">Length of the whole text to be checked</param>
        /// <param name="customCharacters">Set of custom characters</param>
        /// <param name="comparison">Comparison used for the static characters</param>
        /// <returns>Index of the first character that is not valid with respect to the mask, or the number of checked characters</returns>
        public int ValidateWholeWord(string value, IDictionary<Guid, FieldValue> fieldValues, int minimumLength, CustomCharacterMask customCharacters, StringComparison comparison)
        {
            if (m_MaskChars == null)
            {
                Expand(m_Formula, fieldValues, out m_StaticChars, out m_MaskChars);
            }
            int index;
            for (index = 0; index < m_MaskChars.Length && index < value.Length; index++)
            {
                // A space ends the check only at or beyond minimumLength. A space before that
                // point is still checked against the mask.
                if (' ' == value[index] && minimumLength <= index)
                {
                    break;
                }
                switch (m_MaskChars[index])
                {
                    case '\0':
                        {
                            if (StringComparison.CurrentCultureIgnoreCase == comparison)
                            {
                                var maskChar = Char.ToLower(m_StaticChars[index]);
                                var valueChar = Char.ToLower(value[index]);
                                if (maskChar != valueChar)
                                {
                                    return index;
                                }
                            }
                            else
                            {
                                if (m_StaticChars[index] != value[index])
                                {
                                    return index;
                                }
                            }
                            break;
                        }
                    case '9':
                        if (!Char.IsDigit(value[index]))
                        {
                            return index;
                        }
                        break;
                    case 'A':
                        if (!Char.IsLetter(value[index]))
                        {
                            return index;
                        }
                        break;
                    case 'X':
                        if (!Char.IsLetterOrDigit(value[index]))
                        {
                            return index;
                        }
                        break;
                    case 'C':
                        if (!customCharacters.IsValid(value[index]))
                        {
                            return index;
                        }
                        break;
                }
            }
            return index;
        }

        /// <summary>
        /// check if a given index position is a separator
        /// </summary>
        /// <param name="index">Index of the position to be checked</param>
        /// <returns>Boolean value indicating if the position is a separator</returns>
        public bool IsSeparator(int index)
        {
            // The index must lie inside the expanded mask, and one of Length, Validate or
            // ValidateWholeWord must have run first so that the arrays exist. Both a literal space
            // and an any-character position count as separators.
            return (' ' == m_StaticChars[index] || '?' == m_MaskChars[index]);
        }
    }
}
