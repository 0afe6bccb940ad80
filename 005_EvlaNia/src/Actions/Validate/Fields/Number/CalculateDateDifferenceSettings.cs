/*
 * Computes the signed number of whole days between two dates taken from form field values, and
 * stores its settings in a versioned text format. Calculate parses both dates with the same
 * InputFormat and subtracts the second date from the first. Setup opens a dialog that edits this
 * same instance. Serialize always writes version 1, and Deserialize reads version 0 or 1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Document;

namespace EvlaNia.Actions.Validate.Fields.Number
{
    public class CalculateDateDifferenceSettings : ICalculateNumber, ISerializable
    {
        public Guid TypeId => new("{BFEB35A7-E577-457C-9D41-835C94937C97}");
        public string Label => "Days Between Dates";

        public override string ToString()
        {
            return Label;
        }

        public string Category => "Calculate Number Settings";

        public Guid FieldId1 = Guid.Empty;
        /// <summary>
        /// Parse pattern passed to ToDate for both dates; version 0 data has none, so this default
        /// stays.
        /// </summary>
        public string[] InputFormat = ["", "FmDa,YYYY", "/", "FmDa,MM", "/", "FmDa,DD"];
        /// <summary>
        /// Either a field id written in braces, or literal date text that is parsed directly.
        /// </summary>
        public string Field2 = string.Empty;
        public string CalculateTooltip = "Calculate";

        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();

            switch (version)
            {
                case 0:
                    // Version 0 stored no InputFormat, so the new object keeps the default
                    // pattern.
                    return new CalculateDateDifferenceSettings
                    {
                        FieldId1 = reader.ReadGuid(),
                        Field2 = reader.ReadString(),
                        CalculateTooltip = reader.ReadString()
                    };

                case 1:
                    return new CalculateDateDifferenceSettings
                    {
                        FieldId1 = reader.ReadGuid(),
                        Field2 = reader.ReadString(),
                        InputFormat = reader.ReadArrayStrings(),
                        CalculateTooltip = reader.ReadString()
                    };

                default:
                    throw new DeserializeException(GetType(), version);
            }

        }

        public void Serialize(TextSerializer writer)
        {
            // The fields below must be written in the same order that case 1 reads them.
            writer.Write(1);
            writer.Write(FieldId1);
            writer.Write(Field2);
            writer.Write(InputFormat);
            writer.Write(CalculateTooltip);
        }

        public bool Setup(AppSettings appSettings,
            Field[] fields,
            string decimalSeparator,
            int decimals)
        {
            // The dialog changes this object directly; the method returns true only when the
            // dialog ends with OK.
            using var f = new CalculateDateDifferenceSetupDialog(appSettings, this, fields);
            return DialogResult.OK == f.ShowDialog();
        }

        public string Tooltip => CalculateTooltip;

        public string Calculate(IDictionary<Guid, FieldValue> fieldValues,
            string decimalSeparator,
            int decimals)
        {
            var dateValue1 = fieldValues.GetValue(FieldId1).Value.Text(true).ToDate(InputFormat);
            // A leading "{" marks Field2 as a field id to look up; any other text is treated as
            // the date itself.
            var dateValue2 = (Field2.StartsWith("{") ? fieldValues.GetValue(new Guid(Field2)).Value.Text(true) : Field2)
                .ToDate(InputFormat);

            // Subtracts date 2 from date 1, so the result is negative when date 2 is later: 10th
            // minus 3rd gives 7, 3rd minus 10th gives -7. Fractional days are rounded to the
            // nearest integer.
            var dateDifference = Convert.ToInt32((dateValue1 - dateValue2).TotalDays);
            var res = dateDifference.ToString();
            
            return res;
        }
    }
}
