/*
 * Preprocesses one queued document into a single PDF and a page count, and records the document's
 * file format and PDF/A level along the way. Apply picks a path by document source: file-based
 * documents are prepared as one PDF or batch-converted, while other sources are treated as email,
 * whose body PDF and selected attachments are merged through Merge, MergeAttachments and Append
 * into one file with per-part page index lists. Unreadable or password-locked inputs either raise
 * DontStopQueueException or are swapped for placeholder PDFs whose page counts the constructor
 * reads once. The result is copied into the created-files and processed directories, and the
 * import condition is stored on the email and returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.Pdf;
using MetaServer.Actions.Actions.Exceptions;
using MetaServer.Managers;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using EvlaNia.Actions;
using EvlaNia.Actions.ConvertToImagePdf;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Actions.ImportEmail;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.Actions.Preprocess;
using EvlaNia.Activation;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib;

namespace MetaServer.Actions.Actions {
    internal class PreprocessAction:ProcessAction {
        /// <summary>
        /// Placeholder PDFs and their page counts stand in for inputs that fail to load, so later
        /// steps still get a real file with pages.
        /// </summary>
        private readonly String m_InvalidPdfFileName;
        private readonly int m_InvalidPdfPageCount;
        private readonly String m_PasswordProtectedPdfFileName;
        private readonly int m_PasswordProtectedPdfPageCount;

        /// <summary>
        /// The placeholder page counts are read once here, so the fallback paths reuse them instead
        /// of reopening the placeholder files for every document.
        /// </summary>
        public PreprocessAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) : base(new PreprocessSettings(), serverInfo, queueStatus, delayMilliseconds, pause, LicenseInfo.MsModule.Preprocess) {
            String serverFolder = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles), @"DorreNia\Programs\MetaServer");
            m_InvalidPdfFileName = Path.Combine(serverFolder, "Invalid File.pdf");
            m_InvalidPdfPageCount = Pdf.FilePageCount(m_InvalidPdfFileName);
            m_PasswordProtectedPdfFileName = Path.Combine(serverFolder, "Password Protected File.pdf");
            m_PasswordProtectedPdfPageCount = Pdf.FilePageCount(m_PasswordProtectedPdfFileName);
        }

        #region Actions
        /// <summary>
        /// Wraps Apply so any failure first logs evidence: a copy of the stored message file if it
        /// exists, otherwise a log entry noting it is missing. Errors raised while logging are
        /// swallowed so they cannot replace the original exception.
        /// </summary>
        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref String[] selectedLinks, ref int delaySeconds) {
            try {
                return Apply(ref validatedAs, ref selectedAttachmentIndexes, ref selectedLinks, ref delaySeconds);
            } catch {
                try {
                    String emlFileName = Path.Combine(DocumentEmailDirectory, Document.Email.EmlFileName);
                    if(File.Exists(emlFileName)) {
                        EvlaNia.DebugInfo.LogException.WriteFile("MetaServer", emlFileName);
                    } else {
                        EvlaNia.DebugInfo.LogException.WriteLog("MetaServer", MetaServer.ServerValues(false), Label, "Missing Message.eml", Document);
                    }
                } catch {
                }
                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
        }

        /// <summary>
        /// The ref parameters are neither read nor assigned here. The return value starts at 1 and
        /// is also written to Document.Email.ImportCondition; when the document has no disk files,
        /// all processing is skipped and that default is still stored and returned.
        /// </summary>
        internal int Apply(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref String[] selectedLinks, ref int delaySeconds) {
            int importCondition = 1;
            PreprocessSettings settings = (PreprocessSettings)ActionSettings;
            if(0 != Document.DiskDocument.DiskFiles.Length) {
                DiskDocument diskDocument = Document.DiskDocument;
                DiskFile diskFile = diskDocument.DiskFiles[0];
                // The third argument is true only when the document's SetInfo.Id differs from the
                // Id of a newly constructed SetInfo.
                String fileName = Document.ImportedFileName(DocumentCreatedFilesDirectory, DocumentManager.DocumentCreatedFilesDirectory(Document.SetInfo.Id), Document.SetInfo.Id != new SetInfo().Id);
                String pdfFileName = string.Empty;
                int pageCount = 0;
                // These two sources take the file path; every other source falls through to the
                // email path below.
                if(DiskDocument.DocumentSource.Import == diskDocument.Source || DiskDocument.DocumentSource.DocuWare == diskDocument.Source) {
                    // Only a lone PDF goes through PreparePdf; several files, or any single
                    // non-PDF, go to batch conversion in the else branch.
                    if(diskFile.Extension.IsPdf() && 1 == diskDocument.DiskFiles.Length) {
                        if (1 < diskDocument.DiskFiles.Length) {
                            pdfFileName = m_InvalidPdfFileName;
                            pageCount = m_InvalidPdfPageCount;
                        } else {
                            try {
                                // Both formats are set to Invalid before the attempt, so a failure
                                // inside PreparePdf leaves them at Invalid unless a catch block
                                // overwrites them.
                                Document.FileFormat = ImageFileFormat.Format.Invalid;
                                Document.PdfFormat = ImageFileFormat.PdfFormat.Invalid;
                                pdfFileName = ConvertToPdf.PreparePdf(DocumentActionTempDirectory, Document.StringId, fileName, settings.Passwords);
                                pageCount = PdfInfo.PageCount(pdfFileName);
                                PdfType pdfType = PdfFile.Type(DocumentActionTempDirectory, Document.StringId, pdfFileName);
                                // PdfType First through Fifth map to PdfType1 through PdfType5;
                                // any other value becomes plain Pdf.
                                Document.FileFormat = PdfType.First == pdfType ? ImageFileFormat.Format.PdfType1 : PdfType.Second == pdfType ? ImageFileFormat.Format.PdfType2 : PdfType.Third == pdfType ? ImageFileFormat.Format.PdfType3 : PdfType.Fourth == pdfType ? ImageFileFormat.Format.PdfType4 : PdfType.Fifth == pdfType ? ImageFileFormat.Format.PdfType5 : ImageFileFormat.Format.Pdf;
                                // First maps to PDF/A-1, Second to PDF/A-2, and Third, Fourth and
                                // Fifth all to PDF/A-3; for example, PdfType.Fourth gives
                                // FileFormat PdfType4 with PdfA3. Other values give NotPdf.
                                Document.PdfFormat = PdfType.First == pdfType ? ImageFileFormat.PdfFormat.PdfA1 : PdfType.Second == pdfType ? ImageFileFormat.PdfFormat.PdfA2 : PdfType.Third == pdfType ? ImageFileFormat.PdfFormat.PdfA3 : PdfType.Fourth == pdfType ? ImageFileFormat.PdfFormat.PdfA3 : PdfType.Fifth == pdfType ? ImageFileFormat.PdfFormat.PdfA3 : ImageFileFormat.PdfFormat.NotPdf;
                                // Only PdfType5 input is rasterised, and only when enabled;
                                // FileFormat stays PdfType5 while PdfFormat becomes PdfA1.
                                // pageCount was read before this step and is not re-read.
                                if (ImageFileFormat.Format.PdfType5 == Document.FileFormat && settings.ConvertToImagePdf) {
                                    pdfFileName = ConvertToImagePdf(pdfFileName, settings.ConvertToImagePdfSettings);
                                    Document.PdfFormat = ImageFileFormat.PdfFormat.PdfA1;
                                }
                            } catch (PdfIncorrectPasswordException incorrectPasswordException) {
                                Document.FileFormat = ImageFileFormat.Format.Password;
                                Document.PdfFormat = ImageFileFormat.PdfFormat.NotPdf;
                                // With password-protected processing off, the failure is rethrown
                                // wrapped in DontStopQueueException, after the formats have
                                // already been set to Password and NotPdf.
                                if (!settings.ProcessPasswordProtectedFiles) {
                                    throw new DontStopQueueException(incorrectPasswordException);
                                }
                                pdfFileName = m_PasswordProtectedPdfFileName;
                                pageCount = m_PasswordProtectedPdfPageCount;
                            } catch (Exception exception) {
                                // Any other load failure is logged first; then, depending on
                                // ProcessInvalidFiles, it is either rethrown wrapped or replaced
                                // by the invalid-file placeholder.
                                EvlaNia.DebugInfo.LogException.WriteException("MetaServer", MetaServer.ServerValues(false), Label, "Load pdf, retrieve page count", exception, Document);
                                if (!settings.ProcessInvalidFiles) {
                                    throw new DontStopQueueException(exception);
                                }
                                pdfFileName = m_InvalidPdfFileName;
                                pageCount = m_InvalidPdfPageCount;
                            }
                        }
                    } else {
                        // The format is derived from the first file's extension only, even when
                        // several files are merged.
                        Document.FileFormat = diskFile.Extension.IsPdf() ? ImageFileFormat.Format.Pdf : diskFile.Extension.IsJpg() ? ImageFileFormat.Format.Jpg : diskFile.Extension.IsTif() ? ImageFileFormat.Format.Tiff : diskFile.Extension.IsPng() ? ImageFileFormat.Format.Png : diskFile.Extension.IsExcel() ? ImageFileFormat.Format.Excel : diskFile.Extension.IsWord() ? ImageFileFormat.Format.Word : diskFile.Extension.IsTxt() ? ImageFileFormat.Format.Txt : ImageFileFormat.Format.Other;
                        // A PDF extension maps to NotPdf here, images to PDF/A-1, and Excel, Word
                        // and text to PDF/A-3.
                        Document.PdfFormat = diskFile.Extension.IsPdf() ? ImageFileFormat.PdfFormat.NotPdf : diskFile.Extension.IsJpg() ? ImageFileFormat.PdfFormat.PdfA1 : diskFile.Extension.IsTif() ? ImageFileFormat.PdfFormat.PdfA1 : diskFile.Extension.IsPng() ? ImageFileFormat.PdfFormat.PdfA1 : diskFile.Extension.IsExcel() ? ImageFileFormat.PdfFormat.PdfA3 : diskFile.Extension.IsWord() ? ImageFileFormat.PdfFormat.PdfA3 : diskFile.Extension.IsTxt() ? ImageFileFormat.PdfFormat.PdfA3 : ImageFileFormat.PdfFormat.NotPdf;
                        pdfFileName = Path.Combine(DocumentActionTempDirectory, "0.PDF");
                        // pageCount is summed only when every file converted. If any file reports
                        // failure, it stays 0: for counts 2, -1 and 4 the result is false,
                        // pageCount remains 0, and the invalid-file handling below runs.
                        if(ConvertFilesToPdf(diskDocument.DiskFiles, settings.Passwords, settings.ImportPageSetupSettings, pdfFileName)) {
                            pageCount = diskDocument.DiskFiles.Sum(file => file.ImportedPdfPageCount);
                        }
                        // A zero total, whether from a failed conversion or from files with no
                        // pages, marks the document invalid.
                        if (0 == pageCount) {
                            Document.PdfFormat = ImageFileFormat.PdfFormat.Invalid;
                            if (!settings.ProcessInvalidFiles) {
                                throw new DontStopQueueException("Invalid file");
                            }
                            pdfFileName = m_InvalidPdfFileName;
                            pageCount = m_InvalidPdfPageCount;
                        }
                    }
                } else {
                    // Despite its name, this variable holds the path of the rendered body PDF,
                    // Body.PDF, in the email directory.
                    string emlFileName = Path.Combine(DocumentEmailDirectory, "Body.PDF");
                    String messageEmlFileName = Path.Combine(DocumentEmailDirectory, Document.Email.EmlFileName);
                    // The body is rendered to PDF before any merge, because both merge calls below
                    // read it.
                    Document.ConvertEmailBody[0].Apply(DocumentActionTempDirectory, Document.StringId, messageEmlFileName, false, emlFileName);
                    AttachmentInfo[] attachmentInfos = new AttachmentInfo[0];
                    attachmentInfos = AttachmentsToPdf(settings);
                    String newFileName = Path.Combine(DocumentEmailDirectory, "Message.PDF");
                    // The first merge always puts the body before the attachments and writes
                    // Message.PDF. Its return value is replaced when attachments exist and unused
                    // when none do. Merge may repair entries in attachmentInfos in place, so the
                    // second merge sees the repaired files.
                    SeparateDocument[] separateDocuments = Merge(DocumentActionTempDirectory, Document, messageEmlFileName, settings.RepairPdf, emlFileName, ImportEmailSettings.MergeBodyMode.BeforeAttachments, attachmentInfos, newFileName);
                    if(0 == attachmentInfos.Length) {
                        // With no attachments converted, the body PDF alone is the result.
                        pdfFileName = emlFileName;
                        pageCount = PdfInfo.PageCount(pdfFileName);
                    } else {
                        pdfFileName = Path.Combine(DocumentActionTempDirectory, "DocMessage.PDF");
                        // The second merge follows the document's own MergeBody mode and writes
                        // DocMessage.PDF, which becomes the result.
                        separateDocuments = Merge(DocumentActionTempDirectory, Document, messageEmlFileName, settings.RepairPdf, emlFileName, Document.MergeBody, attachmentInfos, pdfFileName);
                        pageCount = 0;
                        // The total is the sum of each part's page list, body included when
                        // merged; for example, a one-page body plus attachments of 3 and 2 pages
                        // gives 6.
                        foreach(SeparateDocument separateDocument in separateDocuments) {
                            pageCount += separateDocument.PageIndexes.Length;
                        }
                        // Part boundaries are saved, and DocumentCount set to the number of parts,
                        // only in these two import modes.
                        if(ImportEmailSettings.ImportMode.Attachments == Document.ImportMode || ImportEmailSettings.ImportMode.EmailBodyAndAttachments == Document.ImportMode) {
                            Document.SetInfo.DocumentCount = separateDocuments.Length;
                            DocumentManager.SaveSeparateDocuments(Document.Id, new SeparateDocuments { IsEmailAttachments = true, Documents = separateDocuments });
                        }
                    }
                    // On the email path the merged PDF also overwrites the imported file name
                    // computed above.
                    Utilities.CopyFileWithRetry(pdfFileName, fileName, true);
                    // EmailBodyAndAttachments fixes the formats to PdfType3 and PDF/A-3. Otherwise
                    // the condition becomes AttachmentsIgnored when the email has no attachments,
                    // and AttachmentsOnly when it has some but none are selected for merging; in
                    // all other cases it stays 1.
                    if (ImportEmailSettings.ImportMode.EmailBodyAndAttachments == Document.ImportMode) {
                        Document.FileFormat = ImageFileFormat.Format.PdfType3;
                        Document.PdfFormat = ImageFileFormat.PdfFormat.PdfA3;
                    }
                    else if (0 == Document.Email.Attachments.Length) {
                        importCondition = (int)EvlaNia.Document.Email.ImportConditionType.AttachmentsIgnored;
                    }
                    else if (0 == Document.MergeAttachments.Length) {
                        importCondition = (int)EvlaNia.Document.Email.ImportConditionType.AttachmentsOnly;
                    }
                }
                // Guards the copy below in case a path left the file name empty.
                if (String.IsNullOrEmpty(pdfFileName)) {
                    throw new DontStopQueueException("Missing pdf file name");
                }
                String processedFileName = diskFile.ProcessedFileName;
                // The same PDF, under the first disk file's processed name, goes into both
                // directories; each directory is created first so the copy cannot fail for lack of
                // it.
                foreach (string copyDirectory in new[] { DocumentCreatedFilesDirectory, DocumentProcessedDirectory }) {
                    string copyFileName = Path.Combine(copyDirectory, processedFileName);
                    Utilities.CreateDirectory(copyDirectory);
                    Utilities.CopyFileWithRetry(pdfFileName, copyFileName, true);
                }
                // One count is written to all three properties. In the batch path this overwrites
                // the first file's per-file count, set by ConvertFilesToPdf, with the total.
                diskFile.ImportedPageCount = diskFile.ImportedPdfPageCount = diskFile.ProcessedPageCount = pageCount;
                Document.LastExportFile = new SelectedFile(diskFile, diskDocument.WatchedDirectory, diskDocument.SubDirectory);
            }
            Document.Email.ImportCondition = (EvlaNia.Document.Email.ImportConditionType)importCondition;
            return importCondition;
        }

        /// <summary>
        /// Produces one AttachmentInfo for each index in Document.MergeAttachments, in the same
        /// order, each pointing at a PDF ready to merge. The indices select entries of
        /// Document.Email.Attachments.
        /// </summary>
        private AttachmentInfo[] AttachmentsToPdf(PreprocessSettings settings) {
            List<AttachmentInfo> infoList = new List<AttachmentInfo>();
            foreach (int attachmentIndex in Document.MergeAttachments) {
                EmailAttachment emailAttachment = Document.Email.Attachments[attachmentIndex];
                String fileName = Path.Combine(DocumentEmailDirectory, emailAttachment.FileName);
                String displayName = emailAttachment.DisplayName;
                String extension = emailAttachment.FileExtension();
                // A display name that ends with the attachment's extension, ignoring case, has
                // that suffix trimmed off so it is stored without it.
                if (displayName.EndsWith(extension, StringComparison.CurrentCultureIgnoreCase)) {
                    displayName = displayName.Substring(0, displayName.Length - extension.Length);
                }
                String pdfFileName;
                // Defaults are Invalid, so a path that assigns nothing leaves the attachment
                // marked invalid.
                ImageFileFormat.Format fileFormat = ImageFileFormat.Format.Invalid;
                ImageFileFormat.PdfFormat pdfFormat = ImageFileFormat.PdfFormat.Invalid;
                if (emailAttachment.Extension.IsPdf()) {
                    try {
                        pdfFileName = ConvertToPdf.PreparePdf(DocumentActionTempDirectory, Document.StringId, fileName, settings.Passwords);
                        PdfType pdfType = PdfFile.Type(DocumentActionTempDirectory, Document.StringId, pdfFileName);
                        fileFormat = PdfType.First == pdfType ? ImageFileFormat.Format.PdfType1 : PdfType.Second == pdfType ? ImageFileFormat.Format.PdfType2 : PdfType.Third == pdfType ? ImageFileFormat.Format.PdfType3 : PdfType.Fourth == pdfType ? ImageFileFormat.Format.PdfType4 : PdfType.Fifth == pdfType ? ImageFileFormat.Format.PdfType5 : ImageFileFormat.Format.Pdf;
                        pdfFormat = PdfType.First == pdfType ? ImageFileFormat.PdfFormat.PdfA1 : PdfType.Second == pdfType ? ImageFileFormat.PdfFormat.PdfA2 : PdfType.Third == pdfType ? ImageFileFormat.PdfFormat.PdfA3 : PdfType.Fourth == pdfType ? ImageFileFormat.PdfFormat.PdfA3 : PdfType.Fifth == pdfType ? ImageFileFormat.PdfFormat.PdfA3 : ImageFileFormat.PdfFormat.NotPdf;
                        if (ImageFileFormat.Format.PdfType5 == fileFormat && settings.ConvertToImagePdf) {
                            pdfFileName = ConvertToImagePdf(pdfFileName, settings.ConvertToImagePdfSettings);
                            pdfFormat = ImageFileFormat.PdfFormat.PdfA1;
                        }
                    } catch (PdfIncorrectPasswordException incorrectPasswordException) {
                        fileFormat = ImageFileFormat.Format.Password;
                        pdfFormat = ImageFileFormat.PdfFormat.NotPdf;
                        // Unlike the disk path, the password failure is rethrown only when
                        // EmailSetInfo.Id is not DateTime.MinValue and protected files are not
                        // processed; otherwise the placeholder is used.
                        if (DateTime.MinValue != Document.EmailSetInfo.Id && !settings.ProcessPasswordProtectedFiles) {
                            throw new DontStopQueueException(incorrectPasswordException);
                        }
                        // No page count is kept per attachment; Append reads the pages from
                        // whichever file ends up here.
                        pdfFileName = m_PasswordProtectedPdfFileName;
                    } catch (Exception exception) {
                        EvlaNia.DebugInfo.LogException.WriteException("MetaServer", MetaServer.ServerValues(false), Label, "Attachments to PDF", exception, Document);
                        if (!settings.ProcessInvalidFiles) {
                            throw new DontStopQueueException(exception);
                        }
                        pdfFileName = m_InvalidPdfFileName;
                    }
                } else {
                    fileFormat = emailAttachment.Extension.IsJpg() ? ImageFileFormat.Format.Jpg : emailAttachment.Extension.IsTif() ? ImageFileFormat.Format.Tiff : emailAttachment.Extension.IsPng() ? ImageFileFormat.Format.Png : emailAttachment.Extension.IsExcel() ? ImageFileFormat.Format.Excel : emailAttachment.Extension.IsWord() ? ImageFileFormat.Format.Word : emailAttachment.Extension.IsTxt() ? ImageFileFormat.Format.Txt : ImageFileFormat.Format.Other;
                    pdfFormat = emailAttachment.Extension.IsJpg() ? ImageFileFormat.PdfFormat.PdfA1 : emailAttachment.Extension.IsTif() ? ImageFileFormat.PdfFormat.PdfA1 : emailAttachment.Extension.IsPng() ? ImageFileFormat.PdfFormat.PdfA1 : emailAttachment.Extension.IsExcel() ? ImageFileFormat.PdfFormat.PdfA3 : emailAttachment.Extension.IsWord() ? ImageFileFormat.PdfFormat.PdfA3 : emailAttachment.Extension.IsTxt() ? ImageFileFormat.PdfFormat.PdfA3 : ImageFileFormat.PdfFormat.NotPdf;
                    // Each converted attachment is written to a temp file named after its
                    // attachment index, such as 3.PDF.
                    pdfFileName = Path.Combine(DocumentActionTempDirectory, attachmentIndex + ".PDF");
                    int pageCount = ConvertFileToPdf(fileName, fileFormat, settings.Passwords, settings.ImportPageSetupSettings, pdfFileName);
                    // ConvertFileToPdf turns any non-positive result into 0, so this test catches
                    // every failed conversion.
                    if (0 >= pageCount) {
                        pdfFormat = ImageFileFormat.PdfFormat.Invalid;
                        if (!settings.ProcessInvalidFiles) {
                            throw new DontStopQueueException("Invalid file");
                        }
                        pdfFileName = m_InvalidPdfFileName;
                    }
                }
                // When exactly one attachment is merged, it sets the document's formats.
                // FileFormat comes from the attachment, while PdfFormat is derived again from the
                // final file, which may be a placeholder or a rasterised copy.
                if (1 == Document.MergeAttachments.Length) {
                    Document.FileFormat = fileFormat;
                    PdfType pdfType = PdfFile.Type(DocumentActionTempDirectory, Document.StringId, pdfFileName);
                    Document.PdfFormat = PdfType.First == pdfType ? ImageFileFormat.PdfFormat.PdfA1 : PdfType.Second == pdfType ? ImageFileFormat.PdfFormat.PdfA2 : PdfType.Third == pdfType ? ImageFileFormat.PdfFormat.PdfA3 : PdfType.Fourth == pdfType ? ImageFileFormat.PdfFormat.PdfA3 : PdfType.Fifth == pdfType ? ImageFileFormat.PdfFormat.PdfA3 : ImageFileFormat.PdfFormat.NotPdf;
                }
                // The extension is stored only when a display name remains; an empty display name
                // gets an empty extension.
                infoList.Add(new AttachmentInfo(attachmentIndex, pdfFileName, fileFormat, pdfFormat, displayName, String.IsNullOrEmpty(displayName) ? "" : extension));
            }
            return infoList.ToArray();
        }

        /// <summary>
        /// Writes the document's JPEG quality into the given settings object before applying it, so
        /// that shared settings object keeps the value from the last document processed. Returns
        /// the path of the rasterised PDF.
        /// </summary>
        private String ConvertToImagePdf(String pdfFileName, ConvertToImagePdfSettings settings) {
            settings.JpegQuality = Document.JpegQuality;
            return settings.Apply(DocumentActionTempDirectory, Document.StringId, pdfFileName, null);
        }

        private bool ConvertFilesToPdf(DiskFile[] diskFiles, string[] passwords, ImportPageSetupSettings pageSetup, string pdfFileName) {
            // Input paths are the imported file names inside the created-files directory, in the
            // same order as diskFiles.
            String[] fileNames = diskFiles.Select(diskFile => Path.Combine(DocumentCreatedFilesDirectory, diskFile.ImportedFileName)).ToArray();
            ImageFileFormat.Format[] fileFormats = diskFiles.Select(diskFile => diskFile.Extension.IsPdf() ? ImageFileFormat.Format.Pdf : diskFile.Extension.IsJpg() ? ImageFileFormat.Format.Jpg : diskFile.Extension.IsTif() ? ImageFileFormat.Format.Tiff : diskFile.Extension.IsPng() ? ImageFileFormat.Format.Png : diskFile.Extension.IsExcel() ? ImageFileFormat.Format.Excel : diskFile.Extension.IsWord() ? ImageFileFormat.Format.Word : diskFile.Extension.IsTxt() ? ImageFileFormat.Format.Txt : ImageFileFormat.Format.Other).ToArray();
            // One page count comes back per input file; -1 marks a file that failed to convert.
            int[] pageCounts = ConvertToPdf.Apply(Label, DocumentActionTempDirectory, Document.StringId, fileNames, fileFormats, passwords, pageSetup, pdfFileName);
            bool conversionResult = true;
            // Each failed file gets a per-file count of 0 and makes the whole result false, while
            // the other files keep their real counts.
            for (int index = 0; index < diskFiles.Length; index++) {
                if (-1 == pageCounts[index]) {
                    conversionResult = false;
                    diskFiles[index].ImportedPdfPageCount = 0;
                } else {
                    diskFiles[index].ImportedPdfPageCount = pageCounts[index];
                }
            }
            return conversionResult;
        }

        /// <summary>
        /// Converts a single file and returns its page count, with any zero or negative result
        /// returned as 0.
        /// </summary>
        private int ConvertFileToPdf(String fileName, ImageFileFormat.Format fileFormat, string[] passwords, ImportPageSetupSettings pageSetup, String pdfFileName) {
            int pageCount = ConvertToPdf.Apply(Label, DocumentActionTempDirectory, Document.StringId, fileName, fileFormat, passwords, pageSetup, pdfFileName);
            if (0 < pageCount) {
                return pageCount;
            }
            return 0;
        }

        /// <summary>
        /// Retries the merge until it succeeds or an exception escapes. When repair is on, each
        /// InvalidPdfException causes the named attachment to be rasterised with default image-PDF
        /// settings and its entry replaced in the caller's array before the next attempt.
        /// </summary>
        private static SeparateDocument[] Merge(string documentActionTempDirectory, WfDocument document, String emlFileName, bool repair, String bodyPdfFileName, ImportEmailSettings.MergeBodyMode mergeBody, AttachmentInfo[] attachmentInfos, String newPdfFileName) {
            SeparateDocument[] separateDocuments;
            while (true) {
                try {
                    separateDocuments = MergeAttachments(bodyPdfFileName, mergeBody, attachmentInfos, newPdfFileName);
                    break;
                } catch (InvalidPdfException invalidPdfException) {
                    if (!repair) {
                        throw;
                    }
                    // This is the position within attachmentInfos reported by MergeAttachments,
                    // not the email attachment index; the warning text uses that position.
                    int invalidPdfAttachmentIndex = invalidPdfException.AttachmentIndex;
                    // The backup path reuses the log file's path returned by WriteWarning, with
                    // its extension changed to .eml.
                    String backupEmlFileName = Path.ChangeExtension(EvlaNia.DebugInfo.LogException.WriteWarning("MetaServer", MetaServer.ServerValues(false), "Preprocess", String.Format("Document {0}, attachment[{1}] is an invalid PDF.", document.StringId, invalidPdfAttachmentIndex), invalidPdfException), ".eml");
                    try {
                        // Failure to make the backup copy is ignored, so the repair still
                        // proceeds.
                        RaltaVik.Utilities.CopyFile(emlFileName, backupEmlFileName, true);//keep a copy to analyze the invalid attachment
                    } catch (Exception) {
                    }
                    AttachmentInfo attachmentInfo = attachmentInfos[invalidPdfAttachmentIndex];
                    string repairedFileName = new ConvertToImagePdfSettings().Apply(documentActionTempDirectory, document.StringId, attachmentInfo.FileName, null);
                    // The repaired file is named after the email attachment index and placed in
                    // the same directory as the file it replaces.
                    String copyFileName = Path.Combine(Path.GetDirectoryName(attachmentInfo.FileName), String.Format("{0}.PDF", attachmentInfo.AttachmentIndex));
                    Utilities.MoveFile(repairedFileName, copyFileName, true);
                    // The repaired entry is recorded as PdfType1 with PDF/A-1, since it now holds
                    // a rasterised copy.
                    attachmentInfos[invalidPdfAttachmentIndex] = new AttachmentInfo(attachmentInfo.AttachmentIndex, copyFileName, ImageFileFormat.Format.PdfType1, ImageFileFormat.PdfFormat.PdfA1, attachmentInfo.DisplayName, attachmentInfo.Extension);
                }
            }
            return separateDocuments;
        }

        private static SeparateDocument[] MergeAttachments(String bodyPdfFileName, ImportEmailSettings.MergeBodyMode mergeBody, AttachmentInfo[] attachmentInfos, String newPdfFileName) {
            // Any existing output is deleted, and an empty document is created at that path,
            // before pages are appended.
            Utilities.DeleteFile(newPdfFileName);
            List<SeparateDocument> documents = new List<SeparateDocument>();
            using (PdfDocumentProcessor pdf = new PdfDocumentProcessor()) {
                pdf.CreateEmptyDocument(newPdfFileName);
                // The body is appended before or after the attachments according to the mode; any
                // other mode leaves it out. Body failures are not wrapped, so Merge will not try
                // to repair them.
                if (ImportEmailSettings.MergeBodyMode.BeforeAttachments == mergeBody) {
                    documents.Add(Append(pdf, new AttachmentInfo(-1, bodyPdfFileName, ImageFileFormat.Format.PdfType3, ImageFileFormat.PdfFormat.PdfA3, "{ Email Body }")));
                }
                for (int index = 0; index < attachmentInfos.Length; index++) {
                    try {
                        documents.Add(Append(pdf, attachmentInfos[index]));
                    } catch (Exception ex) {
                        // Failures are wrapped with the attachment's position in the array so
                        // Merge knows which entry to repair.
                        throw new InvalidPdfException(index, ex);
                    }
                }
                if (ImportEmailSettings.MergeBodyMode.AfterAttachments == mergeBody) {
                    documents.Add(Append(pdf, new AttachmentInfo(-1, bodyPdfFileName, ImageFileFormat.Format.PdfType3, ImageFileFormat.PdfFormat.PdfA3, "{ Email Body }")));
                }
                pdf.SaveDocument(newPdfFileName);
                return documents.ToArray();
            }
        }

        /// <summary>
        /// Loads the source PDF and appends its pages to the merged document in order. Each page's
        /// index is the merged page count before it is added, so indices are zero-based: with 4
        /// pages already merged, a 2-page attachment gets PageIndexes [4, 5] and Rotations [0, 0].
        /// </summary>
        private static SeparateDocument Append(PdfDocumentProcessor pdf, AttachmentInfo info) {
            using (PdfInfo attachmentPdfInfo = new PdfInfo()) {
                attachmentPdfInfo.LoadDocument(info.FileName, null);
                List<int> documentPageIndexes = new List<int>();
                List<int> rotations = new List<int>();
                foreach (PdfPage page in attachmentPdfInfo.Document.Pages) {
                    documentPageIndexes.Add(pdf.Document.Pages.Count);
                    rotations.Add(0);
                    pdf.Document.Pages.Add(page);
                }
                return new SeparateDocument { AttachmentIndex = info.AttachmentIndex, Name = info.DisplayName, Extension = info.Extension, FileFormat = info.FileFormat, PdfFormat = info.PdfFormat, PageIndexes = documentPageIndexes.ToArray(), Rotations = rotations.ToArray() };
            }
        }

        /// <summary>
        /// Immutable description of one merge input. AttachmentIndex -1 marks the email body, and
        /// Extension defaults to empty when not given.
        /// </summary>
        private class AttachmentInfo {
            internal readonly int AttachmentIndex;
            internal readonly String FileName;
            internal readonly ImageFileFormat.Format FileFormat;
            internal readonly ImageFileFormat.PdfFormat PdfFormat;
            internal readonly String DisplayName;
            internal readonly String Extension;

            internal AttachmentInfo(int attachmentIndex, String fileName, ImageFileFormat.Format fileFormat, ImageFileFormat.PdfFormat pdfFormat, String displayName, String extension = "") {
                AttachmentIndex = attachmentIndex;
                FileName = fileName;
                FileFormat = fileFormat;
                PdfFormat = pdfFormat;
                DisplayName = displayName;
                Extension = extension;
            }
        }
        #endregion

    }
}
