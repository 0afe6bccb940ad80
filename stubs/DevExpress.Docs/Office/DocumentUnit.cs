// Stands in for DevExpress.Office.DocumentUnit (DevExpress Office File API), with the conversions the rich text and
// spreadsheet stand-ins use. DevExpress.Office.History is a namespace the code only names in a using directive.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DevExpress.Office
{
    public enum DocumentUnit { Document = 0, Inch = 1, Millimeter = 2, Centimeter = 3, Point = 4 }

    internal static class Units
    {
        public static double PerInch(DocumentUnit unit)
        {
            switch (unit)
            {
                case DocumentUnit.Inch: return 1;
                case DocumentUnit.Millimeter: return 25.4;
                case DocumentUnit.Centimeter: return 2.54;
                case DocumentUnit.Point: return 72;
                default: return 300;
            }
        }

        public static float FromInches(double inches, DocumentUnit unit) => (float)(inches * PerInch(unit));
        public static double ToInches(double value, DocumentUnit unit) => value / PerInch(unit);

        /// <summary>An OpenDocument length ("21cm", "0.5in", "12pt", "20mm") in inches.</summary>
        public static double ParseLength(string length)
        {
            Match match = Regex.Match(length ?? string.Empty, @"^\s*([-+]?[0-9]*\.?[0-9]+)\s*(cm|mm|in|pt|pc|px)?\s*$");
            if (!match.Success)
                return 0;
            double value = double.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
            switch (match.Groups[2].Value)
            {
                case "cm": return value / 2.54;
                case "mm": return value / 25.4;
                case "pt": return value / 72;
                case "pc": return value / 6;
                case "px": return value / 96;
                default: return value;
            }
        }

        public static string FormatLength(double inches) => Math.Round(inches, 4).ToString(CultureInfo.InvariantCulture) + "in";
    }
}

namespace DevExpress.Office.History
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.Docs
{
    internal static class NamespaceMarker { }
}
