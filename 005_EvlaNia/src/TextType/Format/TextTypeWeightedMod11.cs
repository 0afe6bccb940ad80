/*
 * Validates all-digit codes whose last digit is a modulo-11 check over the preceding digits
 * weighted 2, 3, 4 and upward from the right. The allowed length range comes from MinimumLength
 * and MaximumLength. Setup edits both bounds through TextTypeWeightedMod11SetupDialog, and
 * Serialize/Deserialize store them after a version number in the same order. ValidLength locates
 * such a code at the start of longer text, preferring the longest allowed length.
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
    public class TextTypeWeightedMod11 : ITextType, MiroNor.ISerializable, RaltaVik.IObjectTypeId
    {
        #region Fields

        /// <summary>
        /// Both bounds are inclusive and default to exactly eleven digits. If MinimumLength exceeds
        /// MaximumLength, no value is valid.
        /// </summary>
        public int MinimumLength = 11;
        public int MaximumLength = 11;

        #endregion

        #region Properties

        public Guid ObjectTypeId { get { return TypeId; } }
        public Guid TypeId { get { return new Guid("{1B649F0E-DD47-42D9-AA21-D898323EB445}"); } }
        public string Label { get { return @"Weighted Mod 11"; } }
        public override string ToString() { return Label; }
        public string Category { get { return @"Text Type"; } }
        public bool HasSetup { get { return true; } }
        public bool HasRefresh { get { return false; } }
        public Bitmap[] ValidateButtons { get { return null; } }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Reads MinimumLength then MaximumLength, matching Serialize; any version but 0 throws
        /// DeserializeException.
        /// </summary>
        public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            switch (version)
            {
                case 0:
                    return new TextTypeWeightedMod11
                           {
                               MinimumLength = reader.ReadInt32(),
                               MaximumLength = reader.ReadInt32(),
                           };

                default:
                    throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            }
        }

        public void Serialize(MiroNor.TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(MinimumLength);
            writer.Write(MaximumLength);
        }

        #endregion

        #region IValidateType Members

        public bool Setup(RaltaVik.AppSettings appSettings, MetaServer.ServerInfo serverInfo, Actions.Field[] fields, bool validate)
        {
            using (var dialog = new TextTypeWeightedMod11SetupDialog(appSettings, this))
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
            for (var length = MinimumLength; length <= MaximumLength; length++)
            {
                // IsDigits requires value.Length to equal length, so at most one pass of the loop
                // can reach the checksum.
                if (IsDigits(value, length))
                {
                    var sum = 0;
                    var pos = length - 1;
                    var weight = 2;
                    // Starts at the second-to-last digit and moves left. Example: for "12?" the 2
                    // gets weight 2 and the 1 gets weight 3, giving a sum of 7.
                    while (--pos >= 0)
                    {
                        sum += weight * (value[pos] - '0');
                        weight++;
                    }
                    // Continuing the example, (11 - 7) % 10 = 4, so "124" passes. A remainder of 0
                    // requires check digit 1, and a remainder of 1 requires 0.
                    if (value[length - 1] - '0' == (11 - (sum % 11)) % 10)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private static bool IsDigits(string value, int length)
        {
            return length == value.Length && Regex.IsMatch(value, "^[0-9]+$");
        }

        public int ValidLength(string value)
        {
            return ValidLengths().FirstOrDefault(validLength => ValidLength(value, validLength));
        }

        /// <summary>
        /// Lengths are listed longest first, so ValidLength returns the longest valid prefix. The
        /// list is empty when MinimumLength exceeds MaximumLength, which makes ValidLength return
        /// 0.
        /// </summary>
        private IEnumerable<int> ValidLengths()
        {
            var lengths = new List<int>();
            for (var i = MaximumLength; i >= MinimumLength; i--)
            {
                lengths.Add(i);
            }
            return lengths.ToArray();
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
