/*
 * Validates 17-character vehicle identification numbers by allowed characters and a weighted
 * modulo-11 check character at index 8. There are no settings: Setup returns false and Serialize
 * writes only a version number. IsValid reports the outcome as a message, and ValidLength finds a
 * VIN at the start of longer text.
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
    public class TextTypeVin : ITextType, MiroNor.ISerializable, RaltaVik.IObjectTypeId
    {
        #region Properties

        public Guid ObjectTypeId { get { return TypeId; } }
        public Guid TypeId { get { return new Guid("{0E972ED9-F04E-435F-B1B7-0799B6AC167B}"); } }
        public string Label { get { return @"VIN (Vehicle identification number)"; } }
        public override string ToString() { return Label; }
        public string Category { get { return @"Text Type"; } }
        public bool HasSetup { get { return false; } }
        public bool HasRefresh { get { return false; } }
        public Bitmap[] ValidateButtons { get { return null; } }

        #endregion

        #region ISerializable Members

        public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            switch (version)
            {
                case 0:
                    return new TextTypeVin();

                default:
                    throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            }
        }

        public void Serialize(MiroNor.TextSerializer writer)
        {
            writer.Write(0);
        }

        #endregion

        #region IValidateType Members

        /// <summary>
        /// No setup exists, matching HasSetup returning false.
        /// </summary>
        public bool Setup(RaltaVik.AppSettings appSettings, MetaServer.ServerInfo serverInfo, Actions.Field[] fields, bool validate)
        {
            return false;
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
            if (17 != value.Length)
            {
                return false;
            }
            if (!IsAlphaNums(value, 17))
            {
                return false;
            }
            // Index 8, the ninth character, holds the check character computed over the whole VIN.
            return GetCheckDigit(value) == value[8];
        }

        private static bool IsAlphaNums(string value, int length)
        {
            // Only uppercase letters are accepted, and I, O and Q are excluded. This guarantees
            // Transliterate finds every character.
            return length == value.Length && Regex.IsMatch(value, "^[A-HJ-NPR-Z0-9]+$");
        }

        private static char GetCheckDigit(string vin)
        {
            // Each weight is the index of its character in checkDigits, so 'X' means 10. The '0'
            // at index 8 gives the check position itself weight 0, so its own value does not
            // affect the sum.
            const string weightFactors = "8765432X098765432";
            const string checkDigits = "0123456789X";
            var sum = 0;
            for (var i = 0; i < 17; i++)
            {
                sum += Transliterate(vin[i]) * checkDigits.IndexOf(weightFactors[i]);
            }
            // A remainder of 10 selects 'X'; remainders 0–9 give that digit.
            return checkDigits[sum % 11];
        }

        private static int Transliterate(char c)
        {
            const string transTable = "0123456789.ABCDEFGH..JKLMN.P.R..STUVWXYZ";
            // Digits map to themselves. Letters map to their table index modulo 10, so A and J
            // give 1, S gives 2, and Z gives 9.
            return transTable.IndexOf(c) % 10;
        }

        public int ValidLength(string value)
        {
            // Returns 17 when the first 17 characters are a valid VIN that ends the string or is
            // followed by a word separator; otherwise returns 0.
            return ValidLengths().FirstOrDefault(validLength => ValidLength(value, validLength));
        }

        private IEnumerable<int> ValidLengths()
        {
            return new[] { 17 };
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
