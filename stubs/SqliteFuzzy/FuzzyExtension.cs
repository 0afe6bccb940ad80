// Stands in for the native SQLite extension "fuzzy" (fuzzy.dll) that SqliteDatabase loads with
// System.Data.SQLite's SQLiteConnection.LoadExtension: its two functions the fuzzy search calls,
// jaro_winkler(a, b) and translit(text), as Mono.Data.Sqlite managed functions.
using System;
using System.Globalization;
using System.Text;

namespace Mono.Data.Sqlite
{
    public static class FuzzyExtension
    {
        /// <summary>
        /// Loads the fuzzy extension's functions into the connection; another extension is refused.
        /// Mono.Data.Sqlite binds functions when a connection opens, so an open connection is
        /// reopened.
        /// </summary>
        public static void LoadExtension(this SqliteConnection connection, string fileName)
        {
            if (!string.Equals(System.IO.Path.GetFileNameWithoutExtension(fileName), "fuzzy", StringComparison.OrdinalIgnoreCase))
            {
                throw new SqliteException("SQLite extension not available: " + fileName);
            }
            SqliteFunction.RegisterFunction(typeof(JaroWinkler));
            SqliteFunction.RegisterFunction(typeof(Translit));
            if (System.Data.ConnectionState.Open == connection.State)
            {
                connection.Close();
                connection.Open();
            }
        }
    }

    /// <summary>
    /// Jaro-Winkler similarity of two strings, 0 (nothing alike) to 1 (equal).
    /// </summary>
    [SqliteFunction(Name = "jaro_winkler", Arguments = 2, FuncType = FunctionType.Scalar)]
    public class JaroWinkler : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return Similarity(Convert.ToString(args[0]), Convert.ToString(args[1]));
        }

        public static double Similarity(string a, string b)
        {
            if (a == b) return 1.0;
            if (0 == a.Length || 0 == b.Length) return 0.0;
            int range = Math.Max(0, Math.Max(a.Length, b.Length) / 2 - 1);
            bool[] aMatched = new bool[a.Length], bMatched = new bool[b.Length];
            int matches = 0;
            for (int i = 0; i < a.Length; i++)
            {
                for (int j = Math.Max(0, i - range); j < Math.Min(b.Length, i + range + 1); j++)
                {
                    if (!bMatched[j] && a[i] == b[j])
                    {
                        aMatched[i] = bMatched[j] = true;
                        matches++;
                        break;
                    }
                }
            }
            if (0 == matches) return 0.0;
            int transpositions = 0;
            for (int i = 0, j = 0; i < a.Length; i++)
            {
                if (!aMatched[i]) continue;
                while (!bMatched[j]) j++;
                if (a[i] != b[j]) transpositions++;
                j++;
            }
            double m = matches;
            double jaro = (m / a.Length + m / b.Length + (m - transpositions / 2.0) / m) / 3.0;
            int prefix = 0;
            while (prefix < Math.Min(4, Math.Min(a.Length, b.Length)) && a[prefix] == b[prefix]) prefix++;
            return jaro + prefix * 0.1 * (1.0 - jaro);
        }
    }

    /// <summary>
    /// The text in plain ASCII letters: accents dropped, ligatures and special letters spelled out.
    /// </summary>
    [SqliteFunction(Name = "translit", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class Translit : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull) return null;
            var result = new StringBuilder();
            foreach (char c in Convert.ToString(args[0]).Normalize(NormalizationForm.FormD))
            {
                switch (c)
                {
                    case 'ß': result.Append("ss"); break;
                    case 'æ': result.Append("ae"); break;
                    case 'Æ': result.Append("AE"); break;
                    case 'œ': result.Append("oe"); break;
                    case 'Œ': result.Append("OE"); break;
                    case 'ø': result.Append('o'); break;
                    case 'Ø': result.Append('O'); break;
                    case 'đ': result.Append('d'); break;
                    case 'Đ': result.Append('D'); break;
                    case 'ł': result.Append('l'); break;
                    case 'Ł': result.Append('L'); break;
                    default:
                        if (UnicodeCategory.NonSpacingMark != CharUnicodeInfo.GetUnicodeCategory(c)) result.Append(c);
                        break;
                }
            }
            return result.ToString().Normalize(NormalizationForm.FormC);
        }
    }
}
