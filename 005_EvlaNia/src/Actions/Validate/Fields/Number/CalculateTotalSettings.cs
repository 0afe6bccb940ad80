/*
 * Sums one column of CSV text held in another field's value and returns the total as a formatted
 * string, optionally floored to the configured number of decimals. A setup dialog edits the
 * settings, which Serialize and Deserialize persist in a fixed order under version 0. Calculate
 * then uses FieldId and ColumnIndex to find the text and the column. Deserialize builds a new
 * instance rather than filling this one.
 */
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions.Extract.Format.CSV.Types;
using EvlaNia.Document;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CSV = EvlaNia.Actions.Extract.Format.CSV.Types;
namespace EvlaNia.Actions.Validate.Fields.Number
{
    public class CalculateTotalSettings : ICalculateNumber
    {
        public int ColumnIndex;

        public Guid FieldId = Guid.Empty;

        public bool RoundDown = false;

        public Guid TypeId => new Guid("{3D39575D-7D12-40DD-86EC-20C409FC261E}");

        public string Label => "CSV Column Total";

        public override string ToString()
        {
            return Label;
        }

        public string Category
        {
            get => "Calculate Number Settings";
        }

        /// <summary>
        /// Only version 0 is read; any other version number throws. The read order has to match the
        /// write order in Serialize.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                case 0:
                    return new CalculateTotalSettings()
                    {
                        FieldId = reader.ReadGuid(),
                        ColumnIndex = reader.ReadInt32(),
                        RoundDown = reader.ReadBoolean(),
                        CalculateTooltip = reader.ReadString()
                    };

                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        /// <summary>
        /// The leading 0 is the version that Deserialize switches on, so a change to the field
        /// order needs a new version case there.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(FieldId);
            writer.Write(ColumnIndex);
            writer.Write(RoundDown);
            writer.Write(CalculateTooltip);
        }

        public string CalculateTooltip = "Calculate";

        /// <summary>
        /// The dialog receives this instance and returns true only when it closes with OK.
        /// </summary>
        public bool Setup(AppSettings appSettings, Field[] fields, string decimalSeparator, int decimals)
        {
            using (CalculateTotalSetupDialog dlg = new CalculateTotalSetupDialog(appSettings, this, fields, decimalSeparator, decimals))
            {
                return (DialogResult.OK == dlg.ShowDialog());
            }
        }

        public string Tooltip => CalculateTooltip;

        public string Calculate(IDictionary<Guid, FieldValue> fieldValues, string decimalSeparator, int decimals)
        {
            // Clearing the group separator and, when decimals is nonzero, setting the given
            // decimal separator makes both parsing and the result follow the document's number
            // settings.
            var culture = new 
                System.Globalization.CultureInfo(
                    System.Globalization.CultureInfo.CurrentCulture.Name);
            culture.NumberFormat.NumberGroupSeparator = string.Empty;
            if (decimals != 0)
            {
                culture.NumberFormat.NumberDecimalSeparator = decimalSeparator;
            }
            List<List<EvlaNia.MetaServer.CsvValue>> lines = CSV.CsvCsv.LinesFromCsv(fieldValues.GetValue(FieldId).Value, out char delimiter);
            decimal total = 0;
            for (int i = 0; i < lines.Count; i++)
            {
                var line = lines[i];
                // A short line throws, with 1-based line and column numbers; a blank cell is
                // skipped and adds nothing.
                if (ColumnIndex >= line.Count)
                {
                    throw new Exception(string.Format("Line {0}: Missing column {1}.", i + 1, ColumnIndex + 1));
                }
                var column = line[ColumnIndex].Value;
                if (string.IsNullOrWhiteSpace(column))
                {
                    continue;
                }
                try
                {
                    total += Convert.ToDecimal(column, culture);
                }
                catch (Exception)
                {
                    throw new Exception(string.Format("Invalid value: {0} on line {1}, column {2}.", column, i + 1, ColumnIndex + 1));
                }
            }
            // The multiplier is 10 to the power of decimals, so with decimals 2 the substring is
            // "100". Floor rounds toward negative infinity, so -12.346 becomes -12.35.
            if (RoundDown)
            {
                decimal roundMultiplier = Convert.ToDecimal("100000000000000000000".Substring(0, decimals + 1));
                // 12.346 at two decimals gives floor(1234.6) = 1234, so 12.34.
                total = (Math.Floor(total * roundMultiplier) / roundMultiplier);
            }
            // With decimals 3 the format is "0.000"; with 0 it is "0".
            var result = total.ToString(
                decimals == 0 ? "0" : "0.000000000".Substring(0, 2 + decimals), culture);
            return result;
        }
    }
}
