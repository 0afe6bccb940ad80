// The document side of the PDF-XChange Core API stand-in (see Engine.cs for what it leaves out): a document
// opened by pdfium, its pages, their content items, images, forms (XForms) and text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace PDFXCoreAPI.Engine
{
    class Doc : IPXC_Document, IPXC_DocumentInfo, IPXC_AcroForm, IPXC_Pages
    {
        internal const int E_FAIL = unchecked((int)0x80004005);
        const uint ErrorPassword = 4;

        readonly Inst m_Inst;
        readonly string m_Path;
        IntPtr m_Handle;
        string m_Password;
        readonly Dictionary<uint, Page> m_Pages = new Dictionary<uint, Page>();
        readonly List<object> m_Handles = new List<object>();
        readonly Dictionary<string, string> m_InfoChanges = new Dictionary<string, string>();
        readonly Dictionary<string, EncodeFilters> m_Encoders = new Dictionary<string, EncodeFilters>();

        Doc(Inst inst, string path, IntPtr handle)
        {
            m_Inst = inst;
            // pdfium opens the file itself, without Mono's MONO_IOMAP: Windows separators are turned here.
            m_Path = Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
            m_Handle = handle;
        }

        internal IntPtr Handle => m_Handle;

        /// <summary>
        /// Opens the file; a file asking for a password is handed to the callback, which may authorize it
        /// with AuthorizeWithPassword. A file that stays shut throws, as the engine does.
        /// </summary>
        internal static Doc Open(Inst inst, string path, IPXC_DocAuthCallback callback)
        {
            uint error;
            lock (Pdfium.Sync)
            {
                var doc = new Doc(inst, path, IntPtr.Zero);
                doc.m_Handle = Pdfium.FPDF_LoadDocument(doc.m_Path, null);
                if (doc.m_Handle != IntPtr.Zero)
                    return doc;
                error = Pdfium.FPDF_GetLastError();
            }
            if (error == ErrorPassword && callback != null)
            {
                var pending = new Doc(inst, path, IntPtr.Zero);
                callback.AuthDoc(pending, 0);
                if (pending.m_Handle != IntPtr.Zero)
                    return pending;
            }
            throw new COMException("Unable to open " + path + " (pdfium error " + error + ")", E_FAIL);
        }

        public IPXC_Pages Pages => this;

        uint IPXC_Pages.Count
        {
            get
            {
                lock (Pdfium.Sync)
                    return (uint)Pdfium.FPDF_GetPageCount(m_Handle);
            }
        }

        IPXC_Page IPXC_Pages.this[uint nIndex]
        {
            get
            {
                lock (Pdfium.Sync)
                {
                    if (!m_Pages.TryGetValue(nIndex, out var page))
                    {
                        var handle = Pdfium.FPDF_LoadPage(m_Handle, (int)nIndex);
                        if (handle == IntPtr.Zero)
                            throw new COMException("Page " + nIndex + " out of range", unchecked((int)0x80070057));
                        m_Pages.Add(nIndex, page = new Page(this, handle));
                    }
                    return page;
                }
            }
        }

        public IPXC_DocumentInfo Info => this;

        public IPXS_PDFVariant GetInfoVar(string name)
        {
            if (m_InfoChanges.TryGetValue(name, out var changed))
                return new Variant { Value = changed };
            lock (Pdfium.Sync)
            {
                var length = (int)Pdfium.FPDF_GetMetaText(m_Handle, name, null, UIntPtr.Zero);
                if (length <= 2)
                    return null;
                var buffer = new byte[length];
                Pdfium.FPDF_GetMetaText(m_Handle, name, buffer, (UIntPtr)length);
                return new Variant { Value = System.Text.Encoding.Unicode.GetString(buffer, 0, length - 2) };
            }
        }

        public void SetInfoVar(string name, IPXS_PDFVariant value)
        {
            m_InfoChanges[name] = value.GetString();
        }

        /// <summary>pdfium opens only the standard security handler.</summary>
        public uint GetSecurityHandlerType(bool bNew)
        {
            bool encrypted;
            lock (Pdfium.Sync)
                encrypted = m_Handle == IntPtr.Zero || Pdfium.FPDF_GetSecurityHandlerRevision(m_Handle) != -1;
            return encrypted ? m_Inst.StrToAtom("Standard") : 0;
        }

        public PXC_PermStatus AuthorizeWithPassword(string sPwd)
        {
            lock (Pdfium.Sync)
            {
                var handle = Pdfium.FPDF_LoadDocument(m_Path, sPwd);
                if (handle == IntPtr.Zero)
                    return PXC_PermStatus.Perm_Denied;
                if (m_Handle != IntPtr.Zero)
                    Pdfium.FPDF_CloseDocument(m_Handle);
                m_Handle = handle;
                m_Password = sPwd;
                return PXC_PermStatus.Perm_Allowed;
            }
        }

        public IPXC_AcroForm AcroForm => this;

        PXC_PDFFormType IPXC_AcroForm.Type
        {
            get
            {
                lock (Pdfium.Sync)
                    switch (Pdfium.FPDF_GetFormType(m_Handle))
                    {
                    case 1: return PXC_PDFFormType.PDFForm_AcroForm;
                    case 2: return PXC_PDFFormType.PDFForm_XFA_Full;
                    case 3: return PXC_PDFFormType.PDFForm_XFA_Foreground;
                    default: return PXC_PDFFormType.PDFForm_None;
                    }
            }
        }

        public IPXC_Image AddImageFromIXCPage(IIXC_Page pPage, uint nFlags = 0)
        {
            return new ImageObj(this, ((IxcPage)pPage).Bitmap);
        }

        public void Close(uint nFlags = 0)
        {
            lock (Pdfium.Sync)
            {
                foreach (var page in m_Pages.Values)
                    Pdfium.FPDF_ClosePage(page.Handle);
                m_Pages.Clear();
                m_Handles.Clear();
                if (m_Handle != IntPtr.Zero)
                    Pdfium.FPDF_CloseDocument(m_Handle);
                m_Handle = IntPtr.Zero;
            }
        }

        /// <summary>Saved by pdfium; information set with SetInfoVar is written into the saved file by PDFsharp.</summary>
        public void WriteToFile(string sDestFileName, IProgressMon pProgress = null, uint nFlags = 0)
        {
            var output = new MemoryStream();
            lock (Pdfium.Sync)
            {
                var buffer = new byte[0];
                var fileWrite = new FPDF_FILEWRITE
                {
                    version = 1,
                    WriteBlock = (self, data, size) =>
                    {
                        if (buffer.Length < (int)size)
                            buffer = new byte[(int)size];
                        Marshal.Copy(data, buffer, 0, (int)size);
                        output.Write(buffer, 0, (int)size);
                        return 1;
                    }
                };
                if (!Pdfium.FPDF_SaveAsCopy(m_Handle, ref fileWrite, 0))
                    throw new COMException("Unable to write " + sDestFileName, E_FAIL);
                GC.KeepAlive(fileWrite.WriteBlock);
            }
            if (m_InfoChanges.Count == 0)
            {
                File.WriteAllBytes(sDestFileName, output.ToArray());
                return;
            }
            output.Position = 0;
            using (var document = m_Password == null
                       ? PdfSharp.Pdf.IO.PdfReader.Open(output, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify)
                       : PdfSharp.Pdf.IO.PdfReader.Open(output, m_Password, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify))
            {
                foreach (var change in m_InfoChanges)
                    document.Info.Elements.SetString("/" + change.Key, change.Value);
                document.Save(sDestFileName);
            }
        }

        public IPXC_XForm GetXFormByHandle(uint nHandle)
        {
            lock (m_Handles)
                return nHandle > 0 && nHandle <= m_Handles.Count ? m_Handles[(int)nHandle - 1] as XForm : null;
        }

        public void SetEncodersForStreamType(string sType, IPXS_EncodeFiltersArray pArray)
        {
            m_Encoders[sType] = (EncodeFilters)pArray;
        }

        /// <summary>A handle for an image or form of this document (its place in the list, from 1).</summary>
        internal uint Register(object item)
        {
            lock (m_Handles)
            {
                m_Handles.Add(item);
                return (uint)m_Handles.Count;
            }
        }

        internal ImageObj ImageByHandle(uint handle)
        {
            lock (m_Handles)
                return handle > 0 && handle <= m_Handles.Count ? m_Handles[(int)handle - 1] as ImageObj : null;
        }

        /// <summary>The JPEG quality set for colour images by a DCTDecode encoder, or null.</summary>
        internal int? JpegQuality
        {
            get
            {
                if (m_Encoders.TryGetValue("Image.TrueColor", out var filters))
                    foreach (var filter in filters.Filters)
                        if (filter.Key == "DCTDecode")
                            return filter.Value?.Dict_Get("Quality") is Variant quality ? quality.Number : 75;
                return null;
            }
        }
    }

    class Page : IPXC_Page
    {
        readonly Doc m_Doc;
        internal readonly IntPtr Handle;

        internal Page(Doc doc, IntPtr handle)
        {
            m_Doc = doc;
            Handle = handle;
        }

        internal Doc Doc => m_Doc;
        public IPXC_Document Document => m_Doc;

        public PXC_Rect get_Box(PXC_BoxType nType)
        {
            lock (Pdfium.Sync)
            {
                float left, bottom, right, top;
                bool found;
                switch (nType)
                {
                case PXC_BoxType.PBox_MediaBox: found = Pdfium.FPDFPage_GetMediaBox(Handle, out left, out bottom, out right, out top); break;
                case PXC_BoxType.PBox_CropBox: found = Pdfium.FPDFPage_GetCropBox(Handle, out left, out bottom, out right, out top); break;
                case PXC_BoxType.PBox_BleedBox: found = Pdfium.FPDFPage_GetBleedBox(Handle, out left, out bottom, out right, out top); break;
                case PXC_BoxType.PBox_TrimBox: found = Pdfium.FPDFPage_GetTrimBox(Handle, out left, out bottom, out right, out top); break;
                case PXC_BoxType.PBox_ArtBox: found = Pdfium.FPDFPage_GetArtBox(Handle, out left, out bottom, out right, out top); break;
                default: found = false; left = bottom = right = top = 0; break;
                }
                if (!found)
                {
                    // The page box, and any box the page does not name: the crop box clipped to the media box.
                    Pdfium.FPDF_GetPageBoundingBox(Handle, out var box);
                    return new PXC_Rect { left = box.left, bottom = box.bottom, right = box.right, top = box.top };
                }
                return new PXC_Rect { left = left, bottom = bottom, right = right, top = top };
            }
        }

        public int Rotation
        {
            get
            {
                lock (Pdfium.Sync)
                    return Pdfium.FPDFPage_GetRotation(Handle) * 90;
            }
            set
            {
                lock (Pdfium.Sync)
                    Pdfium.FPDFPage_SetRotation(Handle, (value / 90 % 4 + 4) % 4);
            }
        }

        /// <summary>Turns the page space as the rotation shows it (clockwise), about the origin.</summary>
        public PXC_Matrix Matrix
        {
            get
            {
                switch (Rotation)
                {
                case 90: return new PXC_Matrix { b = -1, c = 1 };
                case 180: return new PXC_Matrix { a = -1, d = -1 };
                case 270: return new PXC_Matrix { b = 1, c = -1 };
                default: return Matrices.Identity;
                }
            }
        }

        /// <summary>Width and height of the page as shown, that is after its rotation.</summary>
        public void GetDimension(out double nWidth, out double nHeight)
        {
            lock (Pdfium.Sync)
            {
                nWidth = Pdfium.FPDF_GetPageWidthF(Handle);
                nHeight = Pdfium.FPDF_GetPageHeightF(Handle);
            }
        }

        public IPXC_Content GetContent(PXC_ContentAccessMode nKMode = PXC_ContentAccessMode.CAccessMode_Readonly)
        {
            return new Content(this, IntPtr.Zero, Matrices.Identity);
        }

        public void PlaceContent(IPXC_Content pContent, uint nFlags = 0)
        {
            lock (Pdfium.Sync)
                if (!Pdfium.FPDFPage_GenerateContent(Handle))
                    throw new COMException("Unable to write the page content", Doc.E_FAIL);
        }

        public void DrawToMemory(IntPtr pBuffer, int nStride, PXC_DrawFormat nBufferFormat, ref tagRECT pDestRect, ref PXC_Matrix pMatrix, IPXC_PageRenderParams pRParams = null, IPXC_OCContext pRContext = null, IProgressMon pProgressMon = null)
        {
            int format;
            switch (nBufferFormat)
            {
            case PXC_DrawFormat.kDrawFormat_BGRA: format = 4; break;
            case PXC_DrawFormat.kDrawFormat_BGR: format = 2; break;
            default: throw new NotSupportedException("Drawing format " + nBufferFormat);
            }
            Render(pBuffer, nStride, format, pDestRect, pMatrix);
        }

        /// <summary>The page is drawn on white into a bitmap, which is then drawn on the device.</summary>
        public void DrawToDevice(uint hDC, ref tagRECT pDestRect, ref PXC_Matrix pMatrix, uint nFlags = 0, IPXC_PageRenderParams pRParams = null, IPXC_OCContext pRContext = null, IProgressMon pProgressMon = null)
        {
            int width = pDestRect.right - pDestRect.left, height = pDestRect.bottom - pDestRect.top;
            using (var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            {
                var data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
                try
                {
                    Render(data.Scan0, data.Stride, 4, pDestRect, pMatrix);
                }
                finally
                {
                    bitmap.UnlockBits(data);
                }
                using (var graphics = Graphics.FromHdc(Handles.Widen(hDC, Handles.Hdc)))
                    graphics.DrawImageUnscaled(bitmap, pDestRect.left, pDestRect.top);
            }
        }

        /// <summary>
        /// Draws the page into a buffer that holds the device rectangle destRect; matrix maps page space to the
        /// device. pdfium applies its own page-to-device matrix first, so its inverse goes before.
        /// </summary>
        void Render(IntPtr buffer, int stride, int format, tagRECT destRect, PXC_Matrix matrix)
        {
            int width = destRect.right - destRect.left, height = destRect.bottom - destRect.top;
            lock (Pdfium.Sync)
            {
                int pageWidth = (int)Pdfium.FPDF_GetPageWidthF(Handle), pageHeight = (int)Pdfium.FPDF_GetPageHeightF(Handle);
                Pdfium.FPDF_DeviceToPage(Handle, 0, 0, pageWidth, pageHeight, 0, 0, 0, out var x0, out var y0);
                Pdfium.FPDF_DeviceToPage(Handle, 0, 0, pageWidth, pageHeight, 0, 1, 0, out var x1, out var y1);
                Pdfium.FPDF_DeviceToPage(Handle, 0, 0, pageWidth, pageHeight, 0, 0, 1, out var x2, out var y2);
                var fromPdfium = new PXC_Matrix { a = x1 - x0, b = y1 - y0, c = x2 - x0, d = y2 - y0, e = x0, f = y0 };
                var toBuffer = Matrices.Multiply(matrix, new PXC_Matrix { a = 1, d = 1, e = -destRect.left, f = -destRect.top });
                var m = Matrices.Multiply(fromPdfium, toBuffer);
                var fsMatrix = new FS_MATRIX { a = (float)m.a, b = (float)m.b, c = (float)m.c, d = (float)m.d, e = (float)m.e, f = (float)m.f };
                var clip = new FS_RECTF { left = 0, top = 0, right = width, bottom = height };
                var bitmap = Pdfium.FPDFBitmap_CreateEx(width, height, format, buffer, stride);
                try
                {
                    Pdfium.FPDFBitmap_FillRect(bitmap, 0, 0, width, height, 0xFFFFFFFF);
                    // 1 is FPDF_ANNOT: annotations are drawn with the page.
                    Pdfium.FPDF_RenderPageBitmapWithMatrix(bitmap, Handle, ref fsMatrix, ref clip, 1);
                }
                finally
                {
                    Pdfium.FPDFBitmap_Destroy(bitmap);
                }
            }
        }

        public IPXC_PageText GetText(IPXC_GetPageTextOptions pOptions, bool bNoCache = false)
        {
            return new PageText(Handle);
        }
    }

    /// <summary>The content of a page, or of a form on it (Form set), with the form's matrix to page space.</summary>
    class Content : IPXC_Content, IPXC_ContentItems
    {
        internal readonly Page Page;
        internal readonly IntPtr Form;
        internal readonly PXC_Matrix Matrix;

        internal Content(Page page, IntPtr form, PXC_Matrix matrix)
        {
            Page = page;
            Form = form;
            Matrix = matrix;
        }

        public IPXC_ContentItems Items => this;

        public uint Count
        {
            get
            {
                lock (Pdfium.Sync)
                    return (uint)(Form == IntPtr.Zero ? Pdfium.FPDFPage_CountObjects(Page.Handle) : Pdfium.FPDFFormObj_CountObjects(Form));
            }
        }

        public IPXC_ContentItem this[uint nIndex]
        {
            get
            {
                lock (Pdfium.Sync)
                {
                    var item = Form == IntPtr.Zero ? Pdfium.FPDFPage_GetObject(Page.Handle, (int)nIndex) : Pdfium.FPDFFormObj_GetObject(Form, (UIntPtr)nIndex);
                    if (item == IntPtr.Zero)
                        throw new COMException("Item " + nIndex + " out of range", unchecked((int)0x80070057));
                    return new ContentItem(this, item);
                }
            }
        }

        public IPXC_ContentItem GetItemForEditing(uint nIndex) => this[nIndex];

        /// <summary>Moves nCount items from nStartIndex to before the item at nInsertBefore (as counted before the move).</summary>
        public void MoveItems(uint nStartIndex, uint nCount, uint nInsertBefore)
        {
            if (Form != IntPtr.Zero)
                throw new NotSupportedException("Items of a form are not moved by this engine.");
            lock (Pdfium.Sync)
            {
                var moved = new List<IntPtr>();
                for (var i = 0; i < nCount; i++)
                    moved.Add(Pdfium.FPDFPage_GetObject(Page.Handle, (int)nStartIndex + i));
                foreach (var item in moved)
                    Pdfium.FPDFPage_RemoveObject(Page.Handle, item);
                var index = nInsertBefore > nStartIndex ? nInsertBefore - nCount : nInsertBefore;
                foreach (var item in moved)
                    Pdfium.FPDFPage_InsertObjectAtIndex(Page.Handle, item, (UIntPtr)index++);
            }
        }
    }

    class ContentItem : IPXC_ContentItem, IPXC_CState
    {
        readonly Content m_Content;
        readonly IntPtr m_Item;

        internal ContentItem(Content content, IntPtr item)
        {
            m_Content = content;
            m_Item = item;
        }

        public PXC_CIType Type
        {
            get
            {
                lock (Pdfium.Sync)
                    switch (Pdfium.FPDFPageObj_GetType(m_Item))
                    {
                    case 1: return PXC_CIType.CIT_Text;
                    case 2: return PXC_CIType.CIT_Path;
                    case 3: return PXC_CIType.CIT_Image;
                    case 4: return PXC_CIType.CIT_Shading;
                    case 5: return PXC_CIType.CIT_XForm;
                    default: return PXC_CIType.CIT_Unknown;
                    }
            }
        }

        /// <summary>The bounds in page space.</summary>
        public PXC_Rect BBox
        {
            get
            {
                lock (Pdfium.Sync)
                {
                    Pdfium.FPDFPageObj_GetBounds(m_Item, out var left, out var bottom, out var right, out var top);
                    return Matrices.Transform(m_Content.Matrix, new PXC_Rect { left = left, bottom = bottom, right = right, top = top });
                }
            }
        }

        public IPXC_CState GetCState() => this;

        /// <summary>Bit 1: the text is filled, bit 2: it is stroked (from its rendering mode; invisible text has neither).</summary>
        uint IPXC_CState.Flags
        {
            get
            {
                lock (Pdfium.Sync)
                {
                    if (Pdfium.FPDFPageObj_GetType(m_Item) != 1)
                        return 0;
                    switch (Pdfium.FPDFTextObj_GetTextRenderMode(m_Item))
                    {
                    case 0: case 4: return 1;
                    case 1: case 5: return 2;
                    case 2: case 6: return 3;
                    default: return 0;
                    }
                }
            }
        }

        public uint Image_Handle
        {
            get => Image_Object.Handle;
            set => Replace(m_Content.Page.Doc.ImageByHandle(value) ?? throw new ArgumentException("No image with handle " + value));
        }

        public IPXC_Image Image_Object
        {
            get => new ImageObj(m_Content.Page, m_Item);
            set => Replace((ImageObj)value);
        }

        public uint XForm_Handle
        {
            get
            {
                FS_MATRIX matrix;
                lock (Pdfium.Sync)
                    Pdfium.FPDFPageObj_GetMatrix(m_Item, out matrix);
                return m_Content.Page.Doc.Register(new XForm(m_Content.Page, m_Item, Matrices.Multiply(Matrices.From(matrix), m_Content.Matrix)));
            }
            set => throw new NotSupportedException("XForm_Handle is not set by this engine.");
        }

        public IIXC_Page Image_CreateIXCPage(bool bToGraycale = false, PXC_RenderingIntent nRI = PXC_RenderingIntent.RI_RelativeColorimetric)
        {
            return new IxcPage(m_Item);
        }

        /// <summary>This image item gets the pixels of the given image; its place on the page stays.</summary>
        void Replace(ImageObj image)
        {
            var bitmap = image.Bitmap;
            var quality = m_Content.Page.Doc.JpegQuality;
            lock (Pdfium.Sync)
            {
                bool replaced;
                if (quality != null && !Pixels.IsGrayPixelFormat(bitmap.PixelFormat))
                    replaced = LoadJpeg(bitmap, quality.Value);
                else
                    replaced = SetBitmap(bitmap);
                if (!replaced)
                    throw new COMException("Unable to replace the image", Doc.E_FAIL);
            }
        }

        bool LoadJpeg(Bitmap bitmap, int quality)
        {
            var jpeg = new MemoryStream();
            var encoder = Array.Find(ImageCodecInfo.GetImageEncoders(), codec => codec.FormatID == ImageFormat.Jpeg.Guid);
            using (var parameters = new EncoderParameters(1))
            {
                parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
                bitmap.Save(jpeg, encoder, parameters);
            }
            var bytes = jpeg.ToArray();
            GetBlockCallback getBlock = (param, position, target, size) =>
            {
                Marshal.Copy(bytes, (int)position, target, (int)size);
                return 1;
            };
            var file = new FPDF_FILEACCESS { m_FileLen = (UIntPtr)bytes.Length, m_GetBlock = getBlock };
            var loaded = Pdfium.FPDFImageObj_LoadJpegFileInline(IntPtr.Zero, 0, m_Item, ref file);
            GC.KeepAlive(getBlock);
            return loaded;
        }

        /// <summary>Gray images (such as black and white scans) stay gray, others go as BGR; pdfium writes them Flate.</summary>
        bool SetBitmap(Bitmap bitmap)
        {
            int width = bitmap.Width, height = bitmap.Height;
            var gray = Pixels.IsGrayPixelFormat(bitmap.PixelFormat);
            var stride = gray ? (width + 3) / 4 * 4 : width * 4;
            var pixels = new byte[stride * height];
            var data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            var argb = new byte[data.Stride * height];
            Marshal.Copy(data.Scan0, argb, 0, argb.Length);
            bitmap.UnlockBits(data);
            for (var y = 0; y < height; y++)
                if (gray)
                    for (var x = 0; x < width; x++)
                        pixels[y * stride + x] = argb[y * data.Stride + x * 4 + 1];
                else
                    Array.Copy(argb, y * data.Stride, pixels, y * stride, width * 4);
            var handle = GCHandle.Alloc(pixels, GCHandleType.Pinned);
            try
            {
                // pdfium formats: 1 gray, 3 BGRx.
                var pdfBitmap = Pdfium.FPDFBitmap_CreateEx(width, height, gray ? 1 : 3, handle.AddrOfPinnedObject(), stride);
                try
                {
                    return Pdfium.FPDFImageObj_SetBitmap(IntPtr.Zero, 0, m_Item, pdfBitmap);
                }
                finally
                {
                    Pdfium.FPDFBitmap_Destroy(pdfBitmap);
                }
            }
            finally
            {
                handle.Free();
            }
        }
    }

    static class Pixels
    {
        internal static bool IsGrayPixelFormat(PixelFormat format)
        {
            return format == PixelFormat.Format1bppIndexed || format == PixelFormat.Format16bppGrayScale;
        }
    }

    /// <summary>An image: one on a page (Page and Item set) or one added from pixels (Source set).</summary>
    class ImageObj : IPXC_Image
    {
        readonly Doc m_Doc;
        readonly Page m_Page;
        readonly IntPtr m_Item;
        readonly Bitmap m_Source;
        uint m_Handle;

        internal ImageObj(Page page, IntPtr item)
        {
            m_Doc = page.Doc;
            m_Page = page;
            m_Item = item;
        }

        internal ImageObj(Doc doc, Bitmap source)
        {
            m_Doc = doc;
            m_Source = source;
        }

        internal Bitmap Bitmap => m_Source ?? new IxcPage(m_Item).Bitmap;

        /// <summary>Bits per colour component.</summary>
        public uint BPC
        {
            get
            {
                if (m_Source != null)
                    return m_Source.PixelFormat == PixelFormat.Format1bppIndexed ? 1u : 8u;
                lock (Pdfium.Sync)
                {
                    Pdfium.FPDFImageObj_GetImageMetadata(m_Item, m_Page.Handle, out var metadata);
                    if (metadata.bits_per_pixel <= 1)
                        return metadata.bits_per_pixel;
                    // pdfium colour spaces: 1 DeviceGray, 3 DeviceCMYK, 4 CalGray, 8 Separation, 10 Indexed.
                    var components = metadata.colorspace == 3 ? 4u : metadata.colorspace == 1 || metadata.colorspace == 4 || metadata.colorspace == 8 || metadata.colorspace == 10 ? 1u : 3u;
                    return Math.Max(1, metadata.bits_per_pixel / components);
                }
            }
        }

        public IPXS_PDFVariant PDFObject => throw new NotSupportedException("The image's PDF object is not served by this engine.");

        public uint Handle => m_Handle != 0 ? m_Handle : m_Handle = m_Doc.Register(this);
    }

    class XForm : IPXC_XForm
    {
        readonly Page m_Page;
        readonly IntPtr m_Item;
        readonly PXC_Matrix m_Matrix;

        internal XForm(Page page, IntPtr item, PXC_Matrix matrix)
        {
            m_Page = page;
            m_Item = item;
            m_Matrix = matrix;
        }

        public IPXC_Content GetContent(PXC_ContentAccessMode kMode = PXC_ContentAccessMode.CAccessMode_Readonly)
        {
            return new Content(m_Page, m_Item, m_Matrix);
        }

        /// <summary>The form's objects live in the page's object tree, so the page's content is written again.</summary>
        public void PlaceContent(IPXC_Content pContent, uint nFlags = 0)
        {
            m_Page.PlaceContent(pContent, nFlags);
        }
    }

    /// <summary>The characters of a page as pdfium reads them; a line ends after each line feed pdfium puts in.</summary>
    class PageText : IPXC_PageText
    {
        readonly ushort[] m_Chars;
        readonly float[] m_Sizes;
        readonly PXC_Rect[] m_Rects;
        readonly uint[] m_Lines;

        internal PageText(IntPtr page)
        {
            lock (Pdfium.Sync)
            {
                var text = Pdfium.FPDFText_LoadPage(page);
                try
                {
                    var count = Pdfium.FPDFText_CountChars(text);
                    m_Chars = new ushort[count];
                    m_Sizes = new float[count];
                    m_Rects = new PXC_Rect[count];
                    m_Lines = new uint[count];
                    uint line = 0;
                    for (var i = 0; i < count; i++)
                    {
                        m_Chars[i] = (ushort)Pdfium.FPDFText_GetUnicode(text, i);
                        m_Sizes[i] = (float)Pdfium.FPDFText_GetFontSize(text, i);
                        // The character's cell (advance width by font ascent to descent), as PDF-XChange gives it, not the glyph's ink.
                        var box = new float[4];
                        Pdfium.FPDFText_GetLooseCharBox(text, i, box);
                        m_Rects[i] = new PXC_Rect { left = box[0], top = box[1], right = box[2], bottom = box[3] };
                        m_Lines[i] = line;
                        if (m_Chars[i] == '\n')
                            line++;
                    }
                }
                finally
                {
                    Pdfium.FPDFText_ClosePage(text);
                }
            }
        }

        public uint CharCount => (uint)m_Chars.Length;
        public ushort this[uint nCharIndex] => m_Chars[nCharIndex];
        public float get_CharSize(uint nCharIndex) => m_Sizes[nCharIndex];
        public PXC_Rect get_CharRect(uint nCharIndex) => m_Rects[nCharIndex];
        public uint get_CharLineIndex(uint nCharIndex) => m_Lines[nCharIndex];
    }
}
