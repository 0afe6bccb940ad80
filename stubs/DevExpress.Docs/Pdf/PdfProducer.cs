// Part of the DevExpress.Pdf stand-in: PDFsharp always names itself as the producer of what it saves, while DevExpress
// keeps the Producer the caller set. This writes that Producer back by an incremental update (a new Info object, a
// one-entry cross-reference section and a trailer pointing at the previous one).
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.Pdf
{
    internal static class PdfProducer
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");

        public static byte[] Set(byte[] pdf, string producer)
        {
            string text = Latin1.GetString(pdf);
            int startXref = text.LastIndexOf("startxref");
            int trailerAt = text.LastIndexOf("trailer", startXref);
            if (startXref < 0 || trailerAt < 0)
                return pdf;
            int prevXref = int.Parse(Regex.Match(text.Substring(startXref), @"startxref\s+(\d+)").Groups[1].Value);
            string trailer = Dictionary(text, text.IndexOf("<<", trailerAt));
            int size = int.Parse(Regex.Match(trailer, @"/Size\s+(\d+)").Groups[1].Value);

            int number, generation;
            string info;
            Match infoRef = Regex.Match(trailer, @"/Info\s+(\d+)\s+(\d+)\s+R");
            if (infoRef.Success)
            {
                number = int.Parse(infoRef.Groups[1].Value);
                generation = int.Parse(infoRef.Groups[2].Value);
                Match obj = Regex.Matches(text, $@"(?<![0-9]){number}\s+{generation}\s+obj\s*").Cast<Match>().LastOrDefault();
                info = null == obj ? "<<>>" : Dictionary(text, obj.Index + obj.Length);
                info = Regex.Replace(info, @"/Producer\s*(\((?:\\.|[^\\()]|\((?:\\.|[^\\()])*\))*\)|<[0-9A-Fa-f\s]*>)", "");
            }
            else
            {
                number = size++;
                generation = 0;
                info = "<<>>";
                trailer = trailer.Substring(0, trailer.Length - 2) + $"/Info {number} 0 R>>";
            }
            info = "<</Producer " + Literal(producer) + info.Substring(2);

            trailer = Regex.Replace(trailer, @"/Prev\s+\d+", "");
            trailer = Regex.Replace(trailer, @"/Size\s+\d+", "/Size " + size);
            trailer = trailer.Substring(0, trailer.Length - 2) + "/Prev " + prevXref + ">>";

            var update = new StringBuilder("\n");
            int objectAt = pdf.Length + 1;
            update.Append($"{number} {generation} obj\n{info}\nendobj\n");
            int xrefAt = pdf.Length + update.Length;
            update.Append($"xref\n{number} 1\n{objectAt:D10} {generation:D5} n \ntrailer\n{trailer}\nstartxref\n{xrefAt}\n%%EOF\n");
            return pdf.Concat(Latin1.GetBytes(update.ToString())).ToArray();
        }

        /// <summary>A PDF string: a literal for printable ASCII, else UTF-16 with a byte-order mark.</summary>
        public static string Literal(string value)
        {
            if (value.All(c => c >= ' ' && c < 127))
                return "(" + value.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ")";
            return "<FEFF" + string.Concat(Encoding.BigEndianUnicode.GetBytes(value).Select(b => b.ToString("X2"))) + ">";
        }

        /// <summary>The dictionary starting at the given "&lt;&lt;", with nested dictionaries.</summary>
        private static string Dictionary(string text, int start)
        {
            int depth = 0;
            for (int i = start; i < text.Length - 1; i++)
            {
                if (text[i] == '(')
                {
                    // Skips a literal string, which may hold brackets.
                    int nesting = 0;
                    for (; i < text.Length; i++)
                    {
                        if (text[i] == '\\') { i++; continue; }
                        if (text[i] == '(') nesting++;
                        else if (text[i] == ')' && 0 == --nesting) break;
                    }
                }
                else if (text[i] == '<' && text[i + 1] == '<') { depth++; i++; }
                else if (text[i] == '>' && text[i + 1] == '>')
                {
                    i++;
                    if (0 == --depth)
                        return text.Substring(start, i + 1 - start);
                }
            }
            return "<<>>";
        }
    }
}
