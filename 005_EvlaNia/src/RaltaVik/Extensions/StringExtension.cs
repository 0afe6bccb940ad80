/*
 * String helpers that parse invariant-culture numbers and dates, normalise path separators, and
 * classify file extensions against fixed lists. Values beginning with "{" pass through the numeric
 * conversions unchanged. An empty string yields "0" or 0 instead of a parse error.
 */
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Formats;
using System;
using System.Globalization;
using System.Linq;

namespace RaltaVik.Extensions
{
   public static class StringExtension
   {
      /// <summary>
      /// The line separator of files of this extension (Block.LineSeparator).
      /// </summary>
      public static string LineSeparator(this string extension)
      {
         return EvlaNia.Text.Block.LineSeparator(extension);
      }

      public static string ToLocal(this string value)
      {
         // Any other non-empty value must parse as an invariant float such as "1.5". The
         // ToLocal(2) result is then written back with invariant formatting.
         return value.StartsWith("{") ? value : value.Length > 0 ? Convert.ToSingle(value, CultureInfo.InvariantCulture).ToLocal(2).ToString(CultureInfo.InvariantCulture) : "0";
      }

      public static string ToCm(this string value)
      {
         // Same pattern with decimal parsing and ToCm, again formatted invariantly so the output
         // uses a dot separator.
         return value.StartsWith("{") ? value : value.Length > 0 ? Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToCm().ToString(CultureInfo.InvariantCulture) : "0";
      }

      public static DateTime ToDate(this string value, string format)
      {
         // The value must match the format exactly, otherwise ParseExact throws a FormatException.
         return DateTime.ParseExact(value, format, CultureInfo.InvariantCulture);
      }

      public static DateTime ToDate(this string value, string[] format)
      {
         int formatIndex;
         // Evaluate reports which of the formats matched through formatIndex, but that index is
         // discarded here.
         return new EvaluateExtractDate(null, EvaluateText.SyntaxType.Text).Evaluate(format, value, out formatIndex);
      }

      public static double ToDouble(this string value)
      {
         // Non-empty input must be an invariant-culture number, e.g. "2.5", or Convert throws.
         return value.Length > 0 ? Convert.ToDouble(value, CultureInfo.InvariantCulture) : 0;
      }
      public static string TrimPathLevels(this string path, string levelSeparator)
      {
         // Both slash kinds separate levels and each level is trimmed of spaces. For example, "a /
         // b\c " with separator ">" becomes "a>b>c", while a leading slash leaves an empty first
         // level.
         var pathLevels = path.Replace('/', '\\').Split('\\');
         for (int i = 0; i < pathLevels.Length; i++)
         {
            pathLevels[i] = pathLevels[i].Trim(' ');
         }
         return string.Join(levelSeparator, pathLevels);
      }


      public static bool IsExcel(this string extension)
      {
         // Extensions are compared upper-cased and must include the leading dot, so ".xlsx"
         // matches but "xlsx" does not. The same holds for every Is method below.
         return (new string[] { ".XLS", ".XLSX" }).Contains(extension.ToUpper());
      }

      public static bool IsJpg(this string extension)
      {
         return (new string[] { ".JPG", ".JPEG", ".JPE", ".JFIF", ".JIF" }).Contains(extension.ToUpper());
      }

      public static bool IsPdf(this string extension)
      {
         return (new string[] { ".PDF" }).Contains(extension.ToUpper());
      }

      public static bool IsPng(this string extension)
      {
         return (new string[] { ".PNG" }).Contains(extension.ToUpper());
      }

      public static bool IsTif(this string extension)
      {
         return (new string[] { ".TIF", ".TIFF" }).Contains(extension.ToUpper());
      }

      public static bool IsTxt(this string extension)
      {
         return (new string[] { ".TXT", ".CSV" }).Contains(extension.ToUpper());
      }

      public static bool IsWord(this string extension)
      {
         return (new string[] { ".DOC", ".DOCX", ".RTF" }).Contains(extension.ToUpper());
      }
   }
}
