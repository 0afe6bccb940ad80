/*
 * Evaluates a filter value formula from a menu of general text, server, operator, current date and
 * time, field and column options. Evaluate wraps the field values in a new document and records it
 * with the server info. On the first call only, it builds the menu through FinalizeMenu, which
 * also receives the optional column values. It then evaluates the formula the base class already
 * holds. Codes outside the base class's standard set are accepted only without parameters and
 * always evaluate to null.
 */
using System.Collections.Generic;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;
using EvlaNia.Text;

namespace EvlaNia.Evaluate.Values
{
    public class EvaluateFilterValue : EvaluateText
    {
        /// <summary>
        /// The menu cache stays null until the first Evaluate call. After that it is reused, so
        /// later field or column values leave it unchanged.
        /// </summary>
        private EvaluateOption[] m_EvaluateOptions;

        public override string Label()
        {
            return "Filter Value";
        }

        public override EvaluateOption[] Options()
        {
            return m_EvaluateOptions;
        }

        public EvaluateFilterValue(string[] normalized = null, SyntaxType syntax = SyntaxType.Text)
            : base(normalized, syntax)
        {
        }

        /// <summary>
        /// columnValues may be null. It reaches only FinalizeMenu, and only on the call that first
        /// builds the menu.
        /// </summary>
        public Block Evaluate(
            ServerInfo serverInfo,
            IDictionary<System.Guid, FieldValue> fieldValues,
            IDictionary<System.Guid, FieldValue> columnValues = null)
        {
            // The document carries nothing but the field values; SaveStandardPreviewSettings gets
            // it together with the server info.
            WfDocument document = new WfDocument {FieldValues = fieldValues};
            SaveStandardPreviewSettings(serverInfo, document, null);

            if (null == Options())
            {
                m_EvaluateOptions = FinalizeMenu(EvaluateOptions(), fieldValues, columnValues,
                                                 null);
            }

            // No formula is passed, so the base class evaluates the formula it received at
            // construction.
            return Evaluate();
        }

        private EvaluateOption[] EvaluateOptions()
        {
            return (new[]
            {
                OptionClear, OptionSeparator, OptionLevelSeparator, OptionMyText,
                OptionBraces, OptionSpace, OptionRepeatCounter, OptionSeparator,
                OptionServerUserName, OptionServerComputerName, OptionServerVersion,
                OptionOperatorUserName, OptionOperatorComputerName,
                OptionCurrentDateSystem, OptionCurrentDateDDMMYYYY, OptionCurrentDateDDMMYYYYS, 
                OptionCurrentDateDDMMYYYYD,
                OptionCurrentDateMMDDYYYY, OptionCurrentDateMMDDYYYYS, OptionCurrentDateMMDDYYYYD,
                OptionCurrentDateYYYYMMDD, OptionCurrentDateYYYYMMDDS, OptionCurrentDateYYYYMMDDD,
                OptionSeparator,
                OptionCurrentDateJJJ, OptionCurrentDateYYJJJ,
                OptionCurrentDateDD, OptionCurrentDateDDD, OptionCurrentDateMM,
                OptionCurrentDateMMM, OptionCurrentDateYY, OptionCurrentDateYYYY,
                OptionCurrentDateW, OptionCurrentDateWW,
                OptionCurrentTimeSystem, OptionCurrentTimeHHmmss, OptionCurrentTimeHHmmssS,
                OptionCurrentTimehhmmsstt, OptionCurrentTimehhmmssttS,
                OptionSeparator,
                OptionCurrentTimeHH, OptionCurrentTimehh,
                OptionCurrentTimemm, OptionCurrentTimess, OptionCurrentTimett,
                OptionSeparator,
                OptionFields, OptionFieldLabels, OptionFieldConfidenceLevels,
                OptionFieldLineCounts, OptionFieldPageNumber, OptionColumns
            });
        }

        /// <summary>
        /// When the base class rejects a code with NotAStandardOptionException, the only check left
        /// is in ValidateParameters mode, where the code must have no parameters. In every mode
        /// such a code ends in null.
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
                        string name = parameters[0];
                        ValidateParametersNone(parameters);
                        break;
                }
            }

            return null;
        }
    }
}
