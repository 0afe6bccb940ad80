/*
 * Converts each line of a bound field from date/time text into a quoted CSV cell. Table passes
 * every line through Format, which parses it with the input formats and re-renders it with the
 * output formats; Serialize and Deserialize store the settings in one fixed order, and Setup edits
 * them in a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RaltaVik.Exceptions;
using MiroNor;

using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Formats;

namespace EvlaNia.Actions.Extract.Format.CSV.Types.DateTime
{
    public class CsvDateTime : ICsvColumn, ISerializable
    {
        public Guid TypeId => new Guid("{1FA103C9-F901-4956-8A80-22EF55C4348B}");
        public string Label => "DateTime";
        public override string ToString() => Label;

        public string Category => "Csv Column";
        public bool Enabled { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Shows the label of the field matching FieldId, or "Field not found".
        /// </summary>
        public string Settings(Field[] fields) => Field.IdToLabel(fields, FieldId, "Field not found");

        public Guid FieldId { get; set; } = Guid.Empty;

        public string[] InputFormat = new string[] { };
        public string[] OutputFormat = new string[] { };
        public string Example = string.Empty;
        public bool ClearInvalid = false;

        public CsvDateTime()
        {
            Enabled = true;
            Description = string.Empty;
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            // Only version 0 is read, and the reads must follow the order Serialize writes or
            // values land in the wrong properties.
            if (version == 0) return new CsvDateTime()
            {
                Enabled = reader.ReadBoolean(),
                Description = reader.ReadString(),
                FieldId = reader.ReadGuid(),
                InputFormat = reader.ReadArrayStrings(),
                OutputFormat = reader.ReadArrayStrings(),
                Example = reader.ReadString(),
                ClearInvalid = reader.ReadBoolean(),
            };
            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            // Raising this number needs a matching branch in Deserialize, which rejects any other
            // version.
            writer.Write(0); // version
            writer.Write(Enabled);
            writer.Write(Description);
            writer.Write(FieldId);
            writer.Write(InputFormat);
            writer.Write(OutputFormat);
            writer.Write(Example);
            writer.Write(ClearInvalid);
        }

        public bool Setup(RaltaVik.AppSettings appSettings, Control parent, string fieldNumber, Field[] fields)
        {
            using (var setup = new CsvDateTimeSetupDialog(appSettings, this, fieldNumber, fields))
            {
                // True only when the dialog closes with OK; the using disposes it either way.
                return setup.ShowDialog(parent) == DialogResult.OK;
            }
        }

        public CsvTable Table(EvlaNia.Text.Block fieldValue, string delimiter)
        {
            List<CsvTableLine> lines = new List<CsvTableLine>();
            for (int lineNumber = 0; lineNumber < fieldValue.LineCount; lineNumber++)
            {
                EvlaNia.Text.Line line = fieldValue.Lines[lineNumber];
                string strValue = Format(line.Text(false), ClearInvalid, InputFormat, OutputFormat, out bool isEmpty);
                // Each source line yields one output line that keeps its source info.
                lines.Add(new CsvTableLine { Line = new EvlaNia.Text.Line(strValue, line.SourceInfo()), IsEmpty = isEmpty });
            }
            // Width is 1 because this column emits one cell per line.
            return new CsvTable { Column = this, Lines = lines, Width = 1 };
        }

        static string Format(string strValue, bool clearInvalid, string[] inputFormat, string[] outputFormat, out bool isEmpty)
        {
            isEmpty = string.IsNullOrEmpty(strValue);
            // Null or empty input gives an empty quoted cell and flags the line empty.
            if (isEmpty) return "\"\"";
            try
            {
                var dateTimeValue = new EvaluateExtractDate(null, EvaluateText.SyntaxType.Text).Evaluate(inputFormat, strValue, out int usedChars);
                var format = new EvaluateFormatDateAndTime(null, EvaluateText.SyntaxType.Text).Evaluate(outputFormat, dateTimeValue).Text(" ", "", " ", true);
                // Embedded quotes are doubled for CSV, so a result 5"x becomes "5""x".
                return $"\"{format.Replace("\"", "\"\"")}\"";
            }
            catch
            {
                // Any exception from parsing or formatting ends here: with clearInvalid the cell
                // is emptied and flagged empty, otherwise the original text is kept, quoted and
                // escaped the same way.
                if (clearInvalid)
                {
                    isEmpty = true;
                    return "\"\"";
                }
                return $"\"{strValue.Replace("\"", "\"\"")}\"";
            }
        }
    }
}
