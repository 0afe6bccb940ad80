/*
 * Holds text as an ordered list of Line objects, each made of word groups that may carry source
 * info such as page index, rectangle in points, confidence and font size. Text can be read back
 * plain, as highlighted RTF, or escaped for CSV, DAT, HTML, JSON or XML output, and it can be
 * split into selected segments. The block also edits this layout data in place: it merges lines,
 * shifts or drops page indexes, offsets rectangles and converts them to centimetres or pixels.
 * Serialize writes a version number before the lines, and Deserialize reads in that same order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions;
using EvlaNia.Evaluate;

namespace EvlaNia.Text
{
    /// <summary>
    /// Block consists of lines.
    /// </summary>
    public class Block : ISerializable
    {
        #region STRUCTURE
        // PROPERTIES

        /// <summary>
        /// Returns the number of lines.
        /// </summary>
        public int LineCount
        {
            // Counts Line objects only, not word groups; an empty block gives 0.
            get { return Lines.Count; }
        }

        public Guid TypeId
        {
            // Each call builds a new Guid, but it always has the same value, so it serves as a
            // fixed type identifier alongside Label and Category.
            get { return new Guid("{A2BFD549-5CD2-4022-BAE9-2DBC6570DDB4}"); }
        }

        public string Label
        {
            get { return "Block"; }
        }

        public string Category
        {
            get { return "Settings"; }
        }

        // COLLECTIONS

        /// <summary>
        /// List of all lines.
        /// </summary>
        public List<Line> Lines = new List<Line>();

        // CONSTRUCTORS

        public Block()
        { }

        /// <summary>
        /// A null or empty string gives a block with no lines rather than one empty line.
        /// </summary>
        public Block(string text, TextSourceInfo sourceInfo = null)
        {
            if (!String.IsNullOrEmpty(text))
                Lines.Add(new Line(text, sourceInfo));
        }

        /// <summary>
        /// Unlike the single-string constructor, every element is added, including empty strings,
        /// so the line count always equals texts.Length.
        /// </summary>
        public Block(string[] texts, TextSourceInfo sourceInfo = null)
        {
            foreach (string line in texts)
            {
                Lines.Add(new Line(line, sourceInfo));
            }
        }

        /// <summary>
        /// Copies the sequence into a new list, so later changes to the caller's collection do not
        /// change this block; the Line objects themselves are shared.
        /// </summary>
        public Block(IEnumerable<Line> lines)
        {
            Lines = new List<Line>(lines);
        }

        public Block(Line line)
            : this(new Line[] { line })
        { }

        #endregion STRUCTURE

        #region STATIC
        /// <summary>
        /// Maps each field's Id to a one-line block holding its label. A null array gives an empty
        /// dictionary, while two fields with the same Id make ToDictionary throw.
        /// </summary>
        public static IDictionary<Guid, Block> FieldLabelsDictionary(Field[] fields)
        {
            if (fields != null)
                return fields.ToDictionary(fld => fld.Id, fld => new Block(fld.FieldLabel));

            return new Dictionary<Guid, Block>();
        }
        #endregion STATIC

        #region FUNCTIONAL

        public void AddLines(IEnumerable<Line> lines)
        {
            // The given Line instances are appended as they are, not copied.
            Lines.AddRange(lines);
        }

        public void AddLine(Line line)
        {
            Lines.Add(line);
        }

        public void AddToLine(int lineIndex, Line line)
        {
            // lineIndex must lie within 0..LineCount-1, otherwise the list indexer throws; the
            // given line is merged into the existing line rather than inserted as a new one.
            Lines[lineIndex].AddLine(line);
        }
        #endregion METHODS

        #region I/O
        public ISerializable Deserialize(TextDeserializer reader)
        {
            // The version must be read first, because Serialize writes it ahead of the line array.
            var version = reader.ReadInt32();
            switch (version)
            {
                case 0:
                    // Version 0 holds just the line array; any other version number throws instead
                    // of being guessed at.
                    return new Block(reader.ReadArray<Line>());
                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Writes format version 0, which Deserialize expects before the array.
            writer.Write(0);
            writer.Write(Lines.ToArray());
        }
        #endregion I/O

        #region METHODS

        /// <summary>
        /// Easy way to get all text with no formatting (tabs replaced with space).
        /// </summary>
        /// <returns>All text in block.</returns>
        public string Text(bool trim)
        {
            // Lines are joined with nothing between them, no prefix is added and tabs become
            // single spaces; for example, lines "ab" and "cd" give "abcd".
            return Text("", "", " ", trim);
        }

        public string Text(string newLine = " ", string prefix = "", string tab = " ", bool trim = true)
        {
            // Each line renders itself with the prefix, tab replacement and trim flag, and the
            // results are joined with newLine, which defaults to a space.
            return String.Join(newLine, Lines.Select(line => line.Text(prefix, tab, trim)).ToArray());
        }

        public string Text(EvaluateText.SyntaxType syntax, string newLine = "", string prefix = "", string tab = "")
        {
            switch (syntax)
            {
                // For path syntaxes, each trimmed line text is passed through TrimPathLevels using
                // the matching separator, backslash for Windows and slash for Unix, before
                // joining.
                case EvaluateText.SyntaxType.WindowsPath:
                    return String.Join(newLine, Lines.Select(line => line.Text(prefix, tab, true)).
                        Select(line => line.TrimPathLevels("\\")));
                case EvaluateText.SyntaxType.UnixPath:
                    return String.Join(newLine, Lines.Select(line => line.Text(prefix, tab, true)).
                        Select(line => line.TrimPathLevels("/")));
                default:
                    return String.Join(newLine, Lines.Select(line => line.Text(prefix, tab, true)));
            }
        }

        public string Rtf(string findText, Case convertCase, bool showInfo, Color foreColor, Color backColor)
        {
            int foundCount;
            // foundCount is discarded; this overload is for callers that only need the RTF.
            return Rtf(findText, out foundCount, convertCase, showInfo, foreColor, backColor);
        }

        public string Rtf(string findText, out int foundCount, Case convertCase, bool showInfo, Color foreColor, Color backColor)
        {
            foundCount = 0;
            // The search text is lower-cased and stripped of diacritics so that matching ignores
            // case and accents. A null findText throws here.
            findText = NoDiacritics(findText.ToLower());

            // The RichTextBox is used only to build RTF: text is appended with the current
            // selection colours and its Rtf property is read at the end.
            var rtb = new RichTextBox();
            foreach (var line in Lines)
            {
                var prefix = "";
                foreach (var wordGroup in line.WordGroups)
                {
                    rtb.SelectionColor = Color.Red;
                    // The first word group of each line gets an empty prefix; later ones are
                    // preceded by a red arrow.
                    rtb.AppendText(prefix);
                    var value = wordGroup.Text("");
                    switch (convertCase)
                    {
                        case Case.Uppercase:
                            value = value.ToUpper();
                            break;
                        case Case.LowerCase:
                            value = value.ToLower();
                            break;
                    }
                    // Matching runs on folded text while output uses value, so match positions
                    // from folded are applied to value using the same running offsets n and m.
                    var folded = NoDiacritics(wordGroup.Text("").ToLower());
                    var segments = findText.Length == 0
                        ? new[] { folded }
                        : folded.Split(new[] { findText }, StringSplitOptions.None);
                    var n = 0;
                    for (var i = 0; i < segments.Length; i++)
                    {
                        var m = segments[i].Length;
                        rtb.SelectionColor = foreColor;
                        rtb.SelectionBackColor = backColor;
                        // Example: searching "e" in "Café" folds it to "cafe", which splits into
                        // "caf" and "". Here n=0 and m=3 give "Caf" in normal colours, then "é" is
                        // highlighted and n becomes 4.
                        rtb.AppendText(value.Substring(n, m));
                        // Only gaps between segments are matches, so the last segment is never
                        // followed by a highlight; k segments count k-1 matches.
                        if (i < segments.Length - 1)
                        {
                            foundCount++;
                            rtb.SelectionColor = SystemColors.HighlightText;
                            rtb.SelectionBackColor = SystemColors.Highlight;
                            rtb.AppendText(value.Substring(n + m, findText.Length));
                        }
                        n += m + findText.Length;
                    }
                    if (showInfo)
                    {
                        rtb.SelectionColor = Color.Green;
                        // With showInfo, each word group is followed by a green note such as "
                        // (label 95% 12pt)", built from its source info.
                        rtb.AppendText(" (" + wordGroup.SourceInfo.ReadTextTypeLabel + TextTypeInfo(wordGroup.SourceInfo) + ")");
                    }

                    prefix = "→"; // U+2192 &rarr;
                }
                // Each Line ends with CRLF, so the RTF has one paragraph per line, including the
                // last.
                rtb.AppendText("\r\n");
            }
            return rtb.Rtf;
        }

        internal static string TextTypeInfo(TextSourceInfo sourceInfo)
        {
            switch (sourceInfo.ReadTextType)
            {
                case TextSourceInfo.TextType.Printed:
                case TextSourceInfo.TextType.Written:
                    // Printed and written text show confidence and then size, e.g. confidence 95
                    // and font size 12 give " 95% 12pt".
                    return string.Format(" {0}% {1}pt", sourceInfo.Confidence, sourceInfo.FontSize);
                case TextSourceInfo.TextType.Barcode:
                    // Barcodes show their type info upper-cased, then confidence; the order is the
                    // reverse of printed text.
                    return string.Format(" {0} {1}%", sourceInfo.TextTypeInfo.ToUpper(), sourceInfo.Confidence);
                case TextSourceInfo.TextType.Mark:
                    return string.Format(" {0}%", sourceInfo.Confidence);
                case TextSourceInfo.TextType.PdfText:
                    // PDF text has no confidence, and a font size of 0 gives no note at all.
                    return sourceInfo.FontSize == 0
                        ? ""
                        : string.Format(" {0}pt", sourceInfo.FontSize);
                default:
                    return "";
            }
        }

        private static string NoDiacritics(string text)
        {
            // FormD decomposition splits an accented letter such as "é" into "e" plus a combining
            // mark; dropping NonSpacingMark characters then leaves "e", and FormC recomposes what
            // remains.
            var normalized = text.Normalize(NormalizationForm.FormD);
            var diacriticFreeString = new StringBuilder();
            foreach (var c in normalized)
            {
                var unicodeCategory = System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c);
                if (unicodeCategory != System.Globalization.UnicodeCategory.NonSpacingMark)
                {
                    diacriticFreeString.Append(c);
                }
            }
            return diacriticFreeString.ToString().Normalize(NormalizationForm.FormC);
        }

        public Block SingleLine()
        {
            // Every word group from every line is deep-copied into one new Line, so the returned
            // block shares nothing with this one, and this block is left unchanged.
            var singleLine = new Line();
            foreach (var wordGroup in Lines.SelectMany(line => line.WordGroups))
            {
                singleLine.AddWordGroup(wordGroup.DeepCopy());
            }
            return new Block(new[] { singleLine });
        }
        #endregion

        #region ESCAPES
        public static string LineSeparator(string contentType)
        {
            // Matching is case-insensitive on the extension, including its leading dot; a null
            // contentType throws.
            switch (contentType.ToLower())
            {
                case ".htm":
                case ".html":
                    return "<br>\r\n";
                case ".json":
                    // For JSON this returns backslash followed by r as two characters, for use
                    // inside a string literal, not an actual carriage return.
                    return "\\r";
                default:
                    return "\r\n";
            }
        }
        public Block Escape(string contentType)
        {
            switch (contentType.ToLower())
            {
                case ".csv":
                    // All lines become one quoted CSV cell: line texts are joined with spaces and
                    // inner quotes are doubled, so a"b becomes "a""b".
                    var cells = Lines.Select(line => line.Text("", " ", true)).ToList();
                    return new Block(string.Format("\"{0}\"",
                            string.Join(" ", cells).Replace("\"", "\"\"")),
                        SourceInfo());
                case ".dat":
                    var fields = Lines.Select(line => line.Text("", " ", true)).ToList();
                    // DAT output is the line texts joined by spaces on one line, with no escaping.
                    return new Block(string.Join(" ", fields), SourceInfo());
                case ".htm":
                case ".html":
                    var esc_htm = new Block();
                    // Source info is attached to the first escaped line only; it is set to null
                    // after the first pass, so later lines carry none.
                    var htmInfo = SourceInfo();
                    foreach (var value in Lines.Select(
                        line => line.Text("", " ", true)
                            .Replace("&", "&amp;")
                            .Replace("'", "&apos;")
                            .Replace(">", "&gt;")
                            .Replace("<", "&lt;")
                            .Replace("\"", "&quot;")))
                    {
                        esc_htm.AddLine(new Line(value, htmInfo));
                        htmInfo = null;
                    }
                    return esc_htm;
                case ".json":
                    var esc_json = new Block();
                    var jsonInfo = SourceInfo();
                    foreach (var value in Lines.Select(
                            line => line.Text("", " ", true)
                                .Replace(@"\", @"\\")
                                .Replace("\"", "\\\"")))
                    {
                        esc_json.AddLine(new Line(value, jsonInfo));
                        jsonInfo = null;
                    }
                    return esc_json;
                case ".xml":
                    var esc_xml = new Block();
                    var xmlInfo = SourceInfo();
                    foreach (var value in Lines.Select(
                        line => line.Text("", " ", true)
                            .Replace("&", "&amp;")
                            .Replace("'", "&apos;")
                            .Replace(">", "&gt;")
                            .Replace("<", "&lt;")
                            .Replace("\"", "&quot;")))
                    {
                        esc_xml.AddLine(new Line(value, xmlInfo));
                        xmlInfo = null;
                    }
                    return esc_xml;
                default:
                    // Unknown types return this same instance, not a copy, so later changes to the
                    // result also change this block.
                    return this;
            }
        }
        #endregion ESCAPES

        #region IMAGE

        public TextSourceInfo SourceInfo(TextSourceInfo def = null)
        {
            // Returns the source info of the first word group that has a size, in line order; word
            // groups without a size are skipped.
            foreach (var wordGroup in Lines.SelectMany(line => line.WordGroups, (line, wordGroup) => new { line, wordGroup })
                .Where(a => a.wordGroup.HasSize)
                .Select(a => a.wordGroup))
            {
                return wordGroup.SourceInfo;
            }
            // If no word group has a size, def is returned, or a fresh TextSourceInfo when def is
            // null.
            return def ?? new TextSourceInfo();
        }

        public int[] PageIndexes()
        {
            // Gives one entry per word group, so a page appears once for each word group on it;
            // negative indexes are filtered out.
            return Lines.SelectMany(line => line.WordGroups, (line, wordGroup) => wordGroup.SourceInfo.PageIndex)
                .Where(pageIndex => -1 < pageIndex)
                .ToArray();
        }

        public void ClearSourceInfo()
        {
            // Only word groups with a size are reset; the others keep their source info.
            foreach (var wordGroup in Lines.SelectMany(line => line.WordGroups.Where(wordGroup => wordGroup.HasSize)))
            {
                wordGroup.SourceInfo = new TextSourceInfo();
            }
        }

        /// <summary>
        /// Example: deleting page 2 resets word groups on page 2, moves page 3 to 2 and page 5 to
        /// 4, and leaves page 1 unchanged.
        /// </summary>
        public void DeletePageIndex(int pageIndex)
        {
            foreach (var wordGroup in Lines.SelectMany(line => line.WordGroups.Where(wordGroup => wordGroup.HasSize)))
            {
                if (pageIndex == wordGroup.SourceInfo.PageIndex)
                {
                    wordGroup.SourceInfo = new TextSourceInfo();
                }
                else if (pageIndex < wordGroup.SourceInfo.PageIndex)
                {
                    wordGroup.SourceInfo.PageIndex--;
                }
            }
        }

        public RectangleF[] SelectionCm(int pageIndex)
        {
            // Converts each rectangle on the page from points to centimetres as pt / 72 × 2.54, so
            // 72 pt gives 2.54 cm. Width is right minus left and height is bottom minus top. The
            // nested anonymous objects only carry the four edges forward.
            return Lines
                .SelectMany(line => line.WordGroups, (line, wordGroup) => new { line, wordGroup })
                .Where(a => pageIndex == a.wordGroup.SourceInfo.PageIndex)
                .Select(a => new
                {
                    a,
                    leftCm = (a.wordGroup.SourceInfo.RectanglePt.Left / 72) * 2.54f,
                })
                .Select(a => new { a, topCm = (a.a.wordGroup.SourceInfo.RectanglePt.Top / 72) * 2.54f })
                .Select(a => new { a, rightCm = (a.a.a.wordGroup.SourceInfo.RectanglePt.Right / 72) * 2.54f })
                .Select(a => new { a, bottomCm = (a.a.a.a.wordGroup.SourceInfo.RectanglePt.Bottom / 72) * 2.54f })
                .Select(a => new RectangleF(a.a.a.a.leftCm, a.a.a.topCm, a.a.rightCm - a.a.a.a.leftCm, a.bottomCm - a.a.a.topCm))
                .ToArray();
        }

        public WordGroup[] PageWordGroups(int pageIndex)
        {
            var pageWords = new List<WordGroup>();
            foreach (var line in Lines)
            {
                // Each line filters its own word groups by page, and the results keep line order.
                pageWords.AddRange(line.PageWordGroups(pageIndex));
            }
            return pageWords.ToArray();
        }

        public Rectangle[] SelectionPx(float imageDpi, int pageIndex)
        {
            var selections = new List<Rectangle>();
            foreach (var line in Lines)
            {
                // Pixel conversion at imageDpi is done per line, and the rectangles are gathered
                // in line order.
                selections.AddRange(line.SelectionPx(imageDpi, pageIndex));
            }
            return selections.ToArray();
        }
        #endregion IMAGE

        #region WORDGROUP
        public bool ContainsWord(WordGroup wordGroup)
        {
            // True if any line reports the word group; an empty block gives false.
            return Lines.Any(line => line.ContainsWord(wordGroup));
        }

        public void Offset(PointF offset)
        {
            foreach (var wordGroup in Lines.SelectMany(line => line.WordGroups))
            {
                if (wordGroup.HasSize)
                {
                    // RectangleF is a struct, so the copy is offset and then written back;
                    // offsetting the property directly would change only a temporary.
                    var r = wordGroup.SourceInfo.RectanglePt;
                    r.Offset(offset);
                    wordGroup.SourceInfo.RectanglePt = r;
                }
            }
        }

        public void Offset(int pageIndex, PointF offset)
        {
            foreach (var wordGroup in Lines.SelectMany(line => line.WordGroups))
            {
                // Same as Offset(PointF) but limited to sized word groups on one page.
                if (wordGroup.HasSize && (pageIndex == wordGroup.SourceInfo.PageIndex))
                {
                    var r = wordGroup.SourceInfo.RectanglePt;
                    r.Offset(offset);
                    wordGroup.SourceInfo.RectanglePt = r;
                }
            }
        }
        #endregion WORDGROUP

        #region LINE
        /// <summary>
        /// Merges block into single line.
        /// </summary>
        public void MergeLines()
        {
            // Replaces the list with a single line; a block with no lines still ends with one
            // line, which has no word groups.
            Lines = LinesMerged();
        }

        /// <summary>
        /// Merges block into single line without changing original.
        /// </summary>
        public List<Line> LinesMerged()
        {
            // The merged line reuses the same WordGroup instances, so changing them also affects
            // any other holder of the old lines.
            return new List<Line> { new Line(Lines.SelectMany(line => line.WordGroups).ToList()) };
        }

        public void ReplaceLineFeeds(string newLineFeed)
        {
            // Joins all lines into one. Lines without word groups are skipped, and the first
            // non-empty line object itself becomes the target that later word groups are added to.
            var merged = new Line();
            foreach (var line in Lines)
            {
                if (0 == line.WordGroupCount)
                    continue;
                if (0 == merged.WordGroupCount)
                {
                    merged = line;
                }
                else
                {
                    var lastIndex = merged.WordGroupCount - 1;
                    // When the feed is a single space and either word group at the join has a
                    // size, the next line's first word group stays separate. Otherwise it is glued
                    // as text to the last word group with newLineFeed between, e.g. "ab" + "|" +
                    // "cd" gives "ab|cd".
                    if ((" " == newLineFeed) && (merged.WordGroups[lastIndex].HasSize || line.WordGroups[0].HasSize))
                    {
                        merged.AddWordGroup(line.WordGroups[0]);
                    }
                    else
                    {
                        merged.WordGroups[lastIndex].SetText(merged.WordGroups[lastIndex].Text("") + newLineFeed + line.WordGroups[0].Text(""));
                    }
                    // The remaining word groups of the line are appended as they are, after the
                    // first was joined or added.
                    for (var wordGroupIndex = 1; wordGroupIndex < line.WordGroupCount; wordGroupIndex++)
                    {
                        merged.AddWordGroup(line.WordGroups[wordGroupIndex]);
                    }

                }
            }
            // If every line was empty, the result is one line with no word groups.
            Lines = new List<Line> { merged };
        }
        #endregion LINE

        #region TEXT

        public void ReplaceTabs(string newTab)
        {
            // Each line is rebuilt from its untrimmed text with tabs replaced by newTab, so its
            // word groups are replaced by a new line built with the line's own source info.
            Lines = Lines.Select(line => new Line(line.Text("", newTab, false), line.SourceInfo())).ToList();
        }

        public void ToUpper()
        {
            foreach (var wordGroup in Lines.SelectMany(line => line.WordGroups, (line, wordGroup) => wordGroup))
            {
                wordGroup.ToUpper();
            }
        }

        /// <summary>
        /// Splits block into segments.
        /// </summary>
        public void Segments(string segmentList, string[] separators, bool tabIsSeparator, bool lineFeedIsSeparator, bool setEmptyValue = false)
        {
            // An empty or null selection list empties the block.
            if (string.IsNullOrEmpty(segmentList))
            {
                Lines = new List<Line>();
            }
            else
            {
                // Every separator is first replaced by the single character with code 1, so one
                // Split call handles all separators.
                var placeholder = new string(Convert.ToChar(1), 1);
                var newBlock = new List<Line>();
                // With lineFeedIsSeparator the whole block is processed as one merged line;
                // otherwise each line is segmented separately and gives its own output line.
                foreach (var mergedLines in lineFeedIsSeparator ? LinesMerged() : Lines)
                {
                    var segments = new List<List<WordGroup>>();
                    var sourcesSegments = new List<List<WordGroup>>();
                    if (tabIsSeparator || lineFeedIsSeparator)
                    {
                        // WORDGROUPS ARE SEPARATORS

                        foreach (var sourceWord in mergedLines.WordGroups)
                        {
                            var splitText = sourceWord.Text("");
                            foreach (var separator in separators)
                            {
                                // The Text compare method makes separator matching
                                // case-insensitive; a null result is turned into an empty string.
                                splitText = Microsoft.VisualBasic.Strings.Replace(splitText, separator, placeholder, Compare: Microsoft.VisualBasic.CompareMethod.Text) ?? "";
                            }
                            foreach (var segment in splitText.Split(new[] { placeholder }, StringSplitOptions.None))
                            {
                                var newWord = sourceWord.DeepCopy();
                                newWord.SetText(segment);
                                segments.Add(new List<WordGroup> { newWord });
                                // sourcesSegments parallels segments, remembering the original
                                // word group of each piece so that later pieces from the same
                                // source can be merged.
                                sourcesSegments.Add(new List<WordGroup> { sourceWord });
                            }
                        }
                    }
                    else
                    {
                        // LINES ARE SEPARATORS
                        var beginLine = true;
                        foreach (var sourceWord in mergedLines.WordGroups)
                        {
                            var splitText = sourceWord.Text("");
                            foreach (var separator in separators)
                            {
                                splitText = Microsoft.VisualBasic.Strings.Replace(splitText, separator, placeholder, Compare: Microsoft.VisualBasic.CompareMethod.Text) ?? "";
                            }

                            foreach (var segment in splitText.Split(new[] { placeholder }, StringSplitOptions.None))
                            {
                                var newWord = sourceWord.DeepCopy();
                                // Pieces are trimmed here, unlike in the separator-only branch
                                // above.
                                newWord.SetText(segment.Trim());

                                if (beginLine)
                                {
                                    segments.Add(new List<WordGroup> { newWord });
                                    sourcesSegments.Add(new List<WordGroup> { sourceWord });
                                }
                                else
                                {
                                    var i = segments.Count - 1;
                                    segments[i].Add(newWord);
                                    sourcesSegments[i].Add(sourceWord);
                                }
                                beginLine = true;
                            }
                            beginLine = false;
                        }
                    }

                    try
                    {
                        var segmentedLine = new Line();
                        // The list is evaluated against the segment count; indexes outside
                        // 0..Count-1 are then ignored, and empty pieces are skipped.
                        var indexes = NumberList.Evaluate(segmentList, segments.Count);
                        var lastSource = new WordGroup();
                        WordGroup toBeMerged = new WordGroup();
                        foreach (var segmentIndex in indexes.Where(segmentIndex => segmentIndex.IsWithin(0, segments.Count - 1)))
                        {
                            for (var i = 0; i < segments[segmentIndex].Count; i++)
                            {
                                var newSegment = segments[segmentIndex][i];
                                if (!string.IsNullOrEmpty(newSegment.Text("")))
                                {
                                    // A piece from the same source word group as the previous kept
                                    // piece is appended with a space to the output word group
                                    // already added, instead of becoming a new one.
                                    if (lastSource.Equals(sourcesSegments[segmentIndex][i]))
                                    {
                                        toBeMerged.AppendText(" " + newSegment.Text(""));
                                    }
                                    else
                                    {
                                        newSegment.SetText(newSegment.Text("").Trim());
                                        toBeMerged = newSegment;
                                        segmentedLine.AddWordGroup(toBeMerged);
                                    }
                                    lastSource = sourcesSegments[segmentIndex][i];
                                }
                            }
                        }
                        // With setEmptyValue, a line with nothing selected still yields one empty
                        // word group instead of an empty line.
                        if (0 == segmentedLine.WordGroupCount && setEmptyValue)
                        {
                            segmentedLine = new Line(new WordGroup());
                        }
                        newBlock.Add(segmentedLine);
                    }
                    catch (InvalidListException)
                    { }
                }
                Lines = newBlock;
            }
        }

        public double ToDouble()
        {
            try
            {
                var value = this.Text(true);
                // Empty text gives 0. Otherwise the trimmed text is parsed with the current
                // culture, and any failure is rethrown as a generic exception saying the value is
                // not numeric.
                return string.IsNullOrEmpty(value) ? 0 : Convert.ToDouble(value);
            }
            catch
            {
                throw new Exception("Condition: Value is not numeric.");
            }
        }

        #endregion TEXT

        #region enum Case
        /// <summary>
        /// Used by Rtf to choose whether the displayed text is kept as is, upper-cased or
        /// lower-cased; matching itself ignores case either way.
        /// </summary>
        public enum Case
        {
            Original,
            Uppercase,
            LowerCase
        };
        #endregion enum Case
    }
}
