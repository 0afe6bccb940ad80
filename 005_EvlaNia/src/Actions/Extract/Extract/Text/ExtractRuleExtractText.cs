/*
 * Fills one document field with text taken from the first PDF of a workflow document, and can also
 * deskew or auto-rotate pages before reading them. Apply first reads only the embedded text layer,
 * then runs a full extraction only when some requested page had no layer text and the settings
 * allow it. Each extraction writes its settings to Document.CBMSText in the action temp directory
 * and starts MS_Text.exe. It then reads Results.CBMSText back from that directory. The static Text
 * overloads read those settings, extract each page (caching pages during setup) and write the
 * results file. Serialize and Deserialize store the rule's options under versions 0 to 4.
 */
using RaltaVik;
using RaltaVik.Extensions;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Document; 
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Actions.Extract.Extract.Text
    {
    /// <summary>
    /// One configurable extract rule; the public fields are its saved options and the working state
    /// shared between Apply, PrepareVrs and Text.
    /// </summary>
    public class ExtractRuleExtractText : IExtractRuleExtract
        {
        /// <summary>
        /// Passed as PageSettings.TextToImageDpi to PdfLib's page text extraction, which also
        /// receives the temporary TIFF path.
        /// </summary>
        const int TextToImageDpi = 300;

        public Guid    FieldId;
        public bool    Deskew         = false;
        public bool    AutoRotate     = false;
        /// <summary>
        /// When true, Apply only deskews or rotates pages and never reads text or changes the
        /// field.
        /// </summary>
        public bool VrsOnly = false;
        /// <summary>
        /// When true, deskew and rotation run even in setup mode, where a page that
        /// ExtractData.LoadPdfPage can load would otherwise be skipped.
        /// </summary>
        public bool MasterProcessing = false;
        /// <summary>
        /// Controls whether an OcrInformation object is collected; it is also required for the
        /// Ctrl+Shift raw extract.
        /// </summary>
        public bool SaveOcrInformation = false;

        /// <summary>
        /// Reset at the start of Apply, then replaced by whatever the results file returns after
        /// each Text call.
        /// </summary>
        public OcrLib.OcrInformation OcrInformation;
        /// <summary>
        /// Created lazily by PrepareVrs for the first page that needs editing; it is closed and set
        /// back to null in PrepareVrs's finally block.
        /// </summary>
        EditVrs.VrsEngineState m_VrsEngineState = null;

        /// <summary>
        /// Fixed identifier for this rule type; it must stay constant.
        /// </summary>
        public Guid TypeId {get {return new Guid("{573D63D7-E7E3-4393-A5BD-62F0DADAC3DB}");}}
        public string Label {get {return "Extract Text";}}
        public override string ToString() {return Label;}
        public string Category {get {return "Extract Rule";}}

        public bool Enabled {get; set;}
        public string Description {get; set;}
        public Controls.ImageSelection ImageSelection {get; set;}

        /// <summary>
        /// Defaults to new settings so streams of versions 0 and 1, which carry no condition, still
        /// get one.
        /// </summary>
        public ApplyConditionSettings ApplyCondition = new ApplyConditionSettings();

        /// <summary>
        /// One-based page list text read by NumberList.Evaluate; the default "1" is the first page.
        /// </summary>
        public string PageList = "1";
        public OcrLib.ExtractTextSettings ExtractTextSettings = new OcrLib.ExtractTextSettings();

        /// <summary>
        /// Write-only setters used by version 0 deserialization to copy old separate values into
        /// ExtractTextSettings.
        /// </summary>
        [Deprecated]
        float m_DeprecatedSpaceLength {set {ExtractTextSettings.TextSpaceLength = value;}}
        [Deprecated]
        bool m_DeprecatedRemoveTabs {set {ExtractTextSettings.RemoveTabs = value;}}
        [Deprecated]
        float m_DeprecatedTabLength {set {ExtractTextSettings.TabLength = value;}}
        [Deprecated]
        bool m_DeprecatedLineSeparateExact {set {ExtractTextSettings.LineSeparateExact = value;}}

        /// <summary>
        /// Applies when text was found: true starts a new block, false appends the found lines to
        /// the existing field value.
        /// </summary>
        public bool Overwrite = true;
        /// <summary>
        /// Applies when no lines were found: true replaces the field with an empty block, false
        /// keeps the existing value.
        /// </summary>
        public bool ClearIfBlank = true;

        /// <summary>
        /// Passed to the ExtractData load and save calls as the location of cached pages, text and
        /// OCR information.
        /// </summary>
        public string BrowseFileName = string.Empty;

        public ExtractRuleExtractText()
            {
            Enabled = true;
            Description = string.Empty;
            ImageSelection = new Controls.ImageSelection();
            }

        #region deserialization

        /// <summary>
        /// Reads the version number, then the fields in the order that version wrote them; fields
        /// missing from older versions keep their initializer defaults.
        /// </summary>
        public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
            {
            int version = reader.ReadInt32();
            switch (version)
                {
                // In the object initializer ExtractTextSettings is assigned before the four
                // deprecated setters, so the old stored values override the matching members of
                // the settings just read.
                case 0:
                    return new ExtractRuleExtractText
                        {
                        Enabled                     = reader.ReadBoolean(),
                        Description                 = reader.ReadString(),
                        FieldId                     = reader.ReadGuid(),
                        ImageSelection              = reader.Read<Controls.ImageSelection>(),
                        PageList                    = reader.ReadString(),
                        ExtractTextSettings = reader.Read<OcrLib.ExtractTextSettings>(),
                        m_DeprecatedSpaceLength     = reader.ReadSingle(),
                        m_DeprecatedRemoveTabs      = reader.ReadBoolean(),
                        m_DeprecatedTabLength       = reader.ReadSingle(),
                        m_DeprecatedLineSeparateExact = reader.ReadBoolean(),
                        Overwrite                   = reader.ReadBoolean(),
                        ClearIfBlank                = reader.ReadBoolean()
                        };

                // Same as version 0 without the four deprecated values.
                case 1:
                    return new ExtractRuleExtractText
                        {
                        Enabled                     = reader.ReadBoolean(),
                        Description                 = reader.ReadString(),
                        FieldId                     = reader.ReadGuid(),
                        ImageSelection              = reader.Read<Controls.ImageSelection>(),
                        PageList                    = reader.ReadString(),
                        ExtractTextSettings = reader.Read<OcrLib.ExtractTextSettings>(),
                        Overwrite                   = reader.ReadBoolean(),
                        ClearIfBlank                = reader.ReadBoolean()
                        };

                // Adds ApplyCondition between ImageSelection and PageList.
                case 2:
                    return new ExtractRuleExtractText
                        {
                        Enabled                 = reader.ReadBoolean(),
                        Description             = reader.ReadString(),
                        FieldId                 = reader.ReadGuid(),
                        ImageSelection          = reader.Read<Controls.ImageSelection>(),
                        ApplyCondition          = reader.Read<ApplyConditionSettings>(),
                        PageList                = reader.ReadString(),
                        ExtractTextSettings = reader.Read<OcrLib.ExtractTextSettings>(),
                        Overwrite               = reader.ReadBoolean(),
                        ClearIfBlank            = reader.ReadBoolean()
                        };

                // Adds Deskew and AutoRotate after PageList.
                case 3:
                    return new ExtractRuleExtractText
                        {
                        Enabled                 = reader.ReadBoolean(),
                        Description             = reader.ReadString(),
                        FieldId                 = reader.ReadGuid(),
                        ImageSelection          = reader.Read<Controls.ImageSelection>(),
                        ApplyCondition          = reader.Read<ApplyConditionSettings>(),
                        PageList                = reader.ReadString(),
                        Deskew                  = reader.ReadBoolean(),
                        AutoRotate              = reader.ReadBoolean(),
                        ExtractTextSettings = reader.Read<OcrLib.ExtractTextSettings>(),
                        Overwrite               = reader.ReadBoolean(),
                        ClearIfBlank            = reader.ReadBoolean()
                        };

                // Current layout, matching Serialize exactly; VrsOnly is the last value.
                case 4:
                    return new ExtractRuleExtractText
                        {
                        Enabled                 = reader.ReadBoolean(),
                        Description             = reader.ReadString(),
                        FieldId                 = reader.ReadGuid(),
                        ImageSelection          = reader.Read<Controls.ImageSelection>(),
                        ApplyCondition          = reader.Read<ApplyConditionSettings>(),
                        PageList                = reader.ReadString(),
                        Deskew                  = reader.ReadBoolean(),
                        AutoRotate              = reader.ReadBoolean(),
                        ExtractTextSettings = reader.Read<OcrLib.ExtractTextSettings>(),
                        Overwrite               = reader.ReadBoolean(),
                        ClearIfBlank            = reader.ReadBoolean(),
                        VrsOnly = reader.ReadBoolean()

                        };

                // Unknown versions throw, so a newer stream is never read with the wrong layout.
                default:
                    throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
                }
            }
        #endregion deserialization


        /// <summary>
        /// Copies the shared options of an Azure rule and converts its setup settings into
        /// ExtractTextSettings.
        /// </summary>
        public ExtractRuleExtractText(Extract.Azure.ExtractRuleExtractAzure azureSettings)
            {
            Enabled             = azureSettings.Enabled;
            Description         = azureSettings.Description;
            FieldId             = azureSettings.FieldId;
            ImageSelection      = azureSettings.ImageSelection;
            ApplyCondition      = azureSettings.ApplyCondition;
            PageList            = azureSettings.PageList;
            Deskew              = azureSettings.Deskew;
            AutoRotate          = azureSettings.AutoRotate;
            ExtractTextSettings = new OcrLib.ExtractTextSettings(azureSettings.ExtractAzureSetupSettings);
            Overwrite           = azureSettings.Overwrite;
            ClearIfBlank        = azureSettings.ClearIfBlank;
            }

        /// <summary>
        /// Builds a rule that only deskews pages: VrsOnly is forced true, AutoRotate false, and
        /// FieldId is left unset.
        /// </summary>
        public ExtractRuleExtractText(Extract.AzureForm.ExtractRuleExtractAzureForm azureSettings)
            {
            Enabled                              = azureSettings.Enabled;
            Description                          = azureSettings.Description;
            ImageSelection                       = azureSettings.ImageSelection;
            ApplyCondition                       = azureSettings.ExtractAzureForm.ApplyCondition;
            PageList                             = azureSettings.ExtractAzureForm.PageList;
            Deskew                               = azureSettings.ExtractAzureForm.Deskew;
            AutoRotate                           = false;
            ExtractTextSettings = new OcrLib.ExtractTextSettings(azureSettings.ExtractAzureFormSetupSettings);
            Overwrite                             = azureSettings.ExtractAzureForm.Overwrite;
            ClearIfBlank                          = azureSettings.ExtractAzureForm.ClearIfBlank;
            VrsOnly                              = true;
            }

        #region serialization

        /// <summary>
        /// The write order must match case 4 of Deserialize; any added value needs a new version
        /// number and a new case there.
        /// </summary>
        public void Serialize(MiroNor.TextSerializer writer)
            {
            writer.Write(4);  // version

            writer.Write(this.Enabled);
            writer.Write(this.Description);
            writer.Write(this.FieldId);
            writer.Write(this.ImageSelection);
            writer.Write(this.ApplyCondition);
            writer.Write(this.PageList);
            writer.Write(Deskew);
            writer.Write(AutoRotate);
            writer.Write(this.ExtractTextSettings);
            writer.Write(this.Overwrite);
            writer.Write(this.ClearIfBlank);

            writer.Write(VrsOnly);
            }
        #endregion serialization

        public string Settings(Field[] fields)
            {
            return Field.IdToLabel(fields, FieldId, "Field not found");
            }

        /// <summary>
        /// Any failure while evaluating PageList, such as malformed text, falls back to the single
        /// defaultPage.
        /// </summary>
        public int[] PageIndexes(int pageCount, int defaultPage)
            {
            try
                {
                return NumberList.Evaluate(PageList, pageCount);
                }
            catch
                {
                return new int[] {defaultPage};
                }
            }

        public bool Setup(RaltaVik.AppSettings  appSettings,
                          Control                parent,
                          string                 ruleNumber,
                          EvlaNia.MetaServer.ServerInfo  serverInfo,
                          string[]               groupNames,
                          Guid                   workflowId,
                          string                 workflowName,
                          string[]               passwords,
                          int                    fitTypes,
                          string                 pageSize,
                          int                    jpegQuality,
                          Field[]                fields,
                          IExtractRule[]         rules,
                          bool extract,
                          int pageIndex)
            {
            // Shows the dialog modally over parent; true only when it closes with OK.
            using (ExtractRuleExtractTextSetupDialog dialog = new ExtractRuleExtractTextSetupDialog(appSettings, this, ruleNumber, serverInfo, workflowId, passwords, fitTypes, pageSize, jpegQuality, fields, extract, pageIndex))
                {
                return DialogResult.OK == dialog.ShowDialog(parent);
                }
            }

        /// <summary>
        /// Only the first disk file is processed; the PDF format is recomputed if processing
        /// rewrote that file.
        /// </summary>
        public void Apply(DebugInfo.Log             log,
                          RaltaVik.Database.DbManager           db,
                          EvlaNia.MetaServer.ServerInfo     serverInfo,
                          Activation.LicenseInfo    licenseInfo,
                          bool                      setup,
                          bool                      extract,
                          Evaluate.SeparatePageInfo separatePageInfo,
                          DocumentDirectories       documentDirectories,
                          WfDocument                document)
            {
            // Setup runs skip the license check.
            if (!setup) licenseInfo.RequiresLicense(Activation.LicenseInfo.MsModule.Extraction);

            // Reset before the early returns, so a skipped document leaves null or an empty
            // OcrInformation, not the previous document's data.
            OcrInformation = SaveOcrInformation ? new OcrLib.OcrInformation() : null;

            if (document.DiskDocument.DiskFiles.Length==0) return;

            if (!ApplyCondition.Applies(serverInfo, document, setup, extract, separatePageInfo)) return;

            EvlaNia.Document.DiskFile diskFile     = document.DiskDocument.DiskFiles[0];
            string        pdfFileName  = Path.Combine(documentDirectories.DocumentProcessedDirectory, diskFile.ProcessedFileName);
            // Records the file time before processing so a rewrite by deskew or rotation can be
            // detected afterwards.
            DateTime writeTime = new FileInfo(pdfFileName).LastWriteTime;

            Apply(diskFile, pdfFileName, db, setup, extract, separatePageInfo, documentDirectories, document);

            // Only a changed write time triggers re-detection; AcroForm and Xfa files are treated
            // as text PDFs and unmatched types become Unknown.
            if (new FileInfo(pdfFileName).LastWriteTime != writeTime)
                {
                PdfLib.PdfType t = PdfLib.PdfFile.Type(documentDirectories.DocumentActionTempDirectory, document.StringId, pdfFileName);
                document.PdfFormat = PdfLib.PdfType.Image == t ? Document.ImageFileFormat.PdfFormat.Image : 
                                     PdfLib.PdfType.ImageWithText == t ? Document.ImageFileFormat.PdfFormat.ImageWithText :
                                     PdfLib.PdfType.Text == t ? Document.ImageFileFormat.PdfFormat.Text : 
                                     PdfLib.PdfType.AcroForm == t ? Document.ImageFileFormat.PdfFormat.Text : 
                                     PdfLib.PdfType.Xfa == t ? Document.ImageFileFormat.PdfFormat.Text : Document.ImageFileFormat.PdfFormat.Unknown;
                }
            }

        /// <summary>
        /// Works out which pages lack a text layer, edits those pages if asked, extracts text and
        /// stores it in the field.
        /// </summary>
        void Apply(EvlaNia.Document.DiskFile diskFile, string pdfFileName, RaltaVik.Database.DbManager db, bool setup, bool extract, Evaluate.SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document)
            {
            // Outside extract mode only the current separated page is read, as a one-based number;
            // for example PageIndex 2 gives the list "3".
            string               pageList       = extract ? PageList : (separatePageInfo.PageIndex + 1).ToString();
            int                  pageCount      = diskFile.ProcessedPageCount;
            // Starts as every requested page; pages with layer text are removed below, leaving the
            // ones that need deskew, rotation or full extraction.
            List<int>            pageIndexesNoText    = NumberList.Evaluate(pageList, pageCount).ToList();

            bool logVrs = document.WorkflowDefinition.LogVrs;

            // In VRS-only mode every requested page is edited, no text is read and the field is
            // left unchanged.
            if (VrsOnly)
                {
                if (Deskew || AutoRotate)
                    PrepareVrs();
                return;
                }

            // Reads the embedded text layer only; TextLayerPageIndexes lists the pages where it
            // returned lines.
            OcrLib.OcrText ocrTextLayer = GetTextLayerText(setup, pdfFileName, documentDirectories, document, pageList);
            foreach (int pageIndex in Enumerable.Where(ocrTextLayer.TextLayerPageIndexes, pageIndex => pageIndexesNoText.Contains(pageIndex))) pageIndexesNoText.Remove(pageIndex); 

            // Pages that already have layer text are never deskewed or rotated.
            if (Deskew || AutoRotate)
                {
                if (0 < pageIndexesNoText.Count)
                    PrepareVrs();
                }

            OcrLib.OcrText ocrText  = ocrTextLayer;
            // The full extraction reruns over the whole pageList, and its result replaces the
            // layer-only result for all pages. For example, with pages 1-3 where only page 2 has
            // layer text, all three pages are extracted again.
            if (!ExtractTextSettings.TextLayerOnly && 0 < pageIndexesNoText.Count)
                {
                ocrText = Text(setup, pdfFileName, documentDirectories, document, pageList);
                }

            // The line count picks which flag applies. With Overwrite false and lines found, the
            // lines are appended to the existing field value. With ClearIfBlank true and no lines,
            // the field becomes an empty block.
            EvlaNia.Text.Block block = (ocrText.Text.LineCount > 0 ? Overwrite : ClearIfBlank)  ? new EvlaNia.Text.Block() : document.FieldValues.GetValue(FieldId).Value;
            block.AddLines(ocrText.Text.Lines);

            // The dominant language is copied to the document even when no lines were found.
            document.OcrDominantLanguage = ocrText.DominantLanguage;
            document.SetFieldValue(FieldId, block);

            // Local function that captures pageIndexesNoText, setup, logVrs, pageCount and the
            // directories from the enclosing Apply.
            void PrepareVrs()
                {
                List<int> toSave = new List<int>();

                try
                    {
                    foreach (int pageIndex in pageIndexesNoText)
                        {
                        // A page already flagged by the document as deskewed or rotated is not
                        // processed again for that operation.
                        bool deskew        = Deskew && !document.IsPageDeskewed(pageIndex);
                        bool autoRotate    = AutoRotate && !document.IsPageRotated(pageIndex);

                        if (deskew || autoRotate)
                            {
                            // In setup without MasterProcessing, a successful LoadPdfPage skips
                            // the edit. Otherwise the page is edited in pdfFileName and listed for
                            // saving.
                            if (!setup || MasterProcessing || !ExtractData.LoadPdfPage(BrowseFileName, pdfFileName, pageIndex, new VrsPageProcessing() {Deskewed = deskew, Rotated = autoRotate}, document.JpegQuality, documentDirectories.DocumentActionTempDirectory)) 
                                {
                                toSave.Add(pageIndex);
                                // One engine state is shared by all pages in this call.
                                m_VrsEngineState = m_VrsEngineState ?? new EditVrs.VrsEngineState() { LogVrs = logVrs, ModuleId = db.ModuleId };

                                // Builds settings for one page at a time; PageList takes the
                                // one-based page number.
                                EditVrs.EditVrsSettings vrsSettings = new EditVrs.EditVrsSettings
                                    {
                                    Deskew         = deskew,
                                    DeskewContent  = deskew,
                                    Rotate         = autoRotate ? EditVrs.EditVrsSettings.Rotation.Auto : EditVrs.EditVrsSettings.Rotation.None,
                                    PrepareForVrs  = new EditVrs.PrepareForVrsSettings
                                        {
                                        JpegQuality   = document.JpegQuality,
                                        PageList      = $"{pageIndex + 1}"
                                        }
                                    };

                                int wasRotation;
                                string rotationMessage;
                                EditVrs.InputImageInfo inputImageInfo;
                                // Edits the page inside pdfFileName, which changes its write time
                                // and makes the public Apply re-detect the PDF format.
                                vrsSettings.ApplyEditVrs(pdfFileName, pageCount, document.StringId, documentDirectories.DocumentActionTempDirectory, m_VrsEngineState, false, out wasRotation, out rotationMessage, out inputImageInfo, false);
                                }
                            }

                        // Pages are flagged even when loaded from cache, so later rules do not
                        // repeat the work.
                        if (deskew)     document.PageIsDeskewed(pageIndex);
                        if (autoRotate) document.PageIsRotated(pageIndex);
                        }
                    }
                finally
                    {
                    // Runs even when a page edit throws, so the worker is closed and the next call
                    // starts with a fresh state.
                    if (m_VrsEngineState != null)
                        {
                        EditVrs.EditVrsSettings.CloseWorker(m_VrsEngineState, false);
                        m_VrsEngineState = null;
                        };
                    }

                // In setup only, pages edited in this call are saved through ExtractData for later
                // loading.
                if (setup && 0 < toSave.Count) ExtractData.SavePdfPages(BrowseFileName, pdfFileName, toSave.ToArray(), document.PageProcessing, document.JpegQuality, documentDirectories.DocumentActionTempDirectory);
                // Turns off deskew inside the OCR settings so the later extraction does not deskew
                // again; the change stays on this rule's settings object.
                if (Deskew) ExtractTextSettings.ProcessingSettings.Deskew = false;
                }
            }

        /// <summary>
        /// Returns an empty result in VRS-only mode; otherwise it runs Text with TextLayerOnly
        /// forced to true.
        /// </summary>
        OcrLib.OcrText GetTextLayerText(bool setup, string pdfFileName, DocumentDirectories documentDirectories, WfDocument document, string pageList)
            {
            if (VrsOnly)
                return new OcrLib.OcrText
                    {
                    DominantLanguage = string.Empty,
                    TextLayerPageIndexes = Array.Empty<int>(),
                    Text = new EvlaNia.Text.Block()
                    };

            bool textLayerOnly = ExtractTextSettings.TextLayerOnly;
            try
                {
                // The flag is written into the action data file by Text, so it takes effect in
                // that run; the finally block restores the user's value even if extraction throws.
                ExtractTextSettings.TextLayerOnly = true;
                OcrLib.OcrText ocrTextLayer = Text(setup, pdfFileName, documentDirectories, document, pageList);
                return ocrTextLayer;
                }
            finally { ExtractTextSettings.TextLayerOnly = textLayerOnly; }
            }

        /// <summary>
        /// Extraction runs in a separate MS_Text.exe process; this method passes its settings and
        /// results through files in the action temp directory.
        /// </summary>
        OcrLib.OcrText Text(bool setup, string pdfFileName, DocumentDirectories documentDirectories, WfDocument document, string pageList)
            {
            string documentActionTempDirectory = documentDirectories.DocumentActionTempDirectory;
            string actionDataFileName = Path.Combine(documentActionTempDirectory, @"Document.CBMSText");

            // A raw extract happens only with SaveOcrInformation on while Ctrl and Shift are held;
            // it also disables the setup page cache in the static Text.
            bool rawExtract = SaveOcrInformation && KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();

            ExtractPdfFileSettings extractPdfFileSettings = new ExtractPdfFileSettings
                {
                CalledFromSetup       = setup,
                PdfFileName           = pdfFileName,
                RawExtract            = rawExtract,
                PageList              = pageList,
                PageProcessing        = document.PageProcessing,
                PageSettings          = new ExtractPdfPageSettings
                    {
                    TextToImageDpi      = TextToImageDpi,
                    ImageSelection      = ImageSelection,
                    ExtractTextSettings = ExtractTextSettings,
                    JpegQuality         = document.JpegQuality
                    },
                SaveOcrInformation    = SaveOcrInformation,
                BrowseFileName        = BrowseFileName
                };
            // Layout: the label "ExtractText", version 0, then the settings; the static
            // Text(string, string, reader) reads the version and settings in that order.
            using (MiroNor.TextSerializer aWriter = new MiroNor.TextSerializer(actionDataFileName))
                {
                aWriter.Write("ExtractText");
                aWriter.Write(0);  // version
                aWriter.Write(extractPdfFileSettings);
                }

            string resultsFileName = Path.Combine(documentActionTempDirectory, "Results.CBMSText");

            // The delegate deletes the old results and starts the external process;
            // Utilities.DoRetry receives the results path, the temp directory and the document id.
            Utilities.DoRetry<bool>(ReadDocumentTextRetry, resultsFileName, documentActionTempDirectory, document.StringId);

            MSTextText vText = MiroNor.TextDeserializer.FromFile<MSTextText>(resultsFileName);

            // Replaces the rule's OcrInformation with the object read from the results file.
            OcrInformation = vText.OcrInformation;
            return new OcrLib.OcrText { DominantLanguage = vText.DominantLanguage, TextLayerPageIndexes = vText.TextLayerPageIndexes, Text = vText.Text}; ;
            }
        /// <summary>
        /// Static delegate so that DoRetry can call it with plain string arguments; it returns true
        /// once the process exits with code 0.
        /// </summary>
        static readonly Func<string, string, string, bool> ReadDocumentTextRetry = (resultsFileName, 
                                                                                    documentActionTempDirectory, 
                                                                                    documentStringId) =>
            {
            // Deleting the old file first ensures a failed run cannot leave stale results to be
            // read.
            Utilities.DeleteFile(resultsFileName);

            string localAppDataTemp = Path.GetTempPath().Trim('\\');
            string dataProjectTemp  = EvlaNia.Environment.MsEnvironment.GetSpecialName(EvlaNia.Environment.MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");

            // Encodes the temp directory relative to a known root: "1" plus the rest for the user
            // temp path, otherwise "0" plus the rest after the module data directory. For example,
            // with temp "C:\Temp" and directory "C:\Temp\Job7", the argument is "1\Job7".
            string documentActionTempDirectoryCoded = documentActionTempDirectory.StartsWith(localAppDataTemp) ? "1" + documentActionTempDirectory.Substring(localAppDataTemp.Length) : "0" + (documentActionTempDirectory.Substring(dataProjectTemp.Length));
        
            System.Diagnostics.Process  msProcess               = new System.Diagnostics.Process();
            msProcess.StartInfo.FileName                        = "MS_Text.exe";
            msProcess.StartInfo.Arguments                       = documentActionTempDirectoryCoded; 
            msProcess.StartInfo.WindowStyle                     = System.Diagnostics.ProcessWindowStyle.Hidden;

            using (System.Diagnostics.Process process = msProcess)
                {
                process.Start();
                process.WaitForExit();
                // A nonzero exit code becomes an ExternalExeException that carries the exe name,
                // document id, code and results path.
                if (process.ExitCode != 0)
                    throw RaltaVik.Exceptions.ExternalExeException.Deserialize("", process.StartInfo.FileName, documentStringId, process.ExitCode, resultsFileName);
                }
            return true;
            };
       
        /// <summary>
        /// Reads the version-0 payload after the label has been consumed and closes the reader
        /// before extracting.
        /// </summary>
        public static void Text(string documentActionTempDirectory, string label, MiroNor.TextDeserializer reader)
            {
            int version = reader.ReadInt32();
            if (version == 0)
                {
                ExtractPdfFileSettings   extractPdfFileSettings = reader.Read<ExtractPdfFileSettings>();
                reader.Close();

                Text(documentActionTempDirectory, extractPdfFileSettings); 
                }
            else throw new RaltaVik.Exceptions.DeserializeException("ExtractText", label, version);
            }

        /// <summary>
        /// Extracts every listed page from the PDF and writes the combined text, the last non-empty
        /// dominant language and the text-layer pages to Results.CBMSText.
        /// </summary>
        public static void Text(string         documentActionTempDirectory,
                                ExtractPdfFileSettings extractPdfFileSettings)
            {
            // The page cache is used only in setup and never for raw extracts.
            bool useLoad = extractPdfFileSettings.CalledFromSetup && !extractPdfFileSettings.RawExtract;
            
            EvlaNia.Text.Block block = new EvlaNia.Text.Block();

            OcrLib.OcrInformation ocrInformation = extractPdfFileSettings.SaveOcrInformation ? new OcrLib.OcrInformation() : null;
            string dominantLanguage = string.Empty;
            List<int> textLayerPageIndexes = new List<int>();

            using (PdfLib.Pdf aPdf = new PdfLib.Pdf(extractPdfFileSettings.PdfFileName))
                {
                int pageCount = aPdf.PageCount(false);

                int[] pageIndexes = NumberList.Evaluate(extractPdfFileSettings.PageList, pageCount);

                // Indexes that NumberList gives outside 0..pageCount-1 are skipped without error.
                foreach (int pageIndex in pageIndexes) if (pageIndex.IsWithin(0, pageCount-1))
                    {
                    OcrLib.OcrText        ocrText     = null;
                    bool                  save        = false;
                    bool                  saveOcrInfo = false;

                    // An empty PageProcessing array means default processing for every page;
                    // otherwise it is indexed by page.
                    VrsPageProcessing page = extractPdfFileSettings.PageProcessing.Length == 0 ? new VrsPageProcessing() : extractPdfFileSettings.PageProcessing[pageIndex];

                    if (useLoad)
                        {
                        // A null result means no cached text, so the page will be extracted and
                        // saved.
                        ocrText = ExtractData.LoadTextPage(extractPdfFileSettings.BrowseFileName, pageIndex, page, extractPdfFileSettings.PageSettings);
                        save    = ocrText == null;
                        if (extractPdfFileSettings.SaveOcrInformation)
                            {
                            // If text was cached but its OCR information was not, the text is
                            // discarded. The page is then extracted again, so text and information
                            // come from the same run. Only the information is saved then, because
                            // save stays false.
                            if (save) saveOcrInfo = true;
                            else
                                {
                                // A loaded OcrInformation replaces the accumulator for the
                                // following pages.
                                OcrLib.OcrInformation loadedOcrInformation = ExtractData.LoadOcrInfoPage(extractPdfFileSettings.BrowseFileName, pageIndex, page, extractPdfFileSettings.PageSettings);
                                saveOcrInfo = loadedOcrInformation == null;
                                if (saveOcrInfo) ocrText = null;
                                else ocrInformation = loadedOcrInformation;
                                }
                            }
                        }

                    bool textLayerOnly = extractPdfFileSettings.PageSettings.ExtractTextSettings.TextLayerOnly;

                    // The single temp TIFF name is reused for every page.
                    if (ocrText == null)
                        {
                        string tempImageFileName = Path.Combine(documentActionTempDirectory, "ExtractTextTemp.tif");

                        ocrText = aPdf.Text(pageIndex,
                                            tempImageFileName,
                                            extractPdfFileSettings.PageSettings.TextToImageDpi,
                                            extractPdfFileSettings.PageSettings.ExtractTextSettings,
                                            extractPdfFileSettings.PageSettings.ImageSelection,
                                            ocrInformation,
                                            extractPdfFileSettings.RawExtract,
                                            extractPdfFileSettings.PageSettings.JpegQuality);
                        // A text-layer-only run that found no lines is not cached, so a later full
                        // extraction of that page is not blocked by an empty cached entry.
                        if (useLoad && (!textLayerOnly || 0 < ocrText.Text.LineCount))
                            {
                            if (save)            ExtractData.SaveTextPage(extractPdfFileSettings.BrowseFileName, pageIndex, page, extractPdfFileSettings.PageSettings, ocrText);
                            if (saveOcrInfo) ExtractData.SaveOcrInfoPage(extractPdfFileSettings.BrowseFileName, pageIndex, page, extractPdfFileSettings.PageSettings, ocrInformation);
                            }
                        }

                    // Later pages overwrite earlier ones, so the last page with a language wins.
                    if (!string.IsNullOrEmpty(ocrText.DominantLanguage)) dominantLanguage = ocrText.DominantLanguage;
                    // Pages are recorded only in layer-only runs; Apply uses this list to decide
                    // which pages still need deskew, rotation or OCR.
                    if (textLayerOnly && 0 < ocrText.Text.LineCount) textLayerPageIndexes.Add(pageIndex);
                    block.AddLines(ocrText.Text.Lines);
                    }
                }

            string resultsFileName = Path.Combine(documentActionTempDirectory, "Results.CBMSText");
            // Written in the location and type that the instance Text reads back after the process
            // exits.
            MiroNor.TextSerializer.ToFile(new MSTextText {DocumentActionTempDirectory = documentActionTempDirectory, OcrInformation = ocrInformation, DominantLanguage = dominantLanguage, TextLayerPageIndexes = textLayerPageIndexes.ToArray(), Text = block}, resultsFileName);
            }
        }
    }
