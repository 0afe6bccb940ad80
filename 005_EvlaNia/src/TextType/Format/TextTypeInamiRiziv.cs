/*
 * Validates an eleven-digit number used as a text type. A value passes when it is all digits and
 * either starts with 80 to 94 or 98 to 99, or its seventh and eighth digits equal 97 minus its
 * first six digits modulo 97. IsValid turns that check into an empty string or an error message,
 * and ValidLength looks for a valid number at the start of longer text. The type has no setup step
 * and serializes only a version number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaltaVik;
using MiroNor;
using EvlaNia.Document;
namespace EvlaNia.TextType.Format
{
    public class TextTypeInamiRiziv : ITextType, MiroNor.ISerializable, IObjectTypeId
    {
        #region Data Members

        public Guid ObjectTypeId { get { return TypeId; } }
        public Guid TypeId { get { return new Guid("{C378C5CF-F1BF-4901-AF44-DECD3DBA0C80}"); } }
        public string Label { get { return "INAMI / RIZIV"; } }
        public override string ToString() { return Label; }
        public string Category { get { return "Text Type"; } }
        public bool HasSetup { get { return false; } }
        public bool HasRefresh { get { return false; } }
        public System.Drawing.Bitmap[] ValidateButtons { get { return null; } }
        public int Format;

        #endregion
        #region ISerializable Members

        public MiroNor.ISerializable Deserialize(TextDeserializer reader)
        {
            // Only version 0 is known and it carries no data, so a new default instance is
            // returned; any other version throws.
            var version = reader.ReadInt32();
            switch (version) 
            {
                case 0: return new TextTypeInamiRiziv();
                default: throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            }
        }
        public void Serialize(TextSerializer writer) { writer.Write((int)0); }

        #endregion
        #region ITextType Members
        
        public bool Setup(AppSettings appSettings, EvlaNia.MetaServer.ServerInfo serverInfo, Actions.Field[] fields, bool validate) 
        {
            return false;
        }
        public string IsValid(IDictionary<Guid, FieldValue> fieldValues, string value)
        {
            // The field values are not consulted; an empty string means the value is accepted.
            return Valid(value) ? string.Empty : Properties.Resources.Error_InvalidValue;
        }
        private static bool Valid(string value)
        {
            if (!IsDigits(value, 11))
                return false;
            var prefix = Convert.ToInt32(value.Substring(0, 2));
            if ((80 <= prefix && prefix <= 94) ||
                (98 <= prefix && prefix <= 99))
                return true;
            // Example: first six digits 123456 give 123456 % 97 = 72, so digits seven and eight
            // must be 25; a remainder of 0 requires 97. The last three digits are checked only for
            // being digits.
            var quotientStr = Convert.ToInt32(value.Substring(0, 6));
            if (Convert.ToInt32(value.Substring(6, 2)) != 97 - (quotientStr % 97))
                return false;
            return true;
        }
        private static bool IsDigits(string value, int length) { return length == value.Length && System.Text.RegularExpressions.Regex.IsMatch(value, @"^[0-9]+$"); }
        /// <summary>
        /// Tries each allowed length (only 11) and returns the first that matches; FirstOrDefault
        /// yields 0 when none does.
        /// </summary>
        public int ValidLength(string value) { return ValidLengths().FirstOrDefault(validLength => ValidLength(value, validLength)); }
        private IEnumerable<int> ValidLengths() { yield return 11; }
        private bool ValidLength(string value, int length)
        {
            // A longer value matches only when the character right after the first 11 is a word
            // separator, so the number must end at a word boundary.
            return (value.Length == length || (value.Length > length && Utilities.IsWordSeparator(value[length]))) &&
                    Valid(value.Substring(0, length));
        }
        
        #endregion
        #region IValidate Members
        
        public void ValidateButtonClick(int buttonIndex)
        {
        }
        
        #endregion
    }
}
