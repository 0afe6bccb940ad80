using System;
using System.Collections.Generic;

namespace EvlaNia.TextType.Format
{
    /// <summary>
    /// Polish VAT number (NIP): ten digits, "PL" before them allowed. The tenth digit is the sum
    /// of the first nine times 6, 5, 7, 2, 3, 4, 5, 6, 7 divided by 11 (a remainder of 10 never
    /// is valid).
    /// </summary>
    public class TextTypeVatPl : TextTypeCheckDigit
    {
        public override Guid TypeId => new Guid("{9C3F5E21-7B48-4A0D-8E6C-1D2B4F7A9C52}");
        public override string Label => "Polish VAT Number";

        protected override IEnumerable<int> ValidLengths() => new[] { 10, 12 };

        public override bool Valid(string value)
        {
            value = WithoutPrefix(value, "PL", 10);
            if (!IsDigits(value, 10))
                return false;
            var remainder = WeightedSum(value, new[] { 6, 5, 7, 2, 3, 4, 5, 6, 7 }) % 11;
            return remainder < 10 && remainder == value[9] - '0';
        }
    }
}
