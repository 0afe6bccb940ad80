using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Pdf;
using EvlaNia.PdfLib;

namespace EvlaNia.Actions.EditSplitBooklet
{
    /// <summary>
    /// The split itself. A booklet is scanned sheet side by sheet side, each scanned page holding
    /// two booklet pages side by side: for a booklet of 8 pages the scans are [8|1], [2|7],
    /// [6|3], [4|5]. A run of consecutive booklet scans (selected, and within the size and
    /// resolution limits when those are checked) is one booklet: each scan is cut into its left
    /// and right halves and the halves are put in reading order. Other pages are copied as they
    /// are; with FirstBooklet only the first run is split.
    /// </summary>
    public partial class EditSplitBookletSettings
    {
        /// <summary>
        /// Pages inserted in the booklet are kept where they come. With InsertNext, the single
        /// pages that follow a booklet (a sheet laid in its middle) go to the booklet's middle.
        /// </summary>
        private bool Split(string documentActionTempDirectory, string documentStringId, string pdfFileName, PdfDocumentProcessor input, PdfDocumentProcessor output,
            int[] pageIndexes, int jpegQuality, ReportProgress reportProgress)
        {
            return Split(documentActionTempDirectory, documentStringId, pdfFileName, input, output, pageIndexes, jpegQuality, reportProgress, false);
        }

        /// <summary>
        /// As Split with InsertNext, and a single page found between two scans of a booklet
        /// (a sheet laid before the middle) is read after the first-half page of the scan before it.
        /// </summary>
        private bool SplitInsertBeforeMiddle(string documentActionTempDirectory, string documentStringId, string pdfFileName, PdfDocumentProcessor input, PdfDocumentProcessor output,
            int[] pageIndexes, int jpegQuality, ReportProgress reportProgress)
        {
            return Split(documentActionTempDirectory, documentStringId, pdfFileName, input, output, pageIndexes, jpegQuality, reportProgress, true);
        }

        private bool Split(string documentActionTempDirectory, string documentStringId, string pdfFileName, PdfDocumentProcessor input, PdfDocumentProcessor output,
            int[] pageIndexes, int jpegQuality, ReportProgress reportProgress, bool insertBeforeMiddle)
        {
            int pageCount = input.Document.Pages.Count;
            bool[] isBooklet = BookletPages(pdfFileName, input, pageIndexes);
            bool bookletDone = false;
            int pageIndex = 0;
            while (pageIndex < pageCount)
            {
                if (!isBooklet[pageIndex] || bookletDone)
                {
                    output.Document.Pages.Add(input.Document.Pages[pageIndex++]);
                    continue;
                }

                // The booklet: its scans, and the single pages found between two of them.
                var scans = new List<int>();
                var insertsAfterScan = new Dictionary<int, List<int>>();
                while (pageIndex < pageCount)
                {
                    if (isBooklet[pageIndex])
                        scans.Add(pageIndex++);
                    else if (insertBeforeMiddle && pageIndex + 1 < pageCount && isBooklet[pageIndex + 1])
                    {
                        if (!insertsAfterScan.ContainsKey(scans.Count - 1))
                            insertsAfterScan[scans.Count - 1] = new List<int>();
                        insertsAfterScan[scans.Count - 1].Add(pageIndex++);
                    }
                    else
                        break;
                }
                var middleInserts = new List<int>();
                if (InsertNext)
                    while (pageIndex < pageCount && !isBooklet[pageIndex])
                        middleInserts.Add(pageIndex++);

                var halves = new List<PdfDocumentProcessor>();
                try
                {
                    // Left and right halves of each scan, or null where a scan has no image to cut.
                    var left = new PdfPage[scans.Count];
                    var right = new PdfPage[scans.Count];
                    for (int i = 0; i < scans.Count; i++)
                    {
                        reportProgress?.Invoke($"Page {1 + scans[i]} of {pageCount}");
                        string[] halfFiles = Apply(documentActionTempDirectory, documentStringId, pdfFileName, scans[i], jpegQuality);
                        if (2 != halfFiles.Length)
                            continue;
                        foreach (string halfFile in halfFiles)
                        {
                            var half = new PdfDocumentProcessor();
                            halves.Add(half);
                            half.LoadDocument(halfFile);
                        }
                        left[i] = halves[halves.Count - 2].Document.Pages[0];
                        right[i] = halves[halves.Count - 1].Document.Pages[0];
                    }

                    int firstOfBook = output.Document.Pages.Count;
                    void AddScan(int i, bool firstHalf)
                    {
                        if (null == left[i])
                        {
                            if (firstHalf)
                                output.Document.Pages.Add(input.Document.Pages[scans[i]]);
                            return;
                        }
                        // Scans alternate sheet fronts and backs: an even scan reads its right half
                        // in the first half of the booklet, an odd scan its left half.
                        output.Document.Pages.Add((0 == i % 2) == firstHalf ? right[i] : left[i]);
                    }

                    if (1 == scans.Count % 2)
                    {
                        // Not whole sheets: the halves stay in scan order.
                        for (int i = 0; i < scans.Count; i++)
                        {
                            output.Document.Pages.Add(left[i] ?? input.Document.Pages[scans[i]]);
                            if (null != right[i])
                                output.Document.Pages.Add(right[i]);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < scans.Count; i++)
                        {
                            AddScan(i, true);
                            if (insertsAfterScan.TryGetValue(i, out List<int> inserts))
                                foreach (int insert in inserts)
                                    output.Document.Pages.Add(input.Document.Pages[insert]);
                        }
                        foreach (int insert in middleInserts)
                            output.Document.Pages.Add(input.Document.Pages[insert]);
                        middleInserts.Clear();
                        for (int i = scans.Count - 1; i >= 0; i--)
                            AddScan(i, false);
                    }
                    foreach (int insert in middleInserts)
                        output.Document.Pages.Add(input.Document.Pages[insert]);

                    DeleteCoverPagesOfLastBook(output.Document, firstOfBook, DeleteCover);
                }
                finally
                {
                    foreach (PdfDocumentProcessor half in halves)
                        half.Dispose();
                }
                bookletDone = SelectionType.FirstBooklet == PageSelection;
            }
            return true;
        }

        /// <summary>
        /// Which pages are booklet scans: selected (all, or those of the list), landscape within
        /// the size limits when Size is checked, and scanned at Dpi when Resolution is checked.
        /// </summary>
        private bool[] BookletPages(string pdfFileName, PdfDocumentProcessor input, int[] pageIndexes)
        {
            int pageCount = input.Document.Pages.Count;
            var result = new bool[pageCount];
            using (Pdf pdf = Resolution ? new Pdf(pdfFileName) : null)
                for (int pageIndex = 0; pageIndex < pageCount; pageIndex++)
                {
                    if (SelectionType.List == PageSelection && Array.IndexOf(pageIndexes, pageIndex) < 0)
                        continue;
                    if (Size)
                    {
                        PdfPage page = input.Document.Pages[pageIndex];
                        bool turned = 90 == Math.Abs(page.Rotate % 180);
                        double widthCm = (turned ? page.CropBox.Height : page.CropBox.Width) / 72 * 2.54;
                        double heightCm = (turned ? page.CropBox.Width : page.CropBox.Height) / 72 * 2.54;
                        if (widthCm < MinimumCm.Width || widthCm > MaximumCm.Width || heightCm < MinimumCm.Height || heightCm > MaximumCm.Height)
                            continue;
                    }
                    if (Resolution && Dpi != pdf.ImageDpi(pageIndex, out Size _, out bool _))
                        continue;
                    result[pageIndex] = true;
                }
            return result;
        }
    }
}
