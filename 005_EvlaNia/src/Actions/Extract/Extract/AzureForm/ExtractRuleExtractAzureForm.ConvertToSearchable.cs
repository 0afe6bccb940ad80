/*
 * Makes one page searchable by running the Azure Read model in this process through FormRec,
 * rather than through MS_Organize.exe. It builds server, page and file settings marked with the
 * ConvertToSearchablePdf caller, asks for page "1" only, and closes the AzureForm activity log
 * once FormRec returns.
 */
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.AzureLib;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;
using EvlaNia.Actions.Extract.Extract.Text;
using EvlaNia.Actions.ConvertToSearchablePdf;

namespace EvlaNia.Actions.Extract.Extract.AzureForm
{
    public partial class ExtractRuleExtractAzureForm
    {
        /// <summary>
        /// Returns the annotation built by CreateSearchablePage, or an empty string when no page
        /// yielded a read result. In parallel mode the annotation is also written as a JobResult
        /// instead of a Results.CBMSOrganize file.
        /// </summary>
        public static string MakeSearchablePage(ConvertToSearchablePdfSettings settings, bool parallelMode, string moduleId, string pdfFileName, string documentActionTempDirectory)
        {
            var extractAzureFormSettings = new AzureFormServerSettings
            {
                ReadModel = AzureForm.GetEnumDescription(AzureForm.FormModel.Read),
                ServerEndpoint = settings.AzureServer.ServerEndpoint,
                ServerKey = settings.AzureServer.ServerKey,
                Log = settings.AzureServer.Log
            };
            var azurePageSettings = new AzureFormPageSettings
            {
                Deskew = settings.Deskew,
                AutoRotate = settings.AutoRotate,
                ExtractAzureFormSettings = new ExtractAzureFormSettings
                {
                    ServerSettings = extractAzureFormSettings
                }
            };
            // FormRec rejects multi-page PDFs for this caller, so pdfFileName must hold a single
            // page. PageList "1" is one-based and selects page index 0.
            var formRecFileSettings = new AzureFormFileSettings
            {
                CallerContext = new AzureFormContext
                {
                    Caller = AzureFormContext.CallerId.ConvertToSearchablePdf,
                    ConvertToSearchableParallel = parallelMode
                },
                ConvertToSearchable = true,
                JpegQuality = settings.JpegQuality,
                ModuleId = moduleId,
                PdfFileName = pdfFileName,
                PageList = "1",
                PageProcessing = new[]
                {
                    new VrsPageProcessing()
                },
                PageSettings = azurePageSettings
            };
            var returnString = FormRec(documentActionTempDirectory, formRecFileSettings);
            // Closed here because CallAzureAnalyzeForm closes this log only on its failure path.
            ActivityLog.Close(documentActionTempDirectory, ActivityLog.Tag.AzureForm, true);
            return returnString;
        }
    }
}
