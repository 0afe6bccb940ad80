/*
 * Defines the object shapes that the JSON result of a document-analysis call is read into. These
 * are an operation wrapper holding status and timestamps, and the result itself with its pages,
 * tables, paragraphs, key-value pairs, styles, documents and languages, plus the pieces those
 * hold. Text positions are given as spans, each an offset and a length, and comparing spans is how
 * a table cell is tied back to the page words that lie inside it. Three types carry behavior. A
 * cell turns itself into a row item with a length-weighted confidence, a key-value pair turns its
 * value into a text block, and a document type cuts a document's type name down to the part after
 * its first dot.
 */
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class AnalyzeResult
    {
        public string apiVersion { get; set; }
        public string modelId { get; set; }
        public string stringIndexType { get; set; }
        public string content { get; set; }

        public List<Page> pages { get; set; }
        public List<Table> tables { get; set; }
        public List<Paragraph> paragraphs { get; set; }
        public List<KeyValuePair> keyValuePairs { get; set; }
        public List<Style> styles { get; set; }

        public List<Document> documents { get; set; }
        public List<EvlaNia.Actions.Extract.Extract.AzureForm.Data.Language> languages { get; set; }

        // Local dictionary representation is created locally and not deserialized from JSON
        public Dictionary<int, RotationDictionaryItem> RotationDictionary { get; set; }
    }
}

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    /// <summary>
    /// Outer wrapper of the response: the operation's status and timestamps, with the result itself
    /// nested under analyzeResult.
    /// </summary>
    public class AnalyzeResultOperation
    {
        public string status { get; set; }
        public DateTime createdDateTime { get; set; }
        public DateTime lastUpdatedDateTime { get; set; }
        public AnalyzeResult analyzeResult { get; set; }
    }
}

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class Barcode
    {
        public string kind { get; set; }
        public string value { get; set; }
        public Span span { get; set; }
        public List<double> polygon { get; set; }
        public double confidence { get; set; }
    }
}

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class BoundingRegion
    {
        public int pageNumber { get; set; }
        public List<double> polygon { get; set; }
    }
}

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class Cell
    {
        public string kind { get; set; }
        public int rowIndex { get; set; }
        public int columnIndex { get; set; }
        /// <summary>
        /// Null means a span of one column; header matching and the anonymous-header keys both read
        /// it with GetValueOrDefault(1).
        /// </summary>
        public int? columnSpan { get; set; }
        public string content { get; set; }
        public List<BoundingRegion> boundingRegions { get; set; }
        public List<EvlaNia.Actions.Extract.Extract.AzureForm.Data.Span> spans { get; set; }


        /// <summary>
        /// Accumulates one confidence and one content length per word in parallel lists, so each
        /// word's weight is its share of the total character count.
        /// </summary>
        private class Confidences
        {
            List<double> ConfidenceList = new List<double>();
            List<int> LengthList = new List<int>();

            // Summation of confidence * ratio rounded up
            internal double? Calculate()
            {
                // No collected words gives null rather than zero, so a cell with no matching words
                // carries no confidence.
                if (ConfidenceList.Count <= 0) return null;
                var wordSpanTotalLength = LengthList.Sum();
                double? gross = 0;
                // Example: a word of length 3 at 0.9 and one of length 1 at 0.6 give 0.75 * 0.9 +
                // 0.25 * 0.6 = 0.825, returned as 0.83.
                for (int i = 0; i < ConfidenceList.Count; i++)
                {
                    var ratio = (double)LengthList[i] / (double)wordSpanTotalLength;
                    gross = gross + (ratio * ConfidenceList[i]);
                }
                return gross + 0.005;
            }

            internal void Add(Word word)
            {
                ConfidenceList.Add(word.confidence);
                LengthList.Add(word.content.Length);
            }
        }

        /// <summary>
        /// Builds the row item for this cell: its newline-stripped text under its own row index,
        /// plus source info from its bounding regions and a confidence weighted over the page words
        /// whose spans lie inside this cell's spans.
        /// </summary>
        public OtherForm.RowItem ToRowItem(List<Page> pages)
        {
            var strippedWordContent = BlockBase.ReplaceNewLineChars(this.content);
            // Only the first bounding region decides the page; with no region list the cell is
            // taken to be on page 1.
            var boundingRegion = this.boundingRegions?[0];
            var pageNumber = 1;
            if (!(boundingRegion is null))
            {
                pageNumber = boundingRegion.pageNumber;
            }

            Page targetPage = null;
            // Takes the first page whose number matches; if none matches, confidence stays null.
            foreach(var page in pages)
            {
                if (page.pageNumber == pageNumber)
                {
                    targetPage=page;
                    break;
                }
            }

            double? confidence = null;
            var confiddences = new Confidences();
            if (!(targetPage is null))
            {
                foreach (var word in targetPage.words)
                {
                    if (FitsWithin(word.span))
                    {
                        confiddences.Add(word); 
                    }
                }

                confidence = confiddences.Calculate();
            }

            // Empty text gets no source info at all, so blank cells carry neither regions nor
            // confidence.
            return new OtherForm.RowItem(this.rowIndex, new EvlaNia.Text.WordGroup(strippedWordContent,
                string.IsNullOrEmpty(strippedWordContent) ? null : AzureForm.SourceInfo(this.boundingRegions, confidence), 0.0F));
        }

        /// <summary>
        /// True when the word falls wholly inside any one of this cell's spans; a word straddling
        /// two adjacent spans matches neither.
        /// </summary>
        private bool FitsWithin(Span wordSpan)
        {
            foreach (var spanItem in this.spans)
            {
                if (FitsWithin(wordSpan, spanItem))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Containment on half-open ranges: span 10 length 5 covers 10 up to 15, so a word at 12 of
        /// length 3 (ending at 15) fits and one of length 4 does not.
        /// </summary>
        private static bool FitsWithin(Span wordSpan, Span spanItem)
        {
            if (wordSpan.offset < spanItem.offset)
            {
                return false;
            }

            if (wordSpan.offset + wordSpan.length > spanItem.offset + spanItem.length)
            {
                return false;
            }

            return true;
        }
    }
}

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class Document
    {
        public Document()
        {
            // DynamicFields starts non-null so callers can fill it without a null check.
            this.DynamicFields = new Support.DynamicFields();
        }

        public string docType { get; set; }
        public List<BoundingRegion> boundingRegions { get; set; }
        public DynamicFields DynamicFields { get; set; }
        public double confidence { get; set; }
        public List<Span> spans { get; set; }
    }
}

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [System.Serializable]
    public class DocumentType : Support.BlockBase
    {
        public DocumentType(Document document)
        {
            // A null document leaves confidence and content at their defaults; type, valueString
            // and spans are not set here in either case.
            if (document != null)
            {
                var docType = document.docType;
                // Keeps the text after the first dot, so a.b.c becomes b.c; with no dot IndexOf
                // gives -1, so the whole name is kept.
                docType = docType.Substring(docType.IndexOf('.') + 1);

                this.confidence = document.confidence;
                this.content = docType;
            }
        }
        public string type { get; set; }
        public string valueString { get; set; }
        public List<Span> spans { get; set; }
    }
}

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class Key
    {
        public string content { get; set; }
        public List<BoundingRegion> boundingRegions { get; set; }
        public List<EvlaNia.Actions.Extract.Extract.AzureForm.Data.Span> spans { get; set; }
    }
}

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class KeyValuePair
    {
        public Key key { get; set; }
        public Value value { get; set; }
        public double confidence { get; set; }

        /// <summary>
        /// Only the value becomes block text, not the key, and the pair's single confidence, not a
        /// per-word one, goes into the source info.
        /// </summary>
        public EvlaNia.Text.Block ToBlock()
        {
            var content = BlockBase.ReplaceNewLineChars(this.value?.content);
            // Empty text yields a block with no source info.
            return new EvlaNia.Text.Block(content, string.IsNullOrEmpty(content) ? null : AzureForm.SourceInfo(this.value.boundingRegions, this.confidence));
        }
        public string commonName { get; set; }
    }
}

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class Language
    {
        public List<Span> spans { get; set; }
        public string locale { get; set; }
        public double confidence { get; set; }
    }
}

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class Line
    {
        public string content { get; set; }
        public List<double> polygon { get; set; }
        public List<EvlaNia.Actions.Extract.Extract.AzureForm.Data.Span> spans { get; set; }
    }
}

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class Page
    {
        public int pageNumber { get; set; }
        public double angle { get; set; }
        public double width { get; set; }
        public double height { get; set; }
        public string unit { get; set; }

        public List<Word> words { get; set; }
        public List<Line> lines { get; set; }
        public List<Barcode> barcodes { get; set; }
        public List<SelectionMark> selectionMarks { get; set; }

        public List<Span> spans { get; set; }

        public string kind { get; set; }
    }
}

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class Paragraph
    {
        public List<Span> spans { get; set; }
        public List<BoundingRegion> boundingRegions { get; set; }
        public string role { get; set; }
        public string content { get; set; }
    }
}

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class SelectionMark
    {
        public string state { get; set; }
        public List<double> polygon { get; set; }
        public double confidence { get; set; }
        public Span span { get; set; }
    }
}
