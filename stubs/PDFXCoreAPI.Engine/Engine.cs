// Stand-in engine for the PDF-XChange Core API (PdfXCoreAPI.x86.dll, a native COM server from Tracker
// Software that cannot be had here). The native library built from pxcinst.c exports PXC_GetInstance
// and hands EvlaNia.PdfLib.Pdf the object Entry.GetInstance makes; the work is done by pdfium
// (bblanchon.PDFium.Linux) and, for the document information written on save, by PDFsharp 6.2.4.
// What is plainer here than in the real engine:
// - Init takes the engine maker's key as a plain call and checks nothing (it is not this product's licence).
// - Pages hold no q/Q containers (CIT_BeginContainer/CIT_EndContainer never come back), so MoveItems
//   only moves objects of a page itself, and edits inside XForms are not written back.
// - The encoders set by SetEncodersForStreamType: a DCTDecode "Quality" is kept (a replacing colour image
//   is written as a JPEG of that quality); CCITT and other filters are not had, images go Flate.
// - PDFObject and XForm_Handle's setter are not served (no caller of this product uses them).
// - GDI handles (HDC, HBITMAP) reach the engine cut to 32 bits by the callers' (UInt32)IntPtr.ToInt32()
//   casts; under 64-bit Mono they are libgdiplus pointers into malloc's memory, and Handles.Widen puts the
//   upper half back where only one writable anonymous mapping can hold the lower half (of several, the places
//   holding a malloc chunk of the handle's kind), else refuses the handle.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;

namespace PDFXCoreAPI.Engine
{
    /// <summary>Called by the native PXC_GetInstance: a COM interface pointer for a new engine instance.</summary>
    public static class Entry
    {
        public static IntPtr GetInstance()
        {
            return Marshal.GetComInterfaceForObject(new Inst(), typeof(IPXC_Inst));
        }
    }

    /// <summary>The engine instance with its extensions "AUX" (math helper), "PXS" (PDF objects) and "IXC" (images).</summary>
    public class Inst : IPXC_Inst, IAUX_Inst, IMathHelper, IPXS_Inst, IIXC_Inst
    {
        readonly Dictionary<string, uint> m_Atoms = new Dictionary<string, uint>();

        public void Init(string sKey = "")
        {
            Pdfium.Init();
        }

        public object GetExtension(string sName)
        {
            switch (sName)
            {
            case "AUX":
            case "PXS":
            case "IXC":
                return this;
            }
            throw new COMException("Unknown extension " + sName, unchecked((int)0x80004002));
        }

        public void Finalize()
        {
        }

        public IPXC_Document OpenDocumentFromFile(string sFileName, IPXC_DocAuthCallback pAuthCallback = null, IProgressMon pProgress = null, uint nFlags = 0, uint nFlags2 = 0)
        {
            return Doc.Open(this, sFileName, pAuthCallback);
        }

        public IPXC_GetPageTextOptions CreateGetPageTextOptions(uint nVersion = 0)
        {
            return new TextOptions();
        }

        public IMathHelper MathHelper => this;

        public PXC_Matrix Matrix_Multiply(ref PXC_Matrix pA, ref PXC_Matrix pB)
        {
            return Matrices.Multiply(pA, pB);
        }

        public PXC_Matrix Matrix_RectToRect(ref PXC_Rect rcFrom, ref PXC_Rect rcTo)
        {
            var a = (rcTo.right - rcTo.left) / (rcFrom.right - rcFrom.left);
            var d = (rcTo.top - rcTo.bottom) / (rcFrom.top - rcFrom.bottom);
            return new PXC_Matrix { a = a, d = d, e = rcTo.left - rcFrom.left * a, f = rcTo.bottom - rcFrom.bottom * d };
        }

        public void Rect_Transform(ref PXC_Matrix pMatrix, ref PXC_Rect pRect)
        {
            pRect = Matrices.Transform(pMatrix, pRect);
        }

        public uint StrToAtom(string sString)
        {
            lock (m_Atoms)
            {
                if (!m_Atoms.TryGetValue(sString, out var atom))
                    m_Atoms.Add(sString, atom = (uint)m_Atoms.Count + 1);
                return atom;
            }
        }

        internal string AtomToStr(uint atom)
        {
            lock (m_Atoms)
                foreach (var pair in m_Atoms)
                    if (pair.Value == atom)
                        return pair.Key;
            return null;
        }

        public IPXS_PDFVariant NewVar_String(string sVal, IPXS_Document pDoc = null, bool bIndirect = false)
        {
            return new Variant { Value = sVal };
        }

        public IPXS_PDFVariant NewVar_Dict(IPXS_Document pDoc = null, bool bIndirect = false)
        {
            return new Variant { Entries = new Dictionary<string, Variant>() };
        }

        public IPXS_EncodeFiltersArray Create_EncodeFiltersArray()
        {
            return new EncodeFilters(this);
        }

        public IIXC_Page Page_CreateFromHBITMAP(uint hBitmap, uint hPalette)
        {
            // The bitmap keeps the handle's pixel format, so a black and white page stays gray when written.
            return new IxcPage(Image.FromHbitmap(Handles.Widen(hBitmap, Handles.Hbitmap)));
        }
    }

    static class Matrices
    {
        internal static readonly PXC_Matrix Identity = new PXC_Matrix { a = 1, d = 1 };

        /// <summary>A then B: a point is mapped by A first.</summary>
        internal static PXC_Matrix Multiply(PXC_Matrix A, PXC_Matrix B)
        {
            return new PXC_Matrix
            {
                a = A.a * B.a + A.b * B.c,
                b = A.a * B.b + A.b * B.d,
                c = A.c * B.a + A.d * B.c,
                d = A.c * B.b + A.d * B.d,
                e = A.e * B.a + A.f * B.c + B.e,
                f = A.e * B.b + A.f * B.d + B.f
            };
        }

        internal static PXC_Matrix From(FS_MATRIX m)
        {
            return new PXC_Matrix { a = m.a, b = m.b, c = m.c, d = m.d, e = m.e, f = m.f };
        }

        /// <summary>The bounds of the transformed rectangle, with left below right and bottom below top.</summary>
        internal static PXC_Rect Transform(PXC_Matrix m, PXC_Rect r)
        {
            double[] xs = { r.left, r.right, r.left, r.right };
            double[] ys = { r.bottom, r.bottom, r.top, r.top };
            var result = new PXC_Rect { left = double.MaxValue, bottom = double.MaxValue, right = double.MinValue, top = double.MinValue };
            for (var i = 0; i < 4; i++)
            {
                var x = m.a * xs[i] + m.c * ys[i] + m.e;
                var y = m.b * xs[i] + m.d * ys[i] + m.f;
                result.left = Math.Min(result.left, x);
                result.right = Math.Max(result.right, x);
                result.bottom = Math.Min(result.bottom, y);
                result.top = Math.Max(result.top, y);
            }
            return result;
        }
    }

    static class Handles
    {
        /// <summary>
        /// A GDI handle the caller cut to 32 bits. Under 64-bit Mono an HDC or HBITMAP is a libgdiplus pointer
        /// into memory malloc gave, which lies in the heap or in an anonymous writable mapping; the upper half
        /// is taken from the one such mapping that can hold the lower half. Where several could, only the places
        /// whose malloc chunk (its size in the word before) is as large as that of a handle of the same kind made
        /// here (sample) are kept; where still not one, it is refused.
        /// </summary>
        internal static IntPtr Widen(uint handle, Lazy<long> sample)
        {
            if (IntPtr.Size == 4)
                return new IntPtr(unchecked((int)handle));
            var candidates = new HashSet<ulong>();
            foreach (var line in File.ReadAllLines("/proc/self/maps"))
            {
                var fields = line.Split(new[] { ' ' }, 6, StringSplitOptions.RemoveEmptyEntries);
                if (!fields[1].StartsWith("rw") || fields.Length == 6 && fields[5].Trim() != "[heap]")
                    continue;
                var range = fields[0].Split('-');
                var start = Convert.ToUInt64(range[0], 16);
                var end = Convert.ToUInt64(range[1], 16);
                for (var high = start >> 32; high <= (end - 1) >> 32; high++)
                {
                    var candidate = high << 32 | handle;
                    if (candidate >= start + 8 && candidate < end)
                        candidates.Add(candidate);
                }
            }
            if (candidates.Count > 1)
                candidates.RemoveWhere(candidate => ChunkSize(new IntPtr(unchecked((long)candidate))) != sample.Value);
            if (candidates.Count != 1)
                throw new NotSupportedException("The GDI handle " + handle.ToString("x") + " was cut to 32 bits and " + candidates.Count + " places of this process could hold it.");
            foreach (var candidate in candidates)
                return new IntPtr(unchecked((long)candidate));
            return IntPtr.Zero;
        }

        static long ChunkSize(IntPtr pointer) => Marshal.ReadInt64(pointer, -8) & ~7L;

        /// <summary>An HDC as Graphics.GetHdc gives it (libgdiplus: the graphics itself).</summary>
        internal static readonly Lazy<long> Hdc = new Lazy<long>(() =>
        {
            using (var bitmap = new Bitmap(1, 1))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                var hdc = graphics.GetHdc();
                try { return ChunkSize(hdc); }
                finally { graphics.ReleaseHdc(hdc); }
            }
        });

        /// <summary>An HBITMAP as Bitmap.GetHbitmap gives it (libgdiplus: a copy of the bitmap).</summary>
        internal static readonly Lazy<long> Hbitmap = new Lazy<long>(() =>
        {
            using (var bitmap = new Bitmap(1, 1))
                return ChunkSize(bitmap.GetHbitmap());
        });
    }

    /// <summary>A PDF object value of the kinds the callers build and read: string or name, integer, dictionary, array.</summary>
    class Variant : IPXS_PDFVariant
    {
        internal string Value;
        internal int Number;
        internal Dictionary<string, Variant> Entries;
        internal List<Variant> Items;

        public uint Count => (uint)(Items?.Count ?? 0);
        public IPXS_PDFVariant this[uint index] => Items[(int)index];
        public IPXS_PDFVariant Dict_Get(string key) => Entries != null && Entries.TryGetValue(key, out var value) ? value : null;
        public void Dict_SetInt(string key, int value) => Entries[key] = new Variant { Number = value, Value = value.ToString() };
        public string GetName() => Value;
        public string GetString() => Value;
    }

    class EncodeFilters : IPXS_EncodeFiltersArray
    {
        readonly Inst m_Inst;
        internal readonly List<KeyValuePair<string, Variant>> Filters = new List<KeyValuePair<string, Variant>>();

        internal EncodeFilters(Inst inst)
        {
            m_Inst = inst;
        }

        public void AddFilterInfo(uint filterName, IPXS_PDFVariant parameters = null)
        {
            Filters.Add(new KeyValuePair<string, Variant>(m_Inst.AtomToStr(filterName), (Variant)parameters));
        }
    }

    class TextOptions : IPXC_GetPageTextOptions
    {
        public PXC_TextSpacingMode SpacingMode { get; set; }
    }

    /// <summary>An image in pixels: either a bitmap, or an image of a page read from pdfium when first needed.</summary>
    class IxcPage : IIXC_Page
    {
        Bitmap m_Bitmap;
        readonly IntPtr m_ImageObject;
        uint m_Width, m_Height;

        internal IxcPage(Bitmap bitmap)
        {
            m_Bitmap = bitmap;
            m_Width = (uint)bitmap.Width;
            m_Height = (uint)bitmap.Height;
        }

        internal IxcPage(IntPtr imageObject)
        {
            m_ImageObject = imageObject;
            lock (Pdfium.Sync)
                Pdfium.FPDFImageObj_GetImagePixelSize(imageObject, out m_Width, out m_Height);
        }

        public uint Width => m_Width;
        public uint Height => m_Height;

        public IXC_PageFormat Format
        {
            get
            {
                switch (Bitmap.PixelFormat)
                {
                case System.Drawing.Imaging.PixelFormat.Format8bppIndexed:
                case System.Drawing.Imaging.PixelFormat.Format1bppIndexed:
                    return IXC_PageFormat.PageFormat_8Gray;
                case System.Drawing.Imaging.PixelFormat.Format32bppArgb:
                    return IXC_PageFormat.PageFormat_8RGBA;
                default:
                    return IXC_PageFormat.PageFormat_8RGB;
                }
            }
        }

        internal Bitmap Bitmap
        {
            get
            {
                if (m_Bitmap == null)
                    lock (Pdfium.Sync)
                    {
                        var bitmap = Pdfium.FPDFImageObj_GetBitmap(m_ImageObject);
                        if (bitmap == IntPtr.Zero)
                            throw new COMException("Unable to read the image", Doc.E_FAIL);
                        try
                        {
                            m_Bitmap = Bitmaps.FromPdfium(bitmap);
                        }
                        finally
                        {
                            Pdfium.FPDFBitmap_Destroy(bitmap);
                        }
                    }
                return m_Bitmap;
            }
        }

        public void Scale(uint nWidth, uint nHeight, IXC_ScaleMethod nMethod)
        {
            var scaled = new Bitmap((int)nWidth, (int)nHeight);
            using (var graphics = Graphics.FromImage(scaled))
            {
                graphics.InterpolationMode = nMethod == IXC_ScaleMethod.ScaleMethod_Nearest ? InterpolationMode.NearestNeighbor : nMethod == IXC_ScaleMethod.ScaleMethod_Bilinear ? InterpolationMode.HighQualityBilinear : InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(Bitmap, 0, 0, (int)nWidth, (int)nHeight);
            }
            m_Bitmap = scaled;
            m_Width = nWidth;
            m_Height = nHeight;
        }
    }

    static class Bitmaps
    {
        /// <summary>A copy of a pdfium bitmap (gray, BGR, BGRx or BGRA) as a 32 bpp bitmap.</summary>
        internal static Bitmap FromPdfium(IntPtr bitmap)
        {
            int width = Pdfium.FPDFBitmap_GetWidth(bitmap), height = Pdfium.FPDFBitmap_GetHeight(bitmap);
            int stride = Pdfium.FPDFBitmap_GetStride(bitmap), format = Pdfium.FPDFBitmap_GetFormat(bitmap);
            var source = new byte[stride * height];
            Marshal.Copy(Pdfium.FPDFBitmap_GetBuffer(bitmap), source, 0, source.Length);
            var result = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            var data = result.LockBits(new Rectangle(0, 0, width, height), System.Drawing.Imaging.ImageLockMode.WriteOnly, result.PixelFormat);
            var target = new byte[data.Stride * height];
            // pdfium formats: 1 gray, 2 BGR, 3 BGRx, 4 BGRA.
            var size = format == 1 ? 1 : format == 2 ? 3 : 4;
            for (var y = 0; y < height; y++)
                for (var x = 0; x < width; x++)
                {
                    var s = y * stride + x * size;
                    var t = y * data.Stride + x * 4;
                    target[t] = source[s];
                    target[t + 1] = source[s + (size == 1 ? 0 : 1)];
                    target[t + 2] = source[s + (size == 1 ? 0 : 2)];
                    target[t + 3] = format == 4 ? source[s + 3] : (byte)255;
                }
            Marshal.Copy(target, 0, data.Scan0, target.Length);
            result.UnlockBits(data);
            return result;
        }
    }
}
