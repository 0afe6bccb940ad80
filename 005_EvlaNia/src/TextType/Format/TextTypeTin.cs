using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace EvlaNia.TextType.Format
{
    /// <summary>
    /// United States taxpayer identification number: nine digits, written plain, as a social
    /// security number (123-45-6789) or as an employer number (12-3456789). It carries no check
    /// digit, so only the form is checked.
    /// </summary>
    public class TextTypeTin : TextTypeCheckDigit
    {
        public override Guid TypeId => new Guid("{B7E04D18-6C92-4F3A-8D5B-0A3F1C6E9D27}");
        public override string Label => "Taxpayer Identification Number (TIN)";

        protected override IEnumerable<int> ValidLengths() => new[] { 9, 10, 11 };

        public override bool Valid(string value)
        {
            return Regex.IsMatch(value, "^([0-9]{9}|[0-9]{3}-[0-9]{2}-[0-9]{4}|[0-9]{2}-[0-9]{7})$");
        }
    }
}
