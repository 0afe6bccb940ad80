/*
 * Copies one page of the source PDF into its own file in the temporary directory, so that page can
 * be processed on its own.
 */
using DevExpress.Pdf;
using RaltaVik;
using System.IO;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support
{
    public class AzureFileBase
    {
        public string DocumentActionTempDirectory { get; set; }
        public string OrgPdfFileName { get; set; }

        /// <summary>
        /// pageIndex is zero-based into the source document's pages, so page 2 goes to
        /// ready-for-azure-2.pdf. Any earlier file of that name is deleted first, so each call
        /// starts from a fresh document; both path properties must be set before calling.
        /// </summary>
        public string ExportPage(int pageIndex)
        {
            string ExportPagePdfFileName = Path.Combine(DocumentActionTempDirectory, $"ready-for-azure-{pageIndex}.pdf");
            using (PdfDocumentProcessor pdfDocumentProcessor = new PdfDocumentProcessor())
            {
                pdfDocumentProcessor.LoadDocument(OrgPdfFileName);
                RaltaVik.Utilities.DeleteFile(ExportPagePdfFileName);
                PdfPage pdfPage = pdfDocumentProcessor.Document.Pages[pageIndex];
                using (PdfDocumentProcessor newPdfDocumentProcessor = new PdfDocumentProcessor())
                {
                    newPdfDocumentProcessor.CreateEmptyDocument(ExportPagePdfFileName);
                    newPdfDocumentProcessor.Document.Pages.Add(pdfPage);
                    newPdfDocumentProcessor.SaveDocument(ExportPagePdfFileName);
                }
            }
            return ExportPagePdfFileName;
        }
    }
}
