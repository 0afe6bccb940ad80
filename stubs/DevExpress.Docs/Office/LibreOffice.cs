// Part of the DevExpress document stand-in (XtraRichEdit, Spreadsheet): documents and sheets are converted by
// LibreOffice run headless (Debian's libreoffice-writer and libreoffice-calc), and their page setup is edited in the
// OpenDocument form LibreOffice writes.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using DevExpress.Drawing.Printing;

namespace DevExpress.Office
{
    internal static class LibreOffice
    {
        private static readonly object Lock = new object();
        private static readonly string Profile = Path.Combine(Path.GetTempPath(), "DevExpress.Docs.LibreOffice." + Process.GetCurrentProcess().Id);

        static LibreOffice()
        {
            // One LibreOffice profile a process, so that processes converting at once do not share one; removed at exit.
            AppDomain.CurrentDomain.ProcessExit += (sender, e) =>
            {
                try { if (Directory.Exists(Profile)) Directory.Delete(Profile, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
            };
        }

        /// <summary>Converts the file into the folder ("pdf", "odt", "ods"...) and returns the new file's path.</summary>
        public static string Convert(string source, string format, string folder, string inputFilter = null)
        {
            Directory.CreateDirectory(folder);
            string extension = format.Split(':')[0];
            string target = Path.Combine(folder, Path.GetFileNameWithoutExtension(source) + "." + extension);
            if (File.Exists(target))
                File.Delete(target);
            var start = new ProcessStartInfo("soffice")
            {
                Arguments = $"--headless --norestore --nologo --nolockcheck \"-env:UserInstallation={new Uri(Profile).AbsoluteUri}\""
                    + (null == inputFilter ? "" : $" \"--infilter={inputFilter}\"")
                    + $" --convert-to \"{format}\" --outdir \"{folder}\" \"{Path.GetFullPath(source)}\"",
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            lock (Lock)
            {
                using (Process process = Process.Start(start))
                {
                    string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    if (0 != process.ExitCode || !File.Exists(target))
                        throw new IOException($"LibreOffice could not convert {source} to {extension}: {output.Trim()}");
                }
            }
            return target;
        }
    }

    /// <summary>An OpenDocument file (odt, ods) whose styles and content are edited as XML.</summary>
    internal sealed class OdfPackage
    {
        public static readonly XNamespace Style = "urn:oasis:names:tc:opendocument:xmlns:style:1.0";
        public static readonly XNamespace Fo = "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0";
        public static readonly XNamespace Svg = "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0";
        public static readonly XNamespace Draw = "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0";
        public static readonly XNamespace Table = "urn:oasis:names:tc:opendocument:xmlns:table:1.0";

        public OdfPackage(string path)
        {
            Path = path;
            using (ZipArchive zip = ZipFile.OpenRead(path))
            {
                Styles = Read(zip, "styles.xml");
                Content = Read(zip, "content.xml");
            }
        }

        public string Path { get; }
        public XDocument Styles { get; }
        public XDocument Content { get; }

        public void Save()
        {
            using (ZipArchive zip = ZipFile.Open(Path, ZipArchiveMode.Update))
            {
                Write(zip, "styles.xml", Styles);
                Write(zip, "content.xml", Content);
            }
        }

        /// <summary>The page layout a master page (page style) uses, or the first one.</summary>
        public PageLayout Layout(string masterPageName)
        {
            XElement master = Styles.Descendants(Style + "master-page").FirstOrDefault(m => (string)m.Attribute(Style + "name") == masterPageName)
                ?? Styles.Descendants(Style + "master-page").FirstOrDefault();
            string layoutName = (string)master?.Attribute(Style + "page-layout-name");
            XElement layout = Styles.Descendants(Style + "page-layout").FirstOrDefault(l => (string)l.Attribute(Style + "name") == layoutName)
                ?? Styles.Descendants(Style + "page-layout").First();
            return new PageLayout(new[] { layout.Element(Style + "page-layout-properties") });
        }

        /// <summary>All page layouts of the document as one: read from the first, written to each.</summary>
        public PageLayout AllLayouts => new PageLayout(Styles.Descendants(Style + "page-layout-properties").ToList());

        private static XDocument Read(ZipArchive zip, string name)
        {
            using (Stream stream = zip.GetEntry(name).Open())
                return XDocument.Load(stream);
        }

        private static void Write(ZipArchive zip, string name, XDocument document)
        {
            zip.GetEntry(name).Delete();
            using (Stream stream = zip.CreateEntry(name).Open())
                document.Save(stream);
        }
    }

    /// <summary>Page size, orientation and margins in inches, on a style:page-layout-properties element.</summary>
    internal sealed class PageLayout
    {
        private readonly IList<XElement> m_Properties;
        public PageLayout(IList<XElement> properties) { m_Properties = properties; }

        private double Get(XName name, double fallback)
        {
            var attribute = m_Properties[0].Attribute(name);
            return null == attribute ? fallback : Units.ParseLength(attribute.Value);
        }

        private void Set(XName name, double inches)
        {
            foreach (XElement properties in m_Properties)
                properties.SetAttributeValue(name, Units.FormatLength(inches));
        }

        public double Width { get => Get(OdfPackage.Fo + "page-width", 8.5); set => Set(OdfPackage.Fo + "page-width", value); }
        public double Height { get => Get(OdfPackage.Fo + "page-height", 11); set => Set(OdfPackage.Fo + "page-height", value); }
        public double Left { get => Get(OdfPackage.Fo + "margin-left", 0); set => Set(OdfPackage.Fo + "margin-left", value); }
        public double Top { get => Get(OdfPackage.Fo + "margin-top", 0); set => Set(OdfPackage.Fo + "margin-top", value); }
        public double Right { get => Get(OdfPackage.Fo + "margin-right", 0); set => Set(OdfPackage.Fo + "margin-right", value); }
        public double Bottom { get => Get(OdfPackage.Fo + "margin-bottom", 0); set => Set(OdfPackage.Fo + "margin-bottom", value); }

        public bool Landscape
        {
            get => (string)m_Properties[0].Attribute(OdfPackage.Style + "print-orientation") == "landscape" || Width > Height;
            set
            {
                foreach (XElement properties in m_Properties)
                    properties.SetAttributeValue(OdfPackage.Style + "print-orientation", value ? "landscape" : "portrait");
                if (value != Width > Height)
                {
                    double width = Width;
                    Width = Height;
                    Height = width;
                }
            }
        }

        /// <summary>The paper whose size the page has, in either orientation; Letter when none matches.</summary>
        public DXPaperKind PaperKind
        {
            get
            {
                foreach (DXPaperKind kind in Enum.GetValues(typeof(DXPaperKind)))
                {
                    var size = PaperSizes.Inches(kind);
                    if (Math.Abs(Math.Min(Width, Height) - Math.Min(size.Width, size.Height)) < 0.02 && Math.Abs(Math.Max(Width, Height) - Math.Max(size.Width, size.Height)) < 0.02)
                        return kind;
                }
                return DXPaperKind.Letter;
            }
            set
            {
                var size = PaperSizes.Inches(value);
                bool landscape = Landscape;
                Width = landscape ? Math.Max(size.Width, size.Height) : Math.Min(size.Width, size.Height);
                Height = landscape ? Math.Min(size.Width, size.Height) : Math.Max(size.Width, size.Height);
            }
        }
    }
}
