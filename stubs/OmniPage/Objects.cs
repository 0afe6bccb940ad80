// Stand-in for the OCR engine SDK's recognition objects (Galtarix.OmniPageCSDK.Objects), which PdfMrcEngine uses
// to turn scanned PDF pages into compressed (MRC) PDF pages. Nothing on this machine serves that engine, so this is
// a plain stand-in that lets the code run: the engine starts only with its licence file present (no licence file
// is made here, so on this machine Init refuses, as the engine would), and a page "converted" is appended to the
// output unchanged, with no recognition or compression (PDFsharp copies the page).
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace Galtarix.OmniPageCSDK.ArgTypes
{
    public enum PDF_PROC_MODE { }
    public enum PDF_REC_MODE { }
    public enum DTXTOUTPUTFORMATS { }
    public enum COMPRESSION_TRADEOFF { }
    public enum IMG_ROTATE { }
    public enum FILEOPENMODE { }
    public enum IMF_FORMAT { }
}

namespace Galtarix.OmniPageCSDK.Objects
{
    using ArgTypes;

    public static class Engine
    {
        private static string s_LicenseFile;
        private static bool s_Initialized;

        /// <summary>
        /// The outcome of the last engine call, as the SDK reports it (0 when it succeeded).
        /// </summary>
        public static int RECERR { get; private set; }

        public static void SetLicenseKey(string licenseFile, string key)
        {
            s_LicenseFile = licenseFile;
        }

        public static void Init(string company, string product, bool a, object b)
        {
            if (string.IsNullOrEmpty(s_LicenseFile) || !File.Exists(s_LicenseFile))
            {
                RECERR = 1;
                throw new InvalidOperationException("The OCR engine has no licence file: " + s_LicenseFile);
            }
            s_Initialized = true;
            RECERR = 0;
        }

        internal static void CheckInitialized()
        {
            if (!s_Initialized)
                throw new InvalidOperationException("The OCR engine is not initialized.");
        }
    }

    public class Setting
    {
        public object EnumValue { get; set; }
    }

    public class SettingCollection : IDisposable
    {
        private readonly Dictionary<string, Setting> m_Settings = new Dictionary<string, Setting>();

        public SettingCollection() { }

        public SettingCollection(SettingCollection parent)
        {
            foreach (var pair in parent.m_Settings)
                m_Settings[pair.Key] = new Setting { EnumValue = pair.Value.EnumValue };
        }

        public Setting this[string name] => m_Settings.TryGetValue(name, out Setting setting) ? setting : m_Settings[name] = new Setting();

        public DTXTOUTPUTFORMATS DTXTOutputformat { get; set; }
        public COMPRESSION_TRADEOFF CompressionTradeoff { get; set; }
        public IMG_ROTATE ImageRotation { get; set; }
        public int CompressionLevel { get; set; }

        public void Dispose() { }
    }

    /// <summary>
    /// An input file of pages (the scanned PDF).
    /// </summary>
    public class ImageFile : IDisposable
    {
        internal readonly PdfDocument Document;

        public ImageFile(string fileName, FILEOPENMODE mode, IMF_FORMAT format, SettingCollection settings)
        {
            Engine.CheckInitialized();
            Document = PdfReader.Open(fileName, PdfDocumentOpenMode.Import);
        }

        public int PageCount => Document.PageCount;

        public void Dispose() { Document.Dispose(); }
    }

    public class Page : IDisposable
    {
        private readonly ImageFile m_ImageFile;
        private readonly int m_PageIndex;

        public Page(ImageFile imageFile, int pageIndex, SettingCollection settings, bool b)
        {
            Engine.CheckInitialized();
            if (pageIndex < 0 || pageIndex >= imageFile.PageCount)
                throw new ArgumentOutOfRangeException(nameof(pageIndex));
            m_ImageFile = imageFile;
            m_PageIndex = pageIndex;
        }

        public void Preprocess() { }

        public void Recognize() { }

        /// <summary>
        /// Appends the page to the output PDF, made when it does not exist yet.
        /// </summary>
        public void Convert2DTXT(string outputFileName)
        {
            using (PdfDocument output = File.Exists(outputFileName) ? PdfReader.Open(outputFileName, PdfDocumentOpenMode.Modify) : new PdfDocument())
            {
                output.AddPage(m_ImageFile.Document.Pages[m_PageIndex]);
                output.Save(outputFileName);
            }
        }

        public void Dispose() { }
    }
}
