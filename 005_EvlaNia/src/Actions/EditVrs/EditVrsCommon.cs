using System.Collections.Generic;
using System.IO;
using DevExpress.Pdf;
using RaltaVik;
using RaltaVik.Exceptions;

namespace EvlaNia.Actions.EditVrs
{
    /// <summary>
    /// One piece of a PDF split for the worker, and its page count.
    /// </summary>
    public class SplitFileItem
    {
        public string FileName { get; set; }
        public int PageCount { get; set; }
    }

    /// <summary>
    /// What the VRS and PDF-MRC paths share: the worker's exception file, the worker job folder's
    /// name, and splitting a large PDF into pieces and joining the pieces back.
    /// </summary>
    public static class EditVrsCommon
    {
        /// <summary>
        /// The message of the exception thrown after the real one was written to the worker's
        /// exception file, which the caller reads back.
        /// </summary>
        public const string SeeExternalExeFile = "See the exception written by the worker.";

        public static void ExternalExeExceptionSerialize(System.Exception exception, string externalExeExceptionFileName)
        {
            ExternalExeException.Serialize(exception, externalExeExceptionFileName);
        }

        /// <summary>
        /// The worker job folder's name under the queues' temp folder: one a process and thread, so
        /// two queues editing at once never share a job file.
        /// </summary>
        public static string GetJobNode()
        {
            return "EditVrs_" + System.Diagnostics.Process.GetCurrentProcess().Id + "_" + System.Threading.Thread.CurrentThread.ManagedThreadId;
        }

        /// <summary>
        /// Splits the PDF into pieces of at most splitSize pages, saved in the temp folder as
        /// Split0.pdf, Split1.pdf..., in page order.
        /// </summary>
        public static List<SplitFileItem> SplitLargePdf(string pdfFileName, int pageCount, string documentActionTempDirectory, int splitSize)
        {
            var result = new List<SplitFileItem>();
            using (var source = new PdfDocumentProcessor())
            {
                source.LoadDocument(pdfFileName);
                for (int first = 0; first < pageCount; first += splitSize)
                {
                    string splitFileName = Path.Combine(documentActionTempDirectory, "Split" + result.Count + ".pdf");
                    Utilities.DeleteFile(splitFileName);
                    int count = System.Math.Min(splitSize, pageCount - first);
                    using (var split = new PdfDocumentProcessor())
                    {
                        split.CreateEmptyDocument(splitFileName);
                        for (int i = first; i < first + count; i++)
                            split.Document.Pages.Add(source.Document.Pages[i]);
                        split.SaveDocument(splitFileName);
                    }
                    result.Add(new SplitFileItem { FileName = splitFileName, PageCount = count });
                }
            }
            return result;
        }

        /// <summary>
        /// Joins the pieces, in order, over the original PDF.
        /// </summary>
        public static void ReassembleLargePdf(string pdfFileName, List<SplitFileItem> splitFiles)
        {
            string joinedFileName = pdfFileName + ".joined.pdf";
            Utilities.DeleteFile(joinedFileName);
            using (var joined = new PdfDocumentProcessor())
            {
                joined.CreateEmptyDocument(joinedFileName);
                foreach (SplitFileItem splitFile in splitFiles)
                    using (var piece = new PdfDocumentProcessor())
                    {
                        piece.LoadDocument(splitFile.FileName);
                        foreach (PdfPage page in piece.Document.Pages)
                            joined.Document.Pages.Add(page);
                    }
                joined.SaveDocument(joinedFileName);
            }
            Utilities.CopyFileWithRetry(joinedFileName, pdfFileName, true);
            Utilities.DeleteFile(joinedFileName);
        }
    }
}
