using System;
using System.IO;
using EvlaNia.Actions.ConvertHtmlToText;
using EvlaNia.PdfLib;
using RaltaVik.Exceptions;
using Xunit;

namespace Tests.Plugins
{
    /// <summary>
    /// MS_Organize.exe run by EvlaNia's own callers: each writes Document.CBMSOrganize (some Document.ZALSANOROrganize) in a folder under the temp
    /// path, starts "MS_Organize.exe" by bare name (found beside the tests, their working directory) with
    /// "1" and that folder, and reads the matching Results file.
    /// </summary>
    public class MsOrganizeTests : IDisposable
    {
        readonly string directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "MsOrganize" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() => Directory.Delete(directory, true);

        [Fact]
        public void ConvertHtmlToTextReturnsTheBodyText()
        {
            string text = ConvertHtmlToTextSettings.Apply("<html><body><p>Invoice <b>4711</b></p></body></html>", directory);

            Assert.Contains("Invoice 4711", text);
            Assert.False(File.Exists(Path.Combine(directory, "Document.CBMSOrganize")));
        }

        [Fact]
        public void GetPdfTypeOfAMissingFileComesBackAsExternalExeException()
        {
            var exception = Assert.Throws<ExternalExeException>(() => PdfFile.Type(directory, "7", Path.Combine(directory, "missing.pdf")));

            Assert.Contains("missing.pdf", exception.Message);
        }

        [Fact]
        public void MakePdfPageInfoWritesTheZalsanorRequestAndGetsItsErrorBack()
        {
            var exception = Assert.Throws<ExternalExeException>(() => EvlaNia.AzureLib.PdfPageInfo.MakePdfPageInfo(directory, "7", Path.Combine(directory, "missing.pdf"), "1"));

            Assert.Contains("MS_Organize.exe failed on document 7", exception.Message);
            Assert.Contains("missing.pdf", exception.Message);
            Assert.False(File.Exists(Path.Combine(directory, "Document.ZALSANOROrganize")));
        }
    }
}
