/*
 * Opens, inspects, renders, rewrites and extracts text from PDF files through the PDFXCoreAPI
 * engine, and uses DevExpress for page counts and form fields. Documents live in a three-slot
 * array: OpenDocument fills slot 1, and members read slot 1, or slot 2 when a next flag is true.
 * Rendering goes through PageBox and ItemBox, which map boxes through the page matrix. Several
 * methods turn the page's Rotation for one call and restore it in finally. Text comes from the
 * text layer, grouped into word groups and lines by Block, or from OCR of a rendered page image,
 * and Text chooses between the two.
 */
using DevExpress.Pdf;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using EvlaNia.Actions;
using EvlaNia.Actions.Extract.Extract.Mark;
using EvlaNia.Controls;
using EvlaNia.MarkDetection;
using EvlaNia.OcrLib;
using EvlaNia.PaddleOcr;
using EvlaNia.PdfLib.Exceptions;
using EvlaNia.Text;
using EvlaNia.TifLib;
using Counter = EvlaNia.Counter;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PDFXCoreAPI;
using Microsoft.Win32;

namespace EvlaNia.PdfLib {
    /// <summary>
    /// use PdfLib to load a pdf file and do us some functions so we can handle them easily
    /// </summary>
    public partial class Pdf : IDisposable {
        #region Constant

        /// <summary>
        /// Upper bound on the rendered pixel count (width times height) that Image enforces when
        /// avoidLargePage is set; a 4-byte-per-pixel buffer of this size is 140,000,000 bytes.
        /// </summary>
        public const long MaxPageSizePx = 35000000;

        #endregion
        #region Private Constant

        /// <summary>
        /// Core engine instance obtained from one of the two native DLLs in the constructor;
        /// document opening, extension lookups and text options all come from it, and Dispose
        /// finalizes it.
        /// </summary>
        private readonly IPXC_Inst m_PdfCore;
        /// <summary>
        /// AUX extension of the core, used here only for its MathHelper to transform rectangles and
        /// to build and multiply matrices.
        /// </summary>
        private readonly IAUX_Inst m_AuxInst;

        #endregion
        #region Fields

        /// <summary>
        /// Guards Dispose(Boolean) so that Close and the core's Finalize run at most once.
        /// </summary>
        private bool m_Disposed;
        #endregion

        #region Extern DLL
        /// <summary>
        /// Both entry points bind the same native export name in different DLL files; the
        /// constructor picks one by dllNumber.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("PdfXCoreAPI.x86.dll", EntryPoint = "PXC_GetInstance")]
        public static extern IntPtr PXC_GetInstance1(out IPXC_Inst pInst);
        [global::System.Runtime.InteropServices.DllImport("PdfXCoreAPI_2.x86.dll", EntryPoint = "PXC_GetInstance")]
        public static extern IntPtr PXC_GetInstance2(out IPXC_Inst pInst);
        #endregion

        /// <summary>
        /// Frees the GDI bitmap handle that ReplaceImage creates with Bitmap.GetHbitmap, which GDI+
        /// leaves to the caller to delete.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
		public static extern bool DeleteObject(IntPtr hObject);

        #region Pdf Password
        /// <summary>
        /// Pdf Password
        /// </summary>
        public string Password { get; private set; }
        #endregion

        /// <summary>
        /// instance of Pdf document
        /// </summary>
        private readonly IPXC_Document[] m_Documents = new IPXC_Document[3];
        /// <summary>
        /// instance of name of the files
        /// </summary>
        private readonly String[] m_FileNames = new string[3];

        #region FilePageCount

        /// <summary>
        /// Counts pages through DevExpress alone, without a core instance; the using block disposes
        /// the processor even when LoadDocument throws.
        /// </summary>
        public static Int32 FilePageCount(String fileName) {
            using (PdfDocumentProcessor pdfDocumentProcessor = new PdfDocumentProcessor()) {
                pdfDocumentProcessor.LoadDocument(fileName);
                return pdfDocumentProcessor.Document.Pages.Count;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// initialize the Pdf library by setting error event handler and setting licenses.
        /// </summary>
        /// <param name="dllNumber"></param>
        // ReSharper disable once InconsistentNaming
        public Pdf(Int32 dllNumber = 1) {
            // Any dllNumber other than 2 selects the first DLL. Any exception while getting the
            // instance, calling Init or fetching the AUX extension is caught, so the constructor
            // does not throw; fields not reached before the failure stay unset.
            try {
                if (dllNumber == 2) PXC_GetInstance2(out this.m_PdfCore);
                else PXC_GetInstance1(out this.m_PdfCore);
                // Init runs before the extension lookup below and before any document is opened
                // through this instance.
                this.m_PdfCore.Init("<PDFXCORE-LICENSE-KEY>");
                this.m_AuxInst = (IAUX_Inst)this.m_PdfCore.GetExtension("AUX");
            } catch { }
        }

        /// <summary>
        /// open a file
        /// </summary>
        /// <param name="fileName"></param>
        public Pdf(String fileName)
            : this() {
            // Uses dllNumber 1 and opens fileName into slot 1 with no passwords; a missing file
            // throws FileNotFoundException from here.
            this.OpenDocument(fileName);
        }
        #endregion

        #region Dispose

        /// <summary>
        /// dispose instance of Pdf
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(Boolean disposing) {
            // Only a call with disposing true closes the documents and finalizes the core;
            // m_Disposed becomes true either way, so a later call does nothing.
            if (!this.m_Disposed) {
                if (disposing) {
                    this.Close();
                    // Finalize here is the core interface's own method, called only after every
                    // document slot has been closed.
                    this.m_PdfCore.Finalize();
                }
            }
            this.m_Disposed = true;
        }
        /// <summary>
        /// dispose instance of Pdf;
        /// </summary>
        public void Dispose() {
            // Do not change this code. Put cleanup code in Dispose(disposing) method
            this.Dispose(true);
            // Tells the runtime not to run a finalizer for this object, because the core was
            // already released above.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// close all open documents
        /// </summary>
        public void Close() {
            // Walks all three slots; Close(Int32) skips slots that are null.
            for (int i = 0; i < this.m_Documents.Length; i++)
                this.Close(i);
        }
        #endregion

        #region funcions

        /// <summary>
        /// open the given pdf file
        /// </summary>
        /// <param name="fileName">path of a pdf file</param>
        /// <param name="passwords">passwords</param>
        public void OpenDocument(String fileName, String[] passwords = null) { this.OpenDocument(1, fileName, passwords); }

        /// <summary>
        /// open the file
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="documentIndex">0 is master; 1 is next</param>
        /// <param name="passwords"></param>
        private void OpenDocument(Int32 documentIndex, String fileName, String[] passwords) {
            // Any document already in the slot is closed first and Password is cleared, so a
            // failed open leaves the slot empty and Password empty rather than stale.
            this.Close(documentIndex);
            this.Password = String.Empty;

            // A null or empty fileName leaves the slot closed and raises no error.
            if (!String.IsNullOrEmpty(fileName)) {
                if (!File.Exists(fileName))
                    throw new FileNotFoundException("Unable to find file " + fileName);

                try {
                    // The first attempt carries no authentication callback; any exception from it
                    // falls through to the password loop below.
                    this.m_Documents[documentIndex] = this.m_PdfCore.OpenDocumentFromFile(fileName);
                    this.m_FileNames[documentIndex] = fileName;
                }
                catch {
                    // A null or empty passwords list becomes a list with one empty string, so the
                    // callback always has at least one entry to offer.
                    var passwordsCopy = passwords == null || passwords.Length == 0 ? new[] {""} : passwords;
                    // The callback holds the candidate passwords and afterwards reports whether it
                    // was asked, which password opened the file and whether the list ran out.
                    AuthCallback authCallback = new AuthCallback(this.m_PdfCore, passwordsCopy);
                    while (true)
                        try {
                            this.m_Documents[documentIndex] =
                                this.m_PdfCore.OpenDocumentFromFile(fileName, authCallback);
                            this.m_FileNames[documentIndex] = fileName;
                            this.Password = authCallback.Password;
                            break;
                        }
                        catch {
                            // If the engine never asked the callback for a password, the failure
                            // has nothing to do with passwords and a general exception is raised.
                            if (!authCallback.TriedPassword)
                                throw new Exception("Unable to open file: " + fileName);

                            // While the callback still has passwords, the open is retried with the
                            // same callback object.
                            if (!authCallback.NoMorePassword)
                                continue;

                            // Reached once the callback reports that no passwords are left.
                            throw new InvalidPasswordException("Unable to open password protected file: " + fileName);
                        }
                }
            }
        }

        /// <summary>
        /// close a document
        /// </summary>
        /// <param name="documentIndex"></param>
        private void Close(Int32 documentIndex) {
            // Null slots are skipped, so closing twice or closing a slot that was never opened
            // does nothing.
            if (this.m_Documents[documentIndex] != null) {
                this.m_Documents[documentIndex].Close();
                this.m_Documents[documentIndex] = null;
                // The file name becomes an empty string, so FileName returns empty for a slot that
                // was opened and then closed, and null for a slot never opened.
                this.m_FileNames[documentIndex] = String.Empty;
            }
        }

        /// <summary>
        /// get a number of pages from a pdf file.
        /// </summary>
        /// <param name="next">true - next file, false - master file</param>
        /// <returns></returns>
        public Int32 PageCount(Boolean next = false) {
            // When next is true this reads slot 2, otherwise slot 1; an empty slot yields 0
            // instead of throwing.
            var document = this.m_Documents[next ? 2 : 1];
            return document == null ? 0 : (Int32)document.Pages.Count;
        }

        /// <summary>
        /// Reads only the Producer info entry of slot 1, or of slot 2 when next is true, and
        /// returns true when it starts with a fixed producer prefix, compared case-insensitively
        /// under the current culture. The slot must hold a document.
        /// </summary>
        public bool IsSearchable(Boolean next = false) {
            var producerVar = this.m_Documents[next ? 2 : 1].Info.GetInfoVar("Producer");
            return producerVar != null && producerVar.GetString().StartsWith("OmniPage OCR", StringComparison.CurrentCultureIgnoreCase);
        }
        // ReSharper disable once InconsistentNaming
        public String FileName(Boolean next = false) {
            // Returns null for a slot never opened and an empty string for one closed after
            // opening.
            return this.m_FileNames[next ? 2 : 1];
        }

        /// <summary>
        /// display each page, rotate the graphic object of each page and save as a new pdf file.
        /// </summary>
        public void ReplaceBitmap(Int32 pageIndex, Bitmap bitmap, String newPdfFileName) {
            // Works on slot 1 and writes the result to a new file; the open document is also
            // changed in memory.
            var doc = this.m_Documents[1];

            IPXS_Inst pxsInst = (IPXS_Inst)this.m_PdfCore.GetExtension("PXS");
            var decodeParamsDict = pxsInst.NewVar_Dict();
            // A K of -1 selects CCITT Group 4 (pure two-dimensional) coding for the fax filter, as
            // the PDF standard defines the value.
            decodeParamsDict.Dict_SetInt("K", -1);

            IPXS_EncodeFiltersArray encodeFiltersArray = pxsInst.Create_EncodeFiltersArray();
            encodeFiltersArray.AddFilterInfo(pxsInst.StrToAtom("CCITTFaxDecode"), decodeParamsDict);
            // Registers the filter as the encoder the document uses for Image.Monochrome streams
            // when it writes the file below.
            doc.SetEncodersForStreamType("Image.Monochrome", encodeFiltersArray);

            // pageIndex is converted without a range check; ReplaceImage searches this page's
            // content for a page-sized image and swaps in bitmap.
            var page = doc.Pages[(UInt32)pageIndex];
            this.ReplaceImage(page, page.GetContent(), bitmap);
            doc.WriteToFile(newPdfFileName);
        }
        /// <summary>
        /// Follows the same flow as the page-index overload, but sets a JPEG encoder at jpegQuality
        /// for true-colour images and always works on the first page.
        /// </summary>
        public void ReplaceBitmap(Bitmap bitmap, String newPdfFileName, Int32 jpegQuality = 70) {
            var doc = this.m_Documents[1];

            IPXS_Inst pxsInst = (IPXS_Inst)this.m_PdfCore.GetExtension("PXS");

            var decodeParamsDict = pxsInst.NewVar_Dict();
            // Quality is passed to the DCT (JPEG) encoder; the default is 70.
            decodeParamsDict.Dict_SetInt("Quality", jpegQuality);

            IPXS_EncodeFiltersArray encodeFiltersArray = pxsInst.Create_EncodeFiltersArray();
            encodeFiltersArray.AddFilterInfo(pxsInst.StrToAtom("DCTDecode"), decodeParamsDict);
            doc.SetEncodersForStreamType("Image.TrueColor", encodeFiltersArray);

            // The image on page 0 is the only one replaced.
            var page = doc.Pages[0];
            this.ReplaceImage(page, page.GetContent(), bitmap);
            doc.WriteToFile(newPdfFileName);
        }

        /// <summary>
        /// Walks a content list in order, recurses into form XObjects through a full clone of their
        /// content, and replaces each image item that covers the page. For a form, ownerForm is
        /// that form, so the edited clone is placed back on the form rather than on the page. The
        /// same bitmap object is used for every match.
        /// </summary>
        private void ReplaceImage(IPXC_Page page, IPXC_Content content, Bitmap bitmap, IPXC_XForm ownerForm = null) {
            var items = content.Items;
            for (UInt32 itemIndex = 0; itemIndex < items.Count; itemIndex++) {
                var item = items[itemIndex];
                var type = item.Type;
                switch (type) {
                case PXC_CIType.CIT_XForm: {
                    var xForm = page.Document.GetXFormByHandle(item.XForm_Handle);
                    if (xForm != null)
                        ReplaceImage(page, xForm.GetContent(PXC_ContentAccessMode.CAccessMode_FullClone), bitmap, xForm);
                    break;
                }
                case PXC_CIType.CIT_Image:
                case PXC_CIType.CIT_InlineImage: {
                    var pageBox = this.PageBox(page);
                    var itemBox = this.ItemBox(page, item);
                    // Near-full-page test: each image box edge must reach within 3 points of the
                    // page box edge or beyond it. With a page box of 0,0 to 595,842, an image at
                    // 2,0 to 595,840 passes, and one whose left edge is at 10 fails.
                    if (itemBox.left <= pageBox.left + 3 && itemBox.top >= pageBox.top - 3 && itemBox.right >= pageBox.right - 3 && itemBox.bottom <= pageBox.bottom + 3) {
                        // Height over width, taken from the transformed page and image boxes.
                        Double pageRatio = (pageBox.top - pageBox.bottom) / (pageBox.right - pageBox.left);
                        Double imageRatio = (itemBox.top - itemBox.bottom) / (itemBox.right - itemBox.left);
                        // The aspect ratios must agree within 1 percent: for a page ratio of
                        // 1.415, the image ratio has to fall between about 1.401 and 1.429.
                        if (imageRatio.IsWithin(pageRatio * 0.99F, pageRatio * 1.01F)) {
                            // Switches to an editable item so that the handle change below is
                            // recorded in the content list.
                            item = items.GetItemForEditing(itemIndex);
                            IIXC_Inst itxInst = (IIXC_Inst)this.m_PdfCore.GetExtension("IXC");
                            // The bitmap is turned against the page Rotation: 90 gives a 270 turn,
                            // 180 a 180 turn, and 270 a 90 turn; any other value leaves it as is.
                            // RotateFlip changes the caller's bitmap in place.
                            switch (page.Rotation) {
                            case 90:
                                bitmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                break;
                            case 180:
                                bitmap.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                break;
                            case 270:
                                bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                break;
                            }
                            // GetHbitmap creates a new GDI handle, which is passed to the engine
                            // as a 32-bit integer and must be deleted with DeleteObject.
                            var bitmapHandle = bitmap.GetHbitmap();
                            var ixcPage = itxInst.Page_CreateFromHBITMAP((UInt32)bitmapHandle.ToInt32(), 0);
                            // Adds the converted bitmap to the document as a new image object; its
                            // handle then replaces the old image's handle on the item.
                            var newImage = page.Document.AddImageFromIXCPage(ixcPage, 0);
                            item.Image_Handle = newImage.Handle;
                            // The edited item only takes effect once the content is placed back on
                            // the page, or on the form that holds it.
                            if (ownerForm != null)
                                ownerForm.PlaceContent(content, 2);
                            else
                                page.PlaceContent(content, 2);
                            // Frees the GetHbitmap handle after the engine has built its own page
                            // from it.
                            DeleteObject(bitmapHandle);
                        }
                    }
                    break;
                }
                }
            }
        }

        /// <summary>
        /// Every image drawn on the page (not inside form XObjects) at more than maxDpi is scaled
        /// down to maxDpi, measured as in ImageDpi; true when one was replaced.
        /// </summary>
        private Boolean ScaleDownImage(IPXC_Page page, PXC_Rect pageBox, IPXC_Content content, Int32 maxDpi) {
            // Set once any image is replaced; it decides whether the content is placed back and
            // what the method returns.
            var scaled = false;
            var items = content.Items;
            for (UInt32 itemIndex = 0; itemIndex < items.Count; itemIndex++) {
                var item = items[itemIndex];
                if (PXC_CIType.CIT_Image != item.Type && PXC_CIType.CIT_InlineImage != item.Type)
                    continue;
                var itemBox = this.ItemBox(page, item);
                var ixcPage = item.Image_CreateIXCPage(false, PXC_RenderingIntent.RI_Perceptual);
                // The pixel width times 72, divided by the item's width in points, gives dots per
                // inch; on a page turned 90 or 270 degrees, the image's height lies along the box
                // width. Example: 4960 pixels over 595 points is 4960 * 72 / 595, about 600 dpi.
                var dpi = (Double)(page.Rotation % 180 == 0 ? ixcPage.Width : ixcPage.Height) * 72 / (itemBox.right - itemBox.left);
                if (dpi <= maxDpi)
                    continue;
                // Ratio below 1 by which both sides shrink; 600 dpi with maxDpi 300 gives 0.5, so
                // 4960 by 7016 pixels becomes 2480 by 3508.
                var factor = maxDpi / dpi;
                // Each new side is rounded to the nearest pixel and kept at 1 or more, so a tiny
                // image never scales to zero.
                ixcPage.Scale(Math.Max(1, (UInt32)(ixcPage.Width * factor + .5)), Math.Max(1, (UInt32)(ixcPage.Height * factor + .5)), IXC_ScaleMethod.ScaleMethod_Bicubic);
                // The scaled image is added to the document as a new object and the editable item
                // takes its handle.
                item = items.GetItemForEditing(itemIndex);
                item.Image_Handle = page.Document.AddImageFromIXCPage(ixcPage, 0).Handle;
                scaled = true;
            }
            // The edited items only take effect once the content is placed back on the page.
            if (scaled)
                page.PlaceContent(content, 2);
            return scaled;
        }

        /// <summary>
        /// Shrinks images above maxDpi on every page of slot 1, and writes to newFileName only if
        /// at least one image changed; the return value says which happened. Pages are processed in
        /// order, and the first failing page stops the run.
        /// </summary>
        public bool ScaleDownImages(String newFileName, Int32 maxDpi, Int32 jpegQuality, ReportProgress reportProgress) {
            bool scaled = false;
            var doc = this.m_Documents[1];

            IPXS_Inst pxsInst = (IPXS_Inst)this.m_PdfCore.GetExtension("PXS");
            var decodeParamsDict = pxsInst.NewVar_Dict();
            // JPEG quality applied to true-colour images when WriteToFile runs below.
            decodeParamsDict.Dict_SetInt("Quality", jpegQuality);
            IPXS_EncodeFiltersArray encodeFiltersArray = pxsInst.Create_EncodeFiltersArray();
            encodeFiltersArray.AddFilterInfo(pxsInst.StrToAtom("DCTDecode"), decodeParamsDict);
            doc.SetEncodersForStreamType("Image.TrueColor", encodeFiltersArray);

            for (UInt32 pageIndex = 0; pageIndex < doc.Pages.Count; pageIndex++) {
                try {
                    // The progress text is the file name, the zero-based page index and the page
                    // count, joined by newlines; any exception from the reporter is ignored so it
                    // cannot stop the run.
                    reportProgress(String.Join("\n", newFileName, pageIndex.ToString(), doc.Pages.Count.ToString()));
                }
                catch { }
                var page = doc.Pages[pageIndex];
                var pageBox = this.PageBox(page);
                try {
                    if (ScaleDownImage(page, pageBox, page.GetContent(), maxDpi))
                        scaled = true;
                }
                catch (Exception e) {
                    // The page number in the message is one-based, and the engine's exception is
                    // kept as the inner exception.
                    throw new Exception($"Unable to process page {pageIndex + 1}.", e);
                }
            }

            // Nothing is written when no image exceeded maxDpi, so newFileName may not exist after
            // a false return.
            if (scaled)
                doc.WriteToFile(newFileName);
            return scaled;
        }
        #endregion

        #region get an image from document

        // ReSharper disable once InconsistentNaming
        public Image GetThumbnail(Int32 pageIndex, Int32 pageRotation, Boolean shadow = true) {
            // Renders page pageIndex of slot 1 so that its longer side is 251 pixels, optionally
            // with a border and drop shadow; pageRotation is added to the page's rotation for this
            // call only. Returns null when no document is open.
            var document = this.m_Documents[1];
            if (document == null) return null;

            Bitmap thumbnail;

            // Get the zoomed image (for viewing) from the document page
            var page = document.Pages[(UInt32)pageIndex];
            // Kept so the finally block can restore the page's own rotation even when rendering
            // throws.
            var currPageRotation = page.Rotation;
            try {
                // The rotation is added and then reduced modulo 360: a page at 270 with
                // pageRotation 180 renders at 90.
                page.Rotation += pageRotation;
                page.Rotation %= 360;
                var crop = this.PageBox(page);

                Double cropWidth = crop.right - crop.left;
                Double cropHeight = crop.top - crop.bottom;
                Double maxSide = Math.Max(cropWidth, cropHeight);

                // Scale that brings the longer side to 251 pixels: a 595 by 842 point page gives a
                // zoom of about 0.298, which truncates to 177 by 251 pixels.
                Double zoom = 251 / maxSide;

                Int32 pageWidth = (Int32)(cropWidth * zoom);
                Int32 pageHeight = (Int32)(cropHeight * zoom);

                PXC_Rect sourceRect;

                sourceRect.top = 0;
                sourceRect.left = 0;
                sourceRect.bottom = pageHeight;
                sourceRect.right = pageWidth;

                // Maps the page box onto the pixel rectangle; multiplying by the page matrix first
                // gives a single matrix from page space straight to pixels.
                var viewMatrix = this.m_AuxInst.MathHelper.Matrix_RectToRect(ref crop, ref sourceRect);
                var pageMatrix = page.Matrix;
                viewMatrix = this.m_AuxInst.MathHelper.Matrix_Multiply(ref pageMatrix, ref viewMatrix);

                Counter.Create();
                if (shadow) {

                    // Five extra pixels hold the one-pixel border on the left and top and the
                    // shadow offset on the right and bottom, so 177 by 251 becomes 182 by 256.
                    thumbnail = new Bitmap(pageWidth + 5, pageHeight + 5, PixelFormat.Format32bppArgb);
                    thumbnail.MakeTransparent();
                    using (var g1 = Graphics.FromImage(thumbnail)) {
                        using (var drawBrush = new SolidBrush(Color.FromArgb(50, Color.Black)))
                            g1.FillRectangle(drawBrush, new Rectangle(new Point(3, 3), new Size(pageWidth + 2, pageHeight + 2)));
                        using (var drawpen = new Pen(Color.FromArgb(130, Color.Black), 1.0f))
                            g1.DrawRectangle(drawpen, new Rectangle(new Point(0, 0), new Size(pageWidth + 1, pageHeight + 1)));
                        // GDI drawing needs a device context; the page is drawn inside the border
                        // at offset 1,1, and the HDC is released before the Graphics object is
                        // disposed.
                        var dc = g1.GetHdc();
                        tagRECT rect = new tagRECT { top = 1, left = 1, bottom = 1 + pageHeight, right = 1 + pageWidth };
                        page.DrawToDevice((UInt32)dc.ToInt32(), ref rect, ref viewMatrix, 0u);
                        g1.ReleaseHdc(dc);
                    }
                }
                else {
                    // Without the shadow, the bitmap is exactly the page size and has no alpha
                    // channel.
                    thumbnail = new Bitmap(pageWidth, pageHeight, PixelFormat.Format24bppRgb);
                    using (var g1 = Graphics.FromImage(thumbnail)) {
                        // The screen's resolution, which GDI+ gives a new bitmap (Mono's libgdiplus gives 0).
                        thumbnail.SetResolution(g1.DpiX, g1.DpiY);
                        var dc = g1.GetHdc();
                        tagRECT rect = new tagRECT { top = 0, left = 0, bottom = pageHeight, right = pageWidth };
                        page.DrawToDevice((UInt32)dc.ToInt32(), ref rect, ref viewMatrix, 0u);
                        g1.ReleaseHdc(dc);
                    }
                }

            }
            finally {
                page.Rotation = currPageRotation;
            }
            return thumbnail;
        }

        // ReSharper disable once InconsistentNaming
        public Image GetThumbnail(Int32 maxWidth,
                                  Int32 maxHeight,
                                  Int32 borderSize,
                                  Color borderColor,
            // ReSharper disable once InconsistentNaming
                                  Int32 pageIndex,
                                  Int32 pageRotation,
                                  Boolean next = false) {
            // Fits the page into maxWidth by maxHeight minus a border on each side, keeps the
            // aspect ratio, and frames the result in borderColor. A pageIndex at or beyond the
            // page count falls back to page 0.
            var document = this.m_Documents[next ? 2 : 1];
            if (document == null) return null;
            if (pageIndex >= document.Pages.Count) pageIndex = 0;

            Bitmap thumbnail;

            // Get the zoomed image (for viewing) from the document page
            var page = document.Pages[(UInt32)pageIndex];
            var currPageRotation = page.Rotation;
            try {
                page.Rotation += pageRotation;
                page.Rotation %= 360;
                var crop = this.PageBox(page);

                Double cropWidth = crop.right - crop.left;
                Double cropHeight = crop.top - crop.bottom;

                // Points per pixel needed in each direction; the larger one is the zoom that fits
                // both. Example: 595 by 842 points into 200 by 300 with border 5 gives 3.13 and
                // 2.90, so the zoom is 3.13.
                Double widthRatio = cropWidth / (maxWidth - borderSize * 2);
                Double heightRatio = cropHeight / (maxHeight - borderSize * 2);
                Double zoom = widthRatio > heightRatio ? widthRatio : heightRatio;

                // Unlike the other GetThumbnail, zoom is a divisor here: 595 / 3.13 and 842 / 3.13
                // give 190 by 268 pixels, or 200 by 278 once the border is added.
                Int32 pageWidth = (Int32)(cropWidth / zoom);
                Int32 pageHeight = (Int32)(cropHeight / zoom);

                PXC_Rect sourceRect;
                sourceRect.top = 0;
                sourceRect.left = 0;
                sourceRect.bottom = pageHeight;
                sourceRect.right = pageWidth;

                var viewMatrix = this.m_AuxInst.MathHelper.Matrix_RectToRect(ref crop, ref sourceRect);
                var pageMatrix = page.Matrix;
                viewMatrix = this.m_AuxInst.MathHelper.Matrix_Multiply(ref pageMatrix, ref viewMatrix);
                Counter.Create();
                Bitmap zoomed = new Bitmap(pageWidth, pageHeight, PixelFormat.Format24bppRgb);
                // Render the page on the zoomedbox with the zoom factor
                using (var g1 = Graphics.FromImage(zoomed)) {
                    var dc = g1.GetHdc();
                    tagRECT rect = new tagRECT { top = 0, left = 0, bottom = zoomed.Height, right = zoomed.Width };
                    page.DrawToDevice((UInt32)dc.ToInt32(), ref rect, ref viewMatrix, 0u);
                    g1.ReleaseHdc(dc);
                }

                // borderSize set means "create new bitmap with border around image"
                if (borderSize != 0) {
                    // A border of borderSize on each side; the whole bitmap is filled with
                    // borderColor, and the page is drawn at borderSize, borderSize.
                    thumbnail = new Bitmap(pageWidth + 2 * borderSize, pageHeight + 2 * borderSize, PixelFormat.Format24bppRgb);

                    using (var g1 = Graphics.FromImage(thumbnail)) {
                        using (var drawBrush = new SolidBrush(borderColor))
                            g1.FillRectangle(drawBrush, new Rectangle(Point.Empty, thumbnail.Size));

                        g1.DrawImage(zoomed, borderSize, borderSize);
                    }
                    zoomed.Dispose();
                }
                else {
                    // With no border, the rendered bitmap itself is returned, so the caller owns
                    // the returned bitmap either way.
                    thumbnail = zoomed;
                }

            }
            finally {
                page.Rotation = currPageRotation;
            }
            return thumbnail;
        }

        #endregion

        #region size of page (dimension)
        /// <summary>
        /// Page size in centimetres after adding pageRotation; 595 points is 595 / 72 * 2.54, about
        /// 20.99 cm. Returns an empty size when the slot is empty.
        /// </summary>
        public SizeF PageSizeCm(Int32 pageIndex, Int32 pageRotation = 0, Boolean next = false) {
            var document = this.m_Documents[next ? 2 : 1];
            if (document == null)
                return new SizeF();

            IPXC_Page page = document.Pages[(UInt32)pageIndex];
            var currPageRotation = page.Rotation;
            try {
                page.Rotation += pageRotation;
                page.Rotation %= 360;
                var box = this.PageBox(page);
                Double pdfWidth = box.right - box.left;
                Double pdfHeight = box.top - box.bottom;
                return new SizeF((Single)pdfWidth / 72 * 2.54F, (Single)pdfHeight / 72 * 2.54F);
            }
            finally {
                page.Rotation = currPageRotation;
            }
        }
        #endregion

        /// <summary>
        /// Renders page pageIndex of slot 1 into a 32-bit BGRA buffer. The resolution is the
        /// embedded image's own dpi when ImageDpi finds one and forceDpi is false, otherwise the
        /// requested dpi. When avoidLargePage is set, the dpi is lowered if needed to keep the
        /// pixel count within MaxPageSizePx. The unmanaged buffer is returned inside SdkBitmap
        /// together with the bitmap that reads from it.
        /// </summary>
        public SdkBitmap Image(Int32 pageIndex, Int32 dpi, Boolean avoidLargePage = true, Int32 pageRotation = 0, Boolean forceDpi = false) {
            var document = this.m_Documents[1];
            if (document == null)
                return null;

            Bitmap bitmap;
            IntPtr pimage = IntPtr.Zero;
            var page = document.Pages[(UInt32)pageIndex];
            var currPageRotation = page.Rotation;
            Boolean blackWhite;
            try {
                page.Rotation += pageRotation;
                page.Rotation %= 360;
                var pageBox = this.PageBox(page);
                Double pdfWidth = pageBox.right - pageBox.left;
                Double pdfHeight = pageBox.top - pageBox.bottom;
                Size pageSizePx;
                // Finds the dpi of the page's scanned image and the page size in pixels at that
                // dpi; they stay 0 and empty when no qualifying image is found.
                var ImageDpi = this.ImageDpi(page, out pageSizePx, out blackWhite);

                var producerVar = this.m_Documents[1].Info.GetInfoVar("Producer");
                // When the producer equals one specific name, compared whole and
                // case-insensitively, and the page has a form XObject at its top level, the
                // requested dpi becomes 150; this matters only when no image dpi is found or
                // forceDpi is set.
                if (producerVar != null && String.Compare(producerVar.GetString(), "typeset.sh", StringComparison.CurrentCultureIgnoreCase) == 0) {
                    var items = page.GetContent().Items;
                    for (UInt32 itemIndex = 0; itemIndex < items.Count; itemIndex++) {
                        var type = items[itemIndex].Type;
                        if (PXC_CIType.CIT_XForm == type) {
                            dpi = 150;
                            break;
                        }
                    }
                }

                // The image dpi is used unless forceDpi is set, and pageSizePx then comes from
                // ImageDpi. Otherwise the size is the page box at dpi: 595 by 842 points at 300
                // dpi is 2479 by 3508 pixels.
                if (ImageDpi != 0 && !forceDpi)
                    dpi = ImageDpi;
                else
                    pageSizePx = new Size((Int32)(pdfWidth / 72 * dpi), (Int32)(pdfHeight / 72 * dpi));
                // The Int64 product avoids overflow for very large pages.
                if (avoidLargePage && pageSizePx.Width * (Int64)pageSizePx.Height > MaxPageSizePx) {
                    // Shrink factor for both sides so that the area fits: at 1200 dpi a 595 by 842
                    // point page is 9916 by 14033 pixels, about 139 million, and the factor is
                    // about 1.99.
                    var fix = Math.Sqrt(pageSizePx.Width * (Double)pageSizePx.Height / MaxPageSizePx);
                    // The new dpi comes from the shrunk width: 9916 / 1.994 / 595 * 72 is about
                    // 601, and the size recomputed from it is 4966 by 7028 pixels, just under the
                    // limit.
                    dpi = (Int32)(pageSizePx.Width / fix / pdfWidth * 72);
                    pageSizePx = new Size((Int32)(pdfWidth / 72 * dpi), (Int32)(pdfHeight / 72 * dpi));
                }
                // Four bytes per pixel for BGRA; rows need no padding because the row width in
                // bytes is a multiple of 4.
                Int32 scanline = pageSizePx.Width * 4;
                // Unmanaged memory that the Bitmap below reads directly; it is not freed here and
                // is handed to SdkBitmap.
                pimage = Marshal.AllocHGlobal(scanline * pageSizePx.Height);
                tagRECT sourceRect;
                sourceRect.top = 0;
                sourceRect.left = 0;
                sourceRect.bottom = pageSizePx.Height;
                sourceRect.right = pageSizePx.Width;
                PXC_Rect destRect;
                destRect.top = sourceRect.top;
                destRect.left = sourceRect.left;
                destRect.bottom = sourceRect.bottom;
                destRect.right = sourceRect.right;
                // The same page-to-pixel mapping as the thumbnails: the page box maps onto the
                // output rectangle, with the page matrix applied first.
                var destMatrix = this.m_AuxInst.MathHelper.Matrix_RectToRect(ref pageBox, ref destRect);
                var pageMatrix = page.Matrix;
                destMatrix = this.m_AuxInst.MathHelper.Matrix_Multiply(ref pageMatrix, ref destMatrix);

                // sourceRect is the pixel area to draw and covers the whole buffer.
                page.DrawToMemory(pimage, scanline, PXC_DrawFormat.kDrawFormat_BGRA, ref sourceRect, ref destMatrix);

                Counter.Create();

                // This Bitmap constructor wraps the buffer without copying it, so pimage must stay
                // allocated for as long as the bitmap is used.
                bitmap = new Bitmap(pageSizePx.Width, pageSizePx.Height, scanline, PixelFormat.Format32bppArgb, pimage);
                bitmap.SetResolution(dpi, dpi);
            }
            finally {
                // Restores the page's original rotation whether or not rendering succeeded.
                page.Rotation = currPageRotation;
            }
            // blackWhite is true when the chosen image has 1 bit per component.
            return new SdkBitmap(bitmap, pimage, blackWhite, dpi);
        }

        /// <summary>
        /// Public wrapper that asks for the actual dpi, so an image below 70 or above 600 dpi is
        /// still reported. Returns 0, an empty size and false when no document is open.
        /// </summary>
        public Int32 ImageDpi(Int32 pageIndex, out Size imageSizePx, out Boolean isBw) {
            var document = this.m_Documents[1];
            imageSizePx = Size.Empty;
            isBw = false;
            if (document == null)
                return 0;

            var page = document.Pages[(UInt32)pageIndex];
            return this.ImageDpi(page, out imageSizePx, out isBw, true);
        }

        /// <summary>
        /// Convenience overload that discards the text flag.
        /// </summary>
        public Boolean ImageCoverOnTop(Int32 pageIndex) {
            Boolean hasText;
            return this.ImageCoverOnTop(pageIndex, out hasText);
        }
        /// <summary>
        /// True when the page content is a single image and nothing else, or when a page-sized
        /// image is found and no later text item whose state flags have either of the two low bits
        /// set clears the result. hasText reports whether the walk met a text item; the
        /// single-image shortcut leaves it false.
        /// </summary>
        public Boolean ImageCoverOnTop(Int32 pageIndex, out Boolean hasText) {
            var document = this.m_Documents[1];
            hasText = false;
            if (document == null)
                return false;

            var page = document.Pages[(UInt32)pageIndex];
            var pageBox = this.PageBox(page);

            var content = page.GetContent();

            if (OnlyOneImage(page, content))
                return true;

            return ParseImageCoverOnTop(page, pageBox, content, ref hasText);
        }

        /// <summary>
        /// True only when the top-level list has exactly one item and that item is an image or
        /// inline image; an empty list, a second image or any other item, forms included, gives
        /// false.
        /// </summary>
        private Boolean OnlyOneImage(IPXC_Page page, IPXC_Content content) {
            var hasImage = false;
            var items = content.Items;
            for (UInt32 itemIndex = 0; itemIndex < items.Count; itemIndex++) {
                var type = items[itemIndex].Type;
                switch (type) {
                case PXC_CIType.CIT_Image:
                case PXC_CIType.CIT_InlineImage:
                    if (hasImage)
                        return false;
                    hasImage = true;
                    break;
                default:
                    return false;
                }
            }
            return hasImage;
        }

        /// <summary>
        /// Passes isSearchable as false, so text items with the flagged state can clear the result.
        /// </summary>
        private Boolean ParseImageCoverOnTop(IPXC_Page page, PXC_Rect pageBox, IPXC_Content content, ref Boolean hasText, Boolean imageCoverOnTop = false) {
            return this.ParseImageCoverOnTop(page, pageBox, content, false, ref hasText, imageCoverOnTop);
        }
        /// <summary>
        /// Walks the items in drawing order and carries the result through forms, so the last event
        /// decides: a covering image sets it, and a later flagged text item clears it. Example: an
        /// image followed by flagged text gives false, while flagged text followed by an image
        /// gives true.
        /// </summary>
        private Boolean ParseImageCoverOnTop(IPXC_Page page, PXC_Rect pageBox, IPXC_Content content, Boolean isSearchable, ref Boolean hasText, Boolean imageCoverOnTop) {
            var items = content.Items;
            for (UInt32 itemIndex = 0; itemIndex < items.Count; itemIndex++) {
                var item = items[itemIndex];
                var type = item.Type;
                switch (type) {
                case PXC_CIType.CIT_XForm: {
                    var xForm = page.Document.GetXFormByHandle(item.XForm_Handle);
                    if (xForm != null)
                        imageCoverOnTop = ParseImageCoverOnTop(page, pageBox, xForm.GetContent(PXC_ContentAccessMode.CAccessMode_Readonly), isSearchable, ref hasText, imageCoverOnTop);
                    break;
                }
                case PXC_CIType.CIT_Image:
                case PXC_CIType.CIT_InlineImage: {
                    var imageBox = this.ItemBox(page, item);
                    // Uses the same 3-point edge test as ReplaceImage, but checks only the box,
                    // not the aspect ratio.
                    if (imageBox.left <= pageBox.left + 3 && imageBox.top >= pageBox.top - 3 && imageBox.right >= pageBox.right - 3 && imageBox.bottom <= pageBox.bottom + 3)
                        imageCoverOnTop = true;
                    break;
                }
                case PXC_CIType.CIT_Text: {
                    hasText = true;
                    if (!isSearchable) {
                        var state = item.GetCState();
                        // Text whose graphics state flags have bit 0 or bit 1 set clears the
                        // result; hasText is set for every text item regardless.
                        if ((state.Flags & 3u) != 0)
                            imageCoverOnTop = false;
                    }
                    break;
                }
                }
            }
            return imageCoverOnTop;
        }

        /// <summary>
        /// True when the page in slot 1 has an image, inline image or path at any form depth; false
        /// for an empty slot.
        /// </summary>
        public Boolean HasImageOrPath(Int32 pageIndex) {
            var document = this.m_Documents[1];
            if (document == null)
                return false;

            var page = document.Pages[(UInt32)pageIndex];
            var content = page.GetContent();

            return ParseHasImageOrPath(page, content);
        }

        /// <summary>
        /// Figure out whether the page contains an image or a path.
        /// </summary>
        /// <param name="page"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        private static Boolean ParseHasImageOrPath(IPXC_Page page, IPXC_Content content) {
            // Returns on the first image or path found; forms are searched depth first, in content
            // order.
            var items = content.Items;
            for (UInt32 itemIndex = 0; itemIndex < items.Count; itemIndex++) {
                var item = items[itemIndex];
                var type = item.Type;
                switch (type) {
                case PXC_CIType.CIT_XForm: {
                    var xForm = page.Document.GetXFormByHandle(item.XForm_Handle);
                    if (xForm != null && ParseHasImageOrPath(page, xForm.GetContent(PXC_ContentAccessMode.CAccessMode_Readonly)))
                        return true;
                    break;
                }
                case PXC_CIType.CIT_Image:
                case PXC_CIType.CIT_InlineImage:
                case PXC_CIType.CIT_Path:
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// calculate the DPI of the image in the pdf page.
        /// </summary>
        /// <param name="page">pdf page</param>
        /// <param name="actualDpi">actualDpi</param>
        /// <param name="pageSizePx">image size in pixels</param>
        /// <returns>Dpi</returns>
        private Int32 ImageDpi(IPXC_Page page, out Size pageSizePx, out Boolean isBw, Boolean actualDpi = false) {
            // Tries the single-image case first; only when the page is not one lone image does it
            // search the whole content tree for page-sized images.
            Int32 imageDpi = 0;
            pageSizePx = Size.Empty;
            isBw = false;
            var pageBox = this.PageBox(page);

            var content = page.GetContent();
            // A true return ends the search here, even when the lone image's dpi was rejected; in
            // that case 0 is returned.
            if (this.OnlyOneImageDpi(page, pageBox, content, ref imageDpi, ref pageSizePx, ref isBw, actualDpi))
                return imageDpi;

            // Reset because OnlyOneImageDpi may have stored a dpi before it met a second item.
            imageDpi = 0;
            this.ParseImageDpi(page, pageBox, content, ref imageDpi, ref pageSizePx, ref isBw, actualDpi);
            return imageDpi;
        }

        /// <summary>
        /// Handles a page whose content is one image only: its dpi is taken when it lies within 70
        /// to 600, or when actualDpi is set, and pageSizePx becomes the page box at that dpi. isBw
        /// is set from the image whatever its dpi.
        /// </summary>
        private Boolean OnlyOneImageDpi(IPXC_Page page,
                                        PXC_Rect pageBox,
                                        IPXC_Content content,
                                        ref Int32 imageDpi,
                                        ref Size pageSizePx,
                                        ref Boolean isBw,
                                        Boolean actualDpi) {
            var hasImage = false;
            var items = content.Items;
            for (UInt32 itemIndex = 0; itemIndex < items.Count; itemIndex++) {
                var item = items[itemIndex];
                var type = item.Type;
                switch (type) {
                case PXC_CIType.CIT_Image:
                case PXC_CIType.CIT_InlineImage:
                    if (hasImage)
                        return false;
                    hasImage = true;

                    var itemBox = this.ItemBox(page, item);

                    var image = item.Image_Object;
                    // One bit per component is treated as black and white.
                    isBw = 1 == image.BPC;

                    var itemImagePage = item.Image_CreateIXCPage(false, PXC_RenderingIntent.RI_Perceptual);
                    // Image pixels per point times 72, using the image height on pages turned 90
                    // or 270 degrees: 2480 pixels over 595 points gives 300.1, which rounds to
                    // 300.
                    var factor = (Single)(page.Rotation % 180 == 0 ? itemImagePage.Width : itemImagePage.Height) * 72 / (itemBox.right - itemBox.left);
                    var currentImageDpi = (Int32)(factor + .5);
                    if ((actualDpi || currentImageDpi.IsWithin(70, 600)) && currentImageDpi > imageDpi) {
                        imageDpi = currentImageDpi;
                        // Page size in pixels at the unrounded factor, rounded half up: 842 points
                        // at 300.1 dpi is 3510 pixels.
                        var newHeight = (Int32)((pageBox.top - pageBox.bottom) / 72 * factor + .5);
                        var newWidth = (Int32)((pageBox.right - pageBox.left) / 72 * factor + .5);
                        pageSizePx = new Size(newWidth, newHeight);
                    }
                    break;
                default:
                    // Any item other than an image, including text, paths and forms, means the
                    // page is not a lone image.
                    return false;
                }
            }
            return hasImage;
        }

        /// <summary>
        /// Searches the content tree for images that cover the page (3-point edge test) and match
        /// its aspect ratio (within 1 percent), and keeps the highest dpi in range. isBw comes from
        /// the first qualifying image found while pageSizePx is still empty.
        /// </summary>
        private void ParseImageDpi(IPXC_Page page, PXC_Rect pageBox, IPXC_Content content, ref Int32 imageDpi, ref Size pageSizePx, ref Boolean isBw, Boolean actualDpi) {
            var items = content.Items;
            for (UInt32 itemIndex = 0; itemIndex < items.Count; itemIndex++) {
                var item = items[itemIndex];
                var type = item.Type;
                switch (type) {
                case PXC_CIType.CIT_XForm: {
                    var xForm = page.Document.GetXFormByHandle(item.XForm_Handle);
                    if (xForm != null)
                        ParseImageDpi(page, pageBox, xForm.GetContent(PXC_ContentAccessMode.CAccessMode_Readonly), ref imageDpi, ref pageSizePx, ref isBw, actualDpi);
                    break;
                }
                case PXC_CIType.CIT_Image:
                case PXC_CIType.CIT_InlineImage: {
                    var itemBox = this.ItemBox(page, item);
                    if (itemBox.left <= pageBox.left + 3 && itemBox.top >= pageBox.top - 3 && itemBox.right >= pageBox.right - 3 && itemBox.bottom <= pageBox.bottom + 3) {
                        Double pageRatio = (pageBox.top - pageBox.bottom) / (pageBox.right - pageBox.left);
                        Double imageRatio = (itemBox.top - itemBox.bottom) / (itemBox.right - itemBox.left);
                        if (imageRatio.IsWithin(pageRatio * 0.99F, pageRatio * 1.01F)) {
                            var itemImagePage = item.Image_CreateIXCPage(false, PXC_RenderingIntent.RI_Perceptual);
                            // Only the first qualifying image sets isBw, because pageSizePx is
                            // filled once a dpi is accepted.
                            if (pageSizePx == Size.Empty) {
                                var image = item.Image_Object;
                                isBw = 1 == image.BPC;
                            }
                            var factor = (Single)(page.Rotation % 180 == 0 ? itemImagePage.Width : itemImagePage.Height) * 72 / (itemBox.right - itemBox.left);
                            var currentImageDpi = (Int32)(factor + .5);
                            if (actualDpi || currentImageDpi.IsWithin(70, 600)) {
                                if (currentImageDpi > imageDpi) {
                                    // When this content list holds more than one image, the dpi is
                                    // raised to at least 300 and pageSizePx is computed at that
                                    // value: a 200 dpi background alongside another image gives
                                    // 300.
                                    if (this.MultipleImages(items))
                                        currentImageDpi = (Int32)(factor = Math.Max(300, currentImageDpi));
                                    imageDpi = currentImageDpi;
                                    var newHeight = (Int32)((pageBox.top - pageBox.bottom) / 72 * factor + .5);
                                    var newWidth = (Int32)((pageBox.right - pageBox.left) / 72 * factor + .5);
                                    pageSizePx = new Size(newWidth, newHeight);
                                }
                            }
                        }
                    }
                    break;
                }
                }
            }
        }

        /// <summary>
        /// Counts image and inline image items in this one content list only, not inside forms, and
        /// stops at the second one.
        /// </summary>
        private Boolean MultipleImages(IPXC_ContentItems items) {
            Int32 imageCount = 0;
            for (UInt32 itemIndex = 0; itemIndex < items.Count; itemIndex++) {
                var type = items[itemIndex].Type;
                if (PXC_CIType.CIT_Image == type || PXC_CIType.CIT_InlineImage == type)
                    if (++imageCount > 1)
                        return true;
            }
            return false;
        }

        /// <summary>
        /// False for an empty slot, or when the page has no lone text-free image and does contain
        /// text; true otherwise, including for a page with neither text nor an image.
        /// </summary>
        public Boolean IsImageBased(Int32 pageIndex) {
            var document = this.m_Documents[1];
            if (document == null)
                return false;

            var page = document.Pages[(UInt32)pageIndex];
            // Reduces the stored rotation modulo 360 in place; unlike in the renderers, this
            // change is not undone.
            page.Rotation %= 360;

            Size imageSizePx;
            Boolean blackWhite;
            // Non-zero only when the page holds exactly one image at any form depth and no text
            // item.
            var imageDpi = this.ImageNoTextDpi(page, out imageSizePx, out blackWhite);
            if(imageDpi==0) {
                Boolean hasText;
                this.ImageCoverOnTop(pageIndex, out hasText);
                if (hasText) return false;
            }


            return true;
        }
        /// <summary>
        /// Renders the page in slot 1 at the dpi of its lone image when the page has no text.
        /// Otherwise it renders at dpi, using the page dimensions, unless a page-covering image is
        /// on top. Returns null for an empty slot or when that covering image is found.
        /// </summary>
        public SdkBitmap ImageNoText(Int32 pageIndex, out Boolean isBw, Int32 dpi = 300) {
            isBw = false;
            var document = this.m_Documents[1];
            if (document == null)
                return null;

            Bitmap bitmap;
            IntPtr pimage = IntPtr.Zero;
            var page = document.Pages[(UInt32)pageIndex];
            var currPageRotation = page.Rotation;
            Int32 ImageDpi;
            try {
                page.Rotation %= 360;

                var pageBox = this.PageBox(page);
                Size pageSizePx;
                ImageDpi = this.ImageNoTextDpi(page, out pageSizePx, out isBw);
                if(ImageDpi == 0) {
                    Boolean hasTest;
                    // A page that is not a lone text-free image but does have a covering image
                    // gives null rather than a render.
                    if (this.ImageCoverOnTop(pageIndex, out hasTest)) return null;
                    Double width, height;
                    // The fallback size comes from GetDimension in points rather than from
                    // PageBox; at dpi 300, 612 by 792 points gives 2550 by 3300 pixels.
                    page.GetDimension(out width, out height);
                    ImageDpi = dpi;
                    pageSizePx = new Size((Int32)(width / 72 * ImageDpi), (Int32)(height / 72 * ImageDpi));
                }
                Int32 scanline = pageSizePx.Width * 4;
                pimage = Marshal.AllocHGlobal(scanline * pageSizePx.Height);
                tagRECT sourceRect;
                sourceRect.top = 0;
                sourceRect.left = 0;
                sourceRect.bottom = pageSizePx.Height;
                sourceRect.right = pageSizePx.Width;
                PXC_Rect destRect;
                destRect.top = sourceRect.top;
                destRect.left = sourceRect.left;
                destRect.bottom = sourceRect.bottom;
                destRect.right = sourceRect.right;
                var destMatrix = this.m_AuxInst.MathHelper.Matrix_RectToRect(ref pageBox, ref destRect);
                var pageMatrix = page.Matrix;
                destMatrix = this.m_AuxInst.MathHelper.Matrix_Multiply(ref pageMatrix, ref destMatrix);
                page.DrawToMemory(pimage, scanline, PXC_DrawFormat.kDrawFormat_BGRA, ref sourceRect, ref destMatrix);
                Counter.Create();

                bitmap = new Bitmap(pageSizePx.Width, pageSizePx.Height, scanline, PixelFormat.Format32bppArgb, pimage);
                bitmap.SetResolution(ImageDpi, ImageDpi);
            }
            finally {
                page.Rotation = currPageRotation;
            }
            // Returns the buffer along with the bitmap, as Image does.
            return new SdkBitmap(bitmap, pimage, isBw, ImageDpi);
        }

        /// <summary>
        /// Clears all outputs when the walk fails, so a page with text or a second image reports 0
        /// dpi.
        /// </summary>
        private Int32 ImageNoTextDpi(IPXC_Page page, out Size pageSizePx, out Boolean isBw) {
            Int32 imageDpi = 0;
            pageSizePx = Size.Empty;
            isBw = false;
            var pageBox = this.PageBox(page);

            var content = page.GetContent();
            if (!this.ParseImageNoTextDpi(page, pageBox, content, ref imageDpi, ref pageSizePx, ref isBw)) {
                imageDpi = 0;
                pageSizePx = Size.Empty;
                isBw = false;
            }
            return imageDpi;
        }

        /// <summary>
        /// Returns false at the first text item, or at an image once a dpi has already been stored;
        /// otherwise it records the dpi, pixel size and bit depth of the image it meets. No
        /// page-coverage, aspect-ratio or dpi-range test is made.
        /// </summary>
        private Boolean ParseImageNoTextDpi(IPXC_Page page,
                                            PXC_Rect pageBox,
                                            IPXC_Content content,
                                            ref Int32 imageDpi,
                                            ref Size pageSizePx,
                                            ref Boolean isBw) {
            var items = content.Items;
            for (UInt32 itemIndex = 0; itemIndex < items.Count; itemIndex++) {
                var item = items[itemIndex];
                var type = item.Type;
                switch (type) {
                case PXC_CIType.CIT_XForm: {
                    var xForm = page.Document.GetXFormByHandle(item.XForm_Handle);
                    if (xForm != null) {
                        var pageTextoptions = this.m_PdfCore.CreateGetPageTextOptions(2);
                        pageTextoptions.SpacingMode = PXC_TextSpacingMode.TSPM_Single;
                        if (!this.ParseImageNoTextDpi(page, pageBox, xForm.GetContent(PXC_ContentAccessMode.CAccessMode_Readonly), ref imageDpi, ref pageSizePx, ref isBw))
                            return false;
                    }
                    break;
                }
                case PXC_CIType.CIT_Image:
                case PXC_CIType.CIT_InlineImage: {
                    if (imageDpi != 0)
                        return false;

                    var itemBox = this.ItemBox(page, item);

                    var itemImagePage = item.Image_CreateIXCPage(false, PXC_RenderingIntent.RI_Perceptual);
                    var factor = (Single)(page.Rotation % 180 == 0 ? itemImagePage.Width : itemImagePage.Height) * 72 / (itemBox.right - itemBox.left);
                    // Same factor as OnlyOneImageDpi: 2480 pixels across 595 points gives 300 dpi.
                    imageDpi = (Int32)(factor + .5);

                    var newHeight = (Int32)((pageBox.top - pageBox.bottom) / 72 * factor + .5);
                    var newWidth = (Int32)((pageBox.right - pageBox.left) / 72 * factor + .5);
                    pageSizePx = new Size(newWidth, newHeight);

                    var image = item.Image_Object;
                    isBw = 1 == image.BPC;
                    break;
                }
                case PXC_CIType.CIT_Text: {
                    // Any text item anywhere in the tree ends the walk with false.
                    return false;
                }
                }
            }
            return true;
        }

        /// <summary>
        /// Reads a dictionary entry that may be a single name or an array of names: a Count of 0 is
        /// read as one name, otherwise each element's name is collected in order.
        /// </summary>
        private List<String> ReadDicoNames(IPXS_PDFVariant dico, String key) {
            var arrayName = dico.Dict_Get(key);
            if (arrayName.Count == 0)
                return new List<String> { arrayName.GetName() };
            List<String> names = new List<String>();
            for (UInt32 i = 0; i < arrayName.Count; i++)
                names.Add(arrayName[i].GetName());
            return names;
        }

        /// <summary>
        /// Renders the page in slot 1 at dpi, within MaxPageSizePx, and reads barcodes from either
        /// the whole image or the selected part. Results from a part are moved back into page
        /// points so they line up with the full page.
        /// </summary>
        public Block Barcodes(Int32 pageIndex,
                              Int32 dpi,
                              SoftekSettings readerSettings,
                              String tempDirectory,
                              BarcodeInformation barcodeInformation,
                              ImageSelection imageSelection) {
            using (var scanBitmap = this.Image(pageIndex, dpi, true))
            {
                // Converts the selection to pixels using the rendered size, with the horizontal
                // resolution as dpi.
                var selectionPx = imageSelection.ImageSelectionPx(scanBitmap.Bitmap.Size, (Int32)scanBitmap.Bitmap.HorizontalResolution);
                // A selection equal to the whole image skips cutting a snippet.
                if (selectionPx.Equals(new Rectangle(Point.Empty, scanBitmap.SizePx)))
                    return Softek.Barcodes(scanBitmap.Bitmap, readerSettings, tempDirectory, pageIndex, barcodeInformation);
                using (var snippetBitmap = new SdkBitmap(scanBitmap.Bitmap.Snippet(selectionPx), false))
                {
                    var block = Softek.Barcodes(snippetBitmap.Bitmap, readerSettings, tempDirectory, pageIndex, barcodeInformation);
                    // Pixels per point; at 300 dpi, a selection starting 600 pixels right and 300
                    // pixels down shifts the results by 144 and 72 points. Negative origins count
                    // as 0.
                    Double fix = scanBitmap.Dpi / 72F;
                    block.Offset(new PointF((Single)(Math.Max(0, selectionPx.Left) / fix), (Single)(Math.Max(0, selectionPx.Top) / fix)));
                    return block;
                }
            }
        }

        /// <summary>
        /// Builds only the black-and-white preview for markInformation, using the same cached page
        /// JPEG and settings check as Mark.
        /// </summary>
        public void MarkInformation(Int32 pageIndex, Int32 dpi, string tempJpgFileName, ExtractMarkSettings extractMarkSettings, MarkInformation markInformation) {
            // A settings file beside the JPEG records which page and dpi the JPEG shows.
            var settingsFileName = Path.ChangeExtension(tempJpgFileName, ".CBMSMarkImageSettings");
            var settingsLines = new[] {
                            "1", // Pdf version - To be able to handle changes in the code much later
                            this.m_FileNames[1],
                            Convert.ToString(pageIndex),
                            Convert.ToString((Int32)dpi)
                        };
            // The cached JPEG is reused only when both files exist and the settings lines match
            // exactly: format marker, slot 1 file name, page index and dpi. Any difference renders
            // the page again.
            var reuseBitmap = File.Exists(tempJpgFileName) && File.Exists(settingsFileName) && File.ReadAllLines(settingsFileName).SequenceEqual(settingsLines);

            using (var scanBitmap = reuseBitmap
                                        ? new SdkBitmap((Bitmap)System.Drawing.Image.FromFile(tempJpgFileName), false)
                                        : this.Image(pageIndex, dpi, true))
            {
                // The old settings file is deleted before the JPEG is overwritten and written
                // again only after the save, so an interrupted save leaves no matching settings
                // file.
                if (!reuseBitmap) {
                    Utilities.DeleteFile(settingsFileName);
                    scanBitmap.Bitmap.SaveAsJpg(tempJpgFileName, 70);
                    File.WriteAllLines(settingsFileName, settingsLines);
                }
                if (markInformation != null) {
                    Counter.Create();
                    var viewImage = new Bitmap(scanBitmap.Bitmap); // It disappears because... ???
                    viewImage.SetResolution(scanBitmap.Bitmap.HorizontalResolution, scanBitmap.Bitmap.VerticalResolution);
                    var viewTiff = Tiff.FromImage(viewImage);

                    // Converted to 1 bit per pixel with threshold 255 - Brightness (a Brightness
                    // of 55 passes 200) and the selected colour dropout, then thickened by the
                    // horizontal and vertical settings.
                    viewTiff.Bitmap = viewTiff.Bitmap.ToPixelFormat(PixelFormat.Format1bppIndexed, 255 - extractMarkSettings.Brightness, (BitmapExt.ColorDropOut)extractMarkSettings.DropOut);
                    viewTiff.Bitmap = viewTiff.Bitmap.Thicken(extractMarkSettings.ThickeningHorizontal, extractMarkSettings.ThickeningVertical);
                    markInformation.BwImage = viewTiff.Bitmap;
                }
            }
        }

        /// <summary>
        /// Decides which marks on the page in slot 1 are filled by counting black pixels in each
        /// mark's area of a thresholded, thickened snippet. BlackLevelMode chooses an absolute
        /// count (0), a percentage of the area (1) or the percentage above the least black mark
        /// (2). MultipleMarks keeps the least black (1), the most black (3) or every passing mark.
        /// With markInformation set, every mark is returned with its percentage as confidence
        /// instead.
        /// </summary>
        public Block Mark(Int32 pageIndex, Int32 dpi, string tempJpgFileName, ExtractMarkSettings extractMarkSettings, MarkInformation markInformation) {
            var settingsFileName = Path.ChangeExtension(tempJpgFileName, ".CBMSMarkImageSettings");
            var settingsLines = new[] {
                            "1", // Pdf version - To be able to handle changes in the code much later
                            this.m_FileNames[1],
                            Convert.ToString(pageIndex),
                            Convert.ToString((Int32)dpi)
                        };
            var reuseBitmap = File.Exists(tempJpgFileName) && File.Exists(settingsFileName) && File.ReadAllLines(settingsFileName).SequenceEqual(settingsLines);

            using (var scanBitmap = reuseBitmap
                                        ? new SdkBitmap((Bitmap)System.Drawing.Image.FromFile(tempJpgFileName), false)
                                        : this.Image(pageIndex, dpi, true))
            {
                if (!reuseBitmap) {
                    Utilities.DeleteFile(settingsFileName);
                    scanBitmap.Bitmap.SaveAsJpg(tempJpgFileName, 70);
                    File.WriteAllLines(settingsFileName, settingsLines);
                }
                var markCount = extractMarkSettings.Marks.Length;
                if (markInformation != null) {
                    Counter.Create();
                    var viewImage = new Bitmap(scanBitmap.Bitmap); // It disappears because... ???
                    viewImage.SetResolution(scanBitmap.Bitmap.HorizontalResolution, scanBitmap.Bitmap.VerticalResolution);
                    var viewTiff = Tiff.FromImage(viewImage);

                    viewTiff.Bitmap = viewTiff.Bitmap.ToPixelFormat(PixelFormat.Format1bppIndexed, 255 - extractMarkSettings.Brightness, (BitmapExt.ColorDropOut)extractMarkSettings.DropOut);
                    viewTiff.Bitmap = viewTiff.Bitmap.Thicken(extractMarkSettings.ThickeningHorizontal, extractMarkSettings.ThickeningVertical);
                    markInformation.BwImage = viewTiff.Bitmap;

                    // Arrays sized to the mark count, filled one mark at a time in the loop below.
                    markInformation.Text = new String[markCount];
                    markInformation.BlackCounts = new Decimal[markCount];
                    markInformation.BlackPercentages = new Single[markCount];
                }

                Counter.Create();
                // A one-pixel placeholder that carries the resolution; its Bitmap is replaced by
                // each snippet, and the last one is released in finally.
                Bitmap memoryImage = new Bitmap(1, 1, scanBitmap.Bitmap.PixelFormat);
                memoryImage.SetResolution(scanBitmap.Bitmap.HorizontalResolution, scanBitmap.Bitmap.VerticalResolution);
                var memoryTiff = Tiff.FromImage(memoryImage);
                try {
                    var markStrings = new String[markCount];
                    var blackCounts = new Int32[markCount];
                    var blackPercentages = new Single[markCount];
                    // Starts at the largest decimal value, so the first count always becomes the
                    // minimum.
                    var minBlackCount = new Decimal(-1, -1, -1, false, 0);
                    for (var i = 0; i < extractMarkSettings.Marks.Length; i++) {
                        var mark = extractMarkSettings.Marks[i];
                        // Each mark's selection is converted to pixels on the rendered page at its
                        // dpi.
                        var selectionPx = mark.ImageSelection.ImageSelectionPx(scanBitmap.SizePx, (Int32)scanBitmap.Dpi);
                        // The snippet is cut and thresholded in one call, with the same brightness
                        // and dropout as the preview.
                        memoryTiff.Bitmap = scanBitmap.Bitmap.Snippet(selectionPx, true, 255 - extractMarkSettings.Brightness, (BitmapExt.ColorDropOut)extractMarkSettings.DropOut);
                        memoryTiff.Bitmap = memoryTiff.Bitmap.Thicken(extractMarkSettings.ThickeningHorizontal, extractMarkSettings.ThickeningVertical);
                        var snippetImage = memoryTiff.Bitmap;

                        var pixels = snippetImage.Width * snippetImage.Height;
                        var blackPixels = snippetImage.BlackPixelCount();
                        // Percentage of snippet pixels that are black: 400 black out of 40 by 40 =
                        // 1600 pixels is 25.
                        var blackPercentage = blackPixels / (pixels / 100f);

                        if (markInformation != null) {
                            markInformation.Text[i] = mark.Value;
                            markInformation.BlackCounts[i] = blackPixels;
                            markInformation.BlackPercentages[i] = blackPercentage;
                        }
                        markStrings[i] = mark.Value;
                        blackCounts[i] = blackPixels;
                        blackPercentages[i] = blackPercentage;

                        // Only mode 2 needs the minimum; a mark with 0 black pixels makes the
                        // minimum 0.
                        if (2 == extractMarkSettings.BlackLevelMode)
                            minBlackCount = Math.Min(minBlackCount, blackPixels);
                    }

                    if (2 == extractMarkSettings.BlackLevelMode) {
                        // A minimum of 0 is raised to 1 so that the division below is defined.
                        minBlackCount = Math.Max(Decimal.One, minBlackCount);
                        // Mode 2 replaces each percentage with how far the count exceeds the
                        // minimum, in percent: counts 400, 500 and 1000 give 0, 25 and 150. A
                        // count of 0 stays at 0.
                        for(var i=0;i<blackPercentages.Length;i++)
                            blackPercentages[i] = blackCounts[i]==0?0: ((Single)((Decimal)blackCounts[i]/minBlackCount) - 1) * 100;
                    }

                    var block = new Block();
                    // leastBlack and mostBlack hold either a count or a percentage, depending on
                    // BlackLevelMode.
                    var leastBlack = Single.MaxValue;
                    var mostBlack = 0F;
                    // leastBlackRectF gathers the areas of marks that fail the threshold;
                    // toEditRectF gathers those of the kept marks.
                    var leastBlackRectF = new RectangleF();
                    var toEditRectF = new RectangleF();
                    for (var i = 0; i < extractMarkSettings.Marks.Length; i++) {
                        var mark = extractMarkSettings.Marks[i];
                        // Mark rectangle in points, derived from the page size in centimetres.
                        var markRectF = mark.ImageSelection.ImageSelectionPt(scanBitmap.SizeCm.CmToPt());
                        var blackCount = blackCounts[i];
                        var blackPercentage = blackPercentages[i];

                        if (markInformation != null) {
                            // Preview mode: every mark becomes a line with its rounded percentage
                            // as confidence, and the threshold and selection rules are skipped.
                            block.AddLine(new Line(mark.Value, new TextSourceInfo { PageIndex = pageIndex, RectanglePt = markRectF, ReadTextType = TextSourceInfo.TextType.Mark, Confidence = (Int32)(blackPercentage + .5) }));
                            continue;
                        }

                        // Threshold by mode: a count of at least BlackLevelCount, a percentage of
                        // at least BlackLevelPercentage, or a mode-2 percentage between the
                        // minimum and maximum difference settings.
                        if (extractMarkSettings.BlackLevelMode == 0 && blackCount >= extractMarkSettings.BlackLevelCount ||
                            1 == extractMarkSettings.BlackLevelMode && blackPercentage >= extractMarkSettings.BlackLevelPercentage ||
                            2 == extractMarkSettings.BlackLevelMode && blackPercentage >= extractMarkSettings.BlackLevelMinDifferencePercentage && blackPercentage <= extractMarkSettings.BlackLevelMaxDifferencePercentage) {
                            // MultipleMarks 1 keeps only the passing mark with the fewest black
                            // pixels; each better mark replaces the block, so one line remains.
                            if (1 == extractMarkSettings.MultipleMarks) {
                                // Keep only marks with least number of black pixels
                                Boolean store = false;
                                if (extractMarkSettings.BlackLevelMode == 0 && blackCount < leastBlack) {
                                    leastBlack = blackCount;
                                    store = true;
                                }
                                else if (extractMarkSettings.BlackLevelMode != 0 && blackPercentage < leastBlack) {
                                    leastBlack = blackPercentage;
                                    store = true;
                                }

                                if (store) {
                                    block = new Block();
                                    toEditRectF = new RectangleF();
                                    block.AddLine(new Line(mark.Value, new TextSourceInfo { PageIndex = pageIndex, RectanglePt = markRectF, ReadTextType = TextSourceInfo.TextType.Mark, Confidence = (Int32)(blackPercentage + .5) }));
                                    toEditRectF = 0 == toEditRectF.Width ? markRectF : RectangleF.Union(toEditRectF, markRectF);
                                }
                            }
                            else if (3 == extractMarkSettings.MultipleMarks) {
                                // Keep only marks with most number of black pixels
                                Boolean store = false;
                                // MultipleMarks 3 mirrors the rule above and keeps the passing
                                // mark with the most black pixels.
                                if (extractMarkSettings.BlackLevelMode == 0 && blackCount > mostBlack) {
                                    mostBlack = blackCount;
                                    store = true;
                                }
                                else if (extractMarkSettings.BlackLevelMode != 0 && blackPercentage > mostBlack) {
                                    mostBlack = blackPercentage;
                                    store = true;
                                }

                                if (store) {
                                    block = new Block();
                                    toEditRectF = new RectangleF();
                                    block.AddLine(new Line(mark.Value, new TextSourceInfo { PageIndex = pageIndex, RectanglePt = markRectF, ReadTextType = TextSourceInfo.TextType.Mark, Confidence = (Int32)(blackPercentage + .5) }));
                                    toEditRectF = 0 == toEditRectF.Width ? markRectF : RectangleF.Union(toEditRectF, markRectF);
                                }
                            }
                            else {
                                // Any other MultipleMarks value keeps every passing mark and
                                // widens toEditRectF to cover all of them.
                                block.AddLine(new Line(mark.Value, new TextSourceInfo { PageIndex = pageIndex, RectanglePt = markRectF, ReadTextType = TextSourceInfo.TextType.Mark, Confidence = (Int32)(blackPercentage + .5) }));
                                toEditRectF = 0 == toEditRectF.Width ? markRectF : RectangleF.Union(toEditRectF, markRectF);
                            }
                        }
                        else {
                            // Failing marks widen leastBlackRectF, the area returned with the
                            // default value when no mark passes.
                            leastBlackRectF = 0 == leastBlackRectF.Width ? markRectF : RectangleF.Union(leastBlackRectF, markRectF);
                        }
                    }

                    // Outside preview mode, the result is the default value unless exactly one
                    // mark passed, or MultipleMarks is 2 and at least one passed. The default
                    // covers the failing marks when none passed and the passing ones otherwise, so
                    // two passing marks under MultipleMarks 0 give the default over both.
                    return
                        markInformation == null && 1 != block.LineCount &&
                        !(2 == extractMarkSettings.MultipleMarks && 0 < block.LineCount)
                            ? new Block(extractMarkSettings.MarkDefaultValue, new TextSourceInfo {
                                PageIndex = pageIndex,
                                RectanglePt = block.LineCount == 0 ? leastBlackRectF : toEditRectF,
                                ReadTextType = TextSourceInfo.TextType.Mark
                            })
                            : block;
                }
                finally {
                    memoryTiff.DisposeBitmap();
                }
            }
        }

        #region Determine the Type

        // ReSharper disable once InconsistentNaming

        public PdfType Type {
            // Classifies slot 1 only: Error when there is no document or no pages, AcroForm or Xfa
            // from the form type, and otherwise a type based on the first page's content.
            get {
                var document = this.m_Documents[1];
                if (document == null || document.Pages.Count < 1)
                    return PdfType.Error;

                switch (document.AcroForm.Type) {
                case PXC_PDFFormType.PDFForm_AcroForm:
                    return PdfType.AcroForm;
                case PXC_PDFFormType.PDFForm_XFA_Full:
                case PXC_PDFFormType.PDFForm_XFA_Foreground:
                    return PdfType.Xfa;
                }

                var page = document.Pages[0];
                var content = page.GetContent();
                var pageBox = this.PageBox(page);
                Boolean hasText = false;
                // Unlike ImageCoverOnTop there is no single-image shortcut, so a lone image that
                // does not cover the page gives Text.
                if (!this.ParseImageCoverOnTop(page, pageBox, content, ref hasText))
                    return PdfType.Text;

                // A covering image with any text item gives ImageWithText; without a text item it
                // gives Image.
                return
                    hasText
                        ? PdfType.ImageWithText
                        : PdfType.Image;
            }
        }
        #endregion

        #region Extract Text

        /// <summary>
        /// Chooses between the text layer and OCR for the page in slot 1. A page covered by an
        /// image tries the text layer first only when UseTextLayer is set. Other pages use the text
        /// layer and go on to OCR only when that text is empty or OcrTextPdf is set, and the page
        /// has something drawn. TextLayerOnly stops before OCR with an empty result.
        /// </summary>
        public OcrText Text(Int32 pageIndex,
                            String tempTifFileName,
                            Int32 dpi,
                            ExtractTextSettings extractTextSettings,
                            ImageSelection imageSelection,
                            OcrInformation ocrInformation,
                            Boolean rawExtract,
                            Int32 jpegQuality) {
            if (this.ImageCoverOnTop(pageIndex)) {
                if (extractTextSettings.UseTextLayer) {
                    var ocrText = this.TextLayerText(pageIndex, new TextLayerExtractSettings(extractTextSettings), imageSelection, rawExtract);
                    if (ocrText.Text.LineCount != 0)
                        return ocrText;
                }
            }
            else {
                var ocrText = this.TextLayerText(pageIndex, new TextLayerExtractSettings(extractTextSettings), imageSelection, rawExtract);
                if (ocrText.Text.LineCount != 0 && !extractTextSettings.OcrTextPdf)
                    return ocrText;
                // With no images or paths there is nothing for OCR to read, so the text layer
                // result is returned even when it is empty.
                if (!this.HasImageOrPath(pageIndex))
                    return ocrText;
            }

            if (extractTextSettings.TextLayerOnly)
                return new OcrText();

            // Renders, thresholds and OCRs the selected area.
            return this.OcrText(pageIndex, dpi, tempTifFileName, extractTextSettings, imageSelection, ocrInformation, rawExtract, jpegQuality);
        }

        /// <summary>
        /// Marks ocrInformation as OCR and optionally fills its preview. It then cuts the selection
        /// from the rendered page, thresholds and thickens it, saves it as a TIFF at
        /// tempTifFileName and runs OCR on that file. Word positions come back relative to the
        /// snippet and are shifted into page points.
        /// </summary>
        private OcrText OcrText(Int32 pageIndex,
                                Int32 dpi,
                                String tempTifFileName,
                                ExtractTextSettings extractTextSettings,
                                ImageSelection imageSelection,
                                OcrInformation ocrInformation,
                                Boolean rawExtract,
                                Int32 jpegQuality) {
            if (ocrInformation != null)
                ocrInformation.Ocr = true;

            using (var scanBitmap = this.Image(pageIndex, dpi, true))
            {
                if (ocrInformation != null) {
                    Counter.Create();
                    var viewImage = new Bitmap(scanBitmap.Bitmap); // It disappears because... ???
                    viewImage.SetResolution(scanBitmap.Bitmap.HorizontalResolution, scanBitmap.Bitmap.VerticalResolution);
                    var viewTiff = Tiff.FromImage(viewImage);

                    viewTiff.Bitmap = viewTiff.Bitmap.ToPixelFormat(PixelFormat.Format1bppIndexed, 255 - extractTextSettings.Brightness, (BitmapExt.ColorDropOut)extractTextSettings.DropOut);
                    viewTiff.Bitmap = viewTiff.Bitmap.Thicken(extractTextSettings.ThickeningHorizontal, extractTextSettings.ThickeningVertical);
                    ocrInformation.BwImage = viewTiff.Bitmap;
                }
                Counter.Create();
                Bitmap memoryImage = new Bitmap(1, 1, scanBitmap.Bitmap.PixelFormat);
                memoryImage.SetResolution(scanBitmap.Bitmap.HorizontalResolution, scanBitmap.Bitmap.VerticalResolution);
                var memoryTiff = Tiff.FromImage(memoryImage);
                try {
                    // Selection in pixels of the rendered page, with its horizontal resolution as
                    // dpi.
                    var selectionPx = imageSelection.ImageSelectionPx(scanBitmap.Bitmap.Size, (Int32)scanBitmap.Bitmap.HorizontalResolution);
                    memoryTiff.Bitmap = scanBitmap.Bitmap.Snippet(selectionPx, true, 255 - extractTextSettings.Brightness, (BitmapExt.ColorDropOut)extractTextSettings.DropOut);
                    memoryTiff.Bitmap = memoryTiff.Bitmap.Thicken(extractTextSettings.ThickeningHorizontal, extractTextSettings.ThickeningVertical);
                    // Writes the file that OCR reads; jpegQuality is passed to the save.
                    memoryTiff.Save(tempTifFileName, jpegQuality);

                    var ocrText = Ocr.PageText(tempTifFileName, pageIndex, memoryTiff.Dpi, memoryTiff.Bitmap.Size, extractTextSettings, ocrInformation, rawExtract);
                    // Same pixel-to-point shift as in Barcodes: at 300 dpi, a left edge at 150
                    // pixels moves the text 36 points to the right.
                    Double fix = memoryTiff.Dpi / 72F;
                    ocrText.Text.Offset(new PointF((Single)(Math.Max(0, selectionPx.Left) / fix), (Single)(Math.Max(0, selectionPx.Top) / fix)));
                    return ocrText;
                }
                finally {
                    memoryTiff.DisposeBitmap();
                }
            }
        }



        /// <summary>
        /// Same decision path as Text, with the final step done by Paddle.PageText instead of Ocr.
        /// </summary>
        public OcrText PaddleText(Int32 pageIndex,
                                  String tempTifFileName,
                                  Int32 dpi,
                                  ExtractPaddleTextSettings extractTextSettings,
                                  ImageSelection imageSelection,
                                  PaddleInformation PaddleInformation,
                                  Boolean rawExtract,
                                  Int32 jpegQuality) {



            if (this.ImageCoverOnTop(pageIndex)) {
                if (extractTextSettings.UseTextLayer) {
                    var ocrText = this.TextLayerText(pageIndex, new TextLayerExtractSettings(extractTextSettings), imageSelection, rawExtract);
                    if (ocrText.Text.LineCount != 0)
                        return ocrText;
                }
            }
            else {
                var ocrText = this.TextLayerText(pageIndex, new TextLayerExtractSettings(extractTextSettings), imageSelection, rawExtract);
                if (ocrText.Text.LineCount != 0 && !extractTextSettings.OcrTextPdf)
                    return ocrText;
                if (!this.HasImageOrPath(pageIndex))
                    return ocrText;
            }

            if (extractTextSettings.TextLayerOnly)
                return new OcrText();

            return this.PaddleText(pageIndex, dpi, tempTifFileName, extractTextSettings, imageSelection, PaddleInformation, rawExtract, jpegQuality);

        }
        /// <summary>
        /// Like OcrText, but with no preview image and no thresholding: the colour snippet is saved
        /// and passed to Paddle.PageText.
        /// </summary>
        private OcrText PaddleText(Int32 pageIndex,
                                   Int32 dpi,
                                   String tempTifFileName,
                                   ExtractPaddleTextSettings extractTextSettings,
                                   ImageSelection imageSelection,
                                   PaddleInformation PaddleInformation,
                                   Boolean rawExtract,
                                   Int32 jpegQuality) {
            if (PaddleInformation != null)
                PaddleInformation.Ocr = true;

            using (var scanBitmap = this.Image(pageIndex, dpi, true))
            {
                Counter.Create();
                Bitmap memoryImage = new Bitmap(1, 1, scanBitmap.Bitmap.PixelFormat);
                memoryImage.SetResolution(scanBitmap.Bitmap.HorizontalResolution, scanBitmap.Bitmap.VerticalResolution);
                var memoryTiff = Tiff.FromImage(memoryImage);
                try {
                    var selectionPx = imageSelection.ImageSelectionPx(scanBitmap.Bitmap.Size, (Int32)scanBitmap.Bitmap.HorizontalResolution);
                    // Unlike in OcrText, the snippet keeps its colour; no threshold or thickening
                    // is applied.
                    memoryTiff.Bitmap = scanBitmap.Bitmap.Snippet(selectionPx);
                    memoryTiff.Save(tempTifFileName, jpegQuality);

                    var ocrText = Paddle.PageText(tempTifFileName, pageIndex, memoryTiff.Dpi, memoryTiff.Bitmap.Size, extractTextSettings, PaddleInformation, rawExtract);
                    Double fix = memoryTiff.Dpi / 72F;
                    ocrText.Text.Offset(new PointF((Single)(Math.Max(0, selectionPx.Left) / fix), (Single)(Math.Max(0, selectionPx.Top) / fix)));
                    return ocrText;
                }
                finally {
                    memoryTiff.DisposeBitmap();
                }
            }
        }


        /// <summary>
        /// Reads the text layer of the page in slot 1 character by character, keeps characters
        /// inside the selection, and builds word groups that split at line changes and large gaps;
        /// filled form fields are added too. Coordinates become points from the page box's top-left
        /// corner, and Block then arranges the groups into lines.
        /// </summary>
        public OcrText TextLayerText(Int32 pageIndex, TextLayerExtractSettings extractTextSettings, ImageSelection imageSelection, Boolean rawExtract = false) {
            var document = this.m_Documents[1];
            if (document == null) return new OcrText();

            var page = document.Pages[(UInt32)pageIndex];
            // The rotation is read once; character rectangles go through the page matrix only when
            // it is non-zero.
            var currRotCriterion = page.Rotation;
            IPXC_GetPageTextOptions pageTextoptions = m_PdfCore.CreateGetPageTextOptions(2);
            pageTextoptions.SpacingMode = PXC_TextSpacingMode.TSPM_Single;
            IPXC_PageText pdfText = page.GetText(pageTextoptions);
            // Gap sizes are fractions of the letter size. Raw mode uses 0.15 for a space and 0.01
            // for a tab, so nearly any gap splits a group; with TextSpaceLength 30 and TabLength
            // 150, a 10-point letter breaks on 3 points for a space and 15 for a tab.
            var spaceFactor = rawExtract
                                  ? .15F
                                  : extractTextSettings.TextSpaceLength / 100F;
            var tabFactor = rawExtract
                                ? .01F
                                : extractTextSettings.TabLength / 100F;

            Double pdfWidth, pdfHeight;
            page.GetDimension(out pdfWidth, out pdfHeight);
            // Selection in PDF points measured from the page's lower-left corner, before the page
            // box offset is added.
            PXC_Rect selectionPdf = SelectionRectPt(imageSelection, pdfWidth, pdfHeight);

            var hasRightToLeft = false;

            var pageBox = this.PageBox(page);
            // Moves the selection into page box coordinates so it can be compared with the
            // character rectangles.
            selectionPdf.top += pageBox.bottom;
            selectionPdf.left += pageBox.left;
            selectionPdf.bottom += pageBox.bottom;
            selectionPdf.right += pageBox.left;

            StringBuilder textLine = new StringBuilder();
            PXC_Rect textLineRect = new PXC_Rect();
            var orientation = Controls.Orientation.LeftToRight;
            var size = 0F;
            List<Single> letterSizes = new List<Single>();
            PXC_Rect lastCharRect = new PXC_Rect();
            // Form field values inside the selection start the result, ahead of the text layer
            // groups.
            var result = this.TextLayerFields(pageIndex, selectionPdf);

            var setSpace = false;
            var setTab = false;
            UInt32 lastLineIndex = UInt32.MaxValue;

            var lastChar = '\0';
            PXC_Rect lastRect = new PXC_Rect();
            for (UInt32 i = 0; i < pdfText.CharCount; i++) {
                var rect = pdfText.get_CharRect(i);
                // On rotated pages, character rectangles are mapped through the page matrix, as
                // PageBox maps the page box.
                if (currRotCriterion != 0) {
                    var pageMatrix = page.Matrix;
                    this.m_AuxInst.MathHelper.Rect_Transform(ref pageMatrix, ref rect);
                }
                if (selectionPdf.IntersectsWith(rect)) {
                    var ch = (Char)pdfText[i];
                    // The same character drawn again with the same top, bottom and width, and less
                    // than 0.33 point further along, is dropped, so overprinted glyphs count once.
                    if (ch == lastChar && lastRect.top == rect.top && lastRect.bottom == rect.bottom && 0.33 > Math.Abs(lastRect.left - rect.left) && lastRect.right - lastRect.left == rect.right - rect.left)
                        continue;
                    lastChar = ch;
                    lastRect = rect;
                    // Control characters below space are skipped, although they still update
                    // lastChar and lastRect above.
                    if (' ' > ch)
                        continue;
                    // Spaces only set a pending space, and only once the group has text, so
                    // leading spaces disappear and runs of spaces collapse into one.
                    if (' ' == ch || 160 == ch) { // space (160 is NonBreakingSpace)
                       if (textLine.Length != 0)
                            setSpace = true;
                        continue;
                    }
                    // The engine's line index; a change of index starts a new word group.
                    var lineIndex = pdfText.get_CharLineIndex(i);
                    if (textLine.Length != 0) {
                        if (lastLineIndex != lineIndex) {
                            setTab = true;
                        }
                        else {
                            // The direction is set from the second character relative to the
                            // first: further left is right-to-left, higher is bottom-to-top,
                            // further right is left-to-right, and anything else is top-to-bottom.
                            if (textLine.Length == 1)
                                orientation = textLineRect.left > rect.left
                                                  ? Controls.Orientation.RightToLeft
                                                  : textLineRect.top < rect.top
                                                        ? Controls.Orientation.BottomToTop
                                                        : textLineRect.right < rect.right
                                                              ? Controls.Orientation.LeftToRight
                                                              : Controls.Orientation.TopToBottom;
                            if (Controls.Orientation.RightToLeft == orientation)
                                hasRightToLeft = true;

                            var letterSize = pdfText.get_CharSize(i);
                            // Gap measured along the reading direction from the previous
                            // character's edge; it is negative when the characters overlap.
                            var distance = orientation == Controls.Orientation.LeftToRight
                                               ? rect.left - lastCharRect.right
                                               : orientation == Controls.Orientation.BottomToTop
                                                     ? rect.bottom - lastCharRect.top
                                                     : orientation == Controls.Orientation.RightToLeft
                                                           ? lastCharRect.left - rect.right
                                                           : lastCharRect.bottom - rect.top; // default: Controls.Orientation.TopToBottom

                            // The tab test comes first, so when tabFactor is below spaceFactor, as
                            // in raw mode, a space is never chosen.
                            if (tabFactor * letterSize < distance)
                                setTab = true;
                            else if (spaceFactor * letterSize < distance)
                                setSpace = true;
                        }
                    }
                    // A pending tab flushes the current group with coordinates flipped to
                    // top-down: left and right are measured from pageBox.left, top and bottom as
                    // pageBox.top minus their y values. Any pending space is dropped.
                    if (setTab && textLine.Length != 0) {
                        result.Add(new WordGroup(textLine.ToString().Trim(), pageIndex, textLineRect.left - pageBox.left, pageBox.top - textLineRect.top, textLineRect.right - pageBox.left, pageBox.top - textLineRect.bottom, orientation, size, TextSourceInfo.TextType.PdfText, 100));
                        textLine.Clear();
                        letterSizes = new List<Single>();
                        setSpace = false;
                    }
                    setTab = false;
                    // The group rectangle grows to hold each character; the group's first
                    // character sets the rectangle and the group's size.
                    if (textLine.Length != 0) {
                        if (textLineRect.left > rect.left)
                            textLineRect.left = rect.left;
                        if (textLineRect.top < rect.top)
                            textLineRect.top = rect.top;
                        if (textLineRect.right < rect.right)
                            textLineRect.right = rect.right;
                        if (textLineRect.bottom > rect.bottom)
                            textLineRect.bottom = rect.bottom;
                    }
                    else {
                        size = pdfText.get_CharSize(i);
                        textLineRect = rect;
                    }
                    // The pending space is placed before the next kept character, never at the end
                    // of a group.
                    if (setSpace) {
                        textLine.Append(' ');
                        setSpace = false;
                    }
                    textLine.Append(ch);
                    lastCharRect = rect;
                    letterSizes.Add(pdfText.get_CharSize(i));

                    lastLineIndex = lineIndex;
                }
            }
            // Flushes the last group.
            if (0 < textLine.Length)
                result.Add(new WordGroup(textLine.ToString().Trim(), pageIndex, textLineRect.left - pageBox.left, pageBox.top - textLineRect.top, textLineRect.right - pageBox.left, pageBox.top - textLineRect.bottom, orientation, size, TextSourceInfo.TextType.PdfText, 100));

            var ocrText = new OcrText();
            // When hasRightToLeft is true, Block puts every group through a single right-to-left
            // pass.
            ocrText.Text = Block(result, hasRightToLeft, extractTextSettings, rawExtract);
            ocrText.TextLayerPageIndexes = new[] { pageIndex };
            return ocrText;
        }

        /// <summary>
        /// The page box mapped through the page matrix, so it is in the same space as ItemBox
        /// results and the rendering matrices.
        /// </summary>
        private PXC_Rect PageBox(IPXC_Page page) {
            var pageBox = page.get_Box(PXC_BoxType.PBox_PageBox);
            var pageMatrix = page.Matrix;
            this.m_AuxInst.MathHelper.Rect_Transform(ref pageMatrix, ref pageBox);
            return pageBox;
        }

        /// <summary>
        /// The item's bounding box mapped through the same page matrix, so it can be compared with
        /// PageBox.
        /// </summary>
        private PXC_Rect ItemBox(IPXC_Page page, IPXC_ContentItem item) {
            var itemBox = item.BBox;
            var pageMatrix = page.Matrix;
            this.m_AuxInst.MathHelper.Rect_Transform(ref pageMatrix, ref itemBox);
            return itemBox;
        }

        /// <summary>
        /// The selection as a RectangleF with a top-left origin, where y is the height minus the
        /// PDF top; on an 842-point page, a top of 757 gives a y of 85.
        /// </summary>
        public static RectangleF SelectionRectanglePt(ImageSelection imageSelection, SizeF pageSizePt) {
            var selectionPdf = SelectionRectPt(imageSelection, pageSizePt.Width, pageSizePt.Height);
            return new RectangleF(
                Convert.ToSingle(selectionPdf.left),
                Convert.ToSingle(pageSizePt.Height - selectionPdf.top),
                Convert.ToSingle(selectionPdf.right - selectionPdf.left),
                Convert.ToSingle(selectionPdf.top - selectionPdf.bottom)
            );
        }

        /// <summary>
        /// Turns a selection in centimetres into a PDF rectangle in points (cm / 2.54 * 72) with a
        /// bottom-left origin. Right-aligned selections shift by the page width minus the
        /// ImageSizeCm width, and bottom-aligned ones by the height difference. The Page, Top and
        /// Bottom selection types ignore the rectangle and give the whole page, the upper half or
        /// the lower half.
        /// </summary>
        private static PXC_Rect SelectionRectPt(ImageSelection imageSelection, Double widthPdf, Double heightPdf) {
            // Page size in cm for the alignment shift; 595 by 842 points is about 20.99 by 29.70
            // cm.
            var widthRectTextBoxCm = new SizeF((Single)(widthPdf / 72 * 2.54F), (Single)(heightPdf / 72 * 2.54F));
            var selectionCm = imageSelection.SelectionCm.DeepCopy();
            var alignment = imageSelection.Alignment;
            // Adjust to alignment
            if (ContentAlignment.TopRight == alignment || ContentAlignment.MiddleRight == alignment ||
                ContentAlignment.BottomRight == alignment)
                selectionCm.X += widthRectTextBoxCm.Width - imageSelection.ImageSizeCm.Width;
            if (ContentAlignment.BottomLeft == alignment || ContentAlignment.BottomCenter == alignment ||
                ContentAlignment.BottomRight == alignment)
                selectionCm.Y += widthRectTextBoxCm.Height - imageSelection.ImageSizeCm.Height;

            // Converts to inches; Top is the smaller value here, measured down from the top edge.
            var selection = new RectangleF(selectionCm.X / 2.54F, selectionCm.Y / 2.54F, selectionCm.Width / 2.54F, selectionCm.Height / 2.54F);
            // An explicit selection at X 2 cm and Y 3 cm, 5 by 1 cm, on an 842-point page gives
            // left 56.7, right 198.4, top 757.0 and bottom 728.6 points.
            if (SelectionType.Page != imageSelection.SelectionType)
                if (SelectionType.Top != imageSelection.SelectionType)
                    if (SelectionType.Bottom != imageSelection.SelectionType)
                        return new PXC_Rect {
                            top = heightPdf - (selection.Top * 72),
                            bottom = heightPdf - (selection.Bottom * 72),
                            left = selection.Left * 72,
                            right = selection.Right * 72
                        };
                    else
                        return new PXC_Rect {
                            top = heightPdf / 2,
                            bottom = 0,
                            left = 0,
                            right = widthPdf
                        };
                else
                    return new PXC_Rect {
                        top = heightPdf,
                        bottom = heightPdf / 2,
                        left = 0,
                        right = widthPdf
                    };
            // SelectionType.Page gives the whole page.
            return new PXC_Rect {
                top = heightPdf,
                bottom = 0,
                left = 0,
                right = widthPdf
            };
        }

        /// <summary>
        /// Opens the slot 1 file again with DevExpress, answers any password prompt with Password,
        /// and turns each non-empty field value on pageIndex that meets selectionRect into a word
        /// group. Positions are top-down points from the page's top-left corner. The size is the
        /// first text-font command in a text field's appearance, or -1 when there is none, which
        /// rounding makes 0.
        /// </summary>
        private List<WordGroup> TextLayerFields(Int32 pageIndex, PXC_Rect selectionRect) { 
            List<WordGroup> fieldWordGroups = new List<WordGroup>();
            using (var processor = new PdfDocumentProcessor())
            {
                // Password holds whatever OpenDocument last found, and is empty when no password
                // was needed.
                processor.PasswordRequested += (sender, e) => e.PasswordString = this.Password;
                processor.LoadDocument(this.m_FileNames[1]);
                var formData = processor.GetFormData();
                var fieldNames = formData.GetFieldNames();
                if (processor.Document.AcroForm != null)
                    foreach (var field in processor.Document.AcroForm.Fields) {
                        if (fieldNames.Contains(field.Name)) {
                            var value = (String)formData[field.Name].Value;
                            if (!String.IsNullOrEmpty(value)) {
                                RectangleF rect = new RectangleF();
                                // A field with its own widget counts only when that widget is on
                                // pageIndex; otherwise rect stays empty.
                                if (field.Widget != null) {
                                    if (field.Widget.Page.GetPageIndex() == pageIndex) {
                                        rect = Rectangle(field.Widget.Rect);
                                        value = ButtonCheckedValue(field, value);
                                    }
                                }
                                else {
                                    // A field with kid widgets takes the union of the rectangles
                                    // of its kids on this page; the first kid also passes the
                                    // value through ButtonCheckedValue.
                                    foreach (var kid in field.Kids.Where(kid => pageIndex == kid.Widget.Page.GetPageIndex())) {
                                        if (0 == rect.Height) {
                                            pageIndex = kid.Widget.Page.GetPageIndex();
                                            rect = Rectangle(kid.Widget.Rect);
                                            value = ButtonCheckedValue(kid, value);
                                        }
                                        else {
                                            rect = RectangleF.Union(rect, Rectangle(kid.Widget.Rect));
                                        }
                                    }
                                }

                                // Button values set to null above are skipped here.
                                if (!String.IsNullOrEmpty(value) && selectionRect.IntersectsWith(rect)) {
                                    Double fontSize = -1;
                                    if (field is PdfTextFormField && field.AppearanceCommands != null)
                                        foreach (var command in field.AppearanceCommands) {
                                            var textFont = command as PdfSetTextFontCommand;
                                            if (textFont != null) {
                                                fontSize = textFont.FontSize;
                                                break;
                                            }
                                        }
                                    // The converted rectangle's Bottom holds the PDF top, so page
                                    // height minus it gives the top-down top, and the same holds
                                    // for the bottom.
                                    fieldWordGroups.Add(new WordGroup(value.Trim(), pageIndex,
                                        rect.Left,
                                        processor.PageSizePt(pageIndex).Height - rect.Bottom,
                                        rect.Right,
                                        (Double)(processor.PageSizePt(pageIndex).Height - rect.Top),
                                        Controls.Orientation.LeftToRight,
                                        (Int32)(fontSize + .5),
                                        TextSourceInfo.TextType.PdfText,
                                        100));
                                }
                            }
                        }
                    }
            }

            return fieldWordGroups;
        }

        /// <summary>
        /// Keeps the PDF bottom-left orientation: Y is the PDF bottom, so the result's Top and
        /// Bottom are the PDF bottom and top.
        /// </summary>
        private RectangleF Rectangle(PdfRectangle rect) {
            return new RectangleF((float)rect.Left, (float)rect.Bottom, (float)rect.Width, (float)rect.Height);
        }

        /// <summary>
        /// For button fields, a value equal to the first normal appearance name becomes null, which
        /// leaves the field out; all other fields keep their value.
        /// </summary>
        private String ButtonCheckedValue(PdfInteractiveFormField field, String value) {
            if (field is PdfButtonFormField) {
                var appearances = field.Widget.Appearance;
                if (appearances != null && appearances.Normal.Forms.Keys.ToList()[0] == value)
                    return null;
            }
            return value;
        }

        /// <summary>
        /// Raw mode makes one line per word group, in input order. Otherwise each reading direction
        /// is handled separately: groups are filtered and sorted, rotated into a left-to-right
        /// frame, and merged into lines by vertical overlap. When settings are given, groups are
        /// then joined across small gaps and rotated back.
        /// </summary>
        public static Block Block(List<WordGroup> wordGroups, Boolean hasRightToLeft, TextLayerExtractSettings extractTextSettings, Boolean rawExtract) {
            var block = new Block();

            if (rawExtract)
                foreach (var wordGroup in wordGroups)
                    block.AddLine(new Line(wordGroup));
            else
                foreach (var orientation in hasRightToLeft ? new[] { Controls.Orientation.RightToLeft } : new[] { Controls.Orientation.LeftToRight, Controls.Orientation.BottomToTop, Controls.Orientation.TopToBottom }) {
                    // The right-to-left pass takes every group, whatever its own orientation.
                    List<WordGroup> selectSorted = SelectSort(wordGroups, orientation);
                    // Rotate changes the groups' RectanglePt in place, so these objects stay
                    // rotated unless CounterRotate runs, which happens only when settings are
                    // given.
                    Rotate(orientation, selectSorted);

                    List<Line> lines = new List<Line>();
                    foreach (var wordGroup in selectSorted) {
                        // A result of -1 means no line reaches down past this group's top, so the
                        // group starts a new line at the end.
                        var firstIndex = FindFirstIndex(lines, wordGroup);
                        if (-1 == firstIndex)
                            lines.Add(new Line(wordGroup));
                        else {
                            // Lines from firstIndex to lastIndex are those whose first group ends
                            // below this group's top.
                            var lastIndex = FindLastIndex(lines, firstIndex, wordGroup);
                            Int32 wordGroupIndex;
                            var lineIndex = FindLargestOverlap(lines, firstIndex, lastIndex, wordGroup, out wordGroupIndex);
                            // No candidate line overlapped by 65 percent with room for the group,
                            // so a new line goes right after the candidates.
                            if (-1 == lineIndex)
                                lines.Insert(lastIndex + 1, new Line(wordGroup));
                            else
                                lines[lineIndex].WordGroups.Insert(wordGroupIndex, wordGroup);
                        }
                    }
                    if (extractTextSettings == null)
                        block.AddLines(lines);
                    else {
                        foreach (var line in lines) {
                            // Joins adjacent groups of the line unless a gap exceeds the tab
                            // length, then rotates the result back.
                            var outWordGroups = RemoveTabs(line.WordGroups, extractTextSettings);
                            CounterRotate(orientation, outWordGroups);
                            block.AddLine(new Line(outWordGroups));
                        }
                    }
                }
            return block;
        }

        /// <summary>
        /// A quarter turn into the left-to-right frame: bottom-to-top maps x, y, w, h to -bottom,
        /// left, h, w, and top-to-bottom maps them to top, -right, h, w. Applying one turn after
        /// the other restores the rectangle; other orientations are left unchanged.
        /// </summary>
        private static void Rotate(Controls.Orientation orientation, List<WordGroup> wordGroups) {
            foreach (var wordGroup in wordGroups)
                switch (orientation) {
                case Controls.Orientation.BottomToTop:
                    wordGroup.SourceInfo.RectanglePt = new RectangleF(-wordGroup.SourceInfo.RectanglePt.Bottom, wordGroup.SourceInfo.RectanglePt.Left, wordGroup.SourceInfo.RectanglePt.Height, wordGroup.SourceInfo.RectanglePt.Width);
                    break;
                case Controls.Orientation.TopToBottom:
                    wordGroup.SourceInfo.RectanglePt = new RectangleF(wordGroup.SourceInfo.RectanglePt.Top, -wordGroup.SourceInfo.RectanglePt.Right, wordGroup.SourceInfo.RectanglePt.Height, wordGroup.SourceInfo.RectanglePt.Width);
                    break;
                }
        }

        /// <summary>
        /// Undoes Rotate by applying the opposite turn.
        /// </summary>
        private static void CounterRotate(Controls.Orientation orientation, List<WordGroup> wordGroups) {
            switch (orientation) {
            case Controls.Orientation.BottomToTop:
                Rotate(Controls.Orientation.TopToBottom, wordGroups);
                break;
            case Controls.Orientation.TopToBottom:
                Rotate(Controls.Orientation.BottomToTop, wordGroups);
                break;
            }
        }

        /// <summary>
        /// Returns the first line whose first group's bottom lies below the group's top, or -1 when
        /// there is none.
        /// </summary>
        private static Int32 FindFirstIndex(List<Line> lines, WordGroup wordGroup) { // lines > [y1-y2]->[y1-y2]->...
            for (var i = 0; i < lines.Count; i++) // lines > [0]%%%[1]%%%[2]
                if (wordGroup.SourceInfo.RectanglePt.Top < lines[i].WordGroups[0].SourceInfo.RectanglePt.Bottom)                                 //   >    WORD    %   
                    return i;
            return -1;
        }
        /// <summary>
        /// Extends from firstIndex while each following line's first group still ends below the
        /// group's top, and stops at the first one that does not or at the last line.
        /// </summary>
        private static Int32 FindLastIndex(List<Line> lines, Int32 firstIndex, WordGroup wordGroup) { // lines > [y1-y2]->[y1-y2]->...
            var i = firstIndex + 1;                                                              // lines > [0]%%%[1]%%%[2]
            Int32 lastIndex = firstIndex;                                                        //   >      %    WORD 
            for (; i < lines.Count; i++) {
                if (wordGroup.SourceInfo.RectanglePt.Top >= lines[i].WordGroups[0].SourceInfo.RectanglePt.Bottom)
                    return lastIndex;
                lastIndex = i;
            }
            return lines.Count - 1;
        }

        /// <summary>
        /// Overlap is the shared vertical span divided by the group's height, or 1 when the group
        /// encloses the line's first group. Example: a group at 100 to 110 against a line at 102 to
        /// 112 shares 8 of 10 and joins, while against 106 to 116 it shares only 0.4. A line is
        /// taken only if the group fits between its groups without horizontal overlap, and the best
        /// overlap must reach 0.65.
        /// </summary>
        private static Int32 FindLargestOverlap(List<Line> lines, Int32 firstIndex, Int32 lastIndex, WordGroup wordGroup, out Int32 wordGroupIndex) {
            Single largestOverlap = 0; var index = -1;
            wordGroupIndex = -1;
            for (var outer = firstIndex; outer <= lastIndex; outer++) {
                var maxTop = Math.Max(wordGroup.SourceInfo.RectanglePt.Top, lines[outer].WordGroups[0].SourceInfo.RectanglePt.Top);
                var minBottom = Math.Min(wordGroup.SourceInfo.RectanglePt.Bottom, lines[outer].WordGroups[0].SourceInfo.RectanglePt.Bottom);
                // when word group in the middle of other word group, overlap is one (1)
                var overlap = wordGroup.SourceInfo.RectanglePt.Top < lines[outer].WordGroups[0].SourceInfo.RectanglePt.Top && wordGroup.SourceInfo.RectanglePt.Bottom > lines[outer].WordGroups[0].SourceInfo.RectanglePt.Bottom
                                  ? 1
                                  : (minBottom - maxTop) / (wordGroup.SourceInfo.RectanglePt.Bottom - wordGroup.SourceInfo.RectanglePt.Top);
                // Slot search along the line: the group goes before the first group whose left
                // edge it ends before, within 1.5 points, or at the end of the line; meeting a
                // group that it overlaps horizontally by more than 1.5 points first rejects this
                // line.
                if (overlap > largestOverlap)
                    for (var inner = 0; inner <= lines[outer].WordGroupCount; inner++) {
                        if (inner == lines[outer].WordGroupCount || wordGroup.SourceInfo.RectanglePt.Right < lines[outer].WordGroups[inner].SourceInfo.RectanglePt.Left + 1.5) {
                            largestOverlap = overlap;
                            index = outer;
                            wordGroupIndex = inner;
                            break;
                        }
                        if (wordGroup.SourceInfo.RectanglePt.Left + 1.5 < lines[outer].WordGroups[inner].SourceInfo.RectanglePt.Right)
                            break;
                    }
            }
            // Below 65 percent overlap, the group starts a new line.
            if (largestOverlap < .65)
                return -1;
            return index;
        }

        /// <summary>
        /// Filters by orientation, except in the right-to-left case, which takes every group, and
        /// sorts the groups into reading order for their direction; left-to-right sorts by bottom
        /// and then by left, in top-down coordinates.
        /// </summary>
        private static List<WordGroup> SelectSort(List<WordGroup> wordGroups, Controls.Orientation orientation) {
            switch (orientation) {
            case Controls.Orientation.TopToBottom:
                return wordGroups.Where(wordGroup => orientation == wordGroup.SourceInfo.Orientation).OrderByDescending(wordGroup => wordGroup.SourceInfo.RectanglePt.Left).ThenBy(wordGroup => wordGroup.SourceInfo.RectanglePt.Top).ToList();
            case Controls.Orientation.BottomToTop:
                return wordGroups.Where(wordGroup => orientation == wordGroup.SourceInfo.Orientation).OrderBy(wordGroup => wordGroup.SourceInfo.RectanglePt.Right).ThenByDescending(wordGroup => wordGroup.SourceInfo.RectanglePt.Bottom).ToList();
            case Controls.Orientation.RightToLeft:
                return wordGroups.OrderBy(wordGroup => wordGroup.SourceInfo.RectanglePt.Bottom).ThenByDescending(wordGroup => wordGroup.SourceInfo.RectanglePt.Left).ToList();
            default:
                return wordGroups.Where(wordGroup => orientation == wordGroup.SourceInfo.Orientation).OrderBy(wordGroup => wordGroup.SourceInfo.RectanglePt.Bottom).ThenBy(wordGroup => wordGroup.SourceInfo.RectanglePt.Left).ToList();
            }
        }

        // ReSharper disable once InconsistentNaming
        public static List<WordGroup> RemoveTabs(List<WordGroup> wordGroups, TextLayerExtractSettings extractTextSettings) {
            // When RemoveTabs is set, merges all the word groups of a line into one; otherwise a
            // run breaks where the gap exceeds TabLength percent of the next group's first
            // character size. Each result is joined with single spaces, edited by RemoveSpaces and
            // given the union rectangle. Orientation and confidence come from the list's first
            // group, and the other values from the run's first group.
            var tabFactor = extractTextSettings.TabLength / 100F;
            List<WordGroup> wordGroupsOut = new List<WordGroup>();
            for (var index = 0; index < wordGroups.Count; ) {
                var stringList = new List<String>();
                var wordGroup = wordGroups[index];
                stringList.Add(wordGroup.Text(""));
                var left = wordGroup.SourceInfo.RectanglePt.Left;
                var top = wordGroup.SourceInfo.RectanglePt.Top;
                var right = wordGroup.SourceInfo.RectanglePt.Right;
                var bottom = wordGroup.SourceInfo.RectanglePt.Bottom;
                var groupIndex = index;
                while (++index < wordGroups.Count) {
                    // With RemoveTabs set, every group on the line merges into one.
                    if (!extractTextSettings.RemoveTabs) {
                        Single letterSize = wordGroups[index].FirstCharSize;
                        Single distance = wordGroups[index].SourceInfo.RectanglePt.Left - wordGroups[index - 1].SourceInfo.RectanglePt.Right;

                        // With TabLength 150 and a 10-point first character, a gap of more than 15
                        // points keeps the groups apart.
                        if (tabFactor * letterSize < distance) break;
                    }

                    wordGroup = wordGroups[index];
                    stringList.Add(wordGroup.Text(""));
                    left = Math.Min(left, wordGroup.SourceInfo.RectanglePt.Left);
                    top = Math.Min(top, wordGroup.SourceInfo.RectanglePt.Top);
                    right = Math.Max(right, wordGroup.SourceInfo.RectanglePt.Right);
                    bottom = Math.Max(bottom, wordGroup.SourceInfo.RectanglePt.Bottom);
                }
                var text = RemoveSpaces(String.Join(" ", stringList), extractTextSettings.EditText, extractTextSettings.EditTextSettings);
                wordGroupsOut.Add(new WordGroup(text, wordGroups[groupIndex].SourceInfo.PageIndex, left, top, right, bottom, wordGroups[0].SourceInfo.Orientation, wordGroups[groupIndex].FirstCharSize, wordGroups[groupIndex].SourceInfo.ReadTextType, wordGroups[0].SourceInfo.Confidence, wordGroups[groupIndex].SourceInfo.TextTypeInfo));
            }
            return wordGroupsOut;
        }

        /// <summary>
        /// The digit spacing edits apply only when editText is true; the result is always trimmed.
        /// </summary>
        private static String RemoveSpaces(String line, Boolean editText, EditTextSettings editTextSettings) {
            if (editText) {
                // Removes one whitespace character before any digit: "No 5" becomes "No5".
                if (editTextSettings.RemoveSpacesBefore)
                    line = Regex.Replace(line, @"\s(\d)", "$1");
                if (editTextSettings.RemoveSpacesBetween) {
                    // Runs twice because each match consumes its second digit: "1 2 3" becomes "12
                    // 3" after the first pass and "123" after the second.
                    line = Regex.Replace(line, @"(\d)\s(\d)", "$1$2");
                    line = Regex.Replace(line, @"(\d)\s(\d)", "$1$2");
                }
                // Removes whitespace after any digit: "5 kg" becomes "5kg".
                if (editTextSettings.RemoveSpacesAfter)
                    line = Regex.Replace(line, @"(\d)\s", "$1");
            }
            return line.Trim();
        }
        #endregion

        #region manipulate pdf
        /// <summary>
        /// Acts on slot 1 only when its producer passes IsSearchable. Each page whose content has
        /// at least 6 items and begins with a container holding one image has those three items
        /// moved by MoveItems, and the content is placed back. If any page changed, the Producer
        /// entry is replaced and the file is written to newPdfFileName; the return value says
        /// whether that happened.
        /// </summary>
        public Boolean NormalizeSearchable(String newPdfFileName) {
            var retVal = false;
            var doc = this.m_Documents[1];
            if (this.IsSearchable()) {
                for (UInt32 pageIndex = 0; pageIndex < doc.Pages.Count; pageIndex++) {
                    var page = doc.Pages[pageIndex];

                    var content = page.GetContent();
                    var items = content.Items;
                    // Items 0 to 2 must be, in order, a begin container, an image and an end
                    // container.
                    if (6 <= items.Count && PXC_CIType.CIT_BeginContainer == items[0].Type && PXC_CIType.CIT_Image == items[1].Type && PXC_CIType.CIT_EndContainer == items[2].Type) {
                        items.MoveItems(0, 3, content.Items.Count);
                        page.PlaceContent(content, 2);
                        retVal = true;
                    }
                }
                if (retVal) {
                    IPXS_Inst pxsInst = (IPXS_Inst)this.m_PdfCore.GetExtension("PXS");
                    // The new Producer value does not start with the prefix that IsSearchable
                    // looks for.
                    doc.Info.SetInfoVar("Producer", pxsInst.NewVar_String("CB Normalizer", null));
                    doc.WriteToFile(newPdfFileName);
                }
            }
            return retVal;
        }

        public void Save(String newPdfFileName) {
            // Writes slot 1, including any in-memory changes, to newPdfFileName.
            var doc = this.m_Documents[1];
            doc.WriteToFile(newPdfFileName);
        }
        #endregion

        // ReSharper disable once InconsistentNaming
        public static String ToJpgFile(String fileName, String password, String tempDirectory, Int32 pageIndex, Int32 dpi, Boolean avoidLargePage, Int32 pageRotation, Int32 jpegQuality) {
            // Runs a separate helper process to rasterize one page into a new JPEG named by a
            // GUID, passing every parameter through a JSON file. tempDirectory must begin with the
            // system temp path, and a non-zero exit code becomes an exception read from the
            // results file. Waits for the process and returns the JPEG path.
            var temp = Path.GetTempPath().Trim('\\');
            // Only a prefix test, against the temp path with its trailing backslash removed.
            if (!tempDirectory.StartsWith(temp))
                throw new Exception("ToJpgFile temp directory must be in GetTempPath()");

            var directory = tempDirectory;
            Utilities.CreateDirectory(directory);

            var jpgFileName = Path.Combine(directory, Guid.NewGuid() + ".jpg");

            // The helper reads this fixed-name file from the directory, and each call overwrites
            // it.
            var inFileName = Path.Combine(directory, "Document.ZALSANORAnyCPU");
            JObject pdfJSon = new JObject(
                new JProperty("Processing", "RasterizePage"),
                new JProperty("Version", 2), // To be able to handle changes in the code much later
                new JProperty("FileName", fileName),
                new JProperty("Password", password),
                new JProperty("PageIndex", pageIndex),
                new JProperty("Dpi", dpi),
                new JProperty("AvoidLarge", avoidLargePage),
                new JProperty("PageRotation", pageRotation),
                new JProperty("JpegQuality", jpegQuality),
                new JProperty("JpgFileName", jpgFileName));
            File.WriteAllText(inFileName, pdfJSon.ToString());

            var resultFileName = Path.Combine(directory, "Results.ZALSANORAnyCPU");
            // A results file left by an earlier run is deleted, so a failure report always belongs
            // to this run.
            Utilities.DeleteFile(resultFileName);

            // The helper gets the mode "1" followed by the directory relative to the temp path. It
            // reads Document.ZALSANORAnyCPU from there and reports failures in Results.ZALSANORAnyCPU.
            var arguments = "1" + directory.Substring(temp.Length);
            // Example: with temp path C:\Temp and tempDirectory C:\Temp\Job1, the arguments are
            // 1\Job1.
            using (var process = new Process{
                StartInfo = {
                    FileName = "DordaDor.exe",
                    Arguments = arguments,
                    WindowStyle = ProcessWindowStyle.Normal,
                    UseShellExecute = false
                }
            }) {
                process.Start();
                // Blocks until the helper exits, with no timeout.
                process.WaitForExit();
                // An exit code of 0 counts as success, and the JPEG path is then returned.
                if (process.ExitCode != 0)
                    throw ExternalExeException.Deserialize("RasterizePage", process.StartInfo.FileName, process.ExitCode, resultFileName);
            }
            return jpgFileName;
        }
    }
}
