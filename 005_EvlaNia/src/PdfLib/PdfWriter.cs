/*
 * Writes a PDF 1.4 file one image page at a time. The constructor opens the file, reserves object
 * 1 for the Pages tree, and derives the Standard security handler's O, U and key values when a
 * password is set. It then writes the header and an optional Info object. Each WriteTiff or
 * WriteImage call appends a content stream, an image XObject and a Page object. Dispose or Close
 * runs ClosePdf, which writes the Catalog, the deferred Pages, metadata, profile, outline and
 * Encrypt objects, then the xref table and trailer. Every object number comes from NewObject, and
 * objects reserved early get their offset overwritten when they are finally written.
 */
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.TifLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using static RaltaVik.BitmapExt;
using ColorMode = RaltaVik.BitmapExt.ColorMode;

namespace EvlaNia.PdfLib
{
    /// <summary>
    /// The file is complete only after Dispose or Close: the finalizer never runs ClosePdf, so the
    /// xref table and trailer would be missing.
    /// </summary>
    public class PdfWriter : IDisposable
    {
        /// <summary>
        /// Counts Page objects appended so far, one per WriteTiff or WriteImage call.
        /// </summary>
        public int PageCount
        {
            get
            {
                return m_PageObjectNumbers.Count;
            }
        }
        /// <summary>
        /// Opened with FileMode.Create in the constructor and closed at the end of ClosePdf.
        /// </summary>
        private readonly Stream m_Output;
        private readonly PdfSettings m_Settings;
        /// <summary>
        /// Set only in ClosePdf, after all pages, and referenced as Root in the trailer.
        /// </summary>
        private int m_CatalogObjectNumber;
        /// <summary>
        /// Stays 0 when the constructor writes no Info object, and the trailer then leaves out
        /// /Info.
        /// </summary>
        private readonly int m_InfoObjectNumber;
        /// <summary>
        /// Always 1, because it is the first number handed out.
        /// </summary>
        private readonly int m_PagesObjectNumber;
        /// <summary>
        /// Reserved by WriteReference inside the Catalog for PDF/A output; 0 means the object is
        /// not written.
        /// </summary>
        private int m_MetadataObjectNumber;
        private int m_StructTreeRootObjectNumber;
        private int m_DestOutputProfileObjectNumber;
        /// <summary>
        /// Reserved in the Catalog only when bookmarks exist.
        /// </summary>
        private int m_OutlinesObjectNumber;
        /// <summary>
        /// Entry i holds the byte offset of object i + 1, so the list length is also the highest
        /// object number. Reserved objects hold a placeholder offset until they are written.
        /// </summary>
        private readonly List<int> m_ObjectOffset = new List<int>();
        private readonly IList<Bookmark> m_Bookmarks;
        /// <summary>
        /// Object numbers of the Page objects in the order written; a bookmark's PageNumber is a
        /// zero-based index into this list.
        /// </summary>
        private readonly List<int> m_PageObjectNumbers = new List<int>();
        /// <summary>
        /// Thirty-two uppercase hex digits, written twice as the trailer ID.
        /// </summary>
        private readonly string m_DocumentId;
        /// <summary>
        /// True when either password is non-empty. The three arrays below then hold O, the 16-byte
        /// key and U; otherwise they stay empty.
        /// </summary>
        private readonly bool m_Encrypted;
        private readonly byte[] m_EncryptedOwner = new byte[0];
        private readonly byte[] m_EncryptionKey = new byte[0];
        private readonly byte[] m_EncryptedUser = new byte[0];
        /// <summary>
        /// Passwords go into the key as PDFDocEncoding bytes, which match Latin-1 for the characters
        /// a password holds.
        /// </summary>
        private static readonly Encoding EncodingPdfPassword = Encoding.GetEncoding("ISO-8859-1");
        /// <summary>
        /// The P value: the reserved bits plus the flags granted in settings.
        /// </summary>
        private readonly uint m_UserPermissions;
        private readonly string m_Title = string.Empty;
        private readonly string m_Author = string.Empty;
        private readonly string m_Subject = string.Empty;
        private readonly string m_Keywords = string.Empty;
        /// <summary>
        /// Info keys that a custom property may not take; a matching name gets "_" appended.
        /// </summary>
        public static readonly List<String> ReservedPropertyNames = new List<string>(new String[] { "Author", "Keywords", "CreationDate", "Creator", "ModDate", "Producer", "Subject", "Title", "Trapped" });

        // The milliseconds since boot, as kernel32's GetTickCount64 gives them on Windows; the
        // monotonic clock behind Stopwatch counts from boot too, and Mono has no kernel32.
        public static UInt64 GetTickCount64() => (UInt64)(System.Diagnostics.Stopwatch.GetTimestamp() / (System.Diagnostics.Stopwatch.Frequency / 1000));

        /// <summary>
        /// Creates or overwrites fileName. Index field values fill the Info entries whose keys the
        /// settings name, and bookmarks are kept until ClosePdf writes the outline.
        /// </summary>
        public PdfWriter(string fileName, PdfSettings settings = null, IDictionary<string, string> indexFields = null, IList<Bookmark> bookmarks = null)
        {
            m_Output = new FileStream(fileName, FileMode.Create);
            m_Settings = settings ?? new PdfSettings();
            m_Bookmarks = bookmarks ?? new List<Bookmark>();

            // Pages object
            m_PagesObjectNumber = NewObject();

            if (indexFields == null)
                indexFields = new Dictionary<string, string>();

            // Settings give the index field key for each Info entry. A missing key leaves that
            // entry empty, and an empty entry is not written.
            if (indexFields.ContainsKey(m_Settings.Title))
                m_Title = indexFields[m_Settings.Title];

            if (indexFields.ContainsKey(m_Settings.Author))
                m_Author = indexFields[m_Settings.Author];

            if (indexFields.ContainsKey(m_Settings.Subject))
                m_Subject = indexFields[m_Settings.Subject];

            if (indexFields.ContainsKey(m_Settings.Keywords))
                m_Keywords = indexFields[m_Settings.Keywords];

            // Document ID
            var fileId = DateTime.Now.Ticks + " - " + BootUpTimeTicks();
            // MD5 of the current time and uptime gives a 16-byte ID that feeds the key derivation
            // below and, as hex, the trailer ID.
            var id = new MD5CryptoServiceProvider().ComputeHash(Encoding.ASCII.GetBytes(fileId));
            // BitConverter gives pairs such as "3F-A0-…"; dropping the dashes leaves 32 hex
            // digits.
            m_DocumentId = BitConverter.ToString(id).Replace("-", string.Empty);

            // A single non-empty password, owner or user, turns encryption on.
            m_Encrypted = !string.IsNullOrEmpty(m_Settings.OwnerPassword) || !string.IsNullOrEmpty(m_Settings.UserPassword);
            if (m_Encrypted)
            {
                // Encryption
                var ownerEncodedPassword = EncodingPdfPassword.GetBytes(m_Settings.OwnerPassword);
                var userEncodedPassword = EncodingPdfPassword.GetBytes(m_Settings.UserPassword);

                // The starting value sets bits 7-8 and 13-32 and leaves every permission bit
                // clear, so only flags in Allowed grant rights. Example: Print alone gives
                // 0xFFFFF0C4.
                m_UserPermissions = 0xFFFFF0C0 /* Reserved bits */;
                if ((PdfSettings.Permissions.Print & m_Settings.Allowed) != 0) m_UserPermissions |= 4;
                if ((PdfSettings.Permissions.PrintHiRes & m_Settings.Allowed) != 0) m_UserPermissions |= 2048 | 4 /* bits 3-4 must be set when bit 11 set */;
                if ((PdfSettings.Permissions.Change & m_Settings.Allowed) != 0) m_UserPermissions |= 8;
                if ((PdfSettings.Permissions.Copy & m_Settings.Allowed) != 0) m_UserPermissions |= 16;
                if ((PdfSettings.Permissions.Comment & m_Settings.Allowed) != 0) m_UserPermissions |= 32;
                if ((PdfSettings.Permissions.FillForms & m_Settings.Allowed) != 0) m_UserPermissions |= 256;
                if ((PdfSettings.Permissions.ContentAccessible & m_Settings.Allowed) != 0) m_UserPermissions |= 512;
                if ((PdfSettings.Permissions.Assemble & m_Settings.Allowed) != 0) m_UserPermissions |= 1024;

                // Generate O and U
                m_EncryptedOwner = EncryptedOwner(ownerEncodedPassword, userEncodedPassword);
                // EncryptionKey hashes O, so O must exist first, and U is built from the key, so
                // these three calls must stay in this order.
                m_EncryptionKey = EncryptionKey(userEncodedPassword, m_EncryptedOwner, m_UserPermissions, id);
                m_EncryptedUser = EncryptedUser(m_EncryptionKey, id);
            }

            // Document version and encoding
            WriteLine("%PDF-1.4");
            // The second header line is a comment of high-bit bytes, marking the file as binary
            // for tools that inspect it.
            WriteLine(new byte[] { 0x25, 0xD0, 0xCB, 0xC5, 0xD1 });

            // Info object
            var useCustomProperties = false;
            var customPropertyNames = new List<string>(m_Settings.CustomProperties);
            // Looks only for a listed custom property with a non-empty value, because an Info
            // object is written only when at least one entry will go in it.
            if (m_Settings.UseCustomProperties)
                foreach (var property in indexFields)
                    if (customPropertyNames.Contains(property.Key) && !String.IsNullOrEmpty(property.Value))
                    {
                        useCustomProperties = true;
                        break;
                    }

            // When every entry is empty, no Info object is written and m_InfoObjectNumber stays 0.
            if (!string.IsNullOrEmpty(m_Title) || !string.IsNullOrEmpty(m_Author) ||
                !string.IsNullOrEmpty(m_Subject) || !string.IsNullOrEmpty(m_Keywords) || useCustomProperties)
            {
                // Write Info object
                m_InfoObjectNumber = WriteObjectHeader();
                // Each value is encrypted with the Info object's own number, as per-object keys
                // require.
                if (!string.IsNullOrEmpty(m_Title))
                    WriteValue("Title", TextString(m_Title, m_InfoObjectNumber));
                if (!string.IsNullOrEmpty(m_Author))
                    WriteValue("Author", TextString(m_Author, m_InfoObjectNumber));
                if (!string.IsNullOrEmpty(m_Subject))
                    WriteValue("Subject", TextString(m_Subject, m_InfoObjectNumber));
                if (!string.IsNullOrEmpty(m_Keywords))
                    WriteValue("Keywords", TextString(m_Keywords, m_InfoObjectNumber));
                // Custom properties follow the dictionary's enumeration order and skip empty
                // values, matching the scan above.
                if (useCustomProperties)
                    foreach (var property in indexFields)
                    {
                        var name = property.Key;
                        if (customPropertyNames.Contains(name) && !string.IsNullOrEmpty(property.Value))
                        {
                            // For example, a custom property "Title" is written as "Title_", so it
                            // cannot clash with the standard entry written above.
                            if (ReservedPropertyNames.Contains(name)) name += "_";
                            WriteValue(NameString(name), TextString(property.Value, m_InfoObjectNumber));
                        }
                    }
                WriteObjectFooter();
            }
        }

        /// <summary>
        /// Same as Dispose: finishes and closes the file.
        /// </summary>
        public void Close()
        {
            Dispose();
        }

        /// <summary>
        /// Only marks the writer disposed; the trailer is not written from a finalizer.
        /// </summary>
        ~PdfWriter()
        {
            Dispose(false);
        }

        private bool disposed = false;
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The flag makes a second Close or Dispose do nothing, so ClosePdf runs at most once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    ClosePdf(); // ClosePdf() closes m_Output
                }
                disposed = true;
            }
        }

        /// <summary>
        /// Milliseconds since boot, used here to make the document ID seed vary between runs.
        /// </summary>
        public UInt64 BootUpTimeTicks()
        {
            return GetTickCount64();
        }

        /// <summary>
        /// Generates PDF name with escapes if needed.
        /// </summary>
        public static string NameString(string value)
        {
            // Works on UTF-8 bytes, so every byte outside 0x21–0x7E, space and non-ASCII letters
            // included, becomes #XX; "Doc Type" gives "Doc#20Type".
            var bytes = Encoding.UTF8.GetBytes(value);
            var result = new StringBuilder();
            foreach (var c in bytes)
                if (0x21 <= c && c <= 0x7E)
                    result.Append((char)c);
                else
                    result.Append(string.Format("#{0:X2}", c));
            return result.ToString();
        }

        /// <summary>
        /// Wraps the bytes in parentheses and backslash-escapes line controls, parentheses and
        /// backslashes; all other bytes, including binary ones, pass through. For example, a(b
        /// gives (a\(b). No line end is added.
        /// </summary>
        static byte[] LiteralString(IEnumerable<byte> value)
        {
            var result = new List<byte>();
            result.Add((byte)0x28);
            foreach (var c in value)
                switch (c)
                {
                    case 0x0A:
                        result.Add(0x5C);
                        result.Add((byte)'n');
                        break;
                    case 0x0D:
                        result.Add(0x5C);
                        result.Add((byte)'r');
                        break;
                    case 0x09:
                        result.Add(0x5C);
                        result.Add((byte)'t');
                        break;
                    case 0x08:
                        result.Add(0x5C);
                        result.Add((byte)'b');
                        break;
                    case 0x0C:
                        result.Add(0x5C);
                        result.Add((byte)'f');
                        break;
                    case 0x28:
                    case 0x29:
                    case 0x5C:
                        result.Add(0x5C);
                        result.Add(c);
                        break;
                    default:
                        result.Add(c);
                        break;
                }
            result.Add((byte)0x29);
            return result.ToArray();
        }

        /// <summary>
        /// Encodes, then encrypts with the key for objectNumber and generation 0, and escapes last,
        /// because cipher bytes may include parentheses or backslashes that need escaping.
        /// </summary>
        private byte[] TextString(string value, int objectNumber)
        {
            var bytes = EncodingPdfText.GetBytes(value);
            if (m_Encrypted)
                RC4.Hash(ref bytes, ObjectEncryptionKey(m_EncryptionKey, objectNumber, 0));
            return LiteralString(bytes);
        }

        /// <summary>
        /// Always returns 32 bytes: a 5-byte password is followed by the first 27 pad bytes, and an
        /// empty password yields the pad string itself.
        /// </summary>
        public static byte[] PaddedPassword(byte[] password)
        {
            // PDF Reference, 2nd Ed., page 116
            // "Pad or truncate the password string to exactly 32 bytes. If the password string is more than 32 bytes long, use only its first 32 bytes; if it is less than 32 bytes long, pad it by appending the required number of additional bytes from the beginning of the following padding string."
            var pad = new byte[] {
                0x28, 0xBF, 0x4E, 0x5E, 0x4E, 0x75, 0x8A, 0x41, 0x64, 0x00, 0x4E, 0x56, 0xFF, 0xFA, 0x01, 0x08,
                0x2E, 0x2E, 0x00, 0xB6, 0xD0, 0x68, 0x3E, 0x80, 0x2F, 0x0C, 0xA9, 0xFE, 0x64, 0x53, 0x69, 0x7A
            };

            var result = new byte[32];

            // Truncate password to 32 bytes
            var padSize = Math.Min(32, password.Length);
            Array.Copy(password, result, padSize);
            Array.Copy(pad, 0, result, padSize, 32 - padSize);
            return result;
        }

        /// <summary>
        /// Appends the low three bytes of the object number and two of the generation,
        /// little-endian, to the key and returns the whole 16-byte MD5. Object 5, generation 0,
        /// appends 05 00 00 00 00.
        /// </summary>
        public static byte[] ObjectEncryptionKey(byte[] encryptionKey, int objectNumber, int objectGeneration)
        {
            // Algorithm 3.1
            using (var objectKey = new MemoryStream())
            {

                objectKey.Write(encryptionKey, 0, encryptionKey.Length);
                // Only the low 24 bits of the object number reach the hash.
                objectKey.Write(new byte[] { (byte)objectNumber, (byte)(objectNumber >> 8), (byte)(objectNumber >> 16) }, 0, 3);
                // generation number bytes should always be 0 it seems
                objectKey.Write(new byte[] { (byte)objectGeneration, (byte)(objectGeneration >> 8) }, 0, 2);

                // work out md5 sum
                objectKey.Position = 0; // reset stream position to beginning
                // The position must be reset because ComputeHash reads from the current position;
                // left at the end, it would hash no data.
                return new MD5CryptoServiceProvider().ComputeHash(objectKey);
            }
        }

        /// <summary>
        /// Hashes the padded user password, O, P and the ID in that order, then rehashes 50 times,
        /// giving the 16-byte key that matches Length 128 in the Encrypt dictionary. P 0xFFFFF0C4
        /// enters as C4 F0 FF FF.
        /// </summary>
        public static byte[] EncryptionKey(byte[] userPassword, byte[] encryptedOwner, uint userPermissions, byte[] documentId)
        {
            var paddedUserPassword = PaddedPassword(userPassword); // "Passed Padded User Password"

            using (var data = new MemoryStream())
            {
                // The first element of the array containing the data for the MD5 hash is the padded user password
                data.Write(paddedUserPassword, 0, paddedUserPassword.Length);
                // 2nd element: Value of the O key
                data.Write(encryptedOwner, 0, encryptedOwner.Length);

                // 3rd element: 4-byte little-endian unsigned integer
                // holding the permission flags
                data.Write(new byte[] { (byte)userPermissions, (byte)(userPermissions >> 8), (byte)(userPermissions >> 16), (byte)(userPermissions >> 24) }, 0, 4);

                // 4th element: Document ID
                data.Write(documentId, 0, documentId.Length);

                data.Position = 0; // reset stream to beginning of memory stream
                // Compute initial hash
                var encryptionKey = new MD5CryptoServiceProvider().ComputeHash(data);

                // Perform 50 hash calculations iteratively
                for (var i = 0; i < 50; i++) encryptionKey = new MD5CryptoServiceProvider().ComputeHash(encryptionKey);

                // This is the final value of the encryption key
                return encryptionKey;
            }
        }

        /// <summary>
        /// Builds the 32-byte O value: a key from the padded owner password, or the user password
        /// when the owner password is empty, then 20 passes over the padded user password.
        /// </summary>
        public static byte[] EncryptedOwner(byte[] ownerPassword, byte[] userPassword)
        {
            // Pad the owner password
            // If the owner password is empty, the user password is used instead
            var key = PaddedPassword(ownerPassword.Length == 0 ? userPassword : ownerPassword);
            // Runs 51 times, i from -1 to 49: one MD5 of the padded password plus 50 rehashes,
            // leaving a 16-byte key.
            for (var i = -1; i < 50; i++) key = new MD5CryptoServiceProvider().ComputeHash(key);

            var result = PaddedPassword(userPassword);
            var temp = new byte[key.Length];
            // Pass i uses the key with every byte XORed with i, so passes 0 to 19 each use a
            // different key.
            for (var i = 0; i < 20; i++)
            {
                for (var j = 0; j < temp.Length; j++)
                    temp[j] = (byte)(key[j] ^ i);
                RC4.Hash(ref result, temp);
            }
            return result;
        }

        /// <summary>
        /// Builds U: MD5 of the pad string and the ID, then 20 passes keyed with the encryption key
        /// XORed with 0 to 19.
        /// </summary>
        public static byte[] EncryptedUser(byte[] encryptionKey, byte[] documentId)
        {
            // An empty password pads to exactly the 32-byte pad string.
            var paddedPassword = PaddedPassword(new byte[0]);
            using (var data = new MemoryStream())
            {
                data.Write(paddedPassword, 0, paddedPassword.Length);
                // Document ID
                data.Write(documentId, 0, documentId.Length);

                data.Position = 0;
                byte[] result = new MD5CryptoServiceProvider().ComputeHash(data);

                var temp = new byte[encryptionKey.Length];
                for (var i = 0; i < 20; i++)
                {
                    for (var j = 0; j < temp.Length; j++) temp[j] = (byte)(encryptionKey[j] ^ i);
                    RC4.Hash(ref result, temp);
                }
                // Grows the 16-byte result to 32 by appending zero bytes.
                Array.Resize(ref result, 32); // Padding allowance
                return result;
            }
        }

        /// <summary>
        /// One page per call: the TIFF's physical size, pixel size, colour mode and strip data go
        /// to WriteImageData, which embeds those bytes as given.
        /// </summary>
        public void WriteTiff(string tifFileName)
        {
            var tifFile = new Tiff(tifFileName);
            WriteImageData(tifFile.SizeIn, tifFile.SizePx, tifFile.ColorMode, tifFile.StripDataForPdf, tifFile.StripDataForPdf.Length);
            tifFile.DisposeBitmap();
        }

        /// <summary>
        /// One page per call. The image is saved as encoded data and placed on a page whose size
        /// comes from its pixel count and resolution.
        /// </summary>
        public void WriteImage(Image image, int jpegQuality, string pageSize = "")
        {
            var origImage = image;
            image.ApplyOrientationTag();
            image.SetResolution(pageSize);
            // 32-bit ARGB becomes a new 24-bit RGB bitmap, and that copy is what is encoded.
            if (PixelFormat.Format32bppArgb == image.PixelFormat)
                image = ((Bitmap)image).ToPixelFormat(PixelFormat.Format24bppRgb);

            using (var imageData = new MemoryStream())
            {
                // The returned format picks the filter: 1-bit indexed is written as black and
                // white, 8-bit indexed as grayscale, anything else as colour.
                var pixelFormat = ((Bitmap)image).SaveImageData(imageData, jpegQuality);
                // Inches are pixels over dpi, so 2550 × 3300 px at 300 dpi is 8.5 × 11 in.
                // GetBuffer may return more bytes than were written, so the real length is passed
                // separately.
                WriteImageData((new SizeF(image.Width / image.HorizontalResolution, image.Height / image.VerticalResolution)), image.Size,
                    PixelFormat.Format1bppIndexed == pixelFormat ? BitmapExt.ColorMode.Bw : PixelFormat.Format8bppIndexed == pixelFormat ? BitmapExt.ColorMode.Grayscale : BitmapExt.ColorMode.Color,
                    imageData.GetBuffer(), ((int)imageData.Length));
            }

            // Only the converted copy is disposed; the caller's image is left to the caller.
            if (origImage != image)
                image.Dispose();
        }

        /// <summary>
        /// Writes three objects per page in this order: content stream, image XObject, Page. The
        /// Page points back to the other two, and its number is recorded by NewPage.
        /// </summary>
        private void WriteImageData(SizeF sizeIn, Size sizePx, ColorMode colorMode, byte[] data, int dataLength)
        {
            // Converts inches to points at 72 per inch, in hundredths, rounded: 8.5 in gives
            // 61200, formatted below as "612.00".
            uint wInch = (uint)(sizeIn.Width * 72 * 100 + .5);
            uint hInch = (uint)(sizeIn.Height * 72 * 100 + .5);

            // Building the number from integers keeps "." as the decimal separator under any
            // culture.
            var w = $"{(wInch / 100)}.{(wInch % 100):D2}";
            var h = $"{(hInch / 100)}.{(hInch % 100):D2}";

            // Uses the page count before this page is added, so pages get Pg0, Pg1 and so on.
            var pageResourceName = $"Pg{m_PageObjectNumbers.Count}";

            // Content object
            var page = WriteObjectHeader();
            // Saves the graphics state, scales the unit image square to w × h points, paints the
            // image and restores the state. The text is ASCII, so its character count is its byte
            // Length.
            var pageCode = $"q\r{w} 0 0 {h} 0 0 cm\r/{pageResourceName} Do\rQ";
            WriteValue("Length", pageCode.Length);
            WriteObjectFooter(pageCode, page);

            // Image object
            var image = WriteObjectHeader("XObject");
            WriteValue("Subtype", "Image", true);
            WriteValue("Width", sizePx.Width);
            WriteValue("Height", sizePx.Height);
            // Colour and grayscale data are declared as JPEG (DCTDecode). Black and white is
            // declared as CCITT with K -1, that is, Group 4, and its columns and rows must match
            // the pixel size.
            switch (colorMode)
            {
                case ColorMode.Color:
                    WriteValue("ColorSpace", "DeviceRGB", true);
                    WriteValue("BitsPerComponent", 8);
                    WriteValue("Filter", "DCTDecode", true);
                    break;

                case ColorMode.Grayscale:
                    WriteValue("ColorSpace", "DeviceGray", true);
                    WriteValue("BitsPerComponent", 8);
                    WriteValue("Filter", "DCTDecode", true);
                    break;

                case ColorMode.Bw:
                    WriteValue("ColorSpace", "DeviceGray", true);
                    WriteValue("BitsPerComponent", 1);
                    WriteValue("Filter", "CCITTFaxDecode", true);
                    WriteDicoHeader("DecodeParms");
                    WriteValue("K", -1);
                    WriteValue("Columns", sizePx.Width);
                    WriteValue("Rows", sizePx.Height);
                    WriteDicoFooter();
                    break;
            }
            // Uses dataLength rather than data.Length, since the buffer may be longer than the
            // image data.
            WriteValue("Length", dataLength);
            WriteObjectFooter(data, dataLength, image);

            // Page object
            WriteObjectHeader("Page");
            // Records the current object count, which right after WriteObjectHeader is this Page's
            // number; no other NewObject call may come between them.
            NewPage();
            WriteReference("Parent", m_PagesObjectNumber);
            WriteDicoHeader("Resources");
            WriteDicoHeader("XObject");
            WriteReference(pageResourceName, image);
            WriteDicoFooter();
            WriteDicoFooter();
            // The MediaBox starts at the origin and uses the same point sizes as the content
            // stream, so the image fills the page exactly.
            WriteRectangle("MediaBox", w, h);
            WriteReference("Contents", page);
            WriteObjectFooter();
        }

        /// <summary>
        /// Writes the Catalog first, reserving numbers for objects it refers to, then the deferred
        /// objects, the Encrypt dictionary, the xref table and the trailer, and finally closes the
        /// stream.
        /// </summary>
        private void ClosePdf()
        {
            // Catalog object
            m_CatalogObjectNumber = WriteObjectHeader("Catalog");

            WriteReference("Pages", m_PagesObjectNumber);

            m_OutlinesObjectNumber = 0;
            // FullScreen wins. When Navigate is Bookmarks but no bookmarks exist, none of the
            // branches match and no PageMode is written.
            if (m_Settings.FullScreen)
                WriteValue("PageMode", "FullScreen", true);
            else if (0 < m_Bookmarks.Count && PdfSettings.Navigation.Bookmarks == m_Settings.Navigate)
                WriteValue("PageMode", "UseOutlines", true);
            else if (PdfSettings.Navigation.Thumbnails == m_Settings.Navigate)
                WriteValue("PageMode", "UseThumbs", true);
            else if (PdfSettings.Navigation.None == m_Settings.Navigate)
                WriteValue("PageMode", "UseNone", true);

            // Layout 0 writes nothing; value n picks the (n-1)th name, so 2 gives OneColumn.
            if (0 < (int)m_Settings.Layout)
                WriteValue("PageLayout", new string[] { "SinglePage", "OneColumn", "TwoPageLeft", "TwoColumnLeft", "TwoPageRight", "TwoColumnRight" }[(int)(m_Settings.Layout - 1)], true);

            // Written only when there are pages. StartPage is clamped to 1..count, so 0 opens page
            // 1 and 10 with 3 pages opens page 3. Magnify indexes the ten destinations, and 2
            // gives /Fit.
            if (0 < m_PageObjectNumbers.Count)
            {
                var startPage = Math.Max(1, Math.Min(m_PageObjectNumbers.Count, m_Settings.StartPage));
                WriteValue("OpenAction", string.Format("[{0} 0 R {1}]", m_PageObjectNumbers[startPage - 1], new string[] { "/XYZ null null null", "/XYZ 0 0 1", "/Fit", "/FitH 0", "/FitV 0", "/XYZ 0 0 .10", "/XYZ 0 0 .25", "/XYZ 0 0 .5", "/XYZ 0 0 .75", "/XYZ 0 0 1" }[(int)m_Settings.Magnify]), false);
            }

            // Both PDF/A levels mark the document as tagged and reserve numbers for Metadata,
            // StructTreeRoot and the output profile; those objects are written after the Catalog.
            // OutputIntents is an array holding one inline dictionary, and the "]" closes it.
            switch (m_Settings.Compliance)
            {
                case Compliance.PdfA1a:
                case Compliance.PdfA1b:
                    WriteDicoHeader("MarkInfo");
                    WriteValue("Marked", "true", false);
                    WriteDicoFooter();
                    m_MetadataObjectNumber = WriteReference("Metadata");
                    m_StructTreeRootObjectNumber = WriteReference("StructTreeRoot");
                    WriteDicoHeader("OutputIntents [");
                    WriteValue("Type", "OutputIntent", true);
                    WriteValue("S", "GTS_PDFA1", true);
                    WriteValue("OutputConditionIdentifier", "(sRGB)", false);
                    WriteValue("Info", "(sRGB)", false);
                    m_DestOutputProfileObjectNumber = WriteReference("DestOutputProfile");
                    WriteDicoFooter();
                    WriteLine("]");
                    break;

                default:
                    break;
            }

            // The outline root number is reserved here and its object is written later.
            if (0 < m_Bookmarks.Count)
                m_OutlinesObjectNumber = WriteReference("Outlines");

            // ViewerPreferences is written only when at least one entry differs from the viewer's
            // default.
            if (m_Settings.ResizeToPage || m_Settings.Center || (!string.IsNullOrEmpty(m_Title) && m_Settings.ShowTitle) || !m_Settings.ShowMenuBar || !m_Settings.ShowToolBars || !m_Settings.ShowWindowControls || m_Settings.FullScreen)
            {
                WriteDicoHeader("ViewerPreferences");
                if (m_Settings.ResizeToPage)
                    WriteValue("FitWindow", "true", false);
                if (m_Settings.Center)
                    WriteValue("CenterWindow", "true", false);
                if (!string.IsNullOrEmpty(m_Title) && m_Settings.ShowTitle)
                    WriteValue("DisplayDocTitle", "true", false);
                if (!m_Settings.ShowMenuBar)
                    WriteValue("HideMenubar", "true", false);
                if (!m_Settings.ShowToolBars)
                    WriteValue("HideToolbar", "true", false);
                if (!m_Settings.ShowWindowControls)
                    WriteValue("HideWindowUI", "true", false);
                // Sets the mode shown on leaving full screen, using the same rules as PageMode
                // above, with UseNone as the fallback.
                if (m_Settings.FullScreen)
                {
                    if (0 < m_Bookmarks.Count && PdfSettings.Navigation.Bookmarks == m_Settings.Navigate)
                        WriteValue("NonFullScreenPageMode", "UseOutlines", true);
                    else if (PdfSettings.Navigation.Thumbnails == m_Settings.Navigate)
                        WriteValue("NonFullScreenPageMode", "UseThumbs", true);
                    else
                        WriteValue("NonFullScreenPageMode", "UseNone", true);
                }
                WriteDicoFooter();
            }

            WriteObjectFooter();

            // Pages object
            m_ObjectOffset[m_PagesObjectNumber - 1] = (int)m_Output.Position;
            // With its real offset now stored, the Pages object is written under the number
            // reserved in the constructor and lists every page in order.
            WriteObjectHeader("Pages", m_PagesObjectNumber);
            WriteLine("/Kids [");
            for (var i = 0; i < m_PageObjectNumbers.Count; i++)
                WriteLine("{0} 0 R", m_PageObjectNumbers[i]);
            WriteLine("]");
            WriteValue("Count", m_PageObjectNumbers.Count);
            WriteObjectFooter();

            // Read once so the XMP date and its zone offset agree.
            var now = DateTime.Now;
            var zone = TimeZone.CurrentTimeZone.GetUtcOffset(now);

            // Metadata object
            if (0 != m_MetadataObjectNumber)
            {
                // Each deferred object stores its real offset first, then is written under its
                // reserved number.
                m_ObjectOffset[m_MetadataObjectNumber - 1] = (int)m_Output.Position;
                WriteObjectHeader("Metadata", m_MetadataObjectNumber);

                WriteValue("Subtype", "XML", true);

                // Local time plus the zone offset: UTC-5 gives "-05:00", UTC+5:30 gives "+05:30",
                // and UTC gives "Z".
                var xmpDate = now.ToString("yyyy-MM-ddTHH:mm:ss");
                if (0 > zone.TotalMinutes)
                    xmpDate += string.Format("-{0:D2}:{1:D2}", -(int)zone.TotalHours, -zone.Minutes);
                else if (0 < zone.TotalMinutes)
                    xmpDate += string.Format("+{0:D2}:{1:D2}", (int)zone.TotalHours, zone.Minutes);
                else
                    xmpDate += "Z";

                // The first part is encoded with the system default code page and the second as
                // UTF-8, and the two are joined. The template gets Info values, date, a new GUID
                // and conformance letter B or A.
                var metadata1 = Encoding.GetEncoding(0/*System default*/).GetBytes(Resource.Metadata1);
                var metadata2 = string.Format(Resource.Metadata2, m_Title, m_Author, m_Subject, m_Keywords, xmpDate, Guid.NewGuid(), Compliance.PdfA1b == m_Settings.Compliance ? 'B' : 'A', "DorreNia");
                var metadat = Encoding.UTF8.GetBytes(metadata2);
                var metadata = new byte[metadata1.Length + metadat.Length];
                metadata1.CopyTo(metadata, 0);
                metadat.CopyTo(metadata, metadata1.Length);

                // Length counts the bytes of both joined parts.
                WriteValue("Length", metadata.Length);
                WriteObjectFooter(metadata, m_MetadataObjectNumber);
            }

            // StructTreeRoot object
            if (0 != m_StructTreeRootObjectNumber)
            {
                // Written as an empty StructTreeRoot dictionary.
                m_ObjectOffset[m_StructTreeRootObjectNumber - 1] = (int)m_Output.Position;
                WriteObjectHeader("StructTreeRoot", m_StructTreeRootObjectNumber);
                WriteObjectFooter();
            }

            // DestOutputProfile object
            if (0 != m_DestOutputProfileObjectNumber)
            {
                m_ObjectOffset[m_DestOutputProfileObjectNumber - 1] = (int)m_Output.Position;
                // The embedded profile is declared with three components and as Flate-compressed,
                // and its byte length is used as given.
                var sRGB = Resource.sRGB;
                WriteObjectHeader(objectNumber: m_DestOutputProfileObjectNumber);
                WriteValue("N", 3);
                WriteValue("Length", sRGB.Length);
                WriteValue("Filter", "FlateDecode", true);
                WriteObjectFooter(sRGB, m_DestOutputProfileObjectNumber);
            }

            // Bookmarks
            if (0 < m_Bookmarks.Count)
            {
                m_ObjectOffset[m_OutlinesObjectNumber - 1] = (int)m_Output.Position;
                WriteObjectHeader(objectNumber: m_OutlinesObjectNumber);

                // All bookmark numbers are reserved together, so they are consecutive and Prev and
                // Next are simply one less or one more; each placeholder offset is replaced when
                // its item is written.
                var firstBookmarkObjectNumber = NewObject();
                var bookmarksCount = m_Bookmarks.Count;
                // Capped at the page count: 5 bookmarks with 3 pages writes only the first 3.
                if (bookmarksCount > m_PageObjectNumbers.Count) bookmarksCount = m_PageObjectNumbers.Count;
                for (var i = 1; i < bookmarksCount; i++) NewObject();

                WriteReference("First", firstBookmarkObjectNumber);
                WriteReference("Last", firstBookmarkObjectNumber + bookmarksCount - 1);
                WriteValue("Count", bookmarksCount);
                WriteObjectFooter();

                for (var bookmarkIndex = 0; bookmarkIndex < bookmarksCount; bookmarkIndex++)
                {
                    m_ObjectOffset[firstBookmarkObjectNumber - 1] = (int)m_Output.Position;
                    WriteObjectHeader(objectNumber: firstBookmarkObjectNumber);
                    WriteValue("Title", TextString(m_Bookmarks[bookmarkIndex].Name, firstBookmarkObjectNumber));
                    // PageNumber is used as a zero-based index into the page list.
                    WriteValue("Dest", string.Format("[{0} 0 R /XYZ null null null]", m_PageObjectNumbers[m_Bookmarks[bookmarkIndex].PageNumber]), false);
                    WriteReference("Parent", m_OutlinesObjectNumber);
                    if (0 < bookmarkIndex)
                        WriteReference("Prev", firstBookmarkObjectNumber - 1);
                    if (bookmarkIndex < (bookmarksCount - 1))
                        WriteReference("Next", firstBookmarkObjectNumber + 1);
                    WriteObjectFooter();
                    // Advances to the next reserved number, so inside the loop the variable always
                    // holds the current item's number.
                    ++firstBookmarkObjectNumber;
                }
            }

            // Write encryption
            var encryptionObject = 0;
            // O and U go through LiteralString, not TextString, because the Encrypt dictionary's
            // strings are not encrypted. Version 2, revision 3, with a 128-bit key.
            if (m_Encrypted)
            {
                encryptionObject = WriteObjectHeader();
                WriteValue("Filter", "Standard", true);
                WriteValue("V", 2);
                WriteValue("Length", 128);
                WriteValue("R", 3);
                WriteValue("O", LiteralString(m_EncryptedOwner));
                WriteValue("U", LiteralString(m_EncryptedUser));
                // P is written as a signed 32-bit value: 0xFFFFF0C4 appears as -3900.
                WriteValue("P", (int)m_UserPermissions);
                WriteObjectFooter();
            }

            // Write Information on reading from the end of the file
            // Trailer object
            int xrefStarted = (int)m_Output.Position;
            // One subsection from object 0: a free entry, then one in-use entry per object. Each
            // entry is 19 characters plus CR, the 20 bytes the format needs; 7 objects give "0 8".
            WriteLine("xref");
            WriteLine("0 {0}", m_ObjectOffset.Count + 1);
            WriteLine("0000000000 65535 f ");
            for (int i = 0; i < m_ObjectOffset.Count; i++) WriteLine("{0:D10} 00000 n ", m_ObjectOffset[i]);

            WriteLine("trailer");
            WriteLine("<<");
            WriteValue("Size", m_ObjectOffset.Count + 1); // required
            WriteReference("Root", m_CatalogObjectNumber); // required
            if (0 < m_InfoObjectNumber)
                WriteReference("Info", m_InfoObjectNumber); // optional
            if (m_Encrypted)
                WriteReference("Encrypt", encryptionObject); // optional
            // The ID is always 32 digits, so it is always written.
            if (0 < m_DocumentId.Length)
                WriteValue("ID", string.Format("[<{0}> <{0}>]", m_DocumentId), false); // optional
            WriteLine(">>");
            WriteLine("startxref");
            // Byte offset of the "xref" keyword, recorded before it was written.
            WriteLine(xrefStarted);
            WriteLine("%%EOF");

            m_Output.Close();
        }

        private void Write(byte[] data)
        {
            Write(data, data.Length);
        }

        /// <summary>
        /// Writes only the first dataLength bytes of data.
        /// </summary>
        private void Write(byte[] data, int dataLength)
        {
            m_Output.Write(data, 0, dataLength);
        }

        private void Write(string value)
        {
            Write(Encoding.ASCII.GetBytes(value));
        }

        /// <summary>
        /// Lines end with a single CR.
        /// </summary>
        private void WriteLine(byte[] value)
        {
            Write(value);
            Write(Encoding.ASCII.GetBytes("\r"));
        }

        private void WriteLine(string format, int value)
        {
            var line = string.Format(format, value);
            WriteLine(line);
        }

        private void WriteLine(string value)
        {
            Write(Encoding.ASCII.GetBytes(value));
            Write(Encoding.ASCII.GetBytes("\r"));
        }

        private void WriteLine(int value)
        {
            var text = string.Format("{0}", value);
            WriteLine(text);
        }

        /// <summary>
        /// An objectNumber of 0 or less allocates a new number at the current position, so call it
        /// just where the object starts. A reserved number records no offset, so the caller must
        /// set it first. The generation is always 0.
        /// </summary>
        private int WriteObjectHeader(string objectName = "", int objectNumber = 0)
        {
            if (0 >= objectNumber) objectNumber = NewObject();

            var header = string.Format("{0} 0 obj\r<<\r", objectNumber);
            Write(header);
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
            WriteObjectFooter(Encoding.ASCII.GetBytes(streamData), objectNumber);
        }

        private void WriteObjectFooter(byte[] streamData, int objectNumber)
        {
            WriteObjectFooter(streamData, streamData.Length, objectNumber);
        }

        /// <summary>
        /// A null stream writes the dictionary end only. Stream data is encrypted with the object's
        /// own key. "stream" is followed by CRLF, and the CR before endstream is not counted in
        /// Length.
        /// </summary>
        private void WriteObjectFooter(byte[] streamData, int streamDataLength, int objectNumber)
        {
            WriteLine(">>");
            if (null != streamData)
            {
                Write("stream\r\n");
                // Write.stream.Data Encrypted
                if (m_Encrypted)
                    RC4.Hash(ref streamData, ObjectEncryptionKey(m_EncryptionKey, objectNumber, 0));
                Write(streamData, streamDataLength);
                WriteLine("\rendstream");
            }
            WriteLine("endobj");
        }

        private void WriteDicoHeader(string dicoName)
        {
            // Opens a nested dictionary, giving "/Name", a CR, then "<<".
            var header = $"/{dicoName}\r<<\r";
            Write(header);
        }

        private void WriteDicoFooter()
        {
            WriteLine(">>");
        }

        /// <summary>
        /// Allocates a number whose offset is the current position, inside the referring
        /// dictionary. The caller must later write that object and overwrite its offset.
        /// </summary>
        private int WriteReference(string objectName)
        {
            var referenceNumber = NewObject();
            var reference = string.Format("/{0} {1} 0 R\r", objectName, referenceNumber);
            Write(reference);
            return referenceNumber;
        }

        private void WriteReference(string objectName, int referenceNumber)
        {
            var reference = string.Format("/{0} {1} 0 R\r", objectName, referenceNumber);
            Write(reference);
        }

        /// <summary>
        /// With slash, the value is written as a name, as in /Subtype /Image. Without it, the value
        /// goes in verbatim, as for true, (sRGB) or arrays.
        /// </summary>
        private void WriteValue(string key, string value, bool slash = true)
        {
            var data = string.Format("/{0} {1}{2}\r", key, slash ? "/" : "", value);
            Write(data);
        }

        private void WriteValue(string key, int value)
        {
            var data = string.Format("/{0} {1}\r", key, value);
            Write(data);
        }

        /// <summary>
        /// Writes the key and then the already escaped bytes, ending the line.
        /// </summary>
        private void WriteValue(string key, byte[] value)
        {
            var data = string.Format("/{0} ", key);
            Write(data);
            WriteLine(value);
        }

        private void WriteRectangle(string key, string width, string height)
        {
            var data = string.Format("/{0} [0 0 {1} {2}]\r", key, width, height);
            Write(data);
        }

        /// <summary>
        /// Numbers start at 1 and rise by one; the stored offset is the position at the call.
        /// </summary>
        private int NewObject()
        {
            m_ObjectOffset.Add((int)m_Output.Position);
            return m_ObjectOffset.Count;
        }

        /// <summary>
        /// Assumes the most recently allocated object is the Page being written.
        /// </summary>
        private void NewPage()
        {
            m_PageObjectNumbers.Add(m_ObjectOffset.Count);
        }

        /// <summary>
        /// Pdf writes none of the PDF/A parts. The other two write the same objects, differing only
        /// in the conformance letter in the metadata.
        /// </summary>
        public enum Compliance
        {
            Pdf,
            PdfA1a,
            PdfA1b
        }
    }
}
