using System;
using System.IO;
using EvlaNia.Actions.ConvertToPdfMrc;
using EvlaNia.Actions.EditVrs;
using RaltaVik.Exceptions;
using Xunit;

namespace Tests.Plugins
{
    /// <summary>
    /// MS_RunVrsApp.exe as EvlaNia's PDF-MRC engine runs it: the job file PdfMrcWorkerJob.txt in the worker folder,
    /// the worker started by bare name with its "Token|value" arguments, the result or the worker's exception read back.
    /// The OCR engine's licence check (no licence file) stays in force, so the job comes back refused.
    /// </summary>
    public class MsRunVrsAppTests : IDisposable
    {
        readonly string directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "MsRunVrsApp" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() => Directory.Delete(directory, true);

        [Fact]
        public void PdfMrcJobRefusedByTheOcrEngineLicenceComesBackAsExternalExeException()
        {
            var state = new PdfMrcEngineState { WorkerJobFolder = Path.Combine(directory, "worker") };
            var item = new SplitFileItem { FileName = Path.Combine(directory, "in.pdf"), PageCount = 1 };

            var exception = Assert.Throws<ExternalExeException>(() => PdfMrcEngine.ConvertPdfMrcWait(item, new ConvertToPdfMrcSettings(), "7", directory, state, false, false));

            Assert.Contains("MS_RunVrsApp.exe failed on document 7", exception.Message);
            Assert.Contains("The OCR engine has no licence file", exception.Message);
        }
    }
}
