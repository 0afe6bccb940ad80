/*
 * Realigns Azure form-analysis results with pages that were analyzed at an angle, and chooses
 * which of several recognized credit-card documents to read fields from.
 * AzureFormRotor.RotateAnalyzeResultDataAndDoc records each angled page in the AnalyzeResult's
 * RotationDictionary along with its pre-rotation size. It then turns those pages of the document
 * in place and remaps every word, line, barcode, key/value and table-cell polygon on them into the
 * upright frame. RotationDictionaryItem carries the per-page turn and original size that all those
 * remaps read. CreditCardFields decides once, on first use, whether a second document agrees with
 * the first, then reads field values and filters text across the accepted documents.
 */
using EvlaNia;
using EvlaNia.Actions.Extract.Extract.Azure;
using EvlaNia.Actions.Extract.Extract.AzureForm;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using DevExpress.XtraBars;

namespace EvlaNia.Actions.Extract.Extract.AzureForm
{
    /// <summary>
    /// Wraps one AnalyzeResult and keeps its rotation state on that result rather than on this
    /// object, so a second rotor over the same result sees the same dictionary.
    /// </summary>
    public class AzureFormRotor
    {
        public AzureFormRotor(AnalyzeResult analyzeResult)
        {
            AnalyzeResult = analyzeResult;
        }

        internal AnalyzeResult AnalyzeResult { get; }
        /// <summary>
        /// Reads the custom field dictionary of the document selected by DocIndex; an index past
        /// the last document throws.
        /// </summary>
        internal Dictionary<string,string> GetCustomDictionary()
        {
            return AnalyzeResult.documents[DocIndex].DynamicFields.CustomDictionary;
        }
        /// <summary>
        /// Selects the document for GetCustomDictionary; CreditCardFields moves it between 0 and 1.
        /// </summary>
        public int DocIndex { get; set; } = 0;
        /// <summary>
        /// Proxy over AnalyzeResult.RotationDictionary, keyed by one-based page number; only pages
        /// that need turning get an entry.
        /// </summary>
        private Dictionary<int, RotationDictionaryItem> RotationDictionary
        {
            get => AnalyzeResult.RotationDictionary;
            set { 
                if(AnalyzeResult == null) throw new Exception($"{nameof(AzureFormRotor)} unexpected null {nameof(AnalyzeResult)}");
                AnalyzeResult.RotationDictionary = value; 
            }
        }
        protected static void AzureLog(string folder, string text)
        {
            AzureHelper.AzureLog(folder, ActivityLog.Tag.AzureForm, text);
        }
        public void RotateAnalyzeResultDataAndDoc(
            ALogger emergencyLog,
            string tempLogFileFolder,
            Data.Support.DocOperator docOp)
        {
            // Starts from an empty map on each call, so entries from an earlier run never drive
            // another turn.
            this.RotationDictionary = new Dictionary<int, RotationDictionaryItem>();

            bool thereArePageOfInterestToRotate = false;
            foreach (var page in AnalyzeResult.pages)
            {
                ExtractRuleExtractAzure.TranslateBoundingBox translateBoundingBox = ExtractRuleExtractAzure.TranslateFromAngle(page.angle);
                // Any nonzero enum value means the page is turned; width and height are stored as
                // they were before rotation because every point remap measures from them. A
                // repeated page number would make Add throw.
                if (0 != (int)translateBoundingBox)
                {
                    thereArePageOfInterestToRotate = true;
                    RotationDictionary.Add(page.pageNumber, new RotationDictionaryItem(translateBoundingBox, (float)page.width, (float)page.height));
                }
            }

            if (thereArePageOfInterestToRotate)
            {
                AzureLog(tempLogFileFolder, "Correcting page rotation(s)");
                emergencyLog.Append("Calling RotatePage");
                foreach (var item in RotationDictionary)
                {
                    // Page numbers are one-based while the document operator takes a zero-based
                    // index, hence the minus one.
                    docOp.RotatePageInPlace(item.Key - 1, item.Value.TranslateBoundingBox);
                }

                // All three passes read the stored original size rather than page.width and
                // page.height, so swapping page sizes inside RotateResultsPages does not disturb
                // the key/value and table passes that follow.
                RotateResultsPages(AnalyzeResult);
                RotateResultsKeyValuePairs(AnalyzeResult);
                RotateResultsTables(AnalyzeResult);
            }
        }

        private void RotateResultsTables(AnalyzeResult analyzeResult)
        {
            // Tables are optional in the result; cells with no bounding regions are passed through
            // as null and skipped by RotateBoundingRegions.
            if (analyzeResult.tables == null) return;
            foreach (var table in analyzeResult.tables)
            {
                foreach (var cell in table.cells)
                {
                    RotateBoundingRegions(cell.boundingRegions);
                }
            }
        }

        private void RotateResultsKeyValuePairs(AnalyzeResult analyzeResult)
        {
            if (analyzeResult.keyValuePairs == null) return;
            foreach (var pair in analyzeResult.keyValuePairs)
            {
                // A pair with no key or no value is skipped through the null-conditional.
                RotateBoundingRegions(pair.key?.boundingRegions);
                RotateBoundingRegions(pair.value?.boundingRegions);
            }
        }

        private void RotateResultsPages(AnalyzeResult analyzeResult)
        {
            foreach (var page in analyzeResult.pages)
            {
                // Pages without an entry keep their coordinates and size.
                if (RotationDictionary.TryGetValue(page.pageNumber, out RotationDictionaryItem rotationDictionaryItem))
                {
                    RotateResultsPage(page, rotationDictionaryItem);
                    // A quarter turn swaps width and height, e.g. an 8.5 x 11 page read at 90
                    // degrees becomes 11 x 8.5; a half turn keeps the size.
                    if (ExtractRuleExtractAzure.TranslateBoundingBox.Flip180 != rotationDictionaryItem.TranslateBoundingBox)
                    {
                        page.width = rotationDictionaryItem.OriginalHeight;
                        page.height = rotationDictionaryItem.OriginalWidth;
                    }
                }
            }
        }

        static private void RotateResultsPage(Data.Page page, RotationDictionaryItem rotationDictionaryItem)
        {
            // Each collection is optional and checked separately.
            if (page.words != null)
                foreach (var word in page.words)
                {
                    RotatePolygon(word.polygon, rotationDictionaryItem);
                }
            if (page.lines != null)
                foreach (var line in page.lines)
                {
                    RotatePolygon(line.polygon, rotationDictionaryItem);
                }
            if (page.barcodes != null)
                foreach (var barcode in page.barcodes)
                {
                    RotatePolygon(barcode.polygon, rotationDictionaryItem);
                }
        }

        /// <summary>
        /// Remaps the first four x,y pairs in place, so the list must hold at least eight values;
        /// anything past the eighth value stays untouched. Coordinates pass through float on the
        /// way.
        /// </summary>
        static private void RotatePolygon(List<double> polygon, RotationDictionaryItem rotationDictionaryItem)
        {
            PointF rotate;
            rotate = RotatePointF(new PointF((float)polygon[0], (float)polygon[1]), rotationDictionaryItem);
            polygon[0] = rotate.X;
            polygon[1] = rotate.Y;
            rotate = RotatePointF(new PointF((float)polygon[2], (float)polygon[3]), rotationDictionaryItem);
            polygon[2] = rotate.X;
            polygon[3] = rotate.Y;
            rotate = RotatePointF(new PointF((float)polygon[4], (float)polygon[5]), rotationDictionaryItem);
            polygon[4] = rotate.X;
            polygon[5] = rotate.Y;
            rotate = RotatePointF(new PointF((float)polygon[6], (float)polygon[7]), rotationDictionaryItem);
            polygon[6] = rotate.X;
            polygon[7] = rotate.Y;
        }

        /// <summary>
        /// Maps a point from the page as scanned into the upright frame using the original size W x
        /// H. Example with W=8.5, H=11 and point (1,2): Right90 gives (2, 7.5), Right270 gives (9,
        /// 1), Flip180 gives (7.5, 9), and anything else returns the point unchanged.
        /// </summary>
        static private PointF RotatePointF(PointF pointToRotate, RotationDictionaryItem rotationDictionaryItem)
        {
            float originalWidth = rotationDictionaryItem.OriginalWidth;
            float originalHeight = rotationDictionaryItem.OriginalHeight;
            switch (rotationDictionaryItem.TranslateBoundingBox)
            {
                case ExtractRuleExtractAzure.TranslateBoundingBox.Right90:
                    return new PointF(pointToRotate.Y, originalWidth - pointToRotate.X);
                case ExtractRuleExtractAzure.TranslateBoundingBox.Right270:
                    return new PointF(originalHeight - pointToRotate.Y, pointToRotate.X);
                case ExtractRuleExtractAzure.TranslateBoundingBox.Flip180:
                    return new PointF(originalWidth - pointToRotate.X, originalHeight - pointToRotate.Y);
                case ExtractRuleExtractAzure.TranslateBoundingBox.None:
                default:
                    return new PointF(pointToRotate.X, pointToRotate.Y);
            }
        }

        /// <summary>
        /// Shared by the key/value and table passes; returns early on a null list or a null
        /// dictionary, and leaves regions on pages without a rotation entry as they are.
        /// </summary>
        internal void RotateBoundingRegions(List<BoundingRegion> boundingRegions)
        {
            if (null == boundingRegions || null == RotationDictionary) return;
            foreach (BoundingRegion boundingRegion in boundingRegions)
            {
                if (RotationDictionary.TryGetValue(boundingRegion.pageNumber, out RotationDictionaryItem rotationDictionaryItem))
                {
                    RotatePolygon(boundingRegion.polygon, rotationDictionaryItem);
                }
            }
        }
    }

    /// <summary>
    /// Per-page turn plus the pre-rotation size that RotatePointF measures from.
    /// </summary>
    [Serializable]
    public class RotationDictionaryItem
    {
        public ExtractRuleExtractAzure.TranslateBoundingBox TranslateBoundingBox { get; }
        public float OriginalWidth;
        public float OriginalHeight;
        public RotationDictionaryItem(ExtractRuleExtractAzure.TranslateBoundingBox translateBoundingBox, float originalWidth, float originalHeight)
        {
            TranslateBoundingBox = translateBoundingBox;
            OriginalWidth = originalWidth;
            OriginalHeight = originalHeight;
        }
    }

    /// <summary>
    /// Plain name/value/confidence holder whose defaults are zero and empty strings rather than
    /// null.
    /// </summary>
    public class AzureMasterFormField
    {
        public float Confidence = 0;
        public string Name = string.Empty;
        public string Value = string.Empty;

        public AzureMasterFormField()
        {
        }
    }

    /// <summary>
    /// Decides whether to use only the first analyzed document or the first two, then serves field
    /// values and page-filtered text to match; the choice is made once per instance and cached.
    /// </summary>
    class CreditCardFields
    {
        public CreditCardFields(AnalyzeResult analyzeResult)
        {
            AnalyzeResult = analyzeResult;
        }
        /// <summary>
        /// Set before any return in ScanDictionaries, so the scan runs at most once per instance.
        /// </summary>
        private bool DictionariesAreScanned { get; set; } = false;
        internal AnalyzeResult AnalyzeResult { get; }
        /// <summary>
        /// Highest document index to consult: 0, or 1 when the second document agrees with the
        /// first.
        /// </summary>
        internal int MaxDocIndex { get; private set; } = 0;
        /// <summary>
        /// Tries each accepted document in order and returns the first non-empty block; if all are
        /// empty, the block from the last document tried comes back.
        /// </summary>
        internal Block GetFieldValue(string mapValue)
        {
            if (!DictionariesAreScanned)
            {
                ScanDictionaries();
            }
            // A fresh rotor over the same result, with DocIndex set per document before each
            // lookup.
            var rotor = new AzureFormRotor(AnalyzeResult);
            var text = new Block();
            for (int docIndex = 0; docIndex <= MaxDocIndex; docIndex++)
            {
                rotor.DocIndex = docIndex;
                text = AzureForm.DynamicFieldValueFromAnalyzeDocIndex(rotor, AnalyzeResult, mapValue, docIndex);
                if (0 < text.Lines.Count) break;
            }
            return text;
        }
        private void ScanDictionaries()
        {
            MaxDocIndex = 0;
            DictionariesAreScanned = true;
            // With exactly one document nothing is compared; any other count assumes at least two
            // documents exist, and only the first two are looked at.
            if(1 == AnalyzeResult.documents.Count)
            {
                return; // standard case in which there is really just one document.
            }
            var fieldsInResultDoc1 = FieldValuesOfDocIndex(0);
            var fieldsInResultDoc2 = FieldValuesOfDocIndex(1);
            // Only keys that both documents share are compared; with no shared keys nothing can
            // mismatch, and the second document is accepted.
            string[] commonFields = fieldsInResultDoc2.Keys.Intersect(fieldsInResultDoc1.Keys).ToArray();
            if(commonFields.Any(commonField => IsFieldMismatch(commonField)))
            {
                return;
            }
            MaxDocIndex = 1;
            bool IsFieldMismatch(string field)
            {
                return !IsFieldMatch(field);
            }
            bool IsFieldMatch(string field)
            {
                // Card numbers match when the first, spaces removed, ends with the second, e.g.
                // "1111 2222 3333 4444" and "4444"; issuing bank and network always match, and any
                // other shared field counts as a mismatch, which keeps MaxDocIndex at 0.
                switch (field)
                {
                    case "CardNumber":
                        {
                            var doc1Result = fieldsInResultDoc1["CardNumber"];
                            var doc2Result = fieldsInResultDoc2["CardNumber"];
                            // The stored field value is JSON; only its valueString is compared.
                            var doc1Val = Newtonsoft.Json.JsonConvert.DeserializeObject<Data.Support.BlockBaseWithValueString>(doc1Result).valueString.Replace(" ", "");
                            var doc2Val = Newtonsoft.Json.JsonConvert.DeserializeObject<Data.Support.BlockBaseWithValueString>(doc2Result).valueString.Replace(" ", "");
                            return RemoveEmbeddedBlanks(doc1Val).EndsWith(RemoveEmbeddedBlanks(doc2Val));
                        }
                    case "IssuingBank":
                    case "PaymentNetwork":
                        return true;
                    default:
                        return false;
                }
            }
        }
        static private string RemoveEmbeddedBlanks(string cardNumber)
        {
            return cardNumber.Replace(" ", string.Empty);
        }
        /// <summary>
        /// Same lookup as AzureFormRotor.GetCustomDictionary, by explicit index.
        /// </summary>
        private Dictionary<string, string> FieldValuesOfDocIndex(int docIndex)
        {
            return AnalyzeResult.documents[docIndex].DynamicFields.CustomDictionary;
        }
        internal Block FilterExtraDocsText(Block text)
        {
            if (!DictionariesAreScanned)
            {
                ScanDictionaries();
            }
            // Collects the zero-based page of the first bounding region of each accepted document;
            // e.g. documents on pages 1 and 2 give {0, 1}, and lines from any other page are
            // dropped. Each document needs at least one bounding region.
            int[] usedPageIndexes = Enumerable.Range(0, MaxDocIndex + 1).Select(docIndex => AnalyzeResult.documents[docIndex].boundingRegions[0].pageNumber - 1).ToArray();
            var filtered = new Block();
            foreach (var line in text.Lines)
            {
                TextSourceInfo sourceInfo = line.SourceInfo();
                int pageIndex = sourceInfo.PageIndex;
                bool isUsedPage = usedPageIndexes.Contains(pageIndex);
                if (isUsedPage)
                {
                    filtered.AddLine(line);
                }
            }
            return filtered;
        }
    }
}
