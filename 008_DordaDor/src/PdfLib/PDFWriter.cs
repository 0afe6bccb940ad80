/*
 * Writes a PDF 1.4 file in which every page shows one image scaled to fill it. The constructor
 * opens the file, reserves object number 1 for the page tree and writes the header. Each
 * WriteImage call appends three objects: a content stream, an image XObject and a page. Close or
 * Dispose writes the catalog, the page tree, the cross-reference table and the trailer, then
 * closes the stream. Every object number is handed out by NewObject, which records the current
 * stream position as that object's offset, so each object must be written right after its number
 * is taken.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using DordaDor.Extensions;

namespace DordaDor.PdfLib
{
    public class PdfWriter : IDisposable
    {
        // ReSharper disable once InconsistentNaming
        // The milliseconds since boot, as kernel32's GetTickCount64 gives them on Windows; the
        // monotonic clock behind Stopwatch counts from boot too, and Mono has no kernel32.
        public static ulong GetTickCount64() => (ulong)(Stopwatch.GetTimestamp() / (Stopwatch.Frequency / 1000));

        private readonly Stream m_Output;

        /// <summary>
        /// Entry i holds the byte offset of object i + 1, so Count is also the highest object
        /// number allocated so far.
        /// </summary>
        private readonly List<int> m_ObjectOffset = new List<int>();
        private readonly List<int> m_PageObjectNumbers = new List<int>();
        private int m_CatalogObjectNumber;
        /// <summary>
        /// Reserved before any byte is written, so its recorded offset starts at 0 and is corrected
        /// in ClosePdf.
        /// </summary>
        private readonly int m_PagesObjectNumber;

        public PdfWriter(string fileName)
        {
            m_Output = new FileStream(fileName, FileMode.Create);
            m_PagesObjectNumber = NewObject();

            // Get the MD5 hash of some document specific properties and 
            // store it in the document ID.
            var s = DateTime.Now.Ticks + " - " + BootUpTimeTicks();
            var hash = new MD5CryptoServiceProvider().ComputeHash((new ASCIIEncoding()).GetBytes(s));
            m_DocumentId = BitConverter.ToString(hash).Replace("-", "");
            WriteLine("%PDF-1.4");
            // This line is written as raw bytes because the ASCII encoder used for strings would
            // replace bytes above 0x7F.
            WriteLine(new byte[] { 0x25, 0xD0, 0xCB, 0xC5, 0xD1 });
        }

        public int PageCount => m_PageObjectNumbers.Count;
        private readonly string m_DocumentId;

        public void Close()
        {
            Dispose();
        }

        /// <summary>
        /// Dispose(false) skips ClosePdf, so a writer that is only finalized leaves a file with no
        /// catalog, xref table or trailer.
        /// </summary>
        ~PdfWriter()
        {
            Dispose(false);
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        private bool disposed;
        protected virtual void Dispose(bool disposing)
        {
            // The flag stops a second Close or Dispose from appending another trailer to a closed
            // stream.
            if (!disposed)
            {
                if (disposing)
                    ClosePdf();

                disposed = true;
            }
        }


        public ulong BootUpTimeTicks()
        {
            return GetTickCount64();
        }

        public void WriteImage(Image image, int jpegQuality, string pageSize = "")
        {
            var imageCopy = image;
            // Orientation and resolution are applied to the caller's image itself, before any
            // converted copy is made.
            image.ApplyOrientationTag();
            image.SetResolution(pageSize);
            if (PixelFormat.Format32bppArgb == image.PixelFormat)
                imageCopy = BitmapExt.ToPixelFormat((Bitmap)image, PixelFormat.Format24bppRgb);

            using (var ms = new MemoryStream())
            {
                // The pixel format returned by SaveImageData picks the colour mode: 1bpp indexed
                // gives Bw, 8bpp indexed gives Grayscale, and anything else gives Color.
                var colorType = ((Bitmap)imageCopy).SaveImageData(ms, jpegQuality);
                WriteImageData(
                    new SizeF(imageCopy.Width / imageCopy.HorizontalResolution, imageCopy.Height / imageCopy.VerticalResolution),
                    imageCopy.Size,
                    PixelFormat.Format1bppIndexed == colorType ? BitmapExt.ColorMode.Bw :
                    PixelFormat.Format8bppIndexed == colorType ? BitmapExt.ColorMode.Grayscale :
                    BitmapExt.ColorMode.Color,
                    ms.GetBuffer(),
                    (int)ms.Length);
            }

            // Disposes only the converted copy, never the caller's image.
            if (imageCopy != image)
                imageCopy.Dispose();
        }


        #region Private functions

        private void WriteImageData(SizeF sizeIn, Size sizePx, BitmapExt.ColorMode colorMode, byte[] data, int dataLength)
        {
            // The page size in points is computed at hundredths with integer arithmetic. For
            // example, 8.5 in gives 61200, formatted as "612.00". This keeps the decimal separator
            // a '.' under any culture.
            var iW = (uint)(sizeIn.Width * 72 * 100 + 0.5f);
            var iH = (uint)(sizeIn.Height * 72 * 100 + 0.5f);
            var s1 = $"{iW / 100}.{iW % 100:D2}";
            var s2 = $"{iH / 100}.{iH % 100:D2}";

            // Uses the page count before this page is added, so the first image is named Pg0 and
            // every page gets its own name.
            var pgName = $"Pg{m_PageObjectNumbers.Count}";
            var plNumber = WriteObjectHeader();

            // The cm operator scales the unit-square image to the full page size, and q/Q wrap the
            // drawing in a saved graphics state.
            var pl = $"q\r{s1} 0 0 {s2} 0 0 cm\r/{pgName} Do\rQ";
            // The character count equals the byte count because the stream is encoded as ASCII.
            WriteValue("Length", pl.Length);
            WriteObjectFooter(pl, plNumber);

            var xobjectNumber = WriteObjectHeader("XObject");
            WriteValue("Subtype", "Image", true);
            WriteValue("Width", sizePx.Width);
            WriteValue("Height", sizePx.Height);
            switch (colorMode)
            {
                case BitmapExt.ColorMode.Color:
                    WriteValue("ColorSpace", "DeviceRGB", true);
                    WriteValue("BitsPerComponent", 8);
                    WriteValue("Filter", "DCTDecode", true);
                    break;
                case BitmapExt.ColorMode.Grayscale:
                    WriteValue("ColorSpace", "DeviceGray", true);
                    WriteValue("BitsPerComponent", 8);
                    WriteValue("Filter", "DCTDecode", true);
                    break;
                case BitmapExt.ColorMode.Bw:
                    WriteValue("ColorSpace", "DeviceGray", true);
                    WriteValue("BitsPerComponent", 1);
                    // In the PDF CCITT filter, K = -1 means Group 4 encoding. Columns and Rows
                    // must match the image size.
                    WriteValue("Filter", "CCITTFaxDecode", true);
                    WriteDicoHeader("DecodeParms");
                    WriteValue("K", -1);
                    WriteValue("Columns", sizePx.Width);
                    WriteValue("Rows", sizePx.Height);
                    WriteDicoFooter();
                    break;
            }
            // Uses dataLength, not data.Length, because the buffer may have unused bytes at its
            // end.
            WriteValue("Length", dataLength);
            WriteObjectFooter(data, dataLength, xobjectNumber);

            WriteObjectHeader("Page");
            // NewPage records the most recently allocated object number, so it must come directly
            // after this header.
            NewPage();

            WriteReference("Parent", m_PagesObjectNumber);
            WriteDicoHeader("Resources");
            WriteDicoHeader("XObject");
            WriteReference(pgName, xobjectNumber);
            WriteDicoFooter();
            WriteDicoFooter();

            // The MediaBox uses the same numbers as the cm scale, so the image fills the page
            // exactly.
            WriteRectangle("MediaBox", s1, s2);
            WriteReference("Contents", plNumber);
            WriteObjectFooter();
        }



        private void ClosePdf()
        {
            m_CatalogObjectNumber = WriteObjectHeader("Catalog");
            WriteReference("Pages", m_PagesObjectNumber);
            WriteValue("PageMode", "UseThumbs", true);
            WriteValue("PageLayout", "SinglePage", true);
            if (0 < m_PageObjectNumbers.Count)
            {
                var page = 1;
                // The value is an array, so the slash flag is false. The document opens at the
                // first page, fitted to the window.
                WriteValue("OpenAction", $"[{m_PageObjectNumbers[page - 1]} 0 R {"/Fit"}]", false);
            }

            WriteObjectFooter();

            // Replaces the placeholder offset taken in the constructor. Passing the reserved
            // number below stops a new object from being allocated.
            m_ObjectOffset[m_PagesObjectNumber - 1] = (int)m_Output.Position;
            WriteObjectHeader("Pages", m_PagesObjectNumber);
            WriteLine("/Kids [");
            for (var i = 0; i < m_PageObjectNumbers.Count; i++)
            {
                WriteLine("{0} 0 R", m_PageObjectNumbers[i]);
            }
            WriteLine("]");
            WriteValue("Count", m_PageObjectNumbers.Count);
            WriteObjectFooter();

            var startXref = (int)m_Output.Position;
            WriteLine("xref");
            // The subsection starts at object 0, and the count includes the free entry 0.
            WriteLine("0 {0}", m_ObjectOffset.Count + 1);
            // The trailing space plus the lone "\r" line end makes each cross-reference entry
            // exactly 20 bytes.
            WriteLine("0000000000 65535 f ");
            for (var i = 0; i < m_ObjectOffset.Count; i++)
            {
                WriteLine("{0:D10} 00000 n ", m_ObjectOffset[i]);
            }
            WriteLine("trailer");
            WriteLine("<<");
            WriteValue("Size", m_ObjectOffset.Count + 1);
            WriteReference("Root", m_CatalogObjectNumber);
            // The same ID is written twice, filling both slots of the ID array.
            if (m_DocumentId.Length > 0)
            {
                WriteValue(
                    "ID",
                    $"[<{m_DocumentId}> <{m_DocumentId}>]",
                    false
                );
            }
            WriteLine(">>");
            WriteLine("startxref");
            // The byte offset of the "xref" keyword, so a reader can find the table from the end
            // of the file.
            WriteLine(startXref);
            WriteLine("%%EOF");
            m_Output.Close();
        }



        private void Write(byte[] data)
        {
            Write(data, data.Length);
        }

        private void Write(byte[] data, int dataLength)
        {
            m_Output.Write(data, 0, dataLength);
        }

        private void Write(string value)
        {
            Write((new ASCIIEncoding()).GetBytes(value));
        }

        private void WriteLine(byte[] value)
        {
            Write(value);
            Write((new ASCIIEncoding()).GetBytes("\r"));
        }

        private void WriteLine(string format, int value)
        {
            WriteLine(string.Format(format, value));
        }

        private void WriteLine(string value)
        {
            Write((new ASCIIEncoding()).GetBytes(value));
            Write((new ASCIIEncoding()).GetBytes("\r"));
        }

        private void WriteLine(int value)
        {
            WriteLine($"{value}");
        }

        /// <summary>
        /// An objectNumber of zero or less allocates a new number at the current position. A
        /// positive number reuses a reserved one and records no offset.
        /// </summary>
        private int WriteObjectHeader(string objectName = "", int objectNumber = 0)
        {
            if (0 >= objectNumber)
                objectNumber = NewObject();

            Write($"{objectNumber} 0 obj\r<<\r");

            if (!string.IsNullOrEmpty(objectName))
                WriteValue("Type", objectName, true);

            return objectNumber;
        }

        private void WriteObjectFooter()
        {
            WriteLine(">>");
            WriteLine("endobj");
        }



        private void WriteObjectFooter(string streamData, int objectNumber)
        {
            WriteObjectFooter(System.Text.Encoding.ASCII.GetBytes(streamData), objectNumber);
        }

        private void WriteObjectFooter(byte[] streamData, int objectNumber)
        {
            WriteObjectFooter(streamData, streamData.Length, objectNumber);
        }

        private void WriteObjectFooter(byte[] streamData, int streamDataLength, int objectNumber)
        {
            WriteLine(">>");
            // A null stream writes only the dictionary close and "endobj".
            if (streamData != null)
            {
                // The stream keyword is followed by CRLF rather than the lone CR used elsewhere,
                // because PDF does not allow a bare CR there.
                Write("stream\r\n");
                Write(streamData, streamDataLength);
                WriteLine("\rendstream");
            }
            WriteLine("endobj");
        }

        private void WriteDicoHeader(string dicoName)
        {
            Write($"/{dicoName}\r<<\r");
        }

        private void WriteDicoFooter()
        {
            WriteLine(">>");
        }

        private void WriteReference(string objectName, int referenceNumber)
        {
            Write($"/{objectName} {referenceNumber} 0 R\r");
        }

        private void WriteValue(string key, string value, bool slash = true)
        {
            // With slash set, the value is written as a PDF name, such as /Image. Without it, the
            // value is written as given.
            Write($"/{key} {(slash ? "/" : "")}{value}\r");
        }

        private void WriteValue(string key, int value)
        {
            Write($"/{key} {value}\r");
        }

        private void WriteValue(string key, byte[] value)
        {
            Write($"/{key} ");
            WriteLine(value);
        }

        private void WriteRectangle(string key, string width, string height)
        {
            Write($"/{key} [0 0 {width} {height}]\r");
        }

        private int NewObject()
        {
            // The offset is taken before the object is written, and the returned number is
            // 1-based.
            m_ObjectOffset.Add((int)m_Output.Position);
            return m_ObjectOffset.Count;
        }

        private void NewPage()
        {
            // The page's number is the last one allocated, which is why this must follow the
            // page's WriteObjectHeader call.
            m_PageObjectNumbers.Add(m_ObjectOffset.Count);
        }

        #endregion
    }
}
