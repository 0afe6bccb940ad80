/*
 * Turns the document's processed files, imported files and email parts into a flat list of
 * SelectedFile entries, driven by a bit mask of requested file sources. SelectedFiles is the only
 * public entry point: it tests each bit of the mask and, for every set bit, calls a private Select
 * method and appends whatever list that method returns. Every Select method builds one kind of
 * entry from the WfDocument and the four directory paths stored by the constructor, and returns an
 * empty list when nothing matches. The methods share no mutable state, so the order of the results
 * comes only from the order of the checks in SelectedFiles: processed files first, then imported
 * files, then email parts and attachments.
 */
using RaltaVik.Extensions;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Document;
using EvlaNia.Dialogs;
using EvlaNia.PdfLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EvlaNia.Actions
{
    /// <summary>
    /// Holds one workflow document and the directories its files live in, and builds SelectedFile
    /// entries with the label, location, extension and page counts for each requested source.
    /// </summary>
    public class DocumentSelection
    {
        /// <summary>
        /// The document whose disk files, email data, validated attachment selection and set
        /// information feed every entry built by this class.
        /// </summary>
        private readonly WfDocument Document;
        /// <summary>
        /// Directory holding the email parts; the Body and Message PDFs, the EML and MSG files and
        /// every attachment path are resolved against it.
        /// </summary>
        private readonly string DocumentEmailDirectory;
        /// <summary>
        /// Created-files directory for a document outside a set; it is passed to
        /// Document.ImportedFileName together with the set directory for every imported-file entry.
        /// </summary>
        private readonly string DocumentCreatedFilesDirectory;
        /// <summary>
        /// Created-files directory used for documents in a set; the imported-file methods always
        /// pass it along with the per-document directory and a flag saying whether the document has
        /// a set.
        /// </summary>
        private readonly string SetCreatedFilesDirectory;
        /// <summary>
        /// Directory of processed output; the processed PDF, the PDFs of a set and the alternate
        /// TIF and JPG formats are all combined with it.
        /// </summary>
        private readonly string DocumentProcessedDirectory;

        /// <summary>
        /// Constructor
        /// </summary>
        public DocumentSelection(WfDocument document, string documentEmailDirectory, string documentCreatedFilesDirectory, string setCreatedFilesDirectory, string documentProcessedDirectory)
        {
            // The constructor only stores its arguments, so a null document or path only surfaces
            // later, when a Select method reads it.
            Document = document;
            DocumentEmailDirectory = documentEmailDirectory;
            DocumentCreatedFilesDirectory = documentCreatedFilesDirectory;
            SetCreatedFilesDirectory = setCreatedFilesDirectory;
            DocumentProcessedDirectory = documentProcessedDirectory;
        }

        /// <summary>
        /// Get the selected files for linked sources files
        /// </summary>
        public List<SelectedFile> SelectedFiles(int fileSource, FileSourceLabelsSettings fileSourceLabels)
        {
            // The processed and email-attachment branches all describe the first disk file, so the
            // document must hold at least one disk file even when only email flags are set.
            var diskFile = Document.DiskDocument.DiskFiles[0];
            // Entries are appended in check order, so a mask with several bits set yields
            // processed entries first, imported ones next and email ones last. For example,
            // fileSource 8256 is 8192 plus 64: 8256 & 8192 is non-zero, so the processed PDF is
            // added, and 8256 & 64 is non-zero, so the message PDF is added later if the source is
            // Email.
            var sourcesFiles = new List<SelectedFile>();

            // Cumulate processed source files
            if ((fileSource & 8192) != 0) // ProcessedPdf
                sourcesFiles.AddRange(SelectProcessedPdf(diskFile, fileSourceLabels));

            // Each flag is an independent power of two, so any combination can be requested at
            // once; a mask of 0 returns an empty list.
            if ((fileSource & 524288) != 0) // ProcessedPdfOfSet
                sourcesFiles.AddRange(SelectProcessedPdfOfSet(diskFile, fileSourceLabels));

            // Adds one entry per alternate format of the first disk file whose extension is TIF; a
            // file without TIF formats adds nothing.
            if ((fileSource & 131072) != 0) // ProcessedTif
                sourcesFiles.AddRange(SelectProcessedTif(diskFile, fileSourceLabels));

            // Same as the TIF check, filtering the alternate formats for JPG instead.
            if ((fileSource & 262144) != 0) // ProcessedJpg
                sourcesFiles.AddRange(SelectProcessedJpg(diskFile, fileSourceLabels));

            // Cumulate imported source files
            if (string.IsNullOrEmpty(Document.Email.UniqueId))
            {
                // Imported entries are built only when the email has no unique id and the disk
                // document came from a local or service source; otherwise the imported flags are
                // ignored. Unlike the processed branch, this loop visits every disk file, and each
                // imported Select method returns an empty list unless that file's extension
                // matches its type.
                if (DiskDocument.DocumentSource.Local == Document.DiskDocument.Source || DiskDocument.DocumentSource.FromService == Document.DiskDocument.Source)
                    foreach (var file in Document.DiskDocument.DiskFiles)
                    {
                        // A PDF disk file with bits 65536 and 4096 set still yields only the PDF
                        // entry, because SelectImportedTif rejects a non-TIF extension.
                        if ((fileSource & 65536) != 0) // ImportedPdf
                            sourcesFiles.AddRange(SelectImportedPdf(file, fileSourceLabels));

                        // The TIF check runs on the same file right after the PDF check; each
                        // check tests the file's extension again on its own.
                        if ((fileSource & 4096) != 0) // ImportedTif
                            sourcesFiles.AddRange(SelectImportedTif(file, fileSourceLabels));

                        // JPG check on the current disk file; it adds nothing for other
                        // extensions.
                        if ((fileSource & 16384) != 0) // ImportedJpg
                            sourcesFiles.AddRange(SelectImportedJpg(file, fileSourceLabels));

                        // PNG check on the current disk file, following the same rule.
                        if ((fileSource & 32768) != 0) // ImportedPng
                            sourcesFiles.AddRange(SelectImportedPng(file, fileSourceLabels));

                        // The Excel entry takes its MIME extension from the imported file name
                        // instead of a fixed value.
                        if ((fileSource & 4194304) != 0) // ImportedExcel
                            sourcesFiles.AddRange(SelectImportedExcel(file, fileSourceLabels));

                        // Word check; like Excel, the MIME extension comes from the imported file
                        // name.
                        if ((fileSource & 16777216) != 0) // ImportedWord
                            sourcesFiles.AddRange(SelectImportedWord(file, fileSourceLabels));

                        // Text check; last of the imported types tested for each disk file.
                        if ((fileSource & 67108864) != 0) // ImportedText
                            sourcesFiles.AddRange(SelectImportedText(file, fileSourceLabels));
                    }
            }

            // Cumulate email source files
            if (DiskDocument.DocumentSource.Email == Document.DiskDocument.Source)
            {
                // The email branch runs only for an Email source, whatever the state of the
                // email's unique id. The body and message PDF entries are added only if those
                // files exist in the email directory.
                if ((fileSource & 32) != 0) // EmailBodyPdf
                    sourcesFiles.AddRange(SelectBodyPdf(fileSourceLabels));

                // Adds Message.PDF from the email directory when it exists, with the page count
                // read from the file.
                if ((fileSource & 64) != 0) // EmailPdf
                    sourcesFiles.AddRange(SelectEmailPdf(fileSourceLabels));

                // The EML entry is added without checking that the file exists.
                if ((fileSource & 128) != 0) // EmailEml
                    sourcesFiles.AddRange(SelectEml(fileSourceLabels));

                // The MSG entry is added on the same terms as the EML one, with no existence
                // check.
                if ((fileSource & 256) != 0) // EmailMsg
                    sourcesFiles.AddRange(SelectMsg(fileSourceLabels));

                // Attachment entries come from the validated selection of attachment indices,
                // filtered by extension, and carry the first disk file's name and page counts.
                if ((fileSource & 16) != 0) // EmailAttachmentPdf
                    sourcesFiles.AddRange(SelectAttPdf(diskFile, fileSourceLabels));

                // TIF attachments among the selected ones; each one matched adds an entry.
                if ((fileSource & 512) != 0) // EmailAttachmentTif
                    sourcesFiles.AddRange(SelectAttTif(diskFile, fileSourceLabels));

                // JPG attachments among the selected ones.
                if ((fileSource & 1024) != 0) // EmailAttachmentJpg
                    sourcesFiles.AddRange(SelectAttJpg(diskFile, fileSourceLabels));

                // PNG attachments among the selected ones.
                if ((fileSource & 2048) != 0) // EmailAttachmentPng
                    sourcesFiles.AddRange(SelectAttPng(diskFile, fileSourceLabels));

                // The Excel attachment entries use the attachment's own extension as their MIME
                // extension.
                if ((fileSource & 1048576) != 0) // EmailAttachmentExcel
                    sourcesFiles.AddRange(SelectAttExcel(diskFile, fileSourceLabels));

                // Word attachments, with the MIME extension taken from the attachment.
                if ((fileSource & 2097152) != 0) // EmailAttachmentWord
                    sourcesFiles.AddRange(SelectAttWord(diskFile, fileSourceLabels));

                // Text attachments, with the MIME extension taken from the attachment.
                if ((fileSource & 33554432) != 0) // EmailAttachmentText
                    sourcesFiles.AddRange(SelectAttText(diskFile, fileSourceLabels));
            }
            // The caller receives a new list that may be empty; no entry is removed as a
            // duplicate, so a file matched by two branches appears twice.
            return sourcesFiles;
        }

        /// <summary>
        /// Select processed PDF
        /// </summary>
        private List<SelectedFile> SelectProcessedPdf(DiskFile diskFile, FileSourceLabelsSettings fileSourceLabels)
        {
            // Always yields exactly one entry. Page counts come from the disk file: the imported
            // PDF page count first and the processed page count second.
            var selectedFiles = new List<SelectedFile>();

            // Display name and extension come from the original disk file, while the path on disk
            // points to the processed file.
            selectedFiles.Add(new SelectedFile(fileSourceLabels.Labels[13], // ProcessedPdf 
                                               Document.DiskDocument.WatchedDirectory,
                                               Document.DiskDocument.SubDirectory,
                                               diskFile.DisplayName,
                                               diskFile.Extension,
                                               string.Empty,	// OCR tagging (PDF text, TIF text, TIF text page)
                                               diskFile.ImportedPdfPageCount,
                                               diskFile.ProcessedPageCount)
            {
                SelectedFileName = Path.Combine(DocumentProcessedDirectory, diskFile.ProcessedFileName),
                MimeTypeExtension = ".PDF"
            });

            // No existence check is made on the processed file, so the entry is returned even if
            // the file is not yet on disk.
            return selectedFiles;
        }

        /// <summary>
        /// Select processed PDF documents of set
        /// </summary>
        private List<SelectedFile> SelectProcessedPdfOfSet(DiskFile diskFile, FileSourceLabelsSettings fileSourceLabels)
        {
            // Counter captured by the lambda below; it is incremented once per entry as the
            // sequence is built, so entries are numbered 0 to Count-1 in the enumeration order of
            // PdfOfSet.Values.
            var index = 0;
            // ToList runs the projection exactly once, which fixes the DocumentIndex values; if
            // the query were enumerated a second time, the shared counter would continue from
            // Count. Each entry also carries the set size, so a set of 3 PDFs gives indices 0, 1
            // and 2 with DocumentCount 3, plus that format's field values and export date.
            return diskFile.PdfOfSet.Values.Select(format => new SelectedFile(fileSourceLabels.Labels[19],   // ProcessedPdfOfSet 
                                                                              Document.DiskDocument.WatchedDirectory,
                                                                              Document.DiskDocument.SubDirectory,
                                                                              format.DisplayName,
                                                                              ".PDF",
                                                                              string.Empty,	// OCR tagging (PDF text, TIF text, TIF text page)
                                                                              format.ImportedPageCount,
                                                                              format.PageCount,
                                                                              format.DocumentFieldValues)
            {
                SelectedFileName = Path.Combine(DocumentProcessedDirectory, format.PdfFileName),
                MimeTypeExtension = ".PDF",
                DocumentIndex = index++,
                DocumentCount = diskFile.PdfOfSet.Count,
                DocumentExportDate = format.ExportDate
            })
            .ToList();
        }

        /// <summary>
        /// Select processed TIF files
        /// </summary>
        private List<SelectedFile> SelectProcessedTif(DiskFile diskFile, FileSourceLabelsSettings fileSourceLabels)
        {
            // Each TIF alternate format becomes one entry pointing at its first file name only, so
            // a format split over several files is represented by FileNames[0]. The page count is
            // the format's own, while the display name and the extension argument stay those of
            // the disk file.
            return diskFile.AlternateFormats.
                             Where(format => format.Extension.IsTif()).
                             Select(format => new SelectedFile(fileSourceLabels.Labels[17],   // ProcessedTif
                                                               Document.DiskDocument.WatchedDirectory,
                                                               Document.DiskDocument.SubDirectory,
                                                               diskFile.DisplayName,
                                                               diskFile.Extension,
                                                               string.Empty,    // OCR tagging (PDF text, TIF text, TIF text page)
                                                               diskFile.ImportedPdfPageCount,
                                                               format.PageCount)
            {
                SelectedFileName = Path.Combine(DocumentProcessedDirectory, format.FileNames[0]),
                MimeTypeExtension = ".TIF"
            })
            .ToList();
        }

        /// <summary>
        /// Select processed JPG files
        /// </summary>
        private List<SelectedFile> SelectProcessedJpg(DiskFile diskFile, FileSourceLabelsSettings fileSourceLabels)
        {
            // JPG counterpart of SelectProcessedTif: one entry per JPG alternate format, using its
            // first file name and the format's page count.
            return diskFile.AlternateFormats.
                             Where(format => format.Extension.IsJpg()).
                             Select(format => new SelectedFile(fileSourceLabels.Labels[18],   // ProcessedJpg
                                                               Document.DiskDocument.WatchedDirectory,
                                                               Document.DiskDocument.SubDirectory,
                                                               diskFile.DisplayName,
                                                               diskFile.Extension,
                                                               string.Empty,    // OCR tagging (PDF text, TIF text, TIF text page)
                                                               diskFile.ImportedPdfPageCount,
                                                               format.PageCount)
            {
                SelectedFileName = Path.Combine(DocumentProcessedDirectory, format.FileNames[0]),
                MimeTypeExtension = ".JPG"
            })
            .ToList();
        }

        /// <summary>
        /// Select imported PDF 
        /// </summary>
        private List<SelectedFile> SelectImportedPdf(DiskFile diskFile, FileSourceLabelsSettings fileSourceLabels)
        {
            // An empty list for non-PDF files lets SelectedFiles call this for every disk file
            // without checking the type first.
            if (!diskFile.Extension.IsPdf()) return new List<SelectedFile>();

            // At most one entry per disk file, since the extension test above either passes or
            // returns early.
            var selectedFiles = new List<SelectedFile>();

            // Both page counts are the imported page count, because the entry describes the
            // imported file as received. The path comes from Document.ImportedFileName; its flag
            // is true when the document's set id differs from that of a newly built SetInfo, and
            // it is called on the document rather than on this disk file.
            selectedFiles.Add(new SelectedFile(fileSourceLabels.Labels[16], // ImportedPdf 
                                               Document.DiskDocument.WatchedDirectory,
                                               Document.DiskDocument.SubDirectory,
                                               diskFile.DisplayName,
                                               diskFile.Extension,
                                               string.Empty,	// OCR tagging (PDF text, TIF text, TIF text page)
                                               diskFile.ImportedPageCount,
                                               diskFile.ImportedPageCount)
            {
                SelectedFileName = Document.ImportedFileName(DocumentCreatedFilesDirectory,
                                                             SetCreatedFilesDirectory,
                                                             Document.SetInfo.Id != new SetInfo().Id),
                MimeTypeExtension = ".PDF"
            });

            return selectedFiles;
        }

        /// <summary>
        /// Select imported TIF
        /// </summary>
        private List<SelectedFile> SelectImportedTif(DiskFile diskFile, FileSourceLabelsSettings fileSourceLabels)
        {
            // Non-TIF files produce an empty list, so only TIF disk files add an entry here.
            if (!diskFile.Extension.IsTif()) return new List<SelectedFile>();

            var selectedFiles = new List<SelectedFile>();

            // Built like the imported PDF entry, with the TIF label and a fixed ".TIF" MIME
            // extension.
            selectedFiles.Add(new SelectedFile(fileSourceLabels.Labels[12], // ImportedTif 
                                               Document.DiskDocument.WatchedDirectory,
                                               Document.DiskDocument.SubDirectory,
                                               diskFile.DisplayName,
                                               diskFile.Extension,
                                               string.Empty,	// OCR tagging (PDF text, TIF text, TIF text page)
                                               diskFile.ImportedPageCount,
                                               diskFile.ImportedPageCount)
            {
                SelectedFileName = Document.ImportedFileName(DocumentCreatedFilesDirectory,
                                                             SetCreatedFilesDirectory,
                                                             Document.SetInfo.Id != new SetInfo().Id),
                MimeTypeExtension = ".TIF"
            });

            return selectedFiles;
        }

        /// <summary>
        /// Select imported JPG
        /// </summary>
        private List<SelectedFile> SelectImportedJpg(DiskFile diskFile, FileSourceLabelsSettings fileSourceLabels)
        {
            // Non-JPG files produce an empty list.
            if (!diskFile.Extension.IsJpg()) return new List<SelectedFile>();

            var selectedFiles = new List<SelectedFile>();

            // Same layout as the other imported entries, with the JPG label and the ".JPG" MIME
            // extension.
            selectedFiles.Add(new SelectedFile(fileSourceLabels.Labels[14], // ImportedJpg 
                                               Document.DiskDocument.WatchedDirectory,
                                               Document.DiskDocument.SubDirectory,
                                               diskFile.DisplayName,
                                               diskFile.Extension,
                                               string.Empty,	// OCR tagging (PDF text, TIF text, TIF text page)
                                               diskFile.ImportedPageCount,
                                               diskFile.ImportedPageCount)
            {
                SelectedFileName = Document.ImportedFileName(DocumentCreatedFilesDirectory,
                                                             SetCreatedFilesDirectory,
                                                             Document.SetInfo.Id != new SetInfo().Id),
                MimeTypeExtension = ".JPG"
            });
            return selectedFiles;
        }

        /// <summary>
        /// Select imported PNG
        /// </summary>
        private List<SelectedFile> SelectImportedPng(DiskFile diskFile, FileSourceLabelsSettings fileSourceLabels)
        {
            // Non-PNG files produce an empty list.
            if (!diskFile.Extension.IsPng()) return new List<SelectedFile>();

            var selectedFiles = new List<SelectedFile>();

            // Same layout as the other imported entries, with the PNG label and the ".PNG" MIME
            // extension.
            selectedFiles.Add(new SelectedFile(fileSourceLabels.Labels[15], // ImportedPng 
                                               Document.DiskDocument.WatchedDirectory,
                                               Document.DiskDocument.SubDirectory,
                                               diskFile.DisplayName,
                                               diskFile.Extension,
                                               string.Empty,	// OCR tagging (PDF text, TIF text, TIF text page)
                                               diskFile.ImportedPageCount,
                                               diskFile.ImportedPageCount)
            {
                SelectedFileName = Document.ImportedFileName(DocumentCreatedFilesDirectory,
                                                             SetCreatedFilesDirectory,
                                                             Document.SetInfo.Id != new SetInfo().Id),
                MimeTypeExtension = ".PNG"
            });
            return selectedFiles;
        }

        /// <summary>
        /// Select imported excel
        /// </summary>
        private List<SelectedFile> SelectImportedExcel(DiskFile diskFile, FileSourceLabelsSettings fileSourceLabels)
        {
            // Non-Excel files produce an empty list; the exact extensions accepted are decided by
            // IsExcel.
            if (!diskFile.Extension.IsExcel()) return new List<SelectedFile>();

            var selectedFiles = new List<SelectedFile>();

            // The MIME extension is the upper-cased extension of the imported file name, so an
            // imported "report.xlsx" gives ".XLSX".
            selectedFiles.Add(new SelectedFile(fileSourceLabels.Labels[22],   // ImportedExcel 
                                               Document.DiskDocument.WatchedDirectory,
                                               Document.DiskDocument.SubDirectory,
                                               diskFile.DisplayName,
                                               diskFile.Extension,
                                               string.Empty,	// OCR tagging (PDF text, TIF text, TIF text page)
                                               diskFile.ImportedPageCount,
                                               diskFile.ImportedPageCount)
            {
                SelectedFileName = Document.ImportedFileName(DocumentCreatedFilesDirectory,
                                                             SetCreatedFilesDirectory,
                                                             Document.SetInfo.Id != new SetInfo().Id),
                MimeTypeExtension = Path.GetExtension(diskFile.ImportedFileName).ToUpper()
            });
            return selectedFiles;
        }

        /// <summary>
        /// Select imported word
        /// </summary>
        private List<SelectedFile> SelectImportedWord(DiskFile diskFile, FileSourceLabelsSettings fileSourceLabels)
        {
            // Non-Word files produce an empty list; the accepted extensions are decided by IsWord.
            if (!diskFile.Extension.IsWord()) return new List<SelectedFile>();

            var selectedFiles = new List<SelectedFile>();

            // As for Excel, the MIME extension is derived from the imported file name:
            // "letter.docx" gives ".DOCX".
            selectedFiles.Add(new SelectedFile(fileSourceLabels.Labels[23],   // ImportedWord 
                                               Document.DiskDocument.WatchedDirectory,
                                               Document.DiskDocument.SubDirectory,
                                               diskFile.DisplayName,
                                               diskFile.Extension,
                                               string.Empty,	// OCR tagging (PDF text, TIF text, TIF text page)
                                               diskFile.ImportedPageCount,
                                               diskFile.ImportedPageCount)
            {
                SelectedFileName = Document.ImportedFileName(DocumentCreatedFilesDirectory,
                                                             SetCreatedFilesDirectory,
                                                             Document.SetInfo.Id != new SetInfo().Id),
                MimeTypeExtension = Path.GetExtension(diskFile.ImportedFileName).ToUpper()
            });
            return selectedFiles;
        }

        /// <summary>
        /// Select imported text
        /// </summary>
        private List<SelectedFile> SelectImportedText(DiskFile diskFile, FileSourceLabelsSettings fileSourceLabels)
        {
            // Only files that IsTxt accepts produce an entry.
            if (!diskFile.Extension.IsTxt()) return new List<SelectedFile>();

            var selectedFiles = new List<SelectedFile>();

            // The MIME extension is the upper-cased extension of the imported file name, as for
            // Excel and Word.
            selectedFiles.Add(new SelectedFile(fileSourceLabels.Labels[25],   // ImportedText 
                                               Document.DiskDocument.WatchedDirectory,
                                               Document.DiskDocument.SubDirectory,
                                               diskFile.DisplayName,
                                               diskFile.Extension,
                                               string.Empty,	// OCR tagging (PDF text, TIF text, TIF text page)
                                               diskFile.ImportedPageCount,
                                               diskFile.ImportedPageCount)
            {
                SelectedFileName = Document.ImportedFileName(DocumentCreatedFilesDirectory,
                                                             SetCreatedFilesDirectory,
                                                             Document.SetInfo.Id != new SetInfo().Id),
                MimeTypeExtension = Path.GetExtension(diskFile.ImportedFileName).ToUpper()
            });
            return selectedFiles;
        }

        /// <summary>
        /// Select body PDF
        /// </summary>
        private List<SelectedFile> SelectBodyPdf(FileSourceLabelsSettings fileSourceLabels)
        {
            // The extension doubles as the file name suffix and the MIME extension, so the file
            // looked for is "Body.PDF" in the email directory.
            var edocType = ".PDF";
            // Path.Combine joins the email directory and "Body.PDF"; the match with the name on
            // disk depends on the file system's case rules.
            var bodyPdfFileName = Path.Combine(DocumentEmailDirectory, $"Body{edocType}");
            // A missing body PDF is not an error: the flag simply contributes no entry.
            if (!File.Exists(bodyPdfFileName)) return new List<SelectedFile>();

            // The page count is read from the file itself and used as both page counts of the
            // entry.
            var pageCount = Pdf.FilePageCount(bodyPdfFileName);

            var selectedFiles = new List<SelectedFile>();

            // Location and display name are left empty; the full path goes both into the
            // constructor and into SelectedFileName.
            selectedFiles.Add(new SelectedFile(fileSourceLabels.Labels[5],    // EmailBodyPdf 								
                                               string.Empty,
                                               string.Empty,
                                               string.Empty,
                                               edocType,
                                               bodyPdfFileName,
                                               pageCount,
                                               pageCount)
            {
                SelectedFileName = bodyPdfFileName,
                MimeTypeExtension = edocType
            });

            return selectedFiles;
        }

        /// <summary>
        /// Select email PDF
        /// </summary>
        private List<SelectedFile> SelectEmailPdf(FileSourceLabelsSettings fileSourceLabels)
        {
            // Same pattern as the body PDF, with the file name "Message.PDF".
            var edocType = ".PDF";
            // Resolved against the email directory, like every other email part.
            var emailPdfFileName = Path.Combine(DocumentEmailDirectory, $"Message{edocType}");
            // A missing message PDF adds no entry.
            if (!File.Exists(emailPdfFileName)) return new List<SelectedFile>();

            // The page count read from the PDF fills both page count arguments.
            var pageCount = Pdf.FilePageCount(emailPdfFileName);

            var selectedFiles = new List<SelectedFile>();

            // Built like the body PDF entry, but with the EmailPdf label.
            selectedFiles.Add(new SelectedFile(fileSourceLabels.Labels[6], // EmailPdf
                                               string.Empty,
                                               string.Empty,
                                               string.Empty,
                                               edocType,
                                               emailPdfFileName,
                                               pageCount,
                                               pageCount)
            {
                SelectedFileName = emailPdfFileName,
                MimeTypeExtension = edocType
            });

            return selectedFiles;
        }

        /// <summary>
        /// Select Eml
        /// </summary>
        private List<SelectedFile> SelectEml(FileSourceLabelsSettings fileSourceLabels)
        {
            // The EML name stored on the email is combined with the email directory; nothing
            // checks that the file exists.
            var fileName = Path.Combine(DocumentEmailDirectory, Document.Email.EmlFileName);
            // The MIME extension is the upper-cased extension of the stored name, so "mail.eml"
            // gives ".EML".
            var fileExtension = Path.GetExtension(fileName).ToUpper();

            var selectedFiles = new List<SelectedFile>();

            // Page counts are 0 because the EML file is not paged; location and display name are
            // empty, as for the other email parts.
            selectedFiles.Add(new SelectedFile(fileSourceLabels.Labels[7], // EmailEmlFile 
                                               string.Empty,
                                               string.Empty,
                                               string.Empty,
                                               fileExtension,
                                               fileName,
                                               0,
                                               0)
            {
                SelectedFileName = fileName,
                MimeTypeExtension = fileExtension
            });
            return selectedFiles;
        }

        /// <summary>
        /// Select Msg
        /// </summary>
        private List<SelectedFile> SelectMsg(FileSourceLabelsSettings fileSourceLabels)
        {
            // Same as the EML case, using the MSG file name stored on the email, again with no
            // existence check.
            var fileName = Path.Combine(DocumentEmailDirectory, Document.Email.MsgFileName);
            // The upper-cased extension of the MSG name becomes the MIME extension, for example
            // ".MSG".
            var fileExtension = Path.GetExtension(fileName).ToUpper();

            var selectedFiles = new List<SelectedFile>();

            // Entry with zero page counts, the MSG label and the full path.
            selectedFiles.Add(new SelectedFile(fileSourceLabels.Labels[8], // EmailMsgFile 
                                               string.Empty,
                                               string.Empty,
                                               string.Empty,
                                               fileExtension,
                                               fileName,
                                               0,
                                               0)
            {
                SelectedFileName = fileName,
                MimeTypeExtension = fileExtension
            });
            return selectedFiles;
        }

        /// <summary>
        /// Select email attachment PDF
        /// </summary>
        private List<SelectedFile> SelectAttPdf(DiskFile diskFile, FileSourceLabelsSettings fileSourceLabels)
        {
            // SelectedAttachments holds indices into Email.Attachments, so each index must be in
            // range; the entries follow the order of the selection. Only PDF attachments pass, and
            // each is resolved to a path in the email directory. Display name, extension and page
            // counts come from the disk file passed in, not from the attachment.
            return Document.Validated.SelectedAttachments.
                                      Select(attachmentIndex => Document.Email.Attachments[attachmentIndex]).
                                      Where(documentAttachment => documentAttachment.Extension.IsPdf()).
                                      Select(documentAttachment => Path.Combine(DocumentEmailDirectory, documentAttachment.FileName)).
                                      Select(fileName => new SelectedFile(fileSourceLabels.Labels[4], // EmailAttachmentPdf 								
                                                                          string.Empty,
                                                                          string.Empty,
                                                                          diskFile.DisplayName,
                                                                          diskFile.Extension,
                                                                          string.Empty,
                                                                          diskFile.ImportedPageCount,
                                                                          diskFile.ImportedPdfPageCount)
            {
                SelectedFileName = fileName,
                MimeTypeExtension = ".PDF"
            })
            .ToList();
        }

        /// <summary>
        /// Select email attachment TIF
        /// </summary>
        private List<SelectedFile> SelectAttTif(DiskFile diskFile, FileSourceLabelsSettings fileSourceLabels)
        {
            // Same pipeline as the PDF attachments, keeping only TIF attachments and setting
            // ".TIF" as the MIME extension.
            return Document.Validated.SelectedAttachments.
                                      Select(attachmentIndex => Document.Email.Attachments[attachmentIndex]).
                                      Where(documentAttachment => documentAttachment.Extension.IsTif()).
                                      Select(documentAttachment => Path.Combine(DocumentEmailDirectory, documentAttachment.FileName)).
                                      Select(fileName => new SelectedFile(fileSourceLabels.Labels[9], // EmailAttachmentTif
                                                                          string.Empty,
                                                                          string.Empty,
                                                                          diskFile.DisplayName,
                                                                          diskFile.Extension,
                                                                          string.Empty,
                                                                          diskFile.ImportedPageCount,
                                                                          diskFile.ImportedPdfPageCount)
            {
                SelectedFileName = fileName,
                MimeTypeExtension = ".TIF"
            })
            .ToList();
        }

        /// <summary>
        /// Select email attachment JPG
        /// </summary>
        private List<SelectedFile> SelectAttJpg(DiskFile diskFile, FileSourceLabelsSettings fileSourceLabels)
        {
            // Same pipeline, keeping JPG attachments and setting ".JPG".
            return Document.Validated.SelectedAttachments.
                                      Select(attachmentIndex => Document.Email.Attachments[attachmentIndex]).
                                      Where(documentAttachment => documentAttachment.Extension.IsJpg()).
                                      Select(documentAttachment => Path.Combine(DocumentEmailDirectory, documentAttachment.FileName)).
                                      Select(fileName => new SelectedFile(fileSourceLabels.Labels[10], // EmailAttachmentJpg
                                                                          string.Empty,
                                                                          string.Empty,
                                                                          diskFile.DisplayName,
                                                                          diskFile.Extension,
                                                                          string.Empty,
                                                                          diskFile.ImportedPageCount,
                                                                          diskFile.ImportedPdfPageCount)
            {
                SelectedFileName = fileName,
                MimeTypeExtension = ".JPG"
            })
            .ToList();
        }

        /// <summary>
        /// Select email attachment PNG
        /// </summary>
        private List<SelectedFile> SelectAttPng(DiskFile diskFile, FileSourceLabelsSettings fileSourceLabels)
        {
            // Same pipeline, keeping PNG attachments and setting ".PNG".
            return Document.Validated.SelectedAttachments.
                                      Select(attachmentIndex => Document.Email.Attachments[attachmentIndex]).
                                      Where(documentAttachment => documentAttachment.Extension.IsPng()).
                                      Select(documentAttachment => Path.Combine(DocumentEmailDirectory, documentAttachment.FileName)).
                                      Select(fileName => new SelectedFile(fileSourceLabels.Labels[11], // EmailAttachmentPng 								
                                                                          string.Empty,
                                                                          string.Empty,
                                                                          diskFile.DisplayName,
                                                                          diskFile.Extension,
                                                                          string.Empty,
                                                                          diskFile.ImportedPageCount,
                                                                          diskFile.ImportedPdfPageCount)
            {
                SelectedFileName = fileName,
                MimeTypeExtension = ".PNG"
            })
            .ToList();
        }

        /// <summary>
        /// Select email attachment Excel
        /// </summary>
        private List<SelectedFile> SelectAttExcel(DiskFile diskFile, FileSourceLabelsSettings fileSourceLabels)
        {
            // Excel attachments are mapped straight to entries, and the path is built inside the
            // initializer. The MIME extension is the attachment's Extension as stored, with no
            // upper-casing, unlike the imported Excel case.
            return Document.Validated.SelectedAttachments.
                                      Select(attachmentIndex => Document.Email.Attachments[attachmentIndex]).
                                      Where(documentAttachment => documentAttachment.Extension.IsExcel()).
                                      Select(documentAttachment => new SelectedFile(fileSourceLabels.Labels[20],    // EmailAttachmentExcel 								
                                                                                     string.Empty,
                                                                                     string.Empty,
                                                                                     diskFile.DisplayName,
                                                                                     diskFile.Extension,
                                                                                     string.Empty,
                                                                                     diskFile.ImportedPageCount,
                                                                                     diskFile.ImportedPdfPageCount)
            {
                SelectedFileName = Path.Combine(DocumentEmailDirectory, documentAttachment.FileName),
                MimeTypeExtension = documentAttachment.Extension
            })
            .ToList();
        }

        /// <summary>
        /// Select email attachment word
        /// </summary>
        private List<SelectedFile> SelectAttWord(DiskFile diskFile, FileSourceLabelsSettings fileSourceLabels)
        {
            // Same as the Excel attachments, for Word: the attachment's stored extension becomes
            // the MIME extension.
            return Document.Validated.SelectedAttachments.
                                      Select(attachmentIndex => Document.Email.Attachments[attachmentIndex]).
                                      Where(documentAttachment => documentAttachment.Extension.IsWord()).
                                      Select(documentAttachment => new SelectedFile(fileSourceLabels.Labels[21],    // EmailAttachmentWord 								
                                                                                     string.Empty,
                                                                                     string.Empty,
                                                                                     diskFile.DisplayName,
                                                                                     diskFile.Extension,
                                                                                     string.Empty,
                                                                                     diskFile.ImportedPageCount,
                                                                                     diskFile.ImportedPdfPageCount)
            {
                SelectedFileName = Path.Combine(DocumentEmailDirectory, documentAttachment.FileName),
                MimeTypeExtension = documentAttachment.Extension
            })
            .ToList();
        }

        /// <summary>
        /// Select email attachment Text
        /// </summary>
        private List<SelectedFile> SelectAttText(DiskFile diskFile, FileSourceLabelsSettings fileSourceLabels)
        {
            // Same as the Excel attachments, for Text: the path comes from the email directory and
            // the attachment's file name, and its stored extension becomes the MIME extension.
            return Document.Validated.SelectedAttachments.
                                      Select(attachmentIndex => Document.Email.Attachments[attachmentIndex]).
                                      Where(documentAttachment => documentAttachment.Extension.IsTxt()).
                                      Select(documentAttachment => new SelectedFile(fileSourceLabels.Labels[24],    // EmailAttachmentText 								
                                                                                     string.Empty,
                                                                                     string.Empty,
                                                                                     diskFile.DisplayName,
                                                                                     diskFile.Extension,
                                                                                     string.Empty,
                                                                                     diskFile.ImportedPageCount,
                                                                                     diskFile.ImportedPdfPageCount)
            {
                SelectedFileName = Path.Combine(DocumentEmailDirectory, documentAttachment.FileName),
                MimeTypeExtension = documentAttachment.Extension
            })
            .ToList();
        }
    }
}
