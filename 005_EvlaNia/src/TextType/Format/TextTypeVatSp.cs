using System;
using System.Collections.Generic;
using System.Linq;

namespace EvlaNia.TextType.Format
{
    /// <summary>
    /// Spanish VAT number (NIF), nine characters, "ES" before them allowed: a person's DNI (eight
    /// digits and a control letter), a foreigner's NIE (X, Y or Z, seven digits and a control
    /// letter, X=0, Y=1, Z=2) or a company's CIF (a letter, seven digits and a control digit or
    /// letter).
    /// </summary>
    public class TextTypeVatSp : TextTypeCheckDigit
    {
        private const string DniLetters = "TRWAGMYFPDXBNJZSQVHLCKE";
        private const string CifLetters = "JABCDEFGHI";

        public override Guid TypeId => new Guid("{D41B8E73-5A2C-4E9F-A036-7B1C9E2D4F85}");
        public override string Label => "Spanish VAT Number";

        protected override IEnumerable<int> ValidLengths() => new[] { 9, 11 };

        public override bool Valid(string value)
        {
            value = WithoutPrefix(value, "ES", 9).ToUpper();
            if (9 != value.Length)
                return false;

            var first = value[0];
            var control = value[8];
            if (char.IsDigit(first) || "XYZ".IndexOf(first) >= 0)
            {
                var digits = (char.IsDigit(first) ? first.ToString() : "XYZ".IndexOf(first).ToString()) + value.Substring(1, 7);
                return IsDigits(digits, 8) && DniLetters[(int)(long.Parse(digits) % 23)] == control;
            }

            var middle = value.Substring(1, 7);
            if (!char.IsLetter(first) || !IsDigits(middle, 7))
                return false;
            var sum = middle.Select((c, i) => c - '0').Select((d, i) => i % 2 == 1 ? d : (2 * d) / 10 + (2 * d) % 10).Sum();
            var check = (10 - sum % 10) % 10;
            return control == (char)('0' + check) || control == CifLetters[check];
        }
    }
}
