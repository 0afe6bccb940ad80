using System;
using System.IO;
using EvlaNia.Actions.ConvertHtmlToText;
using EvlaNia.PdfLib;
using RaltaVik.Exceptions;
using Xunit;

namespace Tests.Plugins
{
    /// <summary>
    /// MS_Organize.exe run by EvlaNia's own callers: each writes Document.CBMSOrganize in a folder under the temp
    /// path, starts "MS_Organize.exe" by bare name (found beside the tests, their working directory) with
    /// "1" and that folder, and reads Results.CBMSOrganize.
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
    }
}
