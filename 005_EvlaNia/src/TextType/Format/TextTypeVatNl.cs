using System;
using System.Collections.Generic;
using System.Linq;

namespace EvlaNia.TextType.Format
{
    /// <summary>
    /// Dutch VAT number: "NL", nine digits, "B" and two digits (the prefix may be left out). It
    /// is valid when the nine digits pass the 11-test (weights 9 to 2, the last digit the
    /// remainder) or, for the VAT ids given since 2020, when the whole id read as a number
    /// (letters A=10 to Z=35) leaves 1 divided by 97.
    /// </summary>
    public class TextTypeVatNl : TextTypeCheckDigit
    {
        public override Guid TypeId => new Guid("{6A0E3B8C-4D21-4C7F-9E0B-2F5D8A1C7E31}");
        public override string Label => "Dutch VAT Number";

        protected override IEnumerable<int> ValidLengths() => new[] { 12, 14 };

        public override bool Valid(string value)
        {
            value = WithoutPrefix(value, "NL", 12).ToUpper();
            if (12 != value.Length || 'B' != value[9] || !IsDigits(value.Substring(0, 9), 9) || !IsDigits(value.Substring(10), 2))
                return false;
            var remainder = WeightedSum(value, new[] { 9, 8, 7, 6, 5, 4, 3, 2 }) % 11;
            if (remainder < 10 && remainder == value[8] - '0')
                return true;
            var number = string.Concat(("NL" + value).Select(c => char.IsLetter(c) ? (c - 'A' + 10).ToString() : c.ToString()));
            return 1 == number.Aggregate(0, (mod, c) => (mod * 10 + (c - '0')) % 97);
        }
    }
}
