// Stand-in for the WinRT class Windows.Data.Html.HtmlUtilities: HTML to plain text, parsed by
// HtmlAgilityPack. The head, scripts, styles and comments are dropped; block elements and <br> end lines;
// list items start with a bullet; entities are decoded.
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace Windows.Data.Html
{
    public static class HtmlUtilities
    {
        private static readonly string[] Blocks =
        {
            "p", "div", "h1", "h2", "h3", "h4", "h5", "h6", "table", "tr", "ul", "ol", "dl", "dt", "dd",
            "blockquote", "pre", "address", "section", "article", "header", "footer", "form", "hr", "li"
        };

        public static string ConvertToText(string html)
        {
            var document = new HtmlDocument();
            document.LoadHtml(html ?? string.Empty);
            var text = new StringBuilder();
            Write(document.DocumentNode, text, false);
            // Runs of blank lines shrink to one blank line; lines lose trailing blanks.
            var lines = text.ToString().Replace("\r\n", "\n").Split('\n').Select(line => line.TrimEnd());
            return Regex.Replace(string.Join("\r\n", lines), "(\r\n){3,}", "\r\n\r\n").Trim('\r', '\n');
        }

        private static void Write(HtmlNode node, StringBuilder text, bool preformatted)
        {
            switch (node.NodeType)
            {
                case HtmlNodeType.Comment:
                    return;
                case HtmlNodeType.Text:
                {
                    var value = WebUtility.HtmlDecode(((HtmlTextNode)node).Text);
                    if (!preformatted)
                    {
                        value = Regex.Replace(value, @"\s+", " ");
                        if (value.StartsWith(" ") && (text.Length == 0 || char.IsWhiteSpace(text[text.Length - 1])))
                            value = value.TrimStart();
                    }
                    text.Append(value);
                    return;
                }
            }

            var name = node.Name.ToLowerInvariant();
            if (name == "script" || name == "style" || name == "head")
                return;
            if (name == "br")
            {
                text.Append("\r\n");
                return;
            }

            var block = Blocks.Contains(name);
            if (block)
                NewLine(text);
            if (name == "li")
                text.Append("• ");
            foreach (var child in node.ChildNodes)
                Write(child, text, preformatted || name == "pre");
            if (name == "td" || name == "th")
                text.Append('\t');
            if (block)
                NewLine(text);
            if (name == "p" || name == "h1" || name == "h2" || name == "h3" || name == "table")
                text.Append("\r\n");
        }

        private static void NewLine(StringBuilder text)
        {
            if (text.Length > 0 && text[text.Length - 1] != '\n')
                text.Append("\r\n");
        }
    }
}
