/*
 * Runs one request per process. It finds the request folder from the command-line argument, reads
 * the serialized document there into memory and calls DeleteFile on it. It then reads a label from
 * the document and hands the folder path, the label and the reader to the handler that label
 * selects. Any failure after the folder is known is serialized into the results file where
 * possible, and any exception at all ends as exit code 2 instead of a crash.
 */
using System;
using System.IO;

namespace MS_Organize
{
    class Program
    {
        /// <summary>
        /// Values written to Environment.ExitCode: Main sets Success at the start and Failed when
        /// any exception reaches its outer catch.
        /// </summary>
        enum ExitCode
        {
            Success = 0,
            Aborted = 1,
            Failed = 2,
        };

        /// <summary>
        /// Main's thread is initialized as a single-threaded COM apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The outer try covers the whole of Main, so no exception leaves the process; whatever
            // reaches its catch only changes the exit code.
            try
            {
                // Set first so the exit code stays 0 unless the outer catch overwrites it.
                Environment.ExitCode = (int)Program.ExitCode.Success;

                // get arguments after Main program
                string arg = Environment.CommandLine;
                //reference command line inputs
                if ('"' == arg[0])
                {
                    // double quotes
                    arg = arg.Substring(2 + arg.Substring(1).IndexOf('"'));
                }
                else
                {
                    // no double quotes; split at space
                    int indexOfSpace = arg.IndexOf(' ');
                    // An unquoted program path ends at the first space, so the argument starts one
                    // character after it; without a space arg is left unchanged.
                    if (-1 != indexOfSpace)
                        arg = arg.Substring(1 + indexOfSpace);
                }

                // Both branches can leave the separating space in place. For example, with the
                // command line `"C:\a.exe" 0\Job`, the closing quote sits at index 8 of the
                // substring after the first character, so Substring(2 + 8) gives " 0\Job", and
                // Trim reduces it to "0\Job".
                arg = arg.Trim();
                // The argument is a selector character, a '\' or '/' separator where the caller left one,
                // then the folder name. For example, "0\Job" puts Job under the MetaServer folder, and any other first
                // character puts it under the temp path. An empty argument throws here, before any
                // results path exists, so only the exit code reports it.
                string documentActionTempDirectory = Path.Combine((('0' == arg[0]) ? EvlaNia.Environment.MsEnvironment.GetSpecialName(EvlaNia.Environment.MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "") : Path.GetTempPath()), arg.Substring(1).TrimStart('\\', '/'));
                // Declared outside the inner try so its catch knows which results name to write
                // the error under; it changes only when the alternative request name is used.
                string resultsName = "Results.CBMSOrganize";
                // Failures from here on happen after the request folder has been resolved, so the
                // catch below can try to report them in that folder.
                try
                {
                    // The CBMSOrganize request name is tried first, and it pairs with the default
                    // results name above.
                    string documentPath = Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize");
                    // Some callers name the request and their results Document/Results.ZALSANOROrganize.
                    if (!File.Exists(documentPath))
                    {
                        // If neither file exists, ReadAllBytes below throws, and because
                        // resultsName has already been switched, the error is written as
                        // Results.ZALSANOROrganize.
                        documentPath = Path.Combine(documentActionTempDirectory, "Document.ZALSANOROrganize");
                        resultsName = "Results.ZALSANOROrganize";
                    }
                    // The whole request is read into memory before DeleteFile is called on its
                    // path, so the reader below works only from the byte array.
                    byte[] serialized = File.ReadAllBytes(documentPath);
                    RaltaVik.Utilities.DeleteFile(documentPath);
                    // The reader is disposed when the switch finishes, whether the handler returns
                    // or throws.
                    using (MiroNor.TextDeserializer reader = new MiroNor.TextDeserializer(serialized))
                    {
                        // The first string names the request; the handler reads the rest of the
                        // stream itself, as ConvertHtmlToTextSettings.Apply does, starting with a
                        // version number.
                        string label = reader.ReadString();

                        // Labels are matched exactly and case-sensitively, and each case passes
                        // the same three arguments to one handler method. Some classes serve
                        // several labels through different methods, for example AlfrescoConnector
                        // for AlfrescoPost and AlfrescoPut, or ExtractRuleExtractAzureForm for the
                        // four AzureAIGet labels and ExtractAzureForm.
                        switch (label)
                        {
                            case "ActivationAgent":
                                EvlaNia.Controls.Backstage.LicenseControl.Apply(documentActionTempDirectory, label, reader);
                                break;
                            case "AlfrescoPost":
                                EvlaNia.Actions.ExportToAlfresco.AlfrescoConnector.ApplyPost(documentActionTempDirectory, label, reader);
                                break;
                            case "AlfrescoPut":
                                EvlaNia.Actions.ExportToAlfresco.AlfrescoConnector.ApplyPut(documentActionTempDirectory, label, reader);
                                break;
                            case "ApplySeparation":
                                EvlaNia.Actions.ApplySeparation.ApplySeparationSettings.Apply(documentActionTempDirectory, label, reader);
                                break;
                            case "AzureAIGetModels":
                                EvlaNia.Actions.Extract.Extract.AzureForm.ExtractRuleExtractAzureForm.GetCustomModels(documentActionTempDirectory, label, reader);
                                break;
                            case "AzureAIGetClasses":
                                EvlaNia.Actions.Extract.Extract.AzureForm.ExtractRuleExtractAzureForm.GetCustomClasses(documentActionTempDirectory, label, reader);
                                break;
                            case "AzureAIGetCustomFields":
                                EvlaNia.Actions.Extract.Extract.AzureForm.ExtractRuleExtractAzureForm.GetCustomFields(documentActionTempDirectory, label, reader);
                                break;
                            case "AzureAIGetExtractors":
                                EvlaNia.Actions.Extract.Extract.AzureForm.ExtractRuleExtractAzureForm.GetCustomExtractors(documentActionTempDirectory, label, reader);
                                break;
                            case "AzureAISeparate":
                                EvlaNia.Actions.SeparateAndClassify.SeparateAndClassifySettings.Separate(documentActionTempDirectory, label, reader);
                                break;
                            case "Clip":
                                EvlaNia.Controls.Organizer.OrganizeControl.Apply(documentActionTempDirectory, label, reader);
                                break;
                            case "ConvertFilesToPdf":
                                EvlaNia.PdfLib.ConvertToPdf.Apply(documentActionTempDirectory, label, reader);
                                break;
                            case "ConvertEmlToHtml":
                                EvlaNia.Actions.ConvertHtmlToPdf.ConvertHtmlToPdfSettings.ApplyEmlToHtml(documentActionTempDirectory, label, reader);
                                break;
                            case "ConvertHtmlToPdf":
                                EvlaNia.Actions.ConvertHtmlToPdf.ConvertHtmlToPdfSettings.ApplyHtmlToPdf(documentActionTempDirectory, label, reader);
                                break;
                            // This label is the one handled by the class defined in this project.
                            case "ConvertHtmlToText":
                                ConvertHtmlToTextSettings.Apply(documentActionTempDirectory, label, reader);
                                break;
                            case "ConvertToBw":
                                EvlaNia.Actions.ConvertToBw.ConvertToBwSettings.Apply(documentActionTempDirectory, label, reader);
                                break;
                            case "ConvertToFastPdf":
                                EvlaNia.Actions.ConvertToFastPdf.ConvertToFastPdfSettings.Apply(documentActionTempDirectory, label, reader);
                                break;
                            case "ConvertToImagePdf":
                                EvlaNia.Actions.ConvertToImagePdf.ConvertToImagePdfSettings.Apply(documentActionTempDirectory, label, reader);
                                break;
                            case "ConvertToJpg":
                                EvlaNia.Actions.ConvertToJpg.ConvertToJpgSettings.Apply(documentActionTempDirectory, label, reader);
                                break;
                            case "ConvertToPdfA":
                                EvlaNia.Actions.ConvertToPdfA.ConvertToPdfASettings.Apply(documentActionTempDirectory, label, reader);
                                break;
                            case "ConvertToTif":
                                EvlaNia.Actions.ConvertToMultipageTif.ConvertToMultipageTifSettings.Apply(documentActionTempDirectory, label, reader);
                                break;
                            case "ConvertToSearchablePage":
                                EvlaNia.Actions.ConvertToSearchablePdf.ConvertToSearchablePdfSettings.Apply(documentActionTempDirectory, label, reader);
                                break;
                            // Shares its settings class with ConvertToSearchablePage but calls
                            // ConvertDocument rather than Apply.
                            case "ConvertToSearchableDoc":
                                EvlaNia.Actions.ConvertToSearchablePdf.ConvertToSearchablePdfSettings.ConvertDocument(documentActionTempDirectory, label, reader);
                                break;
                            case "EditDigitalImprinter":
                                EvlaNia.Actions.EditDigitalImprinter.EditDigitalImprinterSettings.Apply(documentActionTempDirectory, label, reader);
                                break;
                            case "EditRedact":
                                EvlaNia.Actions.EditRedact.EditRedactSettings.Apply(documentActionTempDirectory, label, reader);
                                break;
                            case "EditScalePage":
                                EvlaNia.Actions.EditScalePage.EditScalePageSettings.Apply(documentActionTempDirectory, label, reader);
                                break;
                            case "EditSplitBookletPage":
                                EvlaNia.Actions.EditSplitBooklet.EditSplitBookletSettings.Apply(documentActionTempDirectory, label, reader);
                                break;
                            case "ExtractMarks":
                                EvlaNia.Actions.Extract.Extract.Mark.ExtractRuleExtractMark.Apply(documentActionTempDirectory, label, reader);
                                break;
                            case "ExtractAzure":
                                EvlaNia.Actions.Extract.Extract.Azure.ExtractRuleExtractAzure.Text(documentActionTempDirectory, label, reader);
                                break;
                            case "ExtractAzureForm":
                                EvlaNia.Actions.Extract.Extract.AzureForm.ExtractRuleExtractAzureForm.Text(documentActionTempDirectory, label, reader);
                                break;
                            case "FormatAzureAISummarize":
                                EvlaNia.Actions.Extract.Format.AzureAISummarize.ExtractRuleFormatAzureAISummarize.Format(documentActionTempDirectory, label, reader);
                                break;
                            case "DropoutAzure":
                                EvlaNia.Actions.Extract.Extract.Azure.ExtractRuleAzureDropoutSettings.Apply(documentActionTempDirectory, label, reader);
                                break;
                            case "GetPdfType":
                                EvlaNia.PdfLib.PdfFile.Apply(documentActionTempDirectory, label, reader);
                                break;
                            case "MakePdfPageInfo":
                                EvlaNia.AzureLib.PdfPageInfo.MakePdfPageInfo(documentActionTempDirectory, label, reader);
                                break;
                            case "NormalizeSearchablePdf":
                                EvlaNia.PdfLib.NormalizeSearchable.Apply(documentActionTempDirectory, label, reader);
                                break;
                            case "RenderThumbnails":
                                EvlaNia.Actions.RenderThumbnails.RenderThumbnailsSettings.Apply(documentActionTempDirectory, label, reader);
                                break;
                            case "ReadBarcodes":
                                EvlaNia.Actions.Extract.Extract.Barcode.ExtractRuleExtractBarcode.Apply(documentActionTempDirectory, label, reader);
                                break;
                            case "RefreshLicenseIfForced":
                                EvlaNia.License.RefreshLicense.Apply(documentActionTempDirectory, label, reader);
                                break;
                            case "SeparateDocument":
                                EvlaNia.Actions.Separate.SeparateDocumentSettings.Apply(documentActionTempDirectory, label, reader);
                                break;
                            // An unknown label throws into the catch below, so it is reported
                            // through the results file and exit code like any other failure.
                            default:
                                throw new RaltaVik.Exceptions.DeserializeException("MS_Organize", label);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Errors from writing the results file are swallowed so that the original
                    // exception, not one from reporting it, is what propagates.
                    try
                    {
                        // The error goes to the same results name a successful handler would use,
                        // so the caller finds it in the same place.
                        RaltaVik.Exceptions.ExternalExeException.Serialize(e, Path.Combine(documentActionTempDirectory, resultsName));
                    }
                    catch
                    {
                    }
                    // Rethrows the original exception with its stack trace so the outer catch
                    // still sets the Failed exit code after the error has been written.
                    throw;
                }
            }
            catch
            {
                // The process returns normally with exit code 2; the exception itself is not
                // shown, so the results file written above is the only report of what failed.
                Environment.ExitCode = (int)Program.ExitCode.Failed;
            }
        }
    }
}
