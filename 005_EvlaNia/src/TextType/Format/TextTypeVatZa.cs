/*
 * Validates South African VAT numbers held as text: ten digits starting with 4, optionally behind
 * a "ZA" prefix, with Format choosing which forms count. IsValid and ValidLength both go through
 * Valid, which checks length, prefix, digits and a Luhn-style check digit. ValidLength also finds
 * the number at the start of longer text. Setup lets the user change Format through
 * TextTypeVatZaSetupDialog, and Serialize/Deserialize persist it as a version number followed by
 * Format.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using EvlaNia.Document;
using System.Text.RegularExpressions;

namespace EvlaNia.TextType.Format
{
    public class TextTypeVatZa : ITextType, MiroNor.ISerializable, RaltaVik.IObjectTypeId
    {
        #region Fields

        /// <summary>
        /// 0 accepts ten digits only, 1 accepts "ZA" plus ten digits, and 2 or any other value
        /// accepts both; Valid and ValidLengths both map it this way.
        /// </summary>
        public int Format = 0;

        #endregion

        #region Properties

        public Guid ObjectTypeId { get { return TypeId; } }
        public Guid TypeId { get { return new Guid("{75C9B0B8-6C01-4923-9286-B72E8A9831A1}"); } }
        public string Label { get { return @"South African VAT number"; } }
        public override string ToString() { return Label; }
        public string Category { get { return @"Text Type"; } }
        public bool HasSetup { get { return true; } }
        public bool HasRefresh { get { return false; } }
        public Bitmap[] ValidateButtons { get { return null; } }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Reads the version that Serialize writes first and returns a new instance rather than
        /// filling this one; any version but 0 throws DeserializeException.
        /// </summary>
        public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            switch (version)
            {
                case 0:
                    return new TextTypeVatZa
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

        /// <summary>
        /// The dialog writes Format into this instance only when OK is pressed, so on Cancel the
        /// setting is left unchanged and false is returned.
        /// </summary>
        public bool Setup(RaltaVik.AppSettings appSettings, MetaServer.ServerInfo serverInfo, Actions.Field[] fields, bool validate)
        {
            using (var dialog = new TextTypeVatZaSetupDialog(appSettings, this))
            {
                return DialogResult.OK == dialog.ShowDialog();
            }
        }

        /// <summary>
        /// An empty string means valid; otherwise the shared invalid-value resource message is
        /// returned.
        /// </summary>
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
            // Starts with both lengths and removes the one Format excludes, matching ValidLengths.
            var validLengths = new List<int> { 10, 12 };
            switch (Format)
            {
                case 0:
                    validLengths.RemoveAt(1);
                    break;
                case 1:
                    validLengths.RemoveAt(0);
                    break;
            }
            if (!validLengths.Contains(value.Length))
            {
                return false;
            }
            if (12 == value.Length)
            {
                // ToUpper makes the prefix case-insensitive. The prefix is then dropped so the ten
                // digits are checked like the bare form.
                if ("ZA" != value.Substring(0, 2).ToUpper())
                {
                    return false;
                }
                value = value.Substring(2);
            }
            if (!IsDigits(value, 10) || '4' != value[0])
            {
                return false;
            }
            var vat = new int[value.Length];
            for (var i = 0; i < vat.Length; i++)
            {
                vat[i] = value[i] - '0';
            }
            // Maps each digit to the digit sum of its double (7 → 14 → 5). This is applied at
            // positions 0, 2, 4, 6 and 8, while odd positions are added unchanged.
            var transValues = new[] { 0, 2, 4, 6, 8, 1, 3, 5, 7, 9 };
            var trans = transValues[vat[0]] + vat[1]
                      + transValues[vat[2]] + vat[3]
                      + transValues[vat[4]] + vat[5]
                      + transValues[vat[6]] + vat[7]
                      + transValues[vat[8]];
            // Example: 412345678 gives 8+1+4+3+8+5+3+7+7 = 46, so the check digit must be (10 - 6)
            // % 10 = 4, and 4123456784 passes.
            return vat[9] == (10 - (trans % 10)) % 10;
        }

        private static bool IsDigits(string value, int length)
        {
            return length == value.Length && Regex.IsMatch(value, "^[0-9]+$");
        }

        /// <summary>
        /// Tries 10 before 12 and returns the first length whose prefix is valid and ends the
        /// string or is followed by a word separator. Returns 0 when none fits.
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
                    return new[] { 10 };

                case 1:
                    return new[] { 12 };

                default:
                    return new[] { 10, 12 };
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
