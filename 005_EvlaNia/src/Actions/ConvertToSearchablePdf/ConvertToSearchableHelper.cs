/*
 * Wraps searchable-PDF conversion for one document in two modes, chosen by IsParallelMode. In
 * parallel mode, ConvertDocumentParallel converts the whole document in one call and keeps a
 * page-to-file map. GetConvertedPageFileName then reads results from that map, so the conversion
 * call must come first. In the other mode, ConvertPage converts each requested page on demand.
 * MustConvertDocument runs the same conversion as a check and turns its result into a yes or no.
 */
using DocuWare.Platform.ServerClient;
using EvlaNia.Document;
using MiroNor;
using System;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using EvlaNia.Actions.EditVrs;

namespace EvlaNia.Actions.ConvertToSearchablePdf
{
    public class ConvertToSearchableHelper : IDisposable
    {
        /// <summary>
        /// Set only by ConvertDocumentParallel and null until then, so page lookups depend on that
        /// call having run.
        /// </summary>
        private ConvertedPagesDict m_PageFileDictionary;

        public int NumberParallelPages { get; set; }
        public int JobTimeoutSeconds { get; set; }
        public int ReadDelayMillisecondsDefault { get; set; }
        public int ReadDelayMillisecondsLong { get; set; }
        public int TooManyRequestsDelaySeconds { get; set; }
        public int JobCheckDelaySeconds { get; set; }
        public string DocumentActionTempDirectory { get; set; }
        public WfDocument Document { get; set; }
        public int SourcePageCount { get; set; }
        public ConvertToSearchablePdfSettings SearchablePdfSettings { get; set; }
        public string PdfFileName { get; set; }

        public bool IsParallelMode { get; set; }
        public bool LogVrs { get; set; }
        public ReportProgress ReportProgress { get; set; }
        public ServerActionInfo ServerActionInfo { get; set; }
        public PathLinker PathLinker { get; set; }


        public bool MustConvertDocument()
        {
            // UtilFunction stays MustConvert after this call until ConvertDocumentParallel sets it
            // to None.
            SearchablePdfSettings.UtilFunction = ConvertToSearchablePdfSettings.UtilityFunction.MustConvert;
            return ConvertToSearchablePdfSettings.GetUtilityFunctionMustConvertResult(
                SearchablePdfSettings.ConvertDocument(DocumentActionTempDirectory, Document.StringId,
                NumberParallelPages, JobTimeoutSeconds, ReadDelayMillisecondsDefault, ReadDelayMillisecondsLong,
                    TooManyRequestsDelaySeconds, JobCheckDelaySeconds,
                    PdfFileName, LogVrs, ReportProgress));
        }

        public void ConvertDocumentParallel()
        {
            // The document's JPEG quality is copied into the settings before the single conversion
            // of all pages.
            SearchablePdfSettings.JpegQuality = Document.JpegQuality;
            SearchablePdfSettings.UtilFunction = ConvertToSearchablePdfSettings.UtilityFunction.None;
            m_PageFileDictionary = SearchablePdfSettings.ConvertDocument(DocumentActionTempDirectory, Document.StringId,
                NumberParallelPages, JobTimeoutSeconds, ReadDelayMillisecondsDefault, ReadDelayMillisecondsLong,
                TooManyRequestsDelaySeconds, JobCheckDelaySeconds,
                PdfFileName, LogVrs, ReportProgress);
        }

        public string GetConvertedPageFileName(int pageIndex, int[] pageIndexes)
        {
            if (!IsParallelMode)
            {
                throw new Exception("ConvertToSearchableHelper GetConvertedPageFileName !IsParallelMode");
            }
            // Pages outside the selection give an empty string, e.g. pageIndex 3 with pageIndexes
            // {0, 1} returns "".
            if (pageIndexes.Contains(pageIndex))
            {
                return m_PageFileDictionary.GetPageFileName(pageIndex);
            }
            return string.Empty;
        }

        public string ConvertPage(int pageIndex, int[] pageIndexes)
        {
            if (IsParallelMode)
            {
                throw new Exception("ConvertToSearchableHelper ConvertPage IsParallelMode");
            }
            // Each call converts one page through Apply and returns its result. Unselected pages
            // are skipped with an empty string.
            if (pageIndexes.Contains(pageIndex))
            {
                SearchablePdfSettings.JpegQuality = Document.JpegQuality;
                return SearchablePdfSettings.Apply(DocumentActionTempDirectory, Document.StringId, PdfFileName, pageIndex, LogVrs);
            }
            return string.Empty;
        }

        public void Dispose()
        {
            // Only PathLinker is released here; no other property is disposed.
            PathLinker.Dispose();
        }
    }
}
