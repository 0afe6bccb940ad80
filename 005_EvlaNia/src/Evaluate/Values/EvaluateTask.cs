/*
 * Evaluates a formula about a task definition from a menu of server info, current date and time,
 * line separators and the task's name, with no document involved. Each Evaluate call records the
 * server info with a null document and stores the task for OptionValue to read. It builds the
 * option menu once from an empty field dictionary, so the menu offers no document fields.
 * OptionValue lets the base class handle standard codes and resolves only TkNa itself.
 */
using System.Collections.Generic;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Text;

namespace EvlaNia.Evaluate.Values
{
    public class EvaluateTask : EvaluateText
    {
        /// <summary>
        /// Built on the first Evaluate call and reused by every later one.
        /// </summary>
        private EvaluateOption[] m_EvaluateOptions;
        /// <summary>
        /// The task from the latest Evaluate call. TkNa reads its Name, so it must be non-null
        /// before evaluation reaches that code.
        /// </summary>
        private TaskDefinition   m_Task;

        public override string Label()
        {
            return "Email Task";
        }
        public override EvaluateOption[] Options()
        {
            return m_EvaluateOptions;
        }

        public EvaluateTask(string[] normalized = null, SyntaxType syntax = SyntaxType.Text)
            : base(normalized, syntax)
        {
        }

        public Block Evaluate(string[] normalized, ServerInfo serverInfo, TaskDefinition task)
        {
            // The server info and the task are both stored before evaluation starts, so option
            // lookups during Evaluate see this call's values.
            SaveStandardPreviewSettings(serverInfo, null, null);
            m_Task = task;

            if (null == Options())
            {
                // The field values passed are an empty dictionary, so no document fields enter the
                // menu; the other two arguments are null.
                m_EvaluateOptions = FinalizeMenu(EvaluateOptions(),
                                                 new Dictionary<System.Guid, FieldValue>(),
                                                 null, null);
            }

            // Uses the formula built from normalized instead of the one the instance already
            // holds.
            return Evaluate(Formula(normalized), null);
        }

        public Block Evaluate(ServerInfo serverInfo, TaskDefinition task)
        {
            SaveStandardPreviewSettings(serverInfo, null, null);
            m_Task = task;

            if (null == Options())
            {
                m_EvaluateOptions = FinalizeMenu(EvaluateOptions(),
                                                 new Dictionary<System.Guid, FieldValue>(),
                                                 null, null);
            }

            // No formula is passed, so the base class evaluates the formula it already holds.
            return Evaluate();
        }

        private EvaluateOption[] EvaluateOptions()
        {
            return (new[]
            {
                OptionClear, OptionSeparator, OptionLevelSeparator, OptionMyText,
                OptionBraces, OptionSpace, OptionLineSeparator, OptionServerUserName,
                OptionServerComputerName, OptionServerVersion,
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
                OptionSeparator, OptionCurrentTimeHH, OptionCurrentTimehh,
                OptionCurrentTimemm, OptionCurrentTimess, OptionCurrentTimett,
                OptionSeparator,
                OptionTaskName
            });
        }
        
        /// <summary>
        /// When the base class throws NotAStandardOptionException, non-standard codes must come
        /// with no parameters. In Evaluate or Validate mode only TkNa yields a value, the task's
        /// name. A null name, any other code, or any other mode leads to null.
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

                    case OptionValueMode.Evaluate:
                    case OptionValueMode.Validate:
                        string value = null;
                        if ("TkNa" == parameters[0])
                            value = m_Task.Name;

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
