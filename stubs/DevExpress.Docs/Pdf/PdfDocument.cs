// Stands in for DevExpress.Pdf.PdfDocument, PdfPageTreeObject, PdfPage, PdfRectangle and PdfPaperSize (DevExpress
// Office File API) over a PDFsharp document. PDFsharp copies pages only out of a document opened for import and saves
// a document once, so pages are copied out of a saved snapshot of their document, which is then reopened.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using PdfSharp.Pdf.IO;
using SharpDocument = PdfSharp.Pdf.PdfDocument;
using SharpPage = PdfSharp.Pdf.PdfPage;

namespace DevExpress.Pdf
{
    public class PdfDocument
    {
        internal SharpDocument Inner;
        private readonly List<PdfPage> m_Pages = new List<PdfPage>();
        private SharpDocument m_Snapshot;
        private int m_Version, m_SnapshotVersion = -1;
        private string m_Producer;

        internal PdfDocument(SharpDocument inner)
        {
            Inner = inner;
            m_Producer = OriginalProducer(inner.Info.Elements.GetString("/Producer"));
            foreach (SharpPage page in inner.Pages)
                m_Pages.Add(new PdfPage(this, page));
            Pages = new PdfPageList(this);
        }

        public IList<PdfPage> Pages { get; }

        public string Producer
        {
            get { return string.IsNullOrEmpty(m_Producer) ? null : m_Producer; }
            set { m_Producer = value; Changed(); }
        }

        public PdfInteractiveForm AcroForm => PdfInteractiveForm.Read(this);

        internal void Changed() { m_Version++; }

        internal PdfPage AddNewPage(PdfRectangle mediaBox)
        {
            SharpPage page = Inner.AddPage();
            page.MediaBox = new PdfSharp.Pdf.PdfRectangle(new PdfSharp.Drawing.XRect(mediaBox.Left, mediaBox.Bottom, mediaBox.Width, mediaBox.Height));
            var result = new PdfPage(this, page);
            m_Pages.Add(result);
            Changed();
            return result;
        }

        /// <summary>The document as PDF bytes, with the producer it was given; the in-memory copy is reopened.</summary>
        internal byte[] ToBytes()
        {
            byte[] bytes;
            if (0 == m_Pages.Count)
                return EmptyPdf(m_Producer);
            using (var stream = new MemoryStream())
            {
                Inner.Save(stream, false);
                bytes = stream.ToArray();
            }
            Inner = PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Modify);
            for (int i = 0; i < m_Pages.Count; i++)
                m_Pages[i].Inner = Inner.Pages[i];
            if (!string.IsNullOrEmpty(m_Producer))
                bytes = PdfProducer.Set(bytes, m_Producer);
            return bytes;
        }

        /// <summary>The page as PDFsharp can copy it into another document.</summary>
        internal SharpPage Importable(PdfPage page)
        {
            int index = m_Pages.IndexOf(page);
            if (index < 0)
                throw new ArgumentException("The page no longer belongs to a document.");
            if (null == m_Snapshot || m_SnapshotVersion != m_Version)
            {
                m_Snapshot = PdfReader.Open(new MemoryStream(ToBytes()), PdfDocumentOpenMode.Import);
                m_SnapshotVersion = m_Version;
            }
            return m_Snapshot.Pages[index];
        }

        private sealed class PdfPageList : IList<PdfPage>
        {
            private readonly PdfDocument m_Owner;
            public PdfPageList(PdfDocument owner) { m_Owner = owner; }

            public PdfPage this[int index]
            {
                get { return m_Owner.m_Pages[index]; }
                set { RemoveAt(index); Insert(index, value); }
            }
            public int Count => m_Owner.m_Pages.Count;
            public bool IsReadOnly => false;

            public void Add(PdfPage item) { Insert(Count, item); }

            public void Insert(int index, PdfPage item)
            {
                SharpPage source = item.Owner.Importable(item);
                SharpPage page = m_Owner.Inner.Pages.Insert(index, source);
                m_Owner.m_Pages.Insert(index, new PdfPage(m_Owner, page));
                m_Owner.Changed();
            }

            public void RemoveAt(int index)
            {
                m_Owner.Inner.Pages.RemoveAt(index);
                m_Owner.m_Pages.RemoveAt(index);
                m_Owner.Changed();
            }

            public bool Remove(PdfPage item)
            {
                int index = IndexOf(item);
                if (index < 0)
                    return false;
                RemoveAt(index);
                return true;
            }

            public void Clear() { while (Count > 0) RemoveAt(Count - 1); }
            public int IndexOf(PdfPage item) => m_Owner.m_Pages.IndexOf(item);
            public bool Contains(PdfPage item) => m_Owner.m_Pages.Contains(item);
            public void CopyTo(PdfPage[] array, int arrayIndex) { m_Owner.m_Pages.CopyTo(array, arrayIndex); }
            public IEnumerator<PdfPage> GetEnumerator() => m_Owner.m_Pages.GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }

        /// <summary>PDFsharp writes its own name as producer with the original in brackets; this gives the original back.</summary>
        private static string OriginalProducer(string producer)
        {
            Match match = Regex.Match(producer ?? string.Empty, @"^PDFsharp [^(]*\(Original: (.*)\)$");
            return match.Success ? match.Groups[1].Value : producer;
        }

        private static byte[] EmptyPdf(string producer)
        {
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            string info = string.IsNullOrEmpty(producer) ? "<<>>" : "<</Producer " + PdfProducer.Literal(producer) + ">>";
            foreach (string body in new[] { "<</Type/Catalog/Pages 2 0 R>>", "<</Type/Pages/Kids[]/Count 0>>", info })
            {
                offsets.Add(Encoding.GetEncoding("ISO-8859-1").GetByteCount(pdf.ToString()));
                pdf.Append(offsets.Count).Append(" 0 obj\n").Append(body).Append("\nendobj\n");
            }
            int xref = Encoding.GetEncoding("ISO-8859-1").GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 4\n0000000000 65535 f \n");
            foreach (int offset in offsets)
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<</Size 4/Root 1 0 R/Info 3 0 R>>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.GetEncoding("ISO-8859-1").GetBytes(pdf.ToString());
        }
    }

    public class PdfPageTreeObject
    {
        internal SharpPage Inner;

        public int Rotate
        {
            get { return ((Inner.Elements.GetInteger("/Rotate") % 360) + 360) % 360; }
            set
            {
                Inner.Elements.SetInteger("/Rotate", value);
                OnChanged();
            }
        }

        internal virtual void OnChanged() { }
    }

    public class PdfPage : PdfPageTreeObject
    {
        internal readonly PdfDocument Owner;

        internal PdfPage(PdfDocument owner, SharpPage inner)
        {
            Owner = owner;
            Inner = inner;
        }

        /// <summary>The visible area in points; the media box where the page has no crop box.</summary>
        public PdfRectangle CropBox
        {
            get
            {
                var box = Inner.Elements.GetRectangle(Inner.Elements.ContainsKey("/CropBox") ? "/CropBox" : "/MediaBox");
                return new PdfRectangle(box.X1, box.Y1, box.X2, box.Y2);
            }
        }

        public int GetPageIndex() => Owner.Pages.IndexOf(this);

        internal override void OnChanged() { Owner.Changed(); }
    }

    public class PdfRectangle
    {
        public PdfRectangle(double left, double bottom, double right, double top)
        {
            Left = Math.Min(left, right);
            Right = Math.Max(left, right);
            Bottom = Math.Min(bottom, top);
            Top = Math.Max(bottom, top);
        }

        public double Left { get; }
        public double Bottom { get; }
        public double Right { get; }
        public double Top { get; }
        public double Width => Right - Left;
        public double Height => Top - Bottom;
    }

    public static class PdfPaperSize
    {
        /// <summary>210 x 297 mm in points.</summary>
        public static PdfRectangle A4 => new PdfRectangle(0, 0, 595.276, 841.89);
    }
}
