using System;
using System.Collections.Generic;

namespace EvlaNia.TextType.Format
{
    /// <summary>
    /// Portuguese VAT number (NIF): nine digits, "PT" before them allowed. The ninth digit is 11
    /// minus the remainder of the first eight times 9 to 2 divided by 11, where 10 and 11 give 0.
    /// </summary>
    public class TextTypeVatPt : TextTypeCheckDigit
    {
        public override Guid TypeId => new Guid("{2E7D9A46-0C5B-4F83-B1A7-6E9C3D5F8B14}");
        public override string Label => "Portuguese VAT Number";

        protected override IEnumerable<int> ValidLengths() => new[] { 9, 11 };

        public override bool Valid(string value)
        {
            value = WithoutPrefix(value, "PT", 9);
            if (!IsDigits(value, 9))
                return false;
            var check = 11 - WeightedSum(value, new[] { 9, 8, 7, 6, 5, 4, 3, 2 }) % 11;
            return (check >= 10 ? 0 : check) == value[8] - '0';
        }
    }
}
