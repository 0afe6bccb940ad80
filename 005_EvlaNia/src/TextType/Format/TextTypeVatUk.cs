using System;
using System.Collections.Generic;

namespace EvlaNia.TextType.Format
{
    /// <summary>
    /// United Kingdom VAT number: nine digits, "GB" before them allowed. The first seven digits
    /// times 8 to 2 plus the last two digits as a number is a multiple of 97, or is one after 55
    /// is added (the numbers given since 2010).
    /// </summary>
    public class TextTypeVatUk : TextTypeCheckDigit
    {
        public override Guid TypeId => new Guid("{58B2C0E9-3F6A-4D17-9C84-A5E1B7D3F026}");
        public override string Label => "UK VAT Number";

        protected override IEnumerable<int> ValidLengths() => new[] { 9, 11 };

        public override bool Valid(string value)
        {
            value = WithoutPrefix(value, "GB", 9);
            if (!IsDigits(value, 9))
                return false;
            var total = WeightedSum(value, new[] { 8, 7, 6, 5, 4, 3, 2 }) + int.Parse(value.Substring(7));
            return 0 == total % 97 || 0 == (total + 55) % 97;
        }
    }
}
