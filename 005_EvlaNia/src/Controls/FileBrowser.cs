/*
 * Wraps one opened PDF, TIFF, JPEG or PNG file and turns its pages into bitmaps, barcode blocks,
 * text and PDF copies. OpenFile must run first: it resets state through Close, detects the format
 * from the lowercased extension, and stores the MIME type, format and page count. Every later call
 * switches on MimeType and the stored fit flags, page size and JPEG quality. PDF work goes through
 * the shared m_Pdf instance. Rendered PDF pages are written as JPEG files into a per-instance temp
 * directory, and Page clears that directory before each render.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Actions.ConvertToImagePdf;
using static EvlaNia.Document.ImageFileFormat;
using EvlaNia.OcrLib;
using EvlaNia.PdfLib;
using EvlaNia.Text;
using EvlaNia.TifLib;
using Utilities = RaltaVik.Utilities;

namespace EvlaNia.Controls
{
    public class FileBrowser : IDisposable
    {
        /// <summary>
        /// Bit flags that are OR-ed into m_FitTypes. Each flag chooses which input kind gets
        /// m_PageSize applied, for example 1 | 4 = 5 fits TIFF and JPEG but not PNG or PDF.
        /// </summary>
        private static class FitMode
        {
            public const int ImageTif = 1;
            public const int Pdf = 2;
            public const int ImageJpg = 4;
            public const int ImagePng = 8;
        }

        /// <summary>
        /// Default resolution for rendering PDF pages before barcode reading and OCR; image files
        /// keep their own resolution.
        /// </summary>
        private const int TextToImageDpi = 300;
        private readonly Pdf m_Pdf = new Pdf(1);
        /// <summary>
        /// Settings from the last full OpenFile call, kept so OpenFile(fileName) can reopen with
        /// the same passwords, fit flags, page size and JPEG quality.
        /// </summary>
        private string[] m_Passwords = new string[0];
        private string m_PageSize = string.Empty;
        private int m_JpegQuality = 70;

        private string m_ModuleLabel;
        /// <summary>
        /// Unique per instance (system temp, then "MS_" plus the module label, then a GUID), so two
        /// browsers never share rendered page files.
        /// </summary>
        private readonly string m_DocumentActionTempDirectory;

        public string FileName { get; private set; }
        public string MimeType;
        private string m_FileExtension;
        public Format FileFormat { get; private set; } // read-only, can only assign with OpenFile
        public PdfFormat PdfFormat { get; private set; } // read-only, can only assign with OpenFile
        public int PageCount { get; private set; }
        public bool IsSearchable { get; private set; } // read-only, can only assign with OpenFile
        /// <summary>
        /// The pdf open password used
        /// </summary>
        public string Password { get { return this.m_Pdf.Password; } } //read-only, can only assign with OpenFile
        /// <summary>
        /// Combination of FitMode flags; zero means no format gets the page size applied.
        /// </summary>
        private int m_FitTypes;
        private bool m_Disposed;
        #region DisplayInformation
        /// <summary>
        /// Builds a new upper-case list on each call, while OpenFile compares lowercased
        /// extensions, so callers must compare without regard to case.
        /// </summary>
        public static List<string> ValidExtensions
        {
            get { return new List<string>(new[] { ".TIF", ".TIFF", ".PDF", ".PNG", ".JPG", ".JPEG", ".JPE", ".JFIF", ".JIF" }); }
        }
        #endregion


        #region IDisposable Members

        /// <summary>
        /// Standard dispose pattern: the m_Disposed flag makes repeated calls no-ops, and managed
        /// cleanup (Close, then disposing m_Pdf) runs only when called from Dispose().
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.m_Disposed)
            {
                if (disposing)
                {
                    this.Close();
                    this.m_Pdf.Dispose();
                }

                // Indicate that the instance has been disposed.
                this.m_Disposed = true;
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true); //Dispose of managed and unmanaged resources.
            GC.SuppressFinalize(this); // Take this object off the finalization queue to prevent finalization code for this object from executing a second time.
        }

        #endregion

        public FileBrowser(string moduleLabel)
        {
            this.m_ModuleLabel = moduleLabel;
            // Example: label "Scan" gives %TEMP%\MS_Scan\<new guid>; the directory is created
            // right away.
            this.m_DocumentActionTempDirectory = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "MS_" + this.m_ModuleLabel), Guid.NewGuid().ToString());
            Utilities.CreateDirectory(this.m_DocumentActionTempDirectory);
        }


        /// <summary>
        /// Clears the per-file state, closes the PDF and removes the whole temp directory with its
        /// rendered pages.
        /// </summary>
        public void Close()
        {
            this.FileName = String.Empty;
            this.m_FileExtension = String.Empty;
            this.PageCount = 0;
            this.m_Pdf.Close();

            // Failures such as files still locked by an undisposed bitmap are ignored so closing
            // never throws.
            try { System.IO.Directory.Delete(this.m_DocumentActionTempDirectory, true); }
            catch { }
        }

        /// <summary>
        /// Only releases the PDF handle; FileName, MimeType and PageCount stay as they were.
        /// </summary>
        public void CloseFile()
        {
            this.m_Pdf.Close();
        }

        public void OpenFile(string fileName)
        {
            // Reuses the settings stored by the previous full OpenFile call, or the field defaults
            // if there was none.
            this.OpenFile(fileName, this.m_Passwords, this.m_FitTypes, this.m_PageSize, this.m_JpegQuality);
        }

        public void OpenFile(string fileName, string[] passwords, int fitTypes, string pageSize, int jpegQuality)
        {
            // Close runs first so a failed or missing file leaves FileName empty and PageCount
            // zero instead of the previous file's values.
            this.Close();
            this.m_Passwords = passwords;
            this.m_FitTypes = fitTypes;
            this.m_PageSize = pageSize;
            this.m_JpegQuality = jpegQuality;

            // A null, empty or nonexistent name returns silently after the settings are stored;
            // callers detect this by the empty FileName.
            if (String.IsNullOrEmpty(fileName) || !File.Exists(fileName)) return;

            // Lowercased so ".PDF" and ".pdf" take the same branch.
            this.m_FileExtension = System.IO.Path.GetExtension(fileName).ToLower();
            this.FileFormat = Format.Unknown;

            if (".pdf" == this.m_FileExtension)
            {
                this.FileName = fileName;
                this.MimeType = "application/pdf";
                this.m_Pdf.OpenDocument(this.FileName, passwords);
                this.PageCount = this.m_Pdf.PageCount();
                this.IsSearchable = this.m_Pdf.IsSearchable();

                // A searchable PDF is classed as ImageWithText no matter what m_Pdf.Type reports.
                var type = this.IsSearchable ? PdfType.ImageWithText : this.m_Pdf.Type;

                this.FileFormat = PdfType.Image == type ? Format.PdfImage :
                                 PdfType.ImageWithText == type ? Format.PdfImageWithText :
                                 PdfType.Text == type ? Format.PdfText :
                                 PdfType.AcroForm == type ? Format.PdfAcroForm :
                                 PdfType.Xfa == type ? Format.PdfXfa :
                                 Format.PdfNative;

                // AcroForm and XFA documents keep distinct FileFormat values but share
                // PdfFormat.Text; any unlisted type becomes Native.
                this.PdfFormat = PdfType.Image == type ? PdfFormat.Image :
                                  PdfType.ImageWithText == type ? PdfFormat.ImageWithText :
                                  PdfType.Text == type ? PdfFormat.Text :
                                  PdfType.AcroForm == type ? PdfFormat.Text :
                                  PdfType.Xfa == type ? PdfFormat.Text :
                                  PdfFormat.Native;
                return;
            }

            // Image branches only record name, MIME type and format; an unknown extension throws
            // before FileName is set.
            switch (this.m_FileExtension)
            {
                case ".jpg":
                case ".jpe":
                case ".jif":
                case ".jpeg":
                case ".jfif":
                    this.FileName = fileName;
                    this.MimeType = "image/jpeg";
                    this.FileFormat = Format.Jpg;
                    this.PdfFormat = PdfFormat.Image;
                    break;
                case ".png":
                    this.FileName = fileName;
                    this.MimeType = "image/png";
                    this.FileFormat = Format.Png;
                    this.PdfFormat = PdfFormat.Image;
                    break;
                case ".tif":
                case ".tiff":
                    this.FileName = fileName;
                    this.MimeType = "image/tiff";
                    this.FileFormat = Format.Tif;
                    this.PdfFormat = PdfFormat.Image;
                    break;
                default:
                    throw new Exception("Invalid file extension: " + this.m_FileExtension);
            }

            try
            {
                // Loading the whole image confirms GDI+ can decode it, and the frame count gives
                // the TIFF page count.
                using (var bitmap = Image.FromFile(this.FileName)) //this also validates file
                    this.PageCount = bitmap.GetFrameCount(FrameDimension.Page);
            }
            catch
            {
                // Any decode error is replaced by a generic message and the original exception is
                // not kept.
                throw new Exception("Unable to open file: " + fileName);
            }
        }

        /// <summary>
        /// Returns a bitmap for one page. dpi and pageRotation affect rendering only for PDFs; JPEG
        /// and PNG ignore pageIndex and always return the single image. The cache key is FileName
        /// followed by pageIndex and pageRotation. For an unrecognised MimeType, such as after a
        /// failed open, it returns null.
        /// </summary>
        public Page Page(int pageIndex, int pageRotation = 0, int dpi = TextToImageDpi)
        {
            //delete previous image to avoid using disk space
            if (Directory.Exists(this.m_DocumentActionTempDirectory))
                foreach (var fileName in Directory.GetFiles(this.m_DocumentActionTempDirectory, "*.*"))
                {
                    // Bitmaps loaded with Image.FromFile keep their file locked, so files still in
                    // use are skipped rather than failing the render.
                    try { File.Delete(fileName); } catch { }
                }

            string.Format("{0},{1},{2}", pageIndex, pageRotation, dpi);
            switch (this.MimeType)
            {
                case "image/jpeg":
                case "image/png":
                {
                    var bitmap = (Bitmap)Bitmap.FromFile(this.FileName);

                        bitmap.ApplyOrientationTag();
                        // Below 100 dpi the resolution is treated as unreliable and, if the
                        // format's fit flag is set, is replaced by one derived from m_PageSize.
                        if (bitmap.VerticalResolution < 99.99)
                        {
                        if (this.MimeType == "image/jpeg" && (FitMode.ImageJpg & this.m_FitTypes) != 0)
                            bitmap.SetResolution(this.m_PageSize);
                        if (this.MimeType == "image/png" && (FitMode.ImagePng & this.m_FitTypes) != 0)
                            bitmap.SetResolution(this.m_PageSize);
                        }

                    // Shrinks oversized images and swaps the result into bitmap through the ref
                    // parameter.
                    BitmapExt.Replace(ref bitmap, MaxSize(bitmap));
                    return new Page(pageIndex, pageRotation, this.FileName + pageIndex + pageRotation, new SdkBitmap(bitmap, IntPtr.Zero, false, bitmap.VerticalResolution));
                }
                case "application/pdf":
                    return new Page(pageIndex, pageRotation, this.FileName + pageIndex + pageRotation, this.PdfImage(pageIndex, dpi, true, pageRotation));
                case "image/tiff":
                {
                    var image = Image.FromFile(this.FileName);
                        // Judged on the first frame, before any frame is selected, so every page
                        // of the TIFF uses that frame's resolution.
                        var resolutionIsGood = 99.99 <= image.VerticalResolution;

                        Bitmap bitmap = (Bitmap)image;
                        // Frame 0 is used directly. Other frames are copied into a new Bitmap with
                        // the source resolution so the multi-frame image can be released.
                        if (0 < pageIndex)
                        {
                            image.SelectActiveFrame(FrameDimension.Page, pageIndex);
                            bitmap = new Bitmap(image);
                            bitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution);
                            image.Dispose();
                        }

                        if (!resolutionIsGood && (FitMode.ImageTif & this.m_FitTypes) != 0)
                            bitmap.SetResolution(this.m_PageSize);

                    BitmapExt.Replace(ref bitmap, MaxSize(bitmap));
                        return new Page(pageIndex, pageRotation, this.FileName + pageIndex + pageRotation, new SdkBitmap(bitmap, IntPtr.Zero, false, bitmap.VerticalResolution));
                }
            }

            return null;
        }

        private SdkBitmap PdfImage(int pageIndex, int dpi, bool avoidLargePage, int pageRotation)
        {
            // An embedded image resolution found on the page overrides the requested dpi, so
            // scanned pages render at their native resolution.
            var imageDpi = this.m_Pdf.ImageDpi(pageIndex, out _, out _);
            if (0 < imageDpi)
                dpi = imageDpi;

            // Renders the page to a JPEG in the temp directory with the stored quality; the
            // returned bitmap keeps that file open.
            var jpgFilename = Pdf.ToJpgFile(this.FileName, this.Password, this.m_DocumentActionTempDirectory, pageIndex, dpi, avoidLargePage, pageRotation, this.m_JpegQuality);
            return new SdkBitmap((Bitmap)Image.FromFile(jpgFilename), false);
        }

        /// <summary>
        /// Caps images at 35,000,000 pixels. Larger images get a horizontal resolution scaled down
        /// by the square root of the excess. The product is taken in decimal so large widths and
        /// heights cannot overflow int.
        /// </summary>
        private static Bitmap MaxSize(Bitmap image)
        {
            Size size = new Size(image.Width, image.Height);
            if ((350 * 100000) < (size.Width * (decimal)size.Height))
            {
                int horizontalResolution = (int)image.HorizontalResolution;
                double resolutionInInch = size.Width / (double)horizontalResolution;
                double resolutionInInch2 = resolutionInInch * 72.0;
                double area = Math.Sqrt(size.Width * (double)size.Height / (350 * 100000.0));
                // The expression reduces to dpi / area. Example: 10000 x 7000 px at 300 dpi is
                // 70,000,000 px, area = sqrt(2) ≈ 1.414, inches = 33.33, points = 2400, 10000 /
                // 1.414 / 2400 * 72 ≈ 212, so the resize target is 212 dpi.
                horizontalResolution = (int)(size.Width / area / resolutionInInch2 * 72.0);
                return BitmapExt.Resize(image, horizontalResolution);
            }

            return image;
        }

        public Block Barcodes(int pageIndex, ImageSelection imageSelection, string tempDirectory)
        {
            // Reads up to five barcodes of the listed symbologies from the page rendered at 300
            // dpi, limited to the pixel rectangle of imageSelection.
            var settings = new SoftekSettings
            {
                ReadCode39 = true,
                ReadCode128 = true,
                ReadDataMatrix = true,
                ReadPDF417 = true,
                ReadCode93 = true,
                ReadQRCode = true,
                MaxBarcodesPerPage = 5
            };

            using (var sdkBitmap = Page(pageIndex, 0, TextToImageDpi).Image)
            {
                var smallRect = imageSelection.ImageSelectionPx(sdkBitmap.Bitmap.Size, (int)sdkBitmap.Bitmap.HorizontalResolution);
                // When the selection covers the whole page, the full bitmap is scanned and no
                // coordinate shift is needed.
                if (smallRect.Equals(new Rectangle(Point.Empty, sdkBitmap.SizePx)))
                {
                    return Softek.Barcodes(sdkBitmap.Bitmap, settings, tempDirectory, pageIndex);
                }
                
                using (var snippetBitmap = new SdkBitmap(sdkBitmap.Bitmap.Snippet(smallRect), false))
                {
                    var barcodes = Softek.Barcodes(snippetBitmap.Bitmap, settings, tempDirectory, pageIndex);
                    // Results from the crop are relative to it, so the crop's top-left corner is
                    // converted from pixels to points and added back. Example: at 300 dpi, left =
                    // 600 px gives 600 / (300 / 72) = 144 pt. Negative corners are clamped to 0.
                    double ratio = sdkBitmap.Dpi / 72.0f;
                    barcodes.Offset(new PointF((float)(Math.Max(0, smallRect.Left) / ratio), (float)(Math.Max(0, smallRect.Top) / ratio)));
                    return barcodes;
                }
            }
        }

        public OcrText Text(int pageIndex, string tempTifFileName, ExtractTextSettings extractTextSettings, OcrInformation ocrInformation, ImageSelection imageSelection)
        {
            // When an image covers the page, the text layer is used only if UseTextLayer is on and
            // it returns lines; otherwise OCR runs.
            if (this.m_Pdf.ImageCoverOnTop(pageIndex))
            {
                if (extractTextSettings.UseTextLayer)
                {
                    var ocrText = this.m_Pdf.TextLayerText(pageIndex, new TextLayerExtractSettings(extractTextSettings), imageSelection);
                    if (0 != ocrText.Text.LineCount)
                        return ocrText;
                }
            }
            else
            {
                // Without a covering image, text-layer lines win unless OcrTextPdf forces OCR.
                var ocrText = this.m_Pdf.TextLayerText(pageIndex, new TextLayerExtractSettings(extractTextSettings), imageSelection);
                if (0 != ocrText.Text.LineCount && !extractTextSettings.OcrTextPdf)
                    return ocrText;

                // A page with no images or vector paths cannot gain text from OCR, so the
                // text-layer result is returned even when empty.
                if (!this.m_Pdf.HasImageOrPath(pageIndex))
                    return ocrText;
            }
            
            return this.OcrText(pageIndex, tempTifFileName, extractTextSettings, ocrInformation, imageSelection);
        }

        private OcrText OcrText(int pageIndex, string tempTifFileName, ExtractTextSettings extractTextSettings, OcrInformation ocrInformation, ImageSelection imageSelection)
        {
            // Marks that OCR was used, and renders the page at 300 dpi.
            if (null != ocrInformation)
                ocrInformation.Ocr = true;

            using (var sdkBitmap = Page(pageIndex, 0, TextToImageDpi).Image)
            {
                if (null != ocrInformation)
                {
                    Counter.Create();
                    // A thresholded, thickened 1-bit copy of the full page is stored for the
                    // caller only when ocrInformation is supplied. It uses the same brightness and
                    // dropout settings as the OCR crop.
                    var thresholdedBmp = new Bitmap(sdkBitmap.Bitmap);
                    thresholdedBmp.SetResolution(sdkBitmap.Bitmap.HorizontalResolution, sdkBitmap.Bitmap.VerticalResolution);
                    var thresholdedTif = Tiff.FromImage(thresholdedBmp);
                    thresholdedTif.Bitmap = thresholdedTif.Bitmap.ToPixelFormat(PixelFormat.Format1bppIndexed, 255 - extractTextSettings.Brightness, (BitmapExt.ColorDropOut)extractTextSettings.DropOut);
                    thresholdedTif.Bitmap = thresholdedTif.Bitmap.Thicken(extractTextSettings.ThickeningHorizontal, extractTextSettings.ThickeningVertical);
                    ocrInformation.BwImage = thresholdedTif.Bitmap;
                }

                Counter.Create();
                // A 1x1 bitmap with the page's pixel format and resolution seeds the Tiff; its
                // Bitmap is then replaced by the thresholded crop.
                var tiff = new Bitmap(1, 1, sdkBitmap.Bitmap.PixelFormat);
                tiff.SetResolution(sdkBitmap.Bitmap.HorizontalResolution, sdkBitmap.Bitmap.VerticalResolution);
                var tif = Tiff.FromImage(tiff);
                try
                {
                    var snippetRect = imageSelection.ImageSelectionPx(sdkBitmap.Bitmap.Size, (int)sdkBitmap.Bitmap.HorizontalResolution);

                    // Brightness is inverted into a threshold, so Brightness 55 gives threshold
                    // 200.
                    tif.Bitmap = sdkBitmap.Bitmap.Snippet(snippetRect, true, 255 - extractTextSettings.Brightness, (BitmapExt.ColorDropOut)extractTextSettings.DropOut);
                    tif.Bitmap = tif.Bitmap.Thicken(extractTextSettings.ThickeningHorizontal, extractTextSettings.ThickeningVertical);

                // The OCR engine reads from this file, so tempTifFileName must be writable and is
                // overwritten.
                tif.Save(tempTifFileName, this.m_JpegQuality);

                    var ocrText = Ocr.PageText(tempTifFileName, pageIndex, (int)sdkBitmap.Dpi, snippetRect.Size, extractTextSettings, ocrInformation);
                    // Converts the crop's origin to points as in Barcodes, using the Tiff's dpi,
                    // so OCR coordinates are relative to the full page.
                    double ratio = tif.Dpi / 72.0f;
                    ocrText.Text.Offset(new PointF((float)(Math.Max(0, snippetRect.Left) / ratio), (float)(Math.Max(0, snippetRect.Top) / ratio)));

                    return new OcrText { Text = ocrText.Text };
                }
                finally
                {
                    // Releases the crop bitmap even when saving or OCR throws.
                    tif.DisposeBitmap();
                }
            }
        }

        /// <summary>
        /// Writes the whole document as PDF under a new GUID name. The returned path may instead be
        /// the source file or a normalised temp file, so callers must use the return value.
        /// </summary>
        public string PdfTempFile(string documentTempDirectory, bool copyPdf = false)
        {
            var fileName = System.IO.Path.Combine(documentTempDirectory, Guid.NewGuid() + ".pdf");
            return this.PdfFile(documentTempDirectory, fileName, copyPdf);
        }

        /// <summary>
        /// Forces a copy and, when PdfFile produced a different path such as a normalised temp
        /// file, copies that result to the requested name.
        /// </summary>
        public void PdfTempFile(string documentTempDirectory, string pdfFileName)
        {
            var tempFileName = this.PdfFile(documentTempDirectory, pdfFileName, true);
            if (tempFileName != pdfFileName)
                Utilities.CopyFile(tempFileName, pdfFileName);
        }

        public void TempFile(string pdfFileName)
        {
            // An empty temp directory makes Path.Combine return bare GUID names, so any
            // intermediate files land in the current working directory.
            var tempFileName = this.PdfFile("", pdfFileName, true);
            if (tempFileName != pdfFileName)
                Utilities.CopyFile(tempFileName, pdfFileName);
        }

        /// <summary>
        /// Produces a PDF for the open file and returns its path. Image files are always written
        /// into pdfFileName. PDFs that are encrypted, searchable or XFA go through a temp copy.
        /// Other PDFs are copied only when a copy or fitting is requested, and otherwise the source
        /// path itself is returned.
        /// </summary>
        private string PdfFile(string documentTempDirectory, string pdfFileName, bool copyPdf)
        {
            // Clears the target first so a stale file cannot be mistaken for output.
            if (copyPdf)
                Utilities.DeleteFile(pdfFileName);

            if (MimeType == "application/pdf")
            {
                // pageSize is non-empty only when the Pdf fit flag is set; here it only decides
                // whether a copy is made.
                string pageSize = (FitMode.Pdf & m_FitTypes) != 0 ? m_PageSize : "";

                if (!string.IsNullOrEmpty(Password) || IsSearchable || FileFormat == Format.PdfXfa)
                {
                    // Searchable and XFA files need an intermediate file for further processing. A
                    // file that is only password protected is written straight to the target.
                    var tempFile = IsSearchable || FileFormat == Format.PdfXfa ? System.IO.Path.Combine(documentTempDirectory, Guid.NewGuid() + ".pdf") : pdfFileName;

                    if (string.IsNullOrEmpty(Password))
                        Utilities.CopyFile(FileName, tempFile);
                    else //no more password in the saved copy
                    {
                        // Saving through PdfInfo after loading with the password writes an
                        // unprotected copy.
                        using (var pdfInfo = new PdfInfo())
                        {
                            pdfInfo.LoadDocument(FileName, new[] { Password });
                            pdfInfo.SaveDocument(tempFile);
                        }
                    }

                    if (IsSearchable)
                    {
                        var tempFile2 = System.IO.Path.Combine(documentTempDirectory, Guid.NewGuid() + ".pdf");
                        // Uses the normalised file when NormalizeSearchable reports success;
                        // otherwise the copied file is returned.
                        pdfFileName = NormalizeSearchable.Apply(documentTempDirectory, "", tempFile, tempFile2) ? tempFile2 : tempFile;
                    }
                    else if (FileFormat == Format.PdfXfa)
                    {
                        using (var processor = new DevExpress.Pdf.PdfDocumentProcessor())
                        {
                            processor.LoadDocument(FileName);

                            using (var pdf = new Pdf(2))
                            {
                                pdf.OpenDocument(tempFile);
                                // A page-count mismatch between the two libraries triggers
                                // conversion to an image PDF at quality 70; when the counts agree,
                                // the decrypted copy is used as is.
                                if (pdf.PageCount() != processor.Document.Pages.Count)
                                {
                                    //convert to image pdf
                                    ConvertToImagePdfSettings.Apply(pdf, pdfFileName, 70, "");
                                }
                                else
                                    Utilities.CopyFile(tempFile, pdfFileName);
                            }
                        }
                    }
                    else
                        pdfFileName = tempFile;
                }
                else if (copyPdf || !string.IsNullOrEmpty(pageSize))
                    Utilities.CopyFile(FileName, pdfFileName);
                else
                    pdfFileName = FileName;
            }
            else
            {
                // Non-PDF sources are rendered page by page into a new PDF at pdfFileName.
                using (var pdfWriter = new PdfWriter(pdfFileName, null, null, null))
                    WritePages(pdfWriter);
            }

            return pdfFileName;
        }

        /// <summary>
        /// Extracts one zero-based page into a new GUID-named PDF in documentTempDirectory, and
        /// returns the normalised file instead when searchable normalisation succeeds.
        /// </summary>
        public string PdfTempFile(string documentTempDirectory, int pageIndex, bool convertToImage)
        {
            string singlePageFileName = Path.Combine(documentTempDirectory, Guid.NewGuid() + ".pdf");

            if (MimeType == "application/pdf")
            {
                using (var pdfInfo = new PdfInfo())
                {
                    pdfInfo.LoadDocument(FileName, new[] { Password });
                    // XFA pages are rasterised only when convertToImage is set; all other pages
                    // are copied as PDF objects.
                    if (FileFormat == Format.PdfXfa && convertToImage)
                    {
                        using (var pdf = new Pdf(2))
                        {
                            pdf.OpenDocument(FileName);
                            ConvertToImagePdfSettings.Apply(pdf, pageIndex, 70, singlePageFileName);
                        }
                    }
                    else
                    {
                        using (var processor = new DevExpress.Pdf.PdfDocumentProcessor())
                        {
                            // Builds a one-page document holding the source page, and carries over
                            // the source Producer value.
                            processor.CreateEmptyDocument(singlePageFileName);
                            processor.Document.Producer = pdfInfo.Document.Producer;
                            processor.Document.Pages.Add(pdfInfo.Document.Pages[pageIndex]);
                            processor.SaveDocument(singlePageFileName);
                        }
                    }
                }

                if (IsSearchable)
                {
                    string singlePageFileName2 = Path.Combine(documentTempDirectory, Guid.NewGuid() + ".pdf");
                    // On failure the unnormalised single page is kept.
                    if (NormalizeSearchable.Apply(documentTempDirectory, "", singlePageFileName, singlePageFileName2))
                        singlePageFileName = singlePageFileName2;
                }
            }
            else
            {
                using (var pdfWriter = new PdfWriter(singlePageFileName, null, null, null))
                    WritePages(pdfWriter, pageIndex);
            }

            return singlePageFileName;
        }

        /// <summary>
        /// Writes image pages into writer: one page for JPEG and PNG, one TIFF frame when pageIndex
        /// is given, else all frames. Nothing is written for PDFs.
        /// </summary>
        public void WritePages(PdfWriter writer, int pageIndex = -1)
        {
            switch (MimeType)
            {
                case "image/jpeg":
                    // The configured page size is passed only when the format's fit flag is set;
                    // an empty string leaves the image size unchanged.
                    this.PageSizeCm(FileName, (FitMode.ImageJpg & this.m_FitTypes) != 0 ? this.m_PageSize : "", writer);
                    return;
                case "image/png":
                    this.PageSizeCm(FileName, (FitMode.ImagePng & this.m_FitTypes) != 0 ? this.m_PageSize : "", writer);
                    return;
                case "image/tiff":
            try
            {
                        using (var tiff = Image.FromFile(this.FileName))
                {
                            int pageCount = tiff.GetFrameCount(FrameDimension.Page);

                    // pageIndex is zero-based and written without a range check against pageCount.
                    if (-1 != pageIndex)
                                this.PageSizeCm(tiff, (FitMode.ImageTif & this.m_FitTypes) != 0 ? this.m_PageSize : "", writer, pageIndex);
                            else
                            {
                                pageIndex = 0;
                                // pageIndex is reused as the loop counter so the error message
                                // below names the frame that failed.
                                for (; pageIndex < pageCount; pageIndex++)
                                this.PageSizeCm(tiff, (FitMode.ImageTif & this.m_FitTypes) != 0 ? this.m_PageSize : "", writer, pageIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                        // Reports the page one-based, for example "Error on page 3" for frame
                        // index 2, and keeps the original exception as inner.
                        throw new Exception(string.Format("Error on page {0}: {1}", pageIndex + 1, ex.Message), ex);
                    }
                    return;
            }
                }

        /// <summary>
        /// Physical page size in centimetres. JPEG and PNG ignore pageIndex. The page size reaches
        /// only a writer, so fit settings do not change the result here.
        /// </summary>
        public SizeF PageSizeCm(int pageIndex)
        {
            switch (this.MimeType)
            {
                case "image/jpeg":
                    return this.PageSizeCm(this.FileName, (FitMode.ImageJpg & this.m_FitTypes) != 0 ? this.m_PageSize : "");
                case "image/png":
                    return this.PageSizeCm(this.FileName, (FitMode.ImagePng & this.m_FitTypes) != 0 ? this.m_PageSize : "");
                case "application/pdf":
                    SizeF pageSizeInCm = this.m_Pdf.PageSizeCm(pageIndex);
                    return pageSizeInCm;
                case "image/tiff":
                    return this.PageSizeCm(this.FileName, (FitMode.ImageTif & this.m_FitTypes) != 0 ? this.m_PageSize : "", null, pageIndex);
                default:
                    break;
            }
            // Returned for an unknown MimeType, for example before any file is opened, as a 0 x 0
            // size.
            return default(SizeF);
        }


        /// <summary>
        /// Opens the image just for this call and disposes it afterwards, so TIFF frames are read
        /// from a fresh handle each time.
        /// </summary>
        private SizeF PageSizeCm(string fileName, string pageSize, PdfWriter writer = null, int pageIndex = 0)
        {
            using (var image = Image.FromFile(fileName))
                return this.PageSizeCm(image, pageSize, writer, pageIndex);
        }

        private SizeF PageSizeCm(Image image, string pageSize, PdfWriter writer, int pageIndex)
        {
            // Frame 0 is already active after loading, and WritePages visits frames in increasing
            // order, so selection is skipped for index 0.
            if (0 != pageIndex)
                image.SelectActiveFrame(FrameDimension.Page, pageIndex);

            if (null != writer)
                writer.WriteImage(image, m_JpegQuality, pageSize);

            // Pixels divided by pixels per centimetre: 2480 px at 300 dpi gives 2480 / 118.11 ≈
            // 21.0 cm.
            return new SizeF(image.Width / (image.HorizontalResolution / 2.54f), image.Height / (image.VerticalResolution / 2.54f));
        }
    }
}
