/*
 * Builds a copy of OriginalPdfFileName in which large image-based pages are replaced by
 * re-rasterized single-page PDFs. The pages named by PageList are examined, and those whose image
 * Height times Width exceeds 35,000,000 are rendered to TIFF and converted to PDF. The rest keep
 * the original page in its place. DocumentActionTempDirectory, OriginalPdfFileName and PageList
 * must be set before GetScaledPdfFileName. That method caches the chosen pages, merges them, saves
 * the result, and returns the original file name when no page was replaced. The loaded scaled-page
 * documents stay open in m_ScaledPagePdfs until the merged file has been saved, and are disposed
 * afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System;
using System.Drawing;
using DevExpress.Pdf;
using System.Linq;

namespace EvlaNia.Actions.Extract.Extract.Azure
{
    class ScaledPdfFileMaker
    {
        /// <summary>
        /// Passed as the quality setting when each rendered page is written to TIFF.
        /// </summary>
        private const    int    JpegQuality = 100;
        private          int    m_PageCount;
        /// <summary>
        /// Holds the scaled-page processors whose pages were added to the merged document;
        /// DisposeScaledPagePdfs empties it.
        /// </summary>
        private readonly List<PdfDocumentProcessor> m_ScaledPagePdfs = new List<PdfDocumentProcessor>();

        public string                  DocumentActionTempDirectory { get; set; }
        public string                  OriginalPdfFileName         { get; set; }
        public string                  PageList                    { get; set; }
        private List<ScaledPageFile>   ScaledPageFiles             { get; set; }
        /// <summary>
        /// Queried lazily and cached; a count of zero or less is queried again on every access.
        /// </summary>
        private int                    OriginalPdfPageCount
        {
            get {
                if (m_PageCount <= 0)
                    m_PageCount = ConvertToPdfMrc.PdfMrcEngine.GetPageCount(OriginalPdfFileName);
                return m_PageCount;
            }
        }

        public string    GetScaledPdfFileName()
        {
            // Pages are picked and rendered only on the first call; later calls reuse the cached
            // list.
            if (ScaledPageFiles == null)
                ScaledPageFiles = GetPageFilesForScaling();
            string finalPdfFileName = Path.Combine(DocumentActionTempDirectory, "origPdfScaledForMRC.pdf");
            using (PdfDocumentProcessor mergedPdf = new PdfDocumentProcessor())
            {
                mergedPdf.CreateEmptyDocument(finalPdfFileName);
                using (PdfDocumentProcessor originalPdf = new PdfDocumentProcessor())
                {
                    originalPdf.LoadDocument(OriginalPdfFileName);
                    try
                    {
                        // With no replaced page the merged document is not saved, and callers get
                        // the untouched original.
                        if (! MergeScaledPages(mergedPdf, originalPdf))
                            return OriginalPdfFileName;
                        ServerActionInfo.SavePdfDocumentWithRetry(mergedPdf, finalPdfFileName);
                    }
                    finally
                    {
                        // Runs on the early return too, so the scaled processors are always
                        // released.
                        DisposeScaledPagePdfs();
                    }
                }
            }
            return finalPdfFileName;
        }

        private List<ScaledPageFile>    GetPageFilesForScaling()
        {
            List<int>    pagesToScale = new List<int>();
            foreach (int pageIndex in RaltaVik.NumberList.Evaluate(PageList, OriginalPdfPageCount))
            {
                Size?    size = GetImageBasedPageSize(pageIndex);
                if (size != null)
                {
                    long    sizeBytes = size.Value.Height * size.Value.Width;                    
                    // Strictly greater: 6000 x 6000 = 36,000,000 is scaled, while 5000 x 7000 =
                    // 35,000,000 is kept.
                    if (35000000 < sizeBytes)
                        pagesToScale.Add(pageIndex);
                }
            }
            List<ScaledPageFile>   scaledPageFiles = new List<ScaledPageFile>();
            foreach (int pageIndex in pagesToScale)
                scaledPageFiles.Add(CreateScaledPage(pageIndex));
            return scaledPageFiles;
        }

        /// <summary>
        /// Walks every original page in order and takes the scaled version where one exists, so the
        /// page count and order stay the same. Requires ScaledPageFiles, which GetScaledPdfFileName
        /// fills.
        /// </summary>
        public bool    MergeScaledPages(PdfDocumentProcessor newPdf, PdfDocumentProcessor originalPdf)
        {
            bool    mergedAScaledPage = false;
            for (int pageIndex = 0;  pageIndex < OriginalPdfPageCount;  pageIndex++)
            {
                // The page indexes from the page list are compared against this zero-based loop
                // index.
                ScaledPageFile    scaledPageFile = ScaledPageFiles.FirstOrDefault(file => {return file.PageIndex == pageIndex;});
                if (scaledPageFile == null)
                    newPdf.Document.Pages.Add(originalPdf.Document.Pages[pageIndex]);
                else
                {
                    mergedAScaledPage = true;
                    // Not disposed here; it is kept in m_ScaledPagePdfs while its page is part of
                    // newPdf.
                    PdfDocumentProcessor scaledPageSplitPtr = new PdfDocumentProcessor();
                    m_ScaledPagePdfs.Add(scaledPageSplitPtr);
                    {
                        scaledPageSplitPtr.LoadDocument(scaledPageFile.ScaledPdfFileName);
                        newPdf.Document.Pages.Add(scaledPageSplitPtr.Document.Pages[0]);
                    }
                }
            }
            return mergedAScaledPage;
        }

        /// <summary>
        /// Returns a size only when the page has an image on top or has text; otherwise null, and
        /// the page is never scaled.
        /// </summary>
        private Size?    GetImageBasedPageSize(int pageIndex)
        {
            using (PdfLib.Pdf pdf = new PdfLib.Pdf(OriginalPdfFileName))
            {
                bool    noTextFound;
		        bool	imageOnTop = pdf.ImageCoverOnTop(pageIndex, out noTextFound);
                if (imageOnTop || ! noTextFound)
                {
                    Size    pageSize;
                    bool    useDefaultDpi;
                    pdf.ImageDpi(pageIndex, out pageSize, out useDefaultDpi);
                    return pageSize;
                }
            }
            return null;
        }

        private ScaledPageFile    CreateScaledPage(int pageIndex)
        {
            string    scaledTiffFile = RenderTiff(pageIndex);
            // The PDF sits next to the TIFF, e.g. Scaled_3.tif becomes Scaled_3.pdf.
            string    scaledPdfFile = Path.ChangeExtension(scaledTiffFile, ".pdf");
            AzureHelper.CreatePdfFromTiff(scaledTiffFile, scaledPdfFile);
            return new ScaledPageFile() { PageIndex = pageIndex, ScaledPdfFileName = scaledPdfFile };
        }

        private string    RenderTiff(int pageIndex)
        {
            PdfLib.SdkBitmap    sdkBitmap = null;
            // Named after the page index, so the same page always renders to the same file.
            string              imageFile = Path.Combine(DocumentActionTempDirectory, "Scaled_" + Convert.ToString(pageIndex)) + ".tif";
            try
            {
                bool    isBitonal;
                sdkBitmap = AzureHelper.RasterizePage(OriginalPdfFileName, pageIndex, out isBitonal);
                // A null bitmap throws, and no file name is produced for that page.
                if (sdkBitmap == null)
                    throw new Exception("ScaledPdfFileMaker AzureHelper.RasterizePage returned null SdkBitmap");
                AzureHelper.CreateTiffFromSdkBitmap(sdkBitmap, JpegQuality, imageFile, isBitonal);
                return imageFile;
            }
            finally
            {
                sdkBitmap?.Dispose();
            }
        }

        /// <summary>
        /// Clears the list after disposing, so a later merge starts empty.
        /// </summary>
        private void    DisposeScaledPagePdfs()
        {
            foreach (PdfDocumentProcessor scaledPdf in m_ScaledPagePdfs)
                scaledPdf.Dispose();
            m_ScaledPagePdfs.Clear();
        }

        public class ScaledPageFile
        {
            public int     PageIndex           { get; set; }
            public string  ScaledPdfFileName   { get; set; }
        }
    }
}
