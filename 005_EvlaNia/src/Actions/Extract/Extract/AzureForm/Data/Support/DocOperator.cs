/*
 * Prepares the PDF that is sent for extraction. Pages listed in OrgPageIndexes are exported one by
 * one and altered by the dropout settings, and the final file is either the original or a rebuilt
 * copy with those pages swapped in. ModifiedPages is the state shared between the two steps:
 * ApplyDropoutSettings fills it and GetExtractDocFileName reads it. Page rotation writes straight
 * into the original file, so it reaches the exported pages only if it runs before
 * ApplyDropoutSettings.
 */
using DevExpress.Pdf;
using RaltaVik;
using EvlaNia.Actions.Extract.Extract.Azure;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support
{
    public class DocOperator : AzureFileBase
    {
        /// <summary>
        /// Maps a zero-based page index to the path of the single-page file that replaces that page
        /// in the rebuilt document.
        /// </summary>
        private Dictionary<int, string> ModifiedPages { get; set; } = new Dictionary<int, string>();
        public ExtractRuleAzureDropoutSettings DropoutSettings { get; set; }
        public int JpegQuality { get; set; }
        public int[] OrgPageIndexes{get; set;}

        /// <summary>
        /// Pages are copied in their original order, and a page found in ModifiedPages is replaced
        /// by the first page of its exported file. For a four-page source with page 1 modified, the
        /// result is original 0, modified 1, original 2, original 3.
        /// </summary>
        public string GetExtractDocFileName()
        {
            if (ModifiedPages.Count <= 0)
            {
                // No dropout images or image rotations
                return OrgPdfFileName;
            }

            string reBuiltExtractDocFileName = Path.Combine(DocumentActionTempDirectory, $"ready-for-azure.pdf");

            using (PdfDocumentProcessor reBuilt = new PdfDocumentProcessor())
            {
                reBuilt.CreateEmptyDocument(reBuiltExtractDocFileName);

                using (PdfDocumentProcessor orgProcessor = new PdfDocumentProcessor())
                {
                    orgProcessor.LoadDocument(OrgPdfFileName);
                    int numberOfPages = orgProcessor.Document.Pages.Count;

                    for (int pageIndex = 0; pageIndex < numberOfPages; pageIndex++)
                    {
                        if (!ModifiedPages.TryGetValue(pageIndex, out var modifiedPageFileName))
                        {
                            reBuilt.Document.Pages.Add(orgProcessor.Document.Pages[pageIndex]);
                        }
                        else
                        {
                            using (PdfDocumentProcessor newPdfDocumentProcessor = new PdfDocumentProcessor())
                            {
                                newPdfDocumentProcessor.LoadDocument(modifiedPageFileName);
                                reBuilt.Document.Pages.Add(newPdfDocumentProcessor.Document.Pages[0]);
                            }
                        }
                    }
                }
            }

            return reBuiltExtractDocFileName;
        }

        /// <summary>
        /// May run only once per instance, because a filled ModifiedPages is rejected, and a
        /// repeated index in OrgPageIndexes makes the dictionary add throw. Each page gets a
        /// timestamp in a fixed invariant format, taken just before its export.
        /// </summary>
        public void ApplyDropoutSettings()
        {
            if (ModifiedPages.Count > 0)
            {
                throw new Exception("DocOperator internal error: ModifiedPages.Count > 0");
            }
            foreach (int pageIndex in OrgPageIndexes)
            {
                DateTime now = DateTime.Now;
                string time = now.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

                string exportPdfFileName = ExportPage(pageIndex);
                DropoutSettings.Apply(DocumentActionTempDirectory, time, exportPdfFileName);
                ModifiedPages.Add(pageIndex, exportPdfFileName);
            }
        }

        private static void RotatePageInPlace(string pdfFileName, int pageIndex, ExtractRuleExtractAzure.TranslateBoundingBox translateBoundingBox)
        {
            if (ExtractRuleExtractAzure.TranslateBoundingBox.None == translateBoundingBox)
            {
                throw new Exception($"RotatePage {nameof(ExtractRuleExtractAzure.TranslateBoundingBox)}.{nameof(ExtractRuleExtractAzure.TranslateBoundingBox.None)}");
            }

            using (PdfDocumentProcessor pdfDocumentProcessor = new PdfDocumentProcessor())
            {
                pdfDocumentProcessor.LoadDocument(pdfFileName);
                PdfPage pdfPage = pdfDocumentProcessor.Document.Pages[pageIndex];

                // Flip180 adds 180 degrees, Right270 adds 90, and every other non-None value adds
                // 270. For a page already at 270, Flip180 gives (270 + 180) % 360 = 90.
                int flip = 
                    (ExtractRuleExtractAzure.TranslateBoundingBox.Flip180 == translateBoundingBox) ? 180 :
                    (ExtractRuleExtractAzure.TranslateBoundingBox.Right270 == translateBoundingBox) ? 90 : 270;

                int newRotation = (pdfPage.Rotate + flip) % 360;

                pdfDocumentProcessor.Document.Pages[pageIndex].Rotate = newRotation;
                // The rotated document overwrites the file it was loaded from.
                pdfDocumentProcessor.SaveDocument(pdfFileName);
            }
        }
        public void RotatePageInPlace(int pageIndex, ExtractRuleExtractAzure.TranslateBoundingBox translateBoundingBox)
        {
            RotatePageInPlace(OrgPdfFileName, pageIndex, translateBoundingBox);
        }
    }
}
