using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using EvlaNia.Document;
using MiroNor;

namespace EvlaNia.TextType.Format
{
    /// <summary>
    /// What the text types without settings (VAT numbers of NL, PL, PT, ES and GB, TIN) share:
    /// a value is valid when it has one of the accepted lengths and its check passes; it is found
    /// in a text when it ends the text or a word separator follows it.
    /// </summary>
    public abstract class TextTypeCheckDigit : ITextType
    {
        public Guid ObjectTypeId => TypeId;
        public abstract Guid TypeId { get; }
        public abstract string Label { get; }
        public override string ToString() => Label;
        public string Category => "Text Type";
        public bool HasSetup => false;
        public bool HasRefresh => false;
        public Bitmap[] ValidateButtons => null;

        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            if (0 != version)
                throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            return (ISerializable)Activator.CreateInstance(GetType());
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0); // version
        }

        public bool Setup(RaltaVik.AppSettings appSettings, MetaServer.ServerInfo serverInfo, Actions.Field[] fields, bool validate)
        {
            return false;
        }

        public string IsValid(IDictionary<Guid, FieldValue> fieldValues, string value)
        {
            return Valid(value) ? string.Empty : Properties.Resources.Error_InvalidValue;
        }

        public int ValidLength(string value)
        {
            return ValidLengths().FirstOrDefault(length =>
                (value.Length == length || (value.Length > length && RaltaVik.Utilities.IsWordSeparator(value[length])))
                && Valid(value.Substring(0, length)));
        }

        public void ValidateButtonClick(int buttonIndex)
        {
        }

        /// <summary>
        /// The lengths a value may have, shortest first.
        /// </summary>
        protected abstract IEnumerable<int> ValidLengths();

        public abstract bool Valid(string value);

        /// <summary>
        /// The value without the country prefix (any case) when it has one and the length is right.
        /// </summary>
        protected static string WithoutPrefix(string value, string prefix, int length)
        {
            if (value.Length == prefix.Length + length && value.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                return value.Substring(prefix.Length);
            return value;
        }

        protected static bool IsDigits(string value, int length)
        {
            return length == value.Length && Regex.IsMatch(value, "^[0-9]+$");
        }

        /// <summary>
        /// The sum of each digit times its weight.
        /// </summary>
        protected static int WeightedSum(string digits, int[] weights)
        {
            return weights.Select((weight, index) => weight * (digits[index] - '0')).Sum();
        }
    }
}
