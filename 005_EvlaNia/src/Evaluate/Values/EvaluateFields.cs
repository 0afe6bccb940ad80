/*
 * Evaluates a text formula whose menu holds only general text options and the document's field
 * values, plus one extra code handled here. Each Evaluate call records the server info and a new
 * document wrapping the given field values through SaveStandardPreviewSettings. It then builds the
 * option menu once via FinalizeMenu and evaluates. OptionValue defers to the base class and acts
 * only on codes the base rejects by throwing NotAStandardOptionException.
 */
using System.Collections.Generic;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Text;

namespace EvlaNia.Evaluate.Values
{
    public class EvaluateFields : EvaluateText
    {
        /// <summary>
        /// The finished option menu. It stays null until the first Evaluate call builds it, and
        /// Options() returns it from then on, so later calls keep that menu even when given other
        /// field values.
        /// </summary>
        private EvaluateOption[] m_EvaluateOptions;

        public override string Label()
        {
            return "Fields";
        }

        public override EvaluateOption[] Options()
        {
            return m_EvaluateOptions;
        }

        public EvaluateFields(string[] normalized = null, SyntaxType syntax = SyntaxType.Text)
            : base(normalized, syntax)
        {
        }

        /// <summary>
        /// Evaluates the formula built from normalized rather than the formula given to the
        /// constructor.
        /// </summary>
        public Block Evaluate(
            string[] normalized, ServerInfo serverInfo,
            IDictionary<System.Guid, FieldValue> fieldValues)
        {
            SaveStandardPreviewSettings(serverInfo,
                                        new WfDocument {FieldValues = fieldValues}, null);

            // The menu is built only while Options() is still null, so the field values of the
            // first call decide its field entries.
            if (null == Options())
            {
                m_EvaluateOptions = FinalizeMenu(EvaluateOptions(), fieldValues, null, null);
            }

            return Evaluate(Formula(normalized), null);
        }

        public Block Evaluate(ServerInfo serverInfo,
                              IDictionary<System.Guid, FieldValue> fieldValues)
        {
            SaveStandardPreviewSettings(serverInfo,
                                        new WfDocument{FieldValues = fieldValues}, null);

            if (null == Options())
            {
                m_EvaluateOptions = FinalizeMenu(EvaluateOptions(), fieldValues, null, null);
            }

            // No formula is passed, so the base class evaluates the formula it already holds.
            return Evaluate();
        }

        private EvaluateOption[] EvaluateOptions()
        {
            return (new[]
            {
                OptionClear, OptionSeparator, OptionMyText, OptionBraces, OptionSpace, 
                OptionRepeatCounter, OptionSeparator,
                OptionFields, OptionFieldLabels, OptionFieldConfidenceLevels,
                OptionFieldLineCounts, OptionFieldPageNumber
            });
        }

        /// <summary>
        /// The base class resolves standard codes first. When it throws
        /// NotAStandardOptionException, the code in parameters[0] is handled here, and any mode or
        /// code left unmatched returns null.
        /// </summary>
        public override Block OptionValue(string[] parameters, OptionValueMode mode)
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
                        // ChSp may carry an Int32 parameter checked against the bounds 0 and 100;
                        // every other non-standard code must come with no parameters.
                        if ("ChSp" == parameters[0])
                        {
                            ValidateParameters0To1Int32(parameters, 0, 100);
                        }
                        else
                        {
                            ValidateParametersNone(parameters);
                        }

                        break;

                    case OptionValueMode.Evaluate:
                    case OptionValueMode.Validate:
                        string value = null;
                        switch (parameters[0])
                        {
                            case "ChSp":
                                // Spaces receives the whole parameter array, including the code in
                                // parameters[0].
                                value = Spaces(parameters);
                                break;
                        }

                        if (null != value)
                        {
                            return new Block(value);
                        }

                        break;
                }
            }

            return null;
        }
    }
}
