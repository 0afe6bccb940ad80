// Stands in for DevExpress.Spreadsheet's Workbook, Worksheet, WorksheetView, Margins and PageOrientation (DevExpress
// Office File API). LibreOffice (Calc, headless) loads the workbook into an OpenDocument spreadsheet, each sheet's page
// setup is edited on the page style the sheet prints with, and LibreOffice exports it to PDF.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DevExpress.Drawing.Printing;
using DevExpress.Office;
using DevExpress.XtraPrinting;

namespace DevExpress.Spreadsheet
{
    public enum PageOrientation { Default = 0, Portrait = 1, Landscape = 2 }

    public class Workbook : IDisposable
    {
        private readonly string m_WorkFolder = Path.Combine(Path.GetTempPath(), "Workbook." + Guid.NewGuid().ToString("N"));
        private OdfPackage m_Ods;

        public DocumentUnit Unit { get; set; } = DocumentUnit.Document;

        public WorksheetCollection Worksheets { get; private set; } = new WorksheetCollection(new List<Worksheet>());

        public void LoadDocument(string fileName)
        {
            m_Ods = new OdfPackage(LibreOffice.Convert(fileName, "ods", m_WorkFolder));
            // A sheet prints with the page style (master page) named by its table style.
            var masterPages = m_Ods.Content.Descendants(OdfPackage.Style + "style")
                .Where(style => (string)style.Attribute(OdfPackage.Style + "family") == "table")
                .ToDictionary(style => (string)style.Attribute(OdfPackage.Style + "name"), style => (string)style.Attribute(OdfPackage.Style + "master-page-name"));
            Worksheets = new WorksheetCollection(m_Ods.Content.Descendants(OdfPackage.Table + "table").Select(table =>
            {
                string styleName = (string)table.Attribute(OdfPackage.Table + "style-name");
                string master = null != styleName && masterPages.TryGetValue(styleName, out string name) ? name : "Default";
                return new Worksheet(this, (string)table.Attribute(OdfPackage.Table + "name"), m_Ods.Layout(master));
            }).ToList());
        }

        public void ExportToPdf(Stream stream, PdfExportOptions options)
        {
            m_Ods.Save();
            string pdf = LibreOffice.Convert(m_Ods.Path, "pdf:calc_pdf_Export", m_WorkFolder);
            using (FileStream file = File.OpenRead(pdf))
                file.CopyTo(stream);
            File.Delete(pdf);
        }

        public void Dispose()
        {
            if (Directory.Exists(m_WorkFolder))
                Directory.Delete(m_WorkFolder, true);
        }
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly List<Worksheet> m_Worksheets;
        internal WorksheetCollection(List<Worksheet> worksheets) { m_Worksheets = worksheets; }
        public Worksheet this[int index] => m_Worksheets[index];
        public int Count => m_Worksheets.Count;
        public IEnumerator<Worksheet> GetEnumerator() => m_Worksheets.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Worksheet
    {
        internal Worksheet(Workbook workbook, string name, PageLayout layout)
        {
            Name = name;
            ActiveView = new WorksheetView(workbook, layout);
        }

        public string Name { get; }
        public WorksheetView ActiveView { get; }
    }

    public class WorksheetView
    {
        private readonly PageLayout m_Layout;

        internal WorksheetView(Workbook workbook, PageLayout layout)
        {
            m_Layout = layout;
            Margins = new Margins(workbook, layout);
        }

        public Margins Margins { get; }

        public PageOrientation Orientation
        {
            get => m_Layout.Landscape ? PageOrientation.Landscape : PageOrientation.Portrait;
            set => m_Layout.Landscape = PageOrientation.Landscape == value;
        }

        public DXPaperKind PaperKind { get => m_Layout.PaperKind; set => m_Layout.PaperKind = value; }
    }

    /// <summary>Page margins in the workbook's unit.</summary>
    public class Margins
    {
        private readonly Workbook m_Workbook;
        private readonly PageLayout m_Layout;
        internal Margins(Workbook workbook, PageLayout layout) { m_Workbook = workbook; m_Layout = layout; }

        public float Left { get => Units.FromInches(m_Layout.Left, m_Workbook.Unit); set => m_Layout.Left = Units.ToInches(value, m_Workbook.Unit); }
        public float Top { get => Units.FromInches(m_Layout.Top, m_Workbook.Unit); set => m_Layout.Top = Units.ToInches(value, m_Workbook.Unit); }
        public float Right { get => Units.FromInches(m_Layout.Right, m_Workbook.Unit); set => m_Layout.Right = Units.ToInches(value, m_Workbook.Unit); }
        public float Bottom { get => Units.FromInches(m_Layout.Bottom, m_Workbook.Unit); set => m_Layout.Bottom = Units.ToInches(value, m_Workbook.Unit); }
    }
}
