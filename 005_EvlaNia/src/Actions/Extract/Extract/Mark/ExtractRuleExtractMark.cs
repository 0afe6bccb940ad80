/*
 * Extracts mark-detection results from one page of a document's first processed PDF into a field.
 * Apply optionally deskews or rotates that page through EditVrs and derives a scale from an anchor
 * field. Marks then writes the settings to a file in the action temp directory, runs
 * MS_Organize.exe, waits for it and reads back a results file. The static Apply overloads read
 * that same settings layout, detect marks either directly or after shifting and scaling the mark
 * rectangles to a found anchor word, and write the results file. Serialize writes version 3 and
 * Deserialize reads versions 0 to 3.
 */
using DevExpress.Pdf;
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Activation;
using EvlaNia.Controls;
using EvlaNia.Actions.EditVrs;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.Evaluate;
using EvlaNia.MarkDetection;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib;
using EvlaNia.Text;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaltaVik.Database;

namespace EvlaNia.Actions.Extract.Extract.Mark
{
    public class ExtractRuleExtractMark : IExtractRuleExtract
    {
        /// <summary>
        /// Render resolution passed through MSMarkSettings to Pdf.Mark and Pdf.MarkInformation when
        /// the page is turned into an image for detection.
        /// </summary>
        const int TextToImageDpi = 300;

        public ApplyConditionSettings ApplyCondition = new ApplyConditionSettings();
        /// <summary>
        /// One-based page number; negative values count back from the last page and 0 maps to the
        /// first page, as worked through in NormalizedPageIndex.
        /// </summary>
        public int PageNumber = 1;
        public Guid FieldId;
        public string Master = string.Empty;
        /// <summary>
        /// Deskew and AutoRotate are only acted on in Apply when ExtractMarkSettings.Register is
        /// false.
        /// </summary>
        public bool Deskew;
        public bool AutoRotate;
        public ExtractMarkSettings ExtractMarkSettings = new ExtractMarkSettings();
        /// <summary>
        /// Overwrite is consulted when marks were found and ClearIfBlank when none were; see the
        /// field update in Apply.
        /// </summary>
        public bool Overwrite = true;
        public bool ClearIfBlank = true;
        // Not Serialized
        public bool SaveMarkInformation;
        /// <summary>
        /// Passed to ExtractData.LoadPdfPage and SavePdfPages, which are only reached during setup.
        /// </summary>
        public string BrowseFileName = string.Empty;
        /// <summary>
        /// Reset at the start of each Apply and then replaced by whatever the worker's results file
        /// carries, so it only describes the latest run.
        /// </summary>
        public MarkInformation MarkInformation;
        /// <summary>
        /// Created lazily for the first page that needs a VRS edit, shared by later pages in the
        /// same call, and closed and cleared in the finally block.
        /// </summary>
        VrsEngineState m_VrsEngineState;

        #region  IExtractRule
        /// <summary>
        /// Returns a fresh default selection on every read, so changes to the returned object are
        /// not kept.
        /// </summary>
        public ImageSelection ImageSelection
        {
            get
            {
                return new ImageSelection();
            }
        }
        public Guid TypeId
        {
            get { return new Guid("B05B5516-19ED-478B-901A-0A28F0166D11"); }
        }
        public string Label
        {
            get { return "Extract Mark Detection"; }
        }
        public override string ToString()
        {
            return Label;
        }
        public string Category
        {
            get { return "Extract Rule"; }
        }
        public bool Enabled { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Shows the label of the target field, or "Field not found" when FieldId matches none of
        /// the given fields.
        /// </summary>
        public string Settings(Field[] fields)
        {
            return Field.IdToLabel(fields, FieldId, "Field not found");
        }
        #endregion

        #region IExtractRuleExtract
        /// <summary>
        /// Always yields a single index; when PageNumber is out of range for pageCount the caller's
        /// defaultPage is used instead.
        /// </summary>
        public int[] PageIndexes(int pageCount, int defaultPage)
        {
            try
            {
                return new[] { NormalizedPageIndex(PageNumber, pageCount) };
            }
            catch
            {
                return new[] { defaultPage };
            }
        }
        /// <summary>
        /// Maps a one-based or negative page number to a zero-based index: with 5 pages, 3 gives 2,
        /// -1 gives 4, 0 gives 0, while 6 gives 5 and -6 gives -1, both of which throw because they
        /// fall outside 0 to 4.
        /// </summary>
        public static int NormalizedPageIndex(int pageNumber, int pageCount)
        {
            int pageIndex = 0 < pageNumber ? pageNumber - 1 : 0 > pageNumber ? pageNumber + pageCount : pageNumber;
            if (0 > pageIndex || pageCount <= pageIndex)
            {
                throw new Exception();
            }
            return pageIndex;
        }
        #endregion

        /// <summary>
        /// Rules start enabled with an empty description; the other fields keep their initializers
        /// until Deserialize or the setup dialog sets them.
        /// </summary>
        public ExtractRuleExtractMark()
        {
            Enabled = true;
            Description = string.Empty;
        }

        /// <summary>
        /// Builds and returns a new instance rather than filling this one. Version 1 stores the
        /// page as an integer, 2 adds Deskew and AutoRotate, and 3 adds Master; fields a version
        /// lacks keep their initializer values. An unknown version throws DeserializeException.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                default: throw new DeserializeException(GetType(), version);
                case 0:
                    {
                        ExtractRuleExtractMark extractRuleExtractMark = new ExtractRuleExtractMark();
                        extractRuleExtractMark.Enabled = reader.ReadBoolean();
                        extractRuleExtractMark.Description = reader.ReadString();
                        extractRuleExtractMark.FieldId = reader.ReadGuid();
                        extractRuleExtractMark.ApplyCondition = reader.Read<ApplyConditionSettings>();
                        extractRuleExtractMark.PageNumber = ConvertToPage(reader.ReadString());
                        extractRuleExtractMark.ExtractMarkSettings = reader.Read<ExtractMarkSettings>();
                        extractRuleExtractMark.Overwrite = reader.ReadBoolean();
                        extractRuleExtractMark.ClearIfBlank = reader.ReadBoolean();
                        return extractRuleExtractMark;
                    }
                case 1:
                    {
                        ExtractRuleExtractMark extractRuleExtractMark = new ExtractRuleExtractMark();
                        extractRuleExtractMark.Enabled = reader.ReadBoolean();
                        extractRuleExtractMark.Description = reader.ReadString();
                        extractRuleExtractMark.FieldId = reader.ReadGuid();
                        extractRuleExtractMark.ApplyCondition = reader.Read<ApplyConditionSettings>();
                        extractRuleExtractMark.PageNumber = reader.ReadInt32();
                        extractRuleExtractMark.ExtractMarkSettings = reader.Read<ExtractMarkSettings>();
                        extractRuleExtractMark.Overwrite = reader.ReadBoolean();
                        extractRuleExtractMark.ClearIfBlank = reader.ReadBoolean();
                        return extractRuleExtractMark;
                    }
                case 2:
                    {
                        ExtractRuleExtractMark extractRuleExtractMark = new ExtractRuleExtractMark();
                        extractRuleExtractMark.Enabled = reader.ReadBoolean();
                        extractRuleExtractMark.Description = reader.ReadString();
                        extractRuleExtractMark.FieldId = reader.ReadGuid();
                        extractRuleExtractMark.ApplyCondition = reader.Read<ApplyConditionSettings>();
                        extractRuleExtractMark.PageNumber = reader.ReadInt32();
                        extractRuleExtractMark.Deskew = reader.ReadBoolean();
                        extractRuleExtractMark.AutoRotate = reader.ReadBoolean();
                        extractRuleExtractMark.ExtractMarkSettings = reader.Read<ExtractMarkSettings>();
                        extractRuleExtractMark.Overwrite = reader.ReadBoolean();
                        extractRuleExtractMark.ClearIfBlank = reader.ReadBoolean();
                        return extractRuleExtractMark;
                    }
                case 3:
                    {
                        ExtractRuleExtractMark extractRuleExtractMark = new ExtractRuleExtractMark();
                        extractRuleExtractMark.Enabled = reader.ReadBoolean();
                        extractRuleExtractMark.Description = reader.ReadString();
                        extractRuleExtractMark.FieldId = reader.ReadGuid();
                        extractRuleExtractMark.ApplyCondition = reader.Read<ApplyConditionSettings>();
                        extractRuleExtractMark.PageNumber = reader.ReadInt32();
                        extractRuleExtractMark.Master = reader.ReadString();
                        extractRuleExtractMark.Deskew = reader.ReadBoolean();
                        extractRuleExtractMark.AutoRotate = reader.ReadBoolean();
                        extractRuleExtractMark.ExtractMarkSettings = reader.Read<ExtractMarkSettings>();
                        extractRuleExtractMark.Overwrite = reader.ReadBoolean();
                        extractRuleExtractMark.ClearIfBlank = reader.ReadBoolean();
                        return extractRuleExtractMark;
                    }
            }
        }
        private int ConvertToPage(string pageList)
        {
            return 1;
        }

        /// <summary>
        /// The write order must match case 3 of Deserialize exactly, since fields are read back by
        /// position. SaveMarkInformation, BrowseFileName and MarkInformation are not written.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            writer.Write(3); // version
            writer.Write(this.Enabled);
            writer.Write(this.Description);
            writer.Write(this.FieldId);
            writer.Write(this.ApplyCondition);
            writer.Write(this.PageNumber);
            writer.Write(this.Master);
            writer.Write(this.Deskew);
            writer.Write(this.AutoRotate);
            writer.Write(this.ExtractMarkSettings);
            writer.Write(this.Overwrite);
            writer.Write(this.ClearIfBlank);
        }

        /// <summary>
        /// Shows the setup dialog modally over parent; returns true only when it closes with OK.
        /// </summary>
        public bool Setup(AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex)
        {
            using (ExtractRuleExtractMarkSetupDialog extractRuleExtractMarkSetupDialog = new ExtractRuleExtractMarkSetupDialog(appSettings, this, ruleNumber, serverInfo, workflowId, workflowName, passwords, fitTypes, pageSize, jpegQuality, fields, rules, extract, pageIndex))
            {
                return DialogResult.OK == extractRuleExtractMarkSetupDialog.ShowDialog(parent);
            }
        }
        /// <summary>
        /// Runs the rule for one document: optional page clean-up, optional scale from the scale
        /// anchor field, mark detection through the external worker, then the target field update.
        /// </summary>
        public void Apply(Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document)
        {
            // Cleared or reset on every call so information from an earlier document is not
            // carried over.
            MarkInformation = SaveMarkInformation ? new MarkInformation() : null;

            // With no disk files nothing runs and the target field is left as it was.
            if (document.DiskDocument.DiskFiles.Length == 0)
            {
                return;
            }
            if(!ApplyCondition.Applies(serverInfo, document, setup, extract, separatePageInfo))
            {
                return;
            }

            bool logVrs = document.WorkflowDefinition.LogVrs;
            // Only the first disk file is examined; its processed PDF is what both the page edits
            // and the worker read.
            DiskFile diskFile = document.DiskDocument.DiskFiles[0];
            string pdfFileName = Path.Combine(documentDirectories.DocumentProcessedDirectory, diskFile.ProcessedFileName);

            if (!ExtractMarkSettings.Register) // Look at Full Page for Register
            {
                if (Deskew || AutoRotate)
                {
                    int pageCount = diskFile.ProcessedPageCount;
                    // During extract the configured PageNumber is used; otherwise the separation
                    // page's zero-based index is made one-based and normalized back, e.g.
                    // PageIndex 2 becomes 3 and then index 2. An out-of-range number throws out of
                    // Apply here.
                    int[] pageIndexes = new int[] { NormalizedPageIndex(extract ? PageNumber : separatePageInfo.PageIndex + 1, pageCount) };
                    List<int> pagesToUpdate = new List<int>();
                    try
                    {
                        foreach (int pageIndex in pageIndexes)
                        {
                            // Pages already recorded as deskewed or rotated on the document are
                            // skipped, so running the rule again does not repeat the work.
                            bool deskew = Deskew && !document.IsPageDeskewed(pageIndex);
                            bool rotate = AutoRotate && !document.IsPageRotated(pageIndex);
                            if (deskew || rotate)
                            {
                                // During setup a page is first loaded from BrowseFileName; only
                                // when that returns false, or outside setup, is the VRS edit run
                                // and the page queued for saving.
                                if (!setup || !ExtractData.LoadPdfPage(BrowseFileName, pdfFileName, pageIndex, new VrsPageProcessing { Deskewed = deskew, Rotated = rotate }, document.JpegQuality, documentDirectories.DocumentActionTempDirectory))
                                {
                                    pagesToUpdate.Add(pageIndex);
                                    m_VrsEngineState = m_VrsEngineState ?? new VrsEngineState { LogVrs = logVrs, ModuleId = db.ModuleId };
                                    EditVrsSettings editVrsSettings = new EditVrsSettings
                                    {
                                        Deskew = deskew,
                                        DeskewContent = deskew,
                                        Rotate = rotate ? EditVrsSettings.Rotation.Auto : EditVrsSettings.Rotation.None,
                                        PrepareForVrs = new PrepareForVrsSettings { PageList = string.Format("{0}", pageIndex + 1) },
                                    };
                                    int explanationDisplayIdOrZero;
                                    string dataCorrectionExplanationXml;
                                    InputImageInfo imageInfo;
                                    // The output explanation and image info are not used by this
                                    // rule.
                                    editVrsSettings.ApplyEditVrs(pdfFileName, pageCount, document.StringId, documentDirectories.DocumentActionTempDirectory, m_VrsEngineState, false, out explanationDisplayIdOrZero, out dataCorrectionExplanationXml, out imageInfo, false);
                                }
                                // The page is recorded as processed even when LoadPdfPage supplied
                                // it, so later rules skip it as well.
                                if (deskew)
                                {
                                    document.PageIsDeskewed(pageIndex);
                                }
                                if (rotate)
                                {
                                    document.PageIsRotated(pageIndex);
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Runs even when an edit throws, so the worker is always closed, and the
                        // field is nulled so the next Apply starts a new engine.
                        if (m_VrsEngineState != null)
                        {
                            EditVrsSettings.CloseWorker(m_VrsEngineState, false);
                            m_VrsEngineState = null;
                        }
                    }

                    // Set PDF if applicable
                    if (setup && 0 < pagesToUpdate.Count)
                    {
                        // Only in setup are the edited pages written back through SavePdfPages.
                        ExtractData.SavePdfPages(BrowseFileName, pdfFileName, pagesToUpdate.ToArray(), document.PageProcessing, document.JpegQuality, documentDirectories.DocumentActionTempDirectory);
                    }
                }
            }

            // A default AnchorInfo has Scale 1, so without scaling enabled or a scale anchor field
            // the marks are detected unscaled.
            AnchorInfo scaleInfo = new AnchorInfo();
            if (ExtractMarkSettings.Scale)
            {
                Guid scaleAnchorFieldId;
                // Guid.Empty means no scale anchor field is configured.
                if (Guid.Empty.Equals(scaleAnchorFieldId = ExtractMarkSettings.ScaleAnchorFieldId) == false)
                {
                    Block scaleAnchorFieldValue = document.FieldValues.GetValue(scaleAnchorFieldId).Value;
                    // ScaleInfo returns the ratio of the found anchor word's width to its stored
                    // width, or 1 when no anchor word is found.
                    scaleInfo = ScaleInfo(pdfFileName, PageNumber, ExtractMarkSettings.ScaleAnchors, scaleAnchorFieldValue);
                }
            }

            // Without an anchor field an empty Block is sent, so the worker finds no anchor word
            // in register mode.
            Block anchorFieldValue = new Block();
            Guid anchorFieldId;
            if (Guid.Empty.Equals(anchorFieldId = ExtractMarkSettings.AnchorFieldId) == false)
            {
                anchorFieldValue = document.FieldValues.GetValue(anchorFieldId).Value;
            }

            Block marks = Marks(documentDirectories.DocumentActionTempDirectory, document.StringId, pdfFileName, setup, scaleInfo.Scale, anchorFieldValue);
            {
                // Found marks with Overwrite, or no marks with ClearIfBlank, start from an empty
                // Block; otherwise the existing value is kept and the marks are appended. Example:
                // no marks and ClearIfBlank false keeps the old value unchanged.
                Block fieldValue = (0 < marks.LineCount ? Overwrite : ClearIfBlank) ? new Block() : document.FieldValues.GetValue(FieldId).Value;
                fieldValue.AddLines(marks.Lines);
                document.SetFieldValue(FieldId, fieldValue);
            }

            if (MarkInformation != null)
            {
                MarkInformation.Scale = scaleInfo.Scale;
            }
        }
        /// <summary>
        /// Hands the work to MS_Organize.exe through two files in the action temp directory and
        /// returns the Block read from its results.
        /// </summary>
        private Block Marks(string documentActionTempDirectory, string documentStringId, string pdfFileName, bool setup, float scale, Block anchorFieldValue)
        {
            string markSettingsFileName = Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize");
            string resultsFileName = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
            // Removing the old results file keeps output from an earlier run from being read as
            // this run's result.
            Utilities.DeleteFile(resultsFileName);

            // Layout is the label "ExtractMarks", then version 1, then the settings; the static
            // Apply(string, string, TextDeserializer) reads the version and settings after the
            // label and rejects any version other than 1.
            using (TextSerializer writer = new TextSerializer(markSettingsFileName))
            {
                writer.Write("ExtractMarks");
                writer.Write(1); // version
                writer.Write(new MSMarkSettings
                {
                    CalledFromSetup = setup,
                    PdfFileName = pdfFileName,
                    TextToImageDpi = TextToImageDpi,
                    PageNumber = PageNumber,
                    Scale = scale,
                    AnchorFieldValue = anchorFieldValue,
                    ExtractMarkSettings = ExtractMarkSettings,
                    SaveMarkInformation = SaveMarkInformation,
                });
            }

            // Trailing backslashes are trimmed so the remainder below keeps its leading separator.
            string tempPath = Path.GetTempPath().Trim('\\');
            string parametersPath = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
            // The worker gets the temp directory as a prefix code plus a relative path: "1" when
            // it lies under the system temp path, otherwise "0" plus the part after the MetaServer
            // module data directory. Example: temp path T and directory T\job give "1\job".
            string workerPath = documentActionTempDirectory.StartsWith(tempPath) ? "1" + documentActionTempDirectory.Substring(tempPath.Length) : "0" + documentActionTempDirectory.Substring(parametersPath.Length);

            Process process = new Process();
            process.StartInfo.FileName = "MS_Organize.exe";
            process.StartInfo.Arguments = string.Format("{0}", workerPath);
            process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            // Started directly, without the shell, and waited on synchronously, so Apply blocks
            // until detection finishes.
            process.StartInfo.UseShellExecute = false;

            using (process)
            {
                process.Start();
                process.WaitForExit();
                // A non-zero exit code is turned into an ExternalExeException built from the
                // results file.
                if (process.ExitCode != 0)
                {
                    throw ExternalExeException.Deserialize(string.Empty, process.StartInfo.FileName, documentStringId, process.ExitCode, resultsFileName);
                }
            }
            // The worker's MarkInformation replaces the field, including null when none was saved.
            MSMarkText text = TextDeserializer.FromFile<MSMarkText>(resultsFileName);
            MarkInformation = text.MarkInformation;
            return text.Text;
        }

        #region  Support
        /// <summary>
        /// Reads the version and settings that Marks wrote after the "ExtractMarks" label; only
        /// version 1 is accepted.
        /// </summary>
        public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            if (version == 1)
            {
                Apply(documentActionTempDirectory, reader.Read<MSMarkSettings>());
            }
            else
            {
                throw new DeserializeException("ExtractMarks", label, version);
            }
        }
        /// <summary>
        /// Detection run inside the worker; whatever the path taken, it ends by writing the results
        /// file that Marks reads.
        /// </summary>
        public static void Apply(string documentActionTempDirectory, MSMarkSettings markSettings)
        {
            Block marks = new Block();
            MarkInformation markInformation = markSettings.SaveMarkInformation ? new MarkInformation() : null;

            // Outside register mode the normalized page is marked directly with the stored
            // selections, with no anchor shift or scaling.
            if (!markSettings.ExtractMarkSettings.Register)
            {
                using (Pdf pdf = new Pdf(markSettings.PdfFileName))
                {
                    int pageCount = pdf.PageCount(false);
                    try
                    {
                        int pageIndex = NormalizedPageIndex(markSettings.PageNumber, pageCount);
                        ExtractMarkSettings extractMarkSettings = markSettings.ExtractMarkSettings;
                        //   No Scale -  Simple Process - Pg Outside Structure
                        marks.AddLines(pdf.Mark(pageIndex, markSettings.TextToImageDpi, Path.Combine(documentActionTempDirectory, "ExtractMarkTemp.jpg"), extractMarkSettings, markInformation).Lines);
                    }
                    catch
                    {

                    }
                }
            }
            else
            {
                // Page sizes in points are gathered for every page because AnchorInfo converts
                // each anchor selection using the size of the page the candidate word lies on.
                SizeF[] pagesSizePt;
                using (PdfDocumentProcessor pdfDocumentProcessor = new PdfDocumentProcessor())
                {
                    pdfDocumentProcessor.LoadDocument(markSettings.PdfFileName);
                    int pageCount = pdfDocumentProcessor.Document.Pages.Count;
                    pagesSizePt = new SizeF[pageCount];
                    for (int pageIndex = 0; pageIndex < pageCount; pageIndex++)
                    {
                        pagesSizePt[pageIndex] = pdfDocumentProcessor.PageSizePt(pageIndex);
                    }
                }

                using (Pdf pdf = new Pdf(markSettings.PdfFileName))
                {
                    int pageCount2 = pdf.PageCount(false);
                    try
                    {
                        int pageIndex = NormalizedPageIndex(markSettings.PageNumber, pageCount2);
                        // A deep copy is taken so the offsetting and scaling of mark selections
                        // below does not alter markSettings.ExtractMarkSettings.
                        ExtractMarkSettings extractMarkSettings = markSettings.ExtractMarkSettings.DeepCopy();

                        // Only the normalized page is searched for an anchor word; the scale
                        // computed in the calling Apply is passed through unchanged.
                        AnchorInfo anchorInfo = AnchorInfo(markSettings.AnchorFieldValue, new int[] { pageIndex }, pagesSizePt, markSettings.Scale, extractMarkSettings.Anchors, out int anchorPageIndex);
                        if (markInformation != null)
                        {
                            markInformation.Scale = anchorInfo.Scale;
                            markInformation.AnchorCm = anchorInfo.AnchorCm;
                            markInformation.OffsetCm = anchorInfo.OffsetCm;
                        }

                        // -1 means no anchor word was found, so the result is the configured
                        // default value.
                        if (-1 == anchorPageIndex)
                        {
                            if(markInformation != null)
                            {
                                // Mark information is still gathered for the page when requested,
                                // even though no detection result is used.
                                pdf.MarkInformation(pageIndex, markSettings.TextToImageDpi, Path.Combine(documentActionTempDirectory, "ExtractMarkTemp.jpg"), extractMarkSettings, markInformation);
                            }
                            RectangleF rectangleF = new RectangleF();
                            foreach (Mark mark in extractMarkSettings.Marks)
                            {
                                // The source rectangle becomes the union of all mark selections,
                                // seeded by the first with non-zero width; marks at 1,1 size 2x1
                                // cm and 4,1 size 1x1 cm give 1,1 size 4x1 cm.
                                rectangleF = 0 == rectangleF.Width ? mark.ImageSelection.SelectionCm : RectangleF.Union(rectangleF, mark.ImageSelection.SelectionCm);
                            }
                            marks = new Block(extractMarkSettings.MarkDefaultValue, new TextSourceInfo { PageIndex = anchorPageIndex, RectanglePt = rectangleF.CmToPt(), ReadTextType = TextSourceInfo.TextType.Mark });
                        }
                        else // Have Anchor info
                        {
                            // Each selection is shifted by the anchor offset, then scaled about
                            // the anchor point. With anchor X 5, scale 2, X 6 becomes 5 + (6 - 5)
                            // * 2 = 7 and width 1 becomes 2.
                            foreach (Mark mark in extractMarkSettings.Marks)
                            {
                                mark.ImageSelection.SelectionCm.Offset(anchorInfo.OffsetCm);
                                // Top-left alignment makes the shifted coordinates be read as the
                                // selection's corner.
                                mark.ImageSelection.Alignment = ContentAlignment.TopLeft;
                                if (1 != anchorInfo.Scale)
                                {
                                    mark.ImageSelection.SelectionCm.X = anchorInfo.AnchorCm.X + (mark.ImageSelection.SelectionCm.X - anchorInfo.AnchorCm.X) * anchorInfo.Scale;
                                    mark.ImageSelection.SelectionCm.Y = anchorInfo.AnchorCm.Y + (mark.ImageSelection.SelectionCm.Y - anchorInfo.AnchorCm.Y) * anchorInfo.Scale;
                                    mark.ImageSelection.SelectionCm.Width *= anchorInfo.Scale;
                                    mark.ImageSelection.SelectionCm.Height *= anchorInfo.Scale;
                                }
                            }
                            // Detection uses the page where the anchor word was found.
                            marks.AddLines(pdf.Mark(anchorPageIndex, markSettings.TextToImageDpi, Path.Combine(documentActionTempDirectory, "ExtractMarkTemp.jpg"), extractMarkSettings, markInformation).Lines);
                        }
                    }
                    catch
                    {

                    }
                }
            }

            string resultsFileName = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
            // Written under the same file name Marks reads after the process exits.
            TextSerializer.ToFile<MSMarkText>(new MSMarkText { Text = marks, DocumentActionTempDirectory = documentActionTempDirectory, MarkInformation = markInformation }, resultsFileName);
        }
        /// <summary>
        /// Finds the first anchor with a recorded word width whose word occurs in the anchor field
        /// value on the page, overlaps the anchor's selection and contains the anchor word (ordinal
        /// substring). Scale is found width over stored width, e.g. 2.5 cm over 2 cm gives 1.25;
        /// the offset is found location minus stored location.
        /// </summary>
        public static AnchorInfo ScaleInfo(string pdfFileName, int pageNumber, Anchor[] anchors, Block anchorFieldValue)
        {
            int pageIndex;
            SizeF pageSizePt;
            { 
                using (PdfDocumentProcessor pdfDocumentProcessor = new PdfDocumentProcessor())
                {
                    pdfDocumentProcessor.LoadDocument(pdfFileName);
                    int pageCount = pdfDocumentProcessor.Document.Pages.Count;
                    // An out-of-range page number throws here and is not caught in this method.
                    pageIndex = NormalizedPageIndex(pageNumber, pageCount);
                    pageSizePt = pdfDocumentProcessor.PageSizePt(pageIndex);
                }
            }

            // Anchors without a recorded word width are ignored.
            foreach (Anchor anchor in anchors)
            {
                if (0 < anchor.WordSelectionCm.Width)
                {
                    foreach (WordGroup wordGroup in from line in anchorFieldValue.Lines
                                                   from lineWordGroup in line.WordGroups
                                                   where lineWordGroup.HasSize // No hyphen
                                                   let sourceInfo = lineWordGroup.SourceInfo
                                                   where pageIndex == sourceInfo.PageIndex
                                                   let anchorSelectionPt = anchor.ImageSelection.ImageSelectionPt(pageSizePt)
                                                   where anchorSelectionPt.IntersectsWith(sourceInfo.RectanglePt) &&
                                                        lineWordGroup.Text(" ").Contains(anchor.Word)
                                                   select lineWordGroup)
                    {
                        pageIndex = wordGroup.SourceInfo.PageIndex;
                        RectangleF rectangleF = wordGroup.SourceInfo.RectanglePt.PtToCm();
                        return new AnchorInfo
                        {
                            Scale = rectangleF.Width / anchor.WordSelectionCm.Width,
                            AnchorCm = rectangleF.Location,
                            OffsetCm = new PointF(rectangleF.X - anchor.WordSelectionCm.X, rectangleF.Y - anchor.WordSelectionCm.Y),
                        };
                    }
                }
            }
            // No match gives scale 1 and zero offset and anchor point.
            return new AnchorInfo();
        }
        /// <summary>
        /// Same search as ScaleInfo but over the given page indexes, using each candidate's own
        /// page size; the scale passed in is returned unchanged and pageIndex reports the matching
        /// page, or -1 when none matched.
        /// </summary>
        public static AnchorInfo AnchorInfo(Block anchorFieldValue, int[] pageIndexes, SizeF[] pagesSizePt, float scale, Anchor[] anchors, out int pageIndex)
        {
            pageIndex = -1;
            foreach (Anchor anchor in anchors)
            {
                if (0 < anchor.WordSelectionCm.Width)
                {
                    foreach (WordGroup wordGroup in from line in anchorFieldValue.Lines
                                                   from lineWordGroup in line.WordGroups
                                                   where lineWordGroup.HasSize // No hyphen
                                                   let sourceInfo = lineWordGroup.SourceInfo
                                                   where pageIndexes.Contains(sourceInfo.PageIndex)
                                                   let anchorSelectionPt = anchor.ImageSelection.ImageSelectionPt(pagesSizePt[sourceInfo.PageIndex])
                                                   where anchorSelectionPt.IntersectsWith(sourceInfo.RectanglePt) &&
                                                        lineWordGroup.Text(" ").Contains(anchor.Word)
                                                   select lineWordGroup)
                    {
                        pageIndex = wordGroup.SourceInfo.PageIndex;
                        RectangleF rectangleF = wordGroup.SourceInfo.RectanglePt.PtToCm();
                        return new AnchorInfo
                        {
                            Scale = scale,
                            AnchorCm = rectangleF.Location,
                            OffsetCm = new PointF(rectangleF.X - anchor.WordSelectionCm.X, rectangleF.Y - anchor.WordSelectionCm.Y),
                        };
                    }
                }
            }
            return new AnchorInfo();
        }
        #endregion
    }
    /// <summary>
    /// Carries anchor position, offset and scale in centimetres; a default instance means scale 1
    /// with zero offset.
    /// </summary>
    public class AnchorInfo
    {
        public PointF AnchorCm;
        public PointF OffsetCm;
        public float Scale = 1;
    }
}
