/*
 * Validates Belgian structured communication references. A reference is either twelve bare digits
 * or the twenty-character "+++ddd/dddd/ddddd+++" layout, and Format chooses which forms count.
 * Valid checks the layout, reduces it to twelve digits, and then tests the last two digits against
 * the first ten modulo 97. ValidLength uses the same check to find a reference at the start of
 * longer text. Setup edits Format through TextTypeVcsBeSetupDialog, and Serialize/Deserialize
 * persist it after a version number.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvlaNia.Document;
using System.Linq;
using System.Text.RegularExpressions;

namespace EvlaNia.TextType.Format
{
    public class TextTypeVcsBe : ITextType, MiroNor.ISerializable, RaltaVik.IObjectTypeId
    {
        #region Fields

        /// <summary>
        /// 0 accepts the twelve-digit form, 1 the twenty-character form, and 2 or any other value
        /// both; ValidLengths maps it.
        /// </summary>
        public int Format;

        #endregion

        #region Properties

        public Guid ObjectTypeId { get { return TypeId; } }
        public Guid TypeId { get { return new Guid("{B8689037-AE4E-4C52-87A5-AF6F04C689FB}"); } }
        public string Label { get { return @"Belgian Structured Communication (Credit Transfer)"; } }
        public override string ToString() { return Label; }
        public string Category { get { return @"Text Type"; } }
        public bool HasSetup { get { return true; } }
        public bool HasRefresh { get { return false; } }
        public Bitmap[] ValidateButtons { get { return null; } }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Fields must be read in the order Serialize writes them; any version but 0 throws
        /// DeserializeException.
        /// </summary>
        public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            switch (version)
            {
                case 0:
                    return new TextTypeVcsBe
                           {
                               Format = reader.ReadInt32(),
                           };

                default:
                    throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            }
        }

        public void Serialize(MiroNor.TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(Format);
        }

        #endregion

        #region IValidateType Members

        public bool Setup(RaltaVik.AppSettings appSettings, MetaServer.ServerInfo serverInfo, Actions.Field[] fields, bool validate)
        {
            using (var dialog = new TextTypeVcsBeSetupDialog(appSettings, this))
            {
                return DialogResult.OK == dialog.ShowDialog();
            }
        }

        public string IsValid(IDictionary<Guid, FieldValue> fieldValues, string value)
        {
            if (!Valid(value))
            {
                return EvlaNia.Properties.Resources.Error_InvalidValue;
            }
            return string.Empty;
        }

        private bool Valid(string value)
        {
            if (!ValidLengths().Contains(value.Length))
            {
                return false;
            }
            if (20 == value.Length)
            {
                // Fixed positions: "+++" at 0–2, "/" at 6 and 11, "+++" at 17–19, leaving digit
                // groups of 3, 4 and 5 characters.
                if ("+++" != value.Substring(0, 3) ||
                    "/" != value.Substring(6, 1) ||
                    "/" != value.Substring(11, 1) ||
                    "+++" != value.Substring(17, 3))
                {
                    return false;
                }
                // Joins the three groups into the twelve-digit bare form, so both forms share the
                // checks below.
                value = value.Substring(3, 3) + value.Substring(7, 4) + value.Substring(12, 5);
            }
            if (!IsDigits(value, 12))
            {
                return false;
            }
            // Twelve digits always fit in a long. digits / 100 is the first ten digits and digits
            // % 100 is the last two.
            var digits = Convert.ToInt64(value);
            // A remainder of 0 for a positive number maps to 97 instead of 0. Example:
            // 010806817183 has base 108068171; (108068170 % 97) + 1 = 83, which matches the final
            // 83.
            if ((((digits / 100) - 1) % 97) + 1 != digits % 100)
            {
                return false;
            }
            return true;
        }

        private static bool IsDigits(string value, int length)
        {
            return length == value.Length && Regex.IsMatch(value, "^[0-9]+$");
        }

        /// <summary>
        /// Tries 12 before 20 when Format allows both, and returns 0 when no prefix of value is a
        /// valid reference.
        /// </summary>
        public int ValidLength(string value)
        {
            return ValidLengths().FirstOrDefault(validLength => ValidLength(value, validLength));
        }

        private IEnumerable<int> ValidLengths()
        {
            switch (Format)
            {
                case 0:
                    return new[] { 12 };

                case 1:
                    return new[] { 20 };

                default:
                    return new[] { 12, 20 };
            }
        }

        private bool ValidLength(string value, int length)
        {
            return (value.Length == length || (value.Length > length && RaltaVik.Utilities.IsWordSeparator(value[length]))) &&
                   Valid(value.Substring(0, length));
        }

        public void ValidateButtonClick(int buttonIndex)
        {
        }

        #endregion
    }
}
