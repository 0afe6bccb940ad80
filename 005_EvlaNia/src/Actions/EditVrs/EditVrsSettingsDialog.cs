/*
 * Splits a list of PDF page numbers into fixed-size batches, and tracks how pages deleted while
 * processing one batch shift the numbering of all later batches, then merges every batch's
 * deletions into one list. The same namespace rasterizes selected PDF pages to TIFF files for VRS,
 * stores those preparation settings with a version number, and turns the edit settings into an XML
 * property set. PathLinker supplies the temporary directory, either the configured one or a
 * junction to it when paths would be too long. EditVrsSplitter needs GetFirst before GetNext, and
 * GetDeletedPageIndexes only once GetNext has stepped to the last split. The remaining classes
 * carry results, worker state and engine errors between these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace EvlaNia.Actions.EditVrs
{
    public partial class EditVrsSetupDialog : XtraForm
    {
    }

    /// <summary>
    /// Support spliting PDF into relatively small pieces to decrease time required for recalculating 
    /// deleted pages' indexes as well as to be able start VrsWorkers as soon as input PDF is prepared.
    /// </summary>
    public class VrsSplit
    {
        /// <summary>
        /// PDF page numbers of this split, in the same order as the splitter's input.
        /// </summary>
        public int[] PageArray { get; set; }
        /// <summary>
        /// Recomputed on every read, so it always reflects the PageOffset that GetNext has
        /// accumulated so far.
        /// </summary>
        public string PageList { get { return GetPageList(); } }
        public int PageCount { get; set; }
        /// <summary>
        /// Number of pages deleted by all earlier splits. It starts at 0 and only GetNext raises
        /// it.
        /// </summary>
        public int PageOffset { get; set; }
        /// <summary>
        /// Indexes relative to this split. They are stored by the GetNext call that follows this
        /// split. GetDeletedPageIndexes adds PageOffset to them to get document-wide indexes.
        /// </summary>
        public int[] DeletedPageIndexes { get; set; }

        /// <summary>
        /// Builds a comma-separated list, shifting each page number back by the offset and adding
        /// one. Example: PageArray {10, 11, 12} with PageOffset 2 gives "9,10,11". An empty
        /// PageArray gives an empty string.
        /// </summary>
        private string GetPageList()
        {
            var pageListBuilder = new StringBuilder();
            for (var i = 0; i < PageArray.Length; i++)
            {
                if (i > 0)
                    pageListBuilder.Append(",");
                pageListBuilder.Append(string.Format("{0}", PageArray[i] - PageOffset + 1));
            }

            return pageListBuilder.ToString();
        }
    }

    public class EditVrsSplitter
    {
        /// <summary>
        /// Stays null until GetFirst runs. Both GetFirst and GetNext use null as the sign that
        /// splitting has not happened yet.
        /// </summary>
        private List<VrsSplit> m_VrsSplits;
        private readonly int[] m_PdfPageNumbersToProcess;
        private readonly int m_VrsWorkerPdfPageSplitSize;
        /// <summary>
        /// Index of the split most recently handed out. GetNext records deletions against this
        /// split before advancing to the next one.
        /// </summary>
        private int m_CurrentSplitIndex;

        /// <summary>
        /// The page array is kept by reference, not copied. Splits are built from its contents at
        /// the time GetFirst is called.
        /// </summary>
        public EditVrsSplitter(int[] pdfPageNumbersToProcess, int vrsWorkerPdfPageSplitSize)
        {
            m_PdfPageNumbersToProcess = pdfPageNumbersToProcess;
            m_VrsWorkerPdfPageSplitSize = vrsWorkerPdfPageSplitSize;
        }

        /// <summary>
        /// Use before any calls to GetNext. It calculates splits (header Vrs page offsets are still unknown at this stage).
        /// </summary>
        public VrsSplit GetFirst()
        {
            // Splits are built only once. A second call would discard the offsets and deletions
            // already collected.
            if (m_VrsSplits != null)
                throw new Exception("EditVrsSplitter usage: GetFirst called already");

            return CreateVrsSplits();
        }

        /// <summary>
        /// Returns Vrs splits in increasing order, updates header Vrs page offsets. 
        /// Throws exception if fewer than one PDF split is returned to the caller (must wait for deleted page indexes).
        /// </summary>
        public VrsSplit GetNext(int[] deletedPageIndexesFromPreviousSplit)
        {
            if (m_VrsSplits == null)
                throw new Exception("EditVrsSplitter usage: GetNext called without GetFirst");

            // The deletions are stored even when no split follows. This means the final call,
            // which returns null, still records the last split's deletions, and
            // GetDeletedPageIndexes depends on them.
            m_VrsSplits[m_CurrentSplitIndex].DeletedPageIndexes = deletedPageIndexesFromPreviousSplit;

            // Once the last split is current, the method returns null and m_CurrentSplitIndex
            // stays at the last index. GetDeletedPageIndexes checks for exactly this state.
            if (m_CurrentSplitIndex + 1 >= m_VrsSplits.Count)
                return null;

            m_CurrentSplitIndex++;

            // Every split from the new current one onward moves back by the number of deletions.
            // Example: with three splits, 2 deletions in split 0 give splits 1 and 2 offset 2.
            // Then 1 deletion in split 1 raises split 2 to offset 3. A null array means nothing
            // was deleted.
            if (deletedPageIndexesFromPreviousSplit != null)
            {
                for (var i = m_CurrentSplitIndex; i < m_VrsSplits.Count; i++)
                    m_VrsSplits[i].PageOffset += deletedPageIndexesFromPreviousSplit.Length;
            }

            return m_VrsSplits[m_CurrentSplitIndex];
        }

        public int[] GetDeletedPageIndexes()
        {
            // Throws when any split has not yet been passed through GetNext.
            if (m_CurrentSplitIndex + 1 != m_VrsSplits.Count)
                throw new Exception("EditVrsSplitter usage: unreturned splits");

            var deletedIndexes = new List<int>();
            foreach (var vrsSplit in m_VrsSplits)
            {
                if (vrsSplit.DeletedPageIndexes != null)
                    deletedIndexes.AddRange(vrsSplit.DeletedPageIndexes.Select(x => x + vrsSplit.PageOffset));
            }

            // Sorted from highest to lowest.
            return deletedIndexes.OrderByDescending(i => i).ToArray(); // As configuration engine does not accept mixed order in deleted page list
        }

        /// <summary>
        /// Cuts the page list into consecutive runs of the split size. Example: 25 pages with size
        /// 10 give splits of 10, 10 and 5 pages. Empty input creates no splits and returns null.
        /// </summary>
        private VrsSplit CreateVrsSplits()
        {
            m_VrsSplits = new List<VrsSplit>();
            var pdfPageCount = m_PdfPageNumbersToProcess.Length;
            var currentStartIndex = 0;
            while (currentStartIndex < pdfPageCount)
            {
                var pageCount = 0;
                var pages = new List<int>();
                for (var pagesPerStep = 0; pagesPerStep < m_VrsWorkerPdfPageSplitSize; pagesPerStep++)
                {
                    pages.Add(m_PdfPageNumbersToProcess[currentStartIndex++]);
                    pageCount++;

                    // Stops at the end of the input, so the last split may hold fewer pages than
                    // the split size.
                    if (currentStartIndex >= pdfPageCount)
                        break;
                }

                m_VrsSplits.Add(new VrsSplit { PageCount = pageCount, PageArray = pages.ToArray(), PageOffset = 0 });
            }

            // The first split is the one being returned, so it becomes the current split that the
            // next GetNext call records deletions against.
            m_CurrentSplitIndex = 0;
            return m_VrsSplits.Count > 0 ? m_VrsSplits[0] : null;
        }
    }

    /// <summary>
    /// Supplies a temporary directory for VRS. When paths would be too long, it creates a junction
    /// under the module data directory. Dispose removes only that junction path.
    /// </summary>
    public class PathLinker : IDisposable
    {
        private readonly bool m_Setup;

        /// <summary>
        /// Cached after the first call. Later calls return the cached path and ignore their
        /// typicalPathLength.
        /// </summary>
        private string m_ShortTempDirectory;
        private bool m_ShortTempDirectoryIsLink;
        private readonly string m_DocumentActionTempDirectory;

        public PathLinker(bool setup, string documentActionTempDirectory)
        {
            m_Setup = setup;
            m_DocumentActionTempDirectory = documentActionTempDirectory;
        }

        /// <summary>
        /// VRS always requires a 'short temp directory'. If the configured directory cannot be use then
        /// a link to it will be created in the MetaServer module data directory and returned for short temp directory.
        /// </summary>
        public string GetShortTempDirectory(int typicalPathLength)
        {
            if (string.IsNullOrEmpty(m_ShortTempDirectory))
            {
                // The longer of the directory path and the expected path length decides. Example:
                // a 90-character directory with typicalPathLength 140 gives 140, which is over
                // 128, so a link is created.
                if (Math.Max(m_DocumentActionTempDirectory.Length, typicalPathLength) <= 128)
                {
                    m_ShortTempDirectory = m_DocumentActionTempDirectory;
                    m_ShortTempDirectoryIsLink = false;
                }
                else
                {
                    m_ShortTempDirectory = CreateShortLink(m_Setup, m_DocumentActionTempDirectory);
                    m_ShortTempDirectoryIsLink = true;
                }
            }

            return m_ShortTempDirectory;
        }

        /// <summary>
        /// Create a (hopefully short) path to a directory that is aliased to the target directory. We need this for VRS.
        /// </summary>
        private string CreateShortLink(bool setup, string target)
        {
            // The target is created first, so the junction points at an existing directory.
            RaltaVik.Utilities.CreateDirectory(target);

            // Each link gets a new GUID-based name under the MetaServer module data directory, so
            // links from different instances do not share a path.
            string linkDirectory = Path.Combine(EvlaNia.Environment.MsEnvironment.GetSpecialName(EvlaNia.Environment.MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", ""), string.Format("VRS_{0}", Guid.NewGuid()));

            // Anything already at the link path is removed, because mklink cannot create a
            // junction where a path already exists.
            RaltaVik.Utilities.DeleteDirectory(linkDirectory);

            // The junction is made through cmd's mklink /j and the code waits for it to finish.
            // The exit code is not read. Success is judged by the attribute check that follows.
            using (var createLinkProcess = new Process
            {
                StartInfo =
                {
                    FileName = "cmd.exe",
                    Arguments = string.Join(" ", new[] { "/c", "mklink", "/j", "\"" + linkDirectory + "\"", "\"" + target + "\"" }),
                    WindowStyle = ProcessWindowStyle.Hidden
                }
            })
            {
                createLinkProcess.Start();
                createLinkProcess.WaitForExit();
            }

            var fileInfo = new FileInfo(linkDirectory);
            // A junction carries the ReparsePoint attribute. Without it, the link was not created
            // and the method throws.
            if (!fileInfo.Attributes.HasFlag(FileAttributes.ReparsePoint))
                throw new Exception("Unable to create link " + linkDirectory + " to " + target);
            
            return linkDirectory;
        }

        public void Dispose()
        {
            // The configured directory itself is never deleted here, only the link path created by
            // CreateShortLink.
            if (m_ShortTempDirectoryIsLink)
                RaltaVik.Utilities.DeleteDirectory(m_ShortTempDirectory);
        }
    }

    /// <summary>
    /// Settings that decide which pages are rasterized for VRS and how. They are serialized with a
    /// leading version number.
    /// </summary>
    public class PrepareForVrsSettings : MiroNor.ISerializable
    {
        /// <summary>
        /// Page selection expression, evaluated by RaltaVik.NumberList.Evaluate against the PDF's
        /// page count.
        /// </summary>
        public string PageList = string.Empty;
        public EditVrsSettings.OutputColor Color = EditVrsSettings.OutputColor.Color;
        public RaltaVik.BitmapExt.ColorDropOut BwDropOut;
        public bool BwConvertText;
        /// <summary>
        /// Together with BwNotBelowDpi, this decides RasterizeResult.ForceBinarizationOff for
        /// rendered pages.
        /// </summary>
        public bool BwNotBelow;

        /// <summary>
        /// Rasterize pages smaller than this resolution to avoid jpeg processor segmentation fault.
        /// </summary>
        public int BwNotBelowDpi = 100;
        /// <summary>
        /// Quality value to use when rasterizing pages to jpeg
        /// </summary>
        public int JpegQuality = 70;

        public Guid TypeId { get { return (new Guid("{52C0F9A4-A301-4997-BE19-472095A88F93}")); } }
        public string Label { get { return ("Prepare for VRS"); } }
        public override string ToString() { return (Label); }
        public string Category { get { return ("Settings"); } }

        public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
        {
            // The version comes first. Version 0 has no JpegQuality, so that field keeps its
            // default of 70. Any other version throws DeserializeException.
            var v = reader.ReadInt32();
            switch (v)
            {
                case 0:
                    return (new PrepareForVrsSettings { PageList = reader.ReadString(), Color = (EditVrsSettings.OutputColor)reader.ReadInt32(), BwDropOut = (RaltaVik.BitmapExt.ColorDropOut)reader.ReadInt32(), BwConvertText = reader.ReadBoolean(), BwNotBelow = reader.ReadBoolean(), BwNotBelowDpi = reader.ReadInt32() });
                case 1:
                    return (new PrepareForVrsSettings { PageList = reader.ReadString(), Color = (EditVrsSettings.OutputColor)reader.ReadInt32(), BwDropOut = (RaltaVik.BitmapExt.ColorDropOut)reader.ReadInt32(), BwConvertText = reader.ReadBoolean(), BwNotBelow = reader.ReadBoolean(), BwNotBelowDpi = reader.ReadInt32(), JpegQuality = reader.ReadInt32() });
                default:
                    throw new RaltaVik.Exceptions.DeserializeException(GetType(), v);
            }
        }

        public void Serialize(MiroNor.TextSerializer writer)
        {
            // Always writes version 1. The field order after it must match case 1 in Deserialize.
            writer.Write(1);
            writer.Write(PageList);
            writer.Write((int)Color);
            writer.Write((int)BwDropOut);
            writer.Write(BwConvertText);
            writer.Write(BwNotBelow);
            writer.Write(BwNotBelowDpi);
            writer.Write(JpegQuality);
        }

        /// <summary>
        /// Conversion for the pages that we are processing through Edit VRS
        /// </summary>
        public RasterizeResult[] Rasterize(string pdfFileName, string documentActionTempDirectory, bool preserveVrsOutputTiff, out InputImageInfo prepareForVrsInfo)
        {
            prepareForVrsInfo = null;
            var result = new List<RasterizeResult>();
            using (var pdfp = new DevExpress.Pdf.PdfDocumentProcessor())
            {
                pdfp.LoadDocument(pdfFileName);
                var pageCount = pdfp.Document.Pages.Count;
                // Evaluated entries are checked against the zero-based loop index i.
                var appliedPageList = RaltaVik.NumberList.Evaluate(PageList, pageCount);
                for (var i = 0; i < pageCount; i++)
                {
                    //Write the current page number out to a file in the temp folder for progress reporting
                    try
                    {
                        // Overwritten for each page with the zero-based index. Write failures are
                        // ignored so that progress reporting cannot stop rasterization.
                        File.WriteAllText(Path.Combine(documentActionTempDirectory, "Format.CBMSProgress"), i.ToString());
                    }
                    catch
                    {
                        //not a big deal, no progress for this doc
                    }

                    result.Add(
                        appliedPageList.Contains(i) ? RasterizePage(documentActionTempDirectory, pdfFileName, i, this, preserveVrsOutputTiff, out prepareForVrsInfo)
                            : new RasterizeResult { RasterizedFileName = string.Empty });
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Renders one page to a TIFF named "ForVrs" plus the page index in the temp directory. It
        /// reports the colour, size and binarization flags VRS needs.
        /// </summary>
        private static RasterizeResult RasterizePage(string documentActionTempDirectory, string pdfFileName, int pageIndex, PrepareForVrsSettings settings, bool preserveVrsOutputTiff, out InputImageInfo prepareForVrsInfo)
        {
            var sourceImageBaseFilename = "ForVrs" + pageIndex;
            prepareForVrsInfo = null;

            //1. Check for images covering the page
            bool convertedFromImageCoveringPage;
            bool isBw = false;
            bool forceBinarizationOff = false;

            EvlaNia.PdfLib.SdkBitmap bitmap = null;
            using (var pdfFile = new EvlaNia.PdfLib.Pdf(pdfFileName))
            {
                bool isCovered;
                // The page is rendered when the cover test is true or the page is not covered.
                // Otherwise it is rendered only for BW output with BwConvertText set. In any other
                // case the bitmap stays null and no file is written.
                convertedFromImageCoveringPage = pdfFile.ImageCoverOnTop(pageIndex, out isCovered);
                if (convertedFromImageCoveringPage || !isCovered)
                {
                    Size loSize;
                    // The resolution comes from the page's images. A zero or negative result means
                    // none was found, so 300 is used.
                    var dpi = pdfFile.ImageDpi(pageIndex, out loSize, out isBw);
                    if (0 >= dpi)
                        dpi = 300;

                    //fall back to rendering vectors
                    bitmap = pdfFile.Image(pageIndex, dpi, true, 0, false);
                    // Example: BwNotBelow set and BwNotBelowDpi 100. A page at 100 dpi gets
                    // binarization forced off, while one at 150 dpi does not.
                    forceBinarizationOff = settings.BwNotBelow && !(dpi > settings.BwNotBelowDpi);
                }
                else if (EditVrsSettings.OutputColor.BW == settings.Color && settings.BwConvertText)
                {
                    bitmap = pdfFile.Image(pageIndex, 300, true, 0, false);
                }
            }

            var rasterizedFileName = string.Empty;
            var tooSmallForVrs = false;
            if (bitmap != null)
            {
                // A page under 32 pixels in either dimension is marked too small for VRS.
                tooSmallForVrs = bitmap.HeightPx < 32 || bitmap.WidthPx < 32;

                string sourceImageFileName = Path.Combine(documentActionTempDirectory, sourceImageBaseFilename);
                var tiff = EvlaNia.TifLib.Tiff.FromImage(bitmap.Bitmap);
                rasterizedFileName = sourceImageFileName + ".tif";

                // Write the new Tiff to the vrs processing directory
                RaltaVik.Utilities.DeleteFile(rasterizedFileName);
                // Drop-out applies only when the source is not BW, the output is BW and a drop-out
                // colour is chosen. It is called with the fixed value 128.
                if (!isBw && EditVrsSettings.OutputColor.BW == settings.Color && RaltaVik.BitmapExt.ColorDropOut.None != settings.BwDropOut)
                    tiff.Bitmap = RaltaVik.BitmapExt.DropOut(tiff.Bitmap, 128, settings.BwDropOut);

                // BW sources are saved with quality 100. All others use JpegQuality.
                tiff.Save(rasterizedFileName, isBw ? 100 : settings.JpegQuality);
                tiff.DisposeBitmap();
            }

            // WasRendered is false exactly when no bitmap was produced. In that case
            // RasterizedFileName is also empty.
            prepareForVrsInfo = new InputImageInfo { ImageCoversPage = convertedFromImageCoveringPage, IsBw = isBw, WasRendered = bitmap != null };

            // Clean up Sdk Bitmap and ImageRef
            if (bitmap != null)
                bitmap.Dispose();

            // The TIFF stays on disk, but a too-small page reports no file name unless
            // preserveVrsOutputTiff is set.
            if (tooSmallForVrs && !preserveVrsOutputTiff)
                rasterizedFileName = string.Empty;

            // IsTooSmallForVrs stays true even when the file name is kept, so callers can still
            // tell such pages apart.
            return new RasterizeResult { IsBw = isBw, ForceBinarizationOff = forceBinarizationOff, IsTooSmallForVrs = tooSmallForVrs, RasterizedFileName = rasterizedFileName, JpegQuality = settings.JpegQuality };
        }
    }

    /// <summary>
    /// Rasterization outcome for one PDF page. An empty RasterizedFileName means the page has no
    /// image for VRS.
    /// </summary>
    public class RasterizeResult
    {
        public string RasterizedFileName { get; set; }
        public bool IsTooSmallForVrs { get; set; }
        public bool IsBw { get; set; }
        public bool ForceBinarizationOff { get; set; }
        public int JpegQuality { get; set; }
    }

    internal class EditVrsSettingsConverter
    {
        private const string ModuleName = "EditVrsSettingsConverter.cs";

        /// <summary>
        /// Template for one property. Each setting appends one element built from a name and an
        /// integer value.
        /// </summary>
        private const string PropertyFormat = "<shortProperty name=\"{0}\"><value>{1}</value></shortProperty>";

        /// <summary>
        /// BwThickening value that means no filter. It produces FilterEnable 0 and no FilterAlg.
        /// </summary>
        private const int FilterNoFilter = 2;

        /// <summary>
        /// Converts user applicable settings into something the VRS configuration engine can understand.
        /// </summary>
        public static string ToProcessImageSettings(EditVrsSettings editVrsSettings)
        {
            var settingsXmlBuilder = new StringBuilder();
            settingsXmlBuilder.Append("<propertySet><propertySetValues>");

            // Color or BW
            if (EditVrsSettings.OutputColor.Color == editVrsSettings.PrepareForVrs.Color)
                settingsXmlBuilder.AppendFormat(PropertyFormat, "ColorMode", 1);
            else if (EditVrsSettings.OutputColor.Auto == editVrsSettings.PrepareForVrs.Color)
            {
                settingsXmlBuilder.AppendFormat(PropertyFormat, "ColorMode", 1);

                settingsXmlBuilder.AppendFormat(PropertyFormat, "ColorDetect", 1);
                settingsXmlBuilder.AppendFormat(PropertyFormat, "ColorContentAggr", editVrsSettings.ColorDetectContentLevel);
                settingsXmlBuilder.AppendFormat(PropertyFormat, "ColorSmallObject", editVrsSettings.ColorDetectObjects ? 1 : 0);
                // When small-object detection is off, a fixed 128 is sent instead of the user's
                // level.
                settingsXmlBuilder.AppendFormat(PropertyFormat, "ColorSmallObjectAggr", editVrsSettings.ColorDetectObjects ? editVrsSettings.ColorDetectObjectsLevel : 128);
                settingsXmlBuilder.AppendFormat(PropertyFormat, "DropBGColorForBitonalFG", editVrsSettings.ColorIgnoreBgColor ? 1 : 0);
            }
            else
                settingsXmlBuilder.AppendFormat(PropertyFormat, "ColorMode", 3);

            // Scan Pre-Processing
            settingsXmlBuilder.AppendFormat(PropertyFormat, "AutoCrop", editVrsSettings.Crop ? 1 : 0);
            settingsXmlBuilder.AppendFormat(PropertyFormat, "AutoDeskew", editVrsSettings.Deskew ? 1 : 0);
            // Inverted: DeskewContent on sends BlackBG 0.
            settingsXmlBuilder.AppendFormat(PropertyFormat, "BlackBG", editVrsSettings.DeskewContent ? 0 : 1);
            settingsXmlBuilder.AppendFormat(PropertyFormat, "EdgeCleanup", editVrsSettings.EdgeCleanup ? 1 : 0);
            settingsXmlBuilder.AppendFormat(PropertyFormat, "FillHoles", editVrsSettings.HoleFill ? 1 : 0);
            settingsXmlBuilder.AppendFormat(PropertyFormat, "BlnkPgDeletion", editVrsSettings.BlankDelete ? 1 : 0);

            if (editVrsSettings.BlankDelete)
            {
                settingsXmlBuilder.AppendFormat(PropertyFormat, "BlnkPgCtntSensitivity", editVrsSettings.BlankDeleteLevel);
                settingsXmlBuilder.AppendFormat(PropertyFormat, "IgnoreHoles", editVrsSettings.BlankDeleteIgnoreHoles ? 1 : 0);
            }

            // Auto rotation sends AutoOrientation 1 and no RotateFront. Left, Right and UpsideDown
            // send RotateFront 8, 2 and 4. Any other value sends neither.
            settingsXmlBuilder.AppendFormat(PropertyFormat, "AutoOrientation", EditVrsSettings.Rotation.Auto == editVrsSettings.Rotate ? 1 : 0);

            if (EditVrsSettings.Rotation.Left == editVrsSettings.Rotate)
                settingsXmlBuilder.AppendFormat(PropertyFormat, "RotateFront", 8);
            else if (EditVrsSettings.Rotation.Right == editVrsSettings.Rotate)
                settingsXmlBuilder.AppendFormat(PropertyFormat, "RotateFront", 2);
            else if (EditVrsSettings.Rotation.UpsideDown == editVrsSettings.Rotate)
                settingsXmlBuilder.AppendFormat(PropertyFormat, "RotateFront", 4);

            // BW converter settings
            settingsXmlBuilder.AppendFormat(PropertyFormat, "AutoBrightness", editVrsSettings.BwAutoBrightness ? 1 : 0);
            if (!editVrsSettings.BwAutoBrightness)
                settingsXmlBuilder.AppendFormat(PropertyFormat, "BWBrightness", editVrsSettings.BwBrightness);

            settingsXmlBuilder.AppendFormat(PropertyFormat, "AdvancedClarity", editVrsSettings.BwAutoContrast ? 1 : 0);

            if (editVrsSettings.BwAutoContrast)
                settingsXmlBuilder.AppendFormat(PropertyFormat, "AdvancedClarityPerf", (int)editVrsSettings.BwAutoContrastLevel + 1);
            else // applicable only if 'AdvancedClarity' is 0 (off). 
            {
                settingsXmlBuilder.AppendFormat(PropertyFormat, "BWContrast", editVrsSettings.BwContrast);
                settingsXmlBuilder.AppendFormat(PropertyFormat, "EdgeAggr", editVrsSettings.BwEdgeAggressiveness);
            }

            // for color output, the filter settings appear to get ignored. So turn off filters so that when they do use their values it will 
            // be within the range of valid values.
            if (EditVrsSettings.OutputColor.Color == editVrsSettings.PrepareForVrs.Color)
            {
                settingsXmlBuilder.AppendFormat(PropertyFormat, "FilterEnable", 0);
                settingsXmlBuilder.AppendFormat(PropertyFormat, "DespeckleEnable", 0);
            }
            else
            {
                // BW and Auto outputs reach this branch. Filtering is enabled for every
                // BwThickening value except FilterNoFilter.
                settingsXmlBuilder.AppendFormat(PropertyFormat, "FilterEnable", FilterNoFilter == editVrsSettings.BwThickening ? 0 : 1);

                if (FilterNoFilter != editVrsSettings.BwThickening)
                {
                    //map the order from the old enum to that of the new
                    var filterIndex = 0;
                    // Values not listed here leave filterIndex at 0, which becomes FilterAlg 1.
                    switch (editVrsSettings.BwThickening)
                    {
                        case 0:
                            filterIndex = 1;
                            break;
                        case 1:
                            filterIndex = 3;
                            break;
                        case 3:
                            filterIndex = 6;
                            break;
                        case 4:
                            filterIndex = 5;
                            break;
                        case 5:
                            filterIndex = 4;
                            break;
                        case 6:
                            filterIndex = 7;
                            break;
                        case 7:
                            filterIndex = 2;
                            break;
                    }
                    //run the formula 2^x to get the config value for the filter we want eg "8" is bit 3
                    var filterConfigValue = (int) Math.Pow(2, filterIndex);
                    settingsXmlBuilder.AppendFormat(PropertyFormat, "FilterAlg", filterConfigValue);
                }

                settingsXmlBuilder.AppendFormat(PropertyFormat, "DespeckleEnable", editVrsSettings.BwDespeckle ? 1 : 0);
                if (editVrsSettings.BwDespeckle)
                {
                    settingsXmlBuilder.AppendFormat(PropertyFormat, "DespeckleHeight", editVrsSettings.BwSpeckleHeight);
                    settingsXmlBuilder.AppendFormat(PropertyFormat, "DespeckleWidth", editVrsSettings.BwSpeckleWidth);
                }
            }

            // switches seem to get this right for the defaults, so only do gamma and brightness for color to override the defaults
            settingsXmlBuilder.AppendFormat(PropertyFormat, "ColorGamma", (EditVrsSettings.OutputColor.BW == editVrsSettings.PrepareForVrs.Color) ? editVrsSettings.BwGamma : editVrsSettings.ColorGamma);
            // Color and Auto outputs get the colour properties, always with CompressionQuality 0.
            // Smoothing colour and level are sent only when smoothing is on.
            if (EditVrsSettings.OutputColor.BW != editVrsSettings.PrepareForVrs.Color)
            {
                settingsXmlBuilder.AppendFormat(PropertyFormat, "CompressionQuality", 0);
                settingsXmlBuilder.AppendFormat(PropertyFormat, "ColorBrightness", editVrsSettings.ColorBrightness);
                settingsXmlBuilder.AppendFormat(PropertyFormat, "ColorContrast", editVrsSettings.ColorContrast);
                settingsXmlBuilder.AppendFormat(PropertyFormat, "BGSmoothing", editVrsSettings.ColorSmoothing ? 1 : 0);
                if (editVrsSettings.ColorSmoothing)
                {
                    // Snap to white sends 2, otherwise 1.
                    settingsXmlBuilder.AppendFormat(PropertyFormat, "BGSmoothingColor", editVrsSettings.ColorSnapToWhite ? 2 : 1);
                    settingsXmlBuilder.AppendFormat(PropertyFormat, "BGSmoothingAggr", editVrsSettings.ColorSmoothingLevel);
                }
            }

            settingsXmlBuilder.Append("</propertySetValues></propertySet>");

            var appliedVrsSettings = settingsXmlBuilder.ToString();
            VrsEngine.TestXmlSyntax(ModuleName, appliedVrsSettings);

            return appliedVrsSettings;
        }
    }

    /// <summary>
    /// The returned data from Processing a single input page, including any actions the internal engine did.
    /// </summary>
    public class EditVrsResult
    {
        public ProcessPageMetadata Metadata { get; set; }
        public string VrsOutputFileName { get; set; }
        public InputImageInfo PrepareForVrsInfo { get; set; }
    }

    /// <summary>
    /// The returned data from analyzing the single VRS worker's processing.
    /// </summary>
    public class ProcessPageMetadata
    {
        public bool PageIsBlank { get; set; }           // Did we detect the page was blank?
        public bool OutputIsBitonal { get; set; }       // Was the source image color and we are writing either color jpeg or black and white tiff. 
        public int[] DeletedPageIndexes { get; set; }   // Pages in the original source document that are deleted due to "Extra Page Detection". These pages do not exist in the PDF source.
        public int[] ProcessedPageIndexes { get; set; } // All of the resulting processed pages. Does not exclude deleted pages. Includes deleted pages. To get the processed pages, you have to remove these.
    }

    /// <summary>
    /// Filled by RasterizePage. IsBw is false unless the page was probed for image resolution.
    /// WasRendered tells whether a bitmap was produced.
    /// </summary>
    public class InputImageInfo
    {
        public bool ImageCoversPage;
        public bool IsBw;
        public bool WasRendered;
    }

    /// <summary>
    /// Per-worker state. Each instance creates its own Process object.
    /// </summary>
    public class VrsEngineState
    {
        #region Class Variables...
        public System.Diagnostics.Process WorkerProcess = new System.Diagnostics.Process();
        public bool WorkerIsRunning = false;
        public string WorkerJobFolder = string.Empty;
        public int WorkerImageCount = 0;
        public string ModuleId = string.Empty;
        public bool LogVrs = false;
        public string TempLogFolder = string.Empty;
        public DebugInfo.IALogger ALogger = null;
        #endregion

        /// <summary>
        /// The parameterless form uses the queue temp directory for the current job node, without
        /// VRS logging.
        /// </summary>
        public VrsEngineState() : this(Environment.MsEnvironment.GetSpecialName(Environment.MsEnvironment.SpecialName.MSQueueTempDirectory, EditVrsCommon.GetJobNode(), "")) { }
        public VrsEngineState(string workerJobFolder, bool logVrs = false)
        {
            // The log folder and the job folder start as the same path.
            this.LogVrs = logVrs;
            this.TempLogFolder = workerJobFolder;
            this.WorkerJobFolder = workerJobFolder;
        }
    }

    /// <summary>
    /// Engine error carrying a numeric code. Example: code 5 with message "x" gives the text "Error
    /// 5, x".
    /// </summary>
    public class VrsInternalException : Exception
    {
        public int ErrCode { get; set; }
        public VrsInternalException(int errCode, string message, Exception exc = null) : base(string.Format("Error {0}, {1}", errCode, message), exc)
        {
            ErrCode = errCode;
        }
    }
}
