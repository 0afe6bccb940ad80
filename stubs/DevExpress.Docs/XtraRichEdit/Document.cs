// Stands in for DevExpress.XtraRichEdit.API.Native's Document, Section, SectionMargins, SectionPage,
// CompatibilitySettings, DocumentImage and their collections (DevExpress Office File API), over the OpenDocument text
// LibreOffice makes of the loaded file. Lengths read and written count in Document.Unit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using DevExpress.Drawing.Printing;
using DevExpress.Office;

namespace DevExpress.XtraRichEdit.API.Native
{
    public class Document
    {
        private readonly RichEditDocumentServer m_Server;
        private string m_AppendedHtml;
        private OdfPackage m_Odt;

        internal Document(RichEditDocumentServer server)
        {
            m_Server = server;
        }

        public DocumentUnit Unit { get; set; } = DocumentUnit.Document;

        public CompatibilitySettings CompatibilitySettings { get; } = new CompatibilitySettings();

        public SectionCollection Sections => new SectionCollection(this, new[] { new Section(this, Odt.AllLayouts) });

        public DocumentImageCollection Images => new DocumentImageCollection(Odt.Content.Descendants(OdfPackage.Draw + "frame")
            .Where(frame => null != frame.Element(OdfPackage.Draw + "image"))
            .Select(frame => new DocumentImage(this, frame)));

        /// <summary>Adds the body of another HTML document at the end of this HTML document.</summary>
        public void AppendDocumentContent(string fileName)
        {
            if (null != m_Odt || !RichEditDocumentServer.IsHtml(m_Server.SourceFile) || !RichEditDocumentServer.IsHtml(fileName))
                throw new NotSupportedException("Only HTML content is appended to an HTML document before it is changed.");
            string html = File.ReadAllText(fileName);
            Match body = Regex.Match(html, @"<body[^>]*>(.*)</body>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Relative links (pictures saved beside the appended file) are made absolute, as the joined text is
            // written beside the loaded file.
            string folder = new Uri(Path.GetDirectoryName(Path.GetFullPath(fileName)) + Path.DirectorySeparatorChar).AbsoluteUri;
            m_AppendedHtml += Regex.Replace(body.Success ? body.Groups[1].Value : html, @"(\bsrc\s*=\s*[""'])(?![a-zA-Z][a-zA-Z0-9+.-]*:|/)",
                match => match.Groups[1].Value + folder, RegexOptions.IgnoreCase);
        }

        public void BeginUpdate() { }
        public void EndUpdate() { }

        internal void Reset()
        {
            m_AppendedHtml = null;
            m_Odt = null;
        }

        private OdfPackage Odt => m_Odt ?? (m_Odt = m_Server.ToOdt(m_AppendedHtml));

        /// <summary>Writes the changes; the OpenDocument file to export, or null when the loaded file is unchanged.</summary>
        internal string Save()
        {
            if (null == m_Odt && null != m_AppendedHtml)
                m_Odt = m_Server.ToOdt(m_AppendedHtml);
            if (null == m_Odt)
                return null;
            m_Odt.Save();
            return m_Odt.Path;
        }

        internal float ToUnit(double inches) => Units.FromInches(inches, Unit);
        internal double ToInches(float value) => Units.ToInches(value, Unit);
    }

    public class CompatibilitySettings
    {
        /// <summary>LibreOffice keeps tables inside the margins, as false asks.</summary>
        public bool AllowTablesOutstepMargins { get; set; } = true;
    }

    public class SectionCollection : IEnumerable<Section>
    {
        private readonly List<Section> m_Sections;
        internal SectionCollection(Document document, IEnumerable<Section> sections) { m_Sections = sections.ToList(); }
        public Section this[int index] => m_Sections[index];
        public int Count => m_Sections.Count;
        public IEnumerator<Section> GetEnumerator() => m_Sections.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Section
    {
        internal Section(Document document, PageLayout layout)
        {
            Margins = new SectionMargins(document, layout);
            Page = new SectionPage(document, layout);
        }

        public SectionMargins Margins { get; }
        public SectionPage Page { get; }
    }

    public class SectionMargins
    {
        private readonly Document m_Document;
        private readonly PageLayout m_Layout;
        internal SectionMargins(Document document, PageLayout layout) { m_Document = document; m_Layout = layout; }

        public float Left { get => m_Document.ToUnit(m_Layout.Left); set => m_Layout.Left = m_Document.ToInches(value); }
        public float Top { get => m_Document.ToUnit(m_Layout.Top); set => m_Layout.Top = m_Document.ToInches(value); }
        public float Right { get => m_Document.ToUnit(m_Layout.Right); set => m_Layout.Right = m_Document.ToInches(value); }
        public float Bottom { get => m_Document.ToUnit(m_Layout.Bottom); set => m_Layout.Bottom = m_Document.ToInches(value); }
    }

    public class SectionPage
    {
        private readonly Document m_Document;
        private readonly PageLayout m_Layout;
        internal SectionPage(Document document, PageLayout layout) { m_Document = document; m_Layout = layout; }

        public DXPaperKind PaperKind { get => m_Layout.PaperKind; set => m_Layout.PaperKind = value; }
        public bool Landscape { get => m_Layout.Landscape; set => m_Layout.Landscape = value; }
        public float Width { get => m_Document.ToUnit(m_Layout.Width); set => m_Layout.Width = m_Document.ToInches(value); }
        public float Height { get => m_Document.ToUnit(m_Layout.Height); set => m_Layout.Height = m_Document.ToInches(value); }
    }

    public class DocumentImageCollection : IEnumerable<DocumentImage>
    {
        private readonly List<DocumentImage> m_Images;
        internal DocumentImageCollection(IEnumerable<DocumentImage> images) { m_Images = images.ToList(); }
        public DocumentImage this[int index] => m_Images[index];
        public int Count => m_Images.Count;
        public IEnumerator<DocumentImage> GetEnumerator() => m_Images.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A picture in the text, sized by its frame.</summary>
    public class DocumentImage
    {
        private readonly Document m_Document;
        private readonly XElement m_Frame;
        internal DocumentImage(Document document, XElement frame) { m_Document = document; m_Frame = frame; }

        public SizeF Size
        {
            get
            {
                return new SizeF(m_Document.ToUnit(Units.ParseLength((string)m_Frame.Attribute(OdfPackage.Svg + "width"))),
                    m_Document.ToUnit(Units.ParseLength((string)m_Frame.Attribute(OdfPackage.Svg + "height"))));
            }
            set
            {
                m_Frame.SetAttributeValue(OdfPackage.Svg + "width", Units.FormatLength(m_Document.ToInches(value.Width)));
                m_Frame.SetAttributeValue(OdfPackage.Svg + "height", Units.FormatLength(m_Document.ToInches(value.Height)));
            }
        }
    }
}
