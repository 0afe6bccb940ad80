/*
 * Builds the list of files to pass on for one document, choosing among processed outputs, imported
 * originals and email parts according to a bit mask of file sources. SelectedFiles is the only
 * non-private method: it tests each flag in a fixed order and appends what the matching private
 * helper returns, so the result follows the order of the checks, not the flag values. Each helper
 * fills SelectedFile records whose SelectedFileName joins one of the constructor's directories
 * with a stored file name. Helpers return empty lists, never null, when nothing applies, so every
 * result can go straight into AddRange.
 */
using RaltaVik.Extensions;
using EvlaNia.Actions.ExportToFolder.Formatter;
using System.IO;
using System.Linq;

namespace MetaServer.Actions
{
	internal class DocumentSelection
	{
		/// <summary>
		/// Source of every value read here: the disk files and their processed formats, the capture
		/// source, the email's file names and attachments, and the validated attachment selection.
		/// </summary>
		readonly EvlaNia.Document.WfDocument Document;
		/// <summary>
		/// Holds the email's own files: the body and message PDFs, the EML and MSG files, and all
		/// attachment files.
		/// </summary>
		readonly string DocumentEmailDirectory;
		/// <summary>
		/// Imported originals from scanner or file-system documents are looked up here by their
		/// imported file name.
		/// </summary>
		readonly string DocumentCreatedFilesDirectory;
		/// <summary>
		/// Processed PDFs, the PDFs of a set and the alternate TIF and JPG formats are looked up
		/// here.
		/// </summary>
		readonly string DocumentProcessedDirectory;

		/// <summary>
		/// The email, created files and processed directories are stored as given and combined with
		/// file names later; nothing checks that they exist. The set's created files directory is not
		/// read.
		/// </summary>
		internal DocumentSelection(EvlaNia.Document.WfDocument document, string documentEmailDirectory, string documentCreatedFilesDirectory, string setCreatedFilesDirectory, string documentProcessedDirectory)
		{
			Document = document;
			DocumentEmailDirectory = documentEmailDirectory;
			DocumentCreatedFilesDirectory = documentCreatedFilesDirectory;
			DocumentProcessedDirectory = documentProcessedDirectory;
		}

		/// <summary>
		/// fileSource is a bit mask tested with &amp; against FileSourceSettings.Enum values, so
		/// any mix of sources can be asked for at once. For example, with ProcessedPdf and
		/// ImportedTif set on a scanner document with two disk files, only the second of them a
		/// TIF, the result holds the processed PDF entry first and then one imported TIF entry.
		/// </summary>
		internal System.Collections.Generic.List<SelectedFile> SelectedFiles(int fileSource, EvlaNia.Dialogs.FileSourceLabelsSettings fileSourceLabels)
		{
			// Processed and attachment entries all read from the first disk file only, so the
			// document must have at least one disk file even when no processed flag is set.
			var diskFile = Document.DiskDocument.DiskFiles[0];
			var selectedFiles = new System.Collections.Generic.List<SelectedFile>();

			
			// Processed PDF, set PDFs, TIF and JPG are checked before any imported or email
			// source, which fixes their place at the front of the list.
			if ((fileSource & (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ProcessedPdf) != 0)
				selectedFiles.AddRange(SelectProcessedPdf(diskFile, fileSourceLabels));


			if ((fileSource & (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ProcessedPdfOfSet) != 0)
				selectedFiles.AddRange(SelectProcessedPdfOfSet(diskFile, fileSourceLabels));


			if ((fileSource & (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ProcessedTif) != 0)
				selectedFiles.AddRange(SelectProcessedTif(diskFile, fileSourceLabels));


			if ((fileSource & (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ProcessedJpg) != 0)
				selectedFiles.AddRange(SelectProcessedJpg(diskFile, fileSourceLabels));


			// Imported originals are offered only when the email has no unique id and the document
			// came from a scanner or the file system. The nested ifs have no braces, so both
			// conditions guard the whole foreach loop.
			if (string.IsNullOrEmpty(Document.Email.UniqueId))
				if (Document.DiskDocument.Source == EvlaNia.Document.DiskDocument.DocumentSource.Scanner || EvlaNia.Document.DiskDocument.DocumentSource.FileSystem == Document.DiskDocument.Source)
					foreach (var file in Document.DiskDocument.DiskFiles)
					{
						if ((fileSource & (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedPdf) != 0)
							selectedFiles.AddRange(SelectImportedPdf(file, fileSourceLabels));


						if ((fileSource & (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedTif) != 0)
							selectedFiles.AddRange(SelectImportedTif(file, fileSourceLabels));

						
						if ((fileSource & (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedJpg) != 0)
							selectedFiles.AddRange(SelectImportedJpg(file, fileSourceLabels));


						if ((fileSource & (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedPng) != 0)
							selectedFiles.AddRange(SelectImportedPng(file, fileSourceLabels));


						if ((fileSource & (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedExcel) != 0)
							selectedFiles.AddRange(SelectImportedExcel(file, fileSourceLabels));


						if ((fileSource & (int)EvlaNia.Dialogs.FileSourceSettings.Enum.ImportedWord) != 0)
							selectedFiles.AddRange(SelectImportedWord(file, fileSourceLabels));
					}


			// This check is separate from the imported branch above: an email-sourced document
			// never reaches the imported helpers, since its source is neither Scanner nor
			// FileSystem.
			if (EvlaNia.Document.DiskDocument.DocumentSource.Email == Document.DiskDocument.Source)
			{
				// Body and message PDFs are included only if the file exists on disk; the EML, MSG
				// and attachment entries are built without checking for the file.
				if ((fileSource & (int)EvlaNia.Dialogs.FileSourceSettings.Enum.EmailMessageBodyPdf) != 0)
					selectedFiles.AddRange(SelectBodyPdf(fileSourceLabels));


				if ((fileSource & (int)EvlaNia.Dialogs.FileSourceSettings.Enum.EmailActualMessagePdf) != 0)
					selectedFiles.AddRange(SelectEmailPdf(fileSourceLabels));


				if ((fileSource & (int)EvlaNia.Dialogs.FileSourceSettings.Enum.EmailEmlFile) != 0)
					selectedFiles.AddRange(SelectEml(fileSourceLabels));


				if ((fileSource & (int)EvlaNia.Dialogs.FileSourceSettings.Enum.EmailMsgFile) != 0)
					selectedFiles.AddRange(SelectMsg(fileSourceLabels));


				// All six attachment helpers walk the same validated selection, each keeping only
				// attachments whose extension passes its own test, so a mixed selection adds
				// entries grouped by type in the order PDF, TIF, JPG, PNG, Excel, Word.
				if ((fileSource & (int)EvlaNia.Dialogs.FileSourceSettings.Enum.EmailAttachmentPdf) != 0)
					selectedFiles.AddRange(SelectAttPdf(diskFile, fileSourceLabels));


				if ((fileSource & (int)EvlaNia.Dialogs.FileSourceSettings.Enum.EmailAttachmentTif) != 0)
					selectedFiles.AddRange(SelectAttTif(diskFile, fileSourceLabels));

				
				if ((fileSource & (int)EvlaNia.Dialogs.FileSourceSettings.Enum.EmailAttachmentJpg) != 0)
					selectedFiles.AddRange(SelectAttJpg(diskFile, fileSourceLabels));


				if ((fileSource & (int)EvlaNia.Dialogs.FileSourceSettings.Enum.EmailAttachmentPng) != 0)
					selectedFiles.AddRange(SelectAttPng(diskFile, fileSourceLabels));


				if ((fileSource & (int)EvlaNia.Dialogs.FileSourceSettings.Enum.EmailAttachmentExcel) != 0)
					selectedFiles.AddRange(SelectAttExcel(diskFile, fileSourceLabels));


				if ((fileSource & (int)EvlaNia.Dialogs.FileSourceSettings.Enum.EmailAttachmentWord) != 0)
					selectedFiles.AddRange(SelectAttWord(diskFile, fileSourceLabels));

			}

			return selectedFiles;
		}


		/// <summary>
		/// Always yields exactly one entry. Its path comes from the processed directory and the
		/// disk file's ProcessedFileName. The import page count is ImportedPdfPageCount and the
		/// export page count is ProcessedPageCount.
		/// </summary>
		System.Collections.Generic.List<SelectedFile> SelectProcessedPdf(EvlaNia.Document.DiskFile diskFile, EvlaNia.Dialogs.FileSourceLabelsSettings fileSourceLabels)
		{
			var selectedFiles = new System.Collections.Generic.List<SelectedFile>
			{
				new SelectedFile(importFileLabel:				fileSourceLabels.Labels[13]
								,importDirectory:		Document.DiskDocument.WatchedDirectory
								,importSubDirectory:			Document.DiskDocument.SubDirectory
								,importFileName:			diskFile.DisplayName
								,importExtension:		diskFile.Extension
								,importDiskFileName:		diskFile.ImportedFileName
								,importPageCount:	diskFile.ImportedPdfPageCount
								,exportPageCount:	diskFile.ProcessedPageCount
								,exportDirectory:	""
								,exportFileName:				""
								,exportExtension:			""
								,documentIndex:			-1
								,documentCount:			-1
								,documentExportDate:	new System.DateTime())
				{
					 // Empty export fields, index -1, count -1 and a default DateTime mark this
					 // entry as not belonging to a numbered set.
					 SelectedFileName			= Path.Combine(DocumentProcessedDirectory, diskFile.ProcessedFileName)
					,MimeTypeExtension			= ".PDF"
				}
			};

			return selectedFiles;
		}


		/// <summary>
		/// Yields one entry per PDF in PdfOfSet, in the enumeration order of its Values, using the
		/// constructor overload that takes document field values instead of export fields.
		/// </summary>
		System.Collections.Generic.List<SelectedFile> SelectProcessedPdfOfSet(EvlaNia.Document.DiskFile diskFile, EvlaNia.Dialogs.FileSourceLabelsSettings fileSourceLabels)
		{
			// The counter is local to each call and is captured by the lambda. ToList enumerates
			// the query exactly once, so three set PDFs get DocumentIndex 0, 1 and 2, each with
			// DocumentCount 3.
			var documentIndex = 0;
			return diskFile.PdfOfSet.Values.Select(format =>
			{
				var selectedFile = new SelectedFile(importFileLabel:	fileSourceLabels.Labels[19]
								,importDirectory:			Document.DiskDocument.WatchedDirectory
								,importSubDirectory:				Document.DiskDocument.SubDirectory
								,importFileName:				format.DisplayName
								,importExtension:			".PDF"
								,importDiskFileName:			diskFile.ImportedFileName
								,importPageCount:		format.ImportedPageCount
								,exportPageCount:		format.PageCount
								,documentFieldValues:		format.DocumentFieldValues)
				{
					 SelectedFileName			= Path.Combine(DocumentProcessedDirectory, format.PdfFileName)
					,MimeTypeExtension			= ".PDF"

					,DocumentIndex				= documentIndex++
					,DocumentCount				= diskFile.PdfOfSet.Count
					,DocumentExportDate			= format.ExportDate

				};
				// Import extension and MIME extension are both fixed to ".PDF" whatever the disk
				// file's own extension, while the display name and page counts come from the set
				// entry itself.
				return selectedFile;
			}).ToList();
		}


		/// <summary>
		/// Yields one entry per TIF alternate format, so a disk file without one adds nothing. The
		/// import fields describe the disk file, and the export page count comes from the format.
		/// </summary>
		System.Collections.Generic.List<SelectedFile> SelectProcessedTif(EvlaNia.Document.DiskFile diskFile, EvlaNia.Dialogs.FileSourceLabelsSettings fileSourceLabels)
		{
			// Only the first of a format's FileNames becomes the selected path, so every TIF
			// alternate format must have at least one file name.
			return diskFile.AlternateFormats.Where(format => format.Extension.IsTif())
				.Select(format => new SelectedFile(importFileLabel:	fileSourceLabels.Labels[17]
								,importDirectory:			Document.DiskDocument.WatchedDirectory
								,importSubDirectory:				Document.DiskDocument.SubDirectory
								,importFileName:				diskFile.DisplayName
								,importExtension:			diskFile.Extension
								,importDiskFileName:			diskFile.ImportedFileName
								,importPageCount:		diskFile.ImportedPdfPageCount
								,exportPageCount:		format.PageCount
								,exportDirectory:		""
								,exportFileName:					""
								,exportExtension:				""
								,documentIndex:				-1
								,documentCount:				-1
								,documentExportDate:		new System.DateTime())
					{
						 SelectedFileName		= Path.Combine(DocumentProcessedDirectory, format.FileNames[0])
						,MimeTypeExtension		= ".TIF"
					}).ToList();
		}


		/// <summary>
		/// Same shape as the TIF helper, filtered by IsJpg. Each matching alternate format adds one
		/// entry whose path is its first file name under the processed directory.
		/// </summary>
		System.Collections.Generic.List<SelectedFile> SelectProcessedJpg(EvlaNia.Document.DiskFile diskFile, EvlaNia.Dialogs.FileSourceLabelsSettings fileSourceLabels)
		{
			return diskFile.AlternateFormats.Where(format => format.Extension.IsJpg())
				.Select(format => new SelectedFile(importFileLabel:	fileSourceLabels.Labels[18]
								,importDirectory:			Document.DiskDocument.WatchedDirectory
								,importSubDirectory:				Document.DiskDocument.SubDirectory
								,importFileName:				diskFile.DisplayName
								,importExtension:			diskFile.Extension
								,importDiskFileName:			diskFile.ImportedFileName
								,importPageCount:		diskFile.ImportedPdfPageCount
								,exportPageCount:		format.PageCount
								,exportDirectory:		""
								,exportFileName:					""
								,exportExtension:				""
								,documentIndex:				-1
								,documentCount:				-1
								,documentExportDate:		new System.DateTime())
				{
					 SelectedFileName		= Path.Combine(DocumentProcessedDirectory, format.FileNames[0])
					,MimeTypeExtension		=  ".JPG"
				}).ToList();
		}


		/// <summary>
		/// The extension guard lets the caller call this for every disk file. A non-PDF file
		/// returns an empty list, and a PDF file returns one entry.
		/// </summary>
		System.Collections.Generic.List<SelectedFile> SelectImportedPdf(EvlaNia.Document.DiskFile diskFile, EvlaNia.Dialogs.FileSourceLabelsSettings fileSourceLabels)
		{
			if (!diskFile.Extension.IsPdf())
				return new System.Collections.Generic.List<SelectedFile>();


			// For an imported original, the import and export page counts are both
			// ImportedPageCount, because the file is passed on as imported.
			var selectedFiles = new System.Collections.Generic.List<SelectedFile>
			{
				new SelectedFile(importFileLabel:				fileSourceLabels.Labels[16]
								,importDirectory:		Document.DiskDocument.WatchedDirectory
								,importSubDirectory:			Document.DiskDocument.SubDirectory
								,importFileName:			diskFile.DisplayName
								,importExtension:		diskFile.Extension
								,importDiskFileName:		diskFile.ImportedFileName
								,importPageCount:	diskFile.ImportedPageCount
								,exportPageCount:	diskFile.ImportedPageCount
								,exportDirectory:	""
								,exportFileName:				""
								,exportExtension:			""
								,documentIndex:			-1
								,documentCount:			-1
								,documentExportDate:	new System.DateTime())
				{
					 // The path is the imported file name under the document's created files
					 // directory, not the watched directory recorded in the import fields.
					 SelectedFileName					= Path.Combine(DocumentCreatedFilesDirectory, diskFile.ImportedFileName)
					,MimeTypeExtension					= ".PDF"
				}
			};

			return selectedFiles;
		}


		/// <summary>
		/// Same pattern as the imported PDF helper, guarded by IsTif. It yields one ".TIF" entry,
		/// or none for other extensions.
		/// </summary>
		System.Collections.Generic.List<SelectedFile> SelectImportedTif(EvlaNia.Document.DiskFile diskFile, EvlaNia.Dialogs.FileSourceLabelsSettings fileSourceLabels)
		{
			if (!diskFile.Extension.IsTif())
				return new System.Collections.Generic.List<SelectedFile>();


			var selectedFiles = new System.Collections.Generic.List<SelectedFile>
			{
				new SelectedFile(importFileLabel:				fileSourceLabels.Labels[12]
								,importDirectory:		Document.DiskDocument.WatchedDirectory
								,importSubDirectory:			Document.DiskDocument.SubDirectory
								,importFileName:			diskFile.DisplayName
								,importExtension:		diskFile.Extension
								,importDiskFileName:		diskFile.ImportedFileName
								,importPageCount:	diskFile.ImportedPageCount
								,exportPageCount:	diskFile.ImportedPageCount
								,exportDirectory:	""
								,exportFileName:				""
								,exportExtension:			""
								,documentIndex:			-1
								,documentCount:			-1
								,documentExportDate:	new System.DateTime())
				{
					 SelectedFileName					= Path.Combine(DocumentCreatedFilesDirectory, diskFile.ImportedFileName)
					,MimeTypeExtension					=  ".TIF"
				}
			};

			return selectedFiles;
		}


		/// <summary>
		/// Guarded by IsJpg. It yields one ".JPG" entry under the created files directory, or an
		/// empty list.
		/// </summary>
		System.Collections.Generic.List<SelectedFile> SelectImportedJpg(EvlaNia.Document.DiskFile diskFile, EvlaNia.Dialogs.FileSourceLabelsSettings fileSourceLabels)
		{
			if (!diskFile.Extension.IsJpg())
				return new System.Collections.Generic.List<SelectedFile>();


			var selectedFiles = new System.Collections.Generic.List<SelectedFile>
			{
				new SelectedFile(importFileLabel:				fileSourceLabels.Labels[14]
								,importDirectory:		Document.DiskDocument.WatchedDirectory
								,importSubDirectory:			Document.DiskDocument.SubDirectory
								,importFileName:			diskFile.DisplayName
								,importExtension:		diskFile.Extension
								,importDiskFileName:		diskFile.ImportedFileName
								,importPageCount:	diskFile.ImportedPageCount
								,exportPageCount:	diskFile.ImportedPageCount
								,exportDirectory:	""
								,exportFileName:				""
								,exportExtension:			""
								,documentIndex:			-1
								,documentCount:			-1
								,documentExportDate:	new System.DateTime())
				{
					 SelectedFileName					= Path.Combine(DocumentCreatedFilesDirectory, diskFile.ImportedFileName)
					,MimeTypeExtension					= ".JPG"
				}
			};

			return selectedFiles;
		}


		/// <summary>
		/// Guarded by IsPng. It yields one ".PNG" entry under the created files directory, or an
		/// empty list.
		/// </summary>
		System.Collections.Generic.List<SelectedFile> SelectImportedPng(EvlaNia.Document.DiskFile diskFile, EvlaNia.Dialogs.FileSourceLabelsSettings fileSourceLabels)
		{
			if (!diskFile.Extension.IsPng())
				return new System.Collections.Generic.List<SelectedFile>();


			var selectedFiles = new System.Collections.Generic.List<SelectedFile>
			{
				new SelectedFile(importFileLabel:				fileSourceLabels.Labels[15]
								,importDirectory:		Document.DiskDocument.WatchedDirectory
								,importSubDirectory:			Document.DiskDocument.SubDirectory
								,importFileName:			diskFile.DisplayName
								,importExtension:		diskFile.Extension
								,importDiskFileName:		diskFile.ImportedFileName
								,importPageCount:	diskFile.ImportedPageCount
								,exportPageCount:	diskFile.ImportedPageCount
								,exportDirectory:	""
								,exportFileName:				""
								,exportExtension:			""
								,documentIndex:			-1
								,documentCount:			-1
								,documentExportDate:	new System.DateTime())
				{
					 SelectedFileName					= Path.Combine(DocumentCreatedFilesDirectory, diskFile.ImportedFileName)
					,MimeTypeExtension					= ".PNG"
				}
			};

			return selectedFiles;
		}


		/// <summary>
		/// Guarded by IsExcel. Because the Excel test can match more than one extension, the MIME
		/// extension is taken from the file name, not from a constant.
		/// </summary>
		System.Collections.Generic.List<SelectedFile> SelectImportedExcel(EvlaNia.Document.DiskFile diskFile, EvlaNia.Dialogs.FileSourceLabelsSettings fileSourceLabels)
		{
			if (!diskFile.Extension.IsExcel())
				return new System.Collections.Generic.List<SelectedFile>();


			var selectedFiles = new System.Collections.Generic.List<SelectedFile>
			{
				new SelectedFile(importFileLabel:				fileSourceLabels.Labels[22]
								,importDirectory:		Document.DiskDocument.WatchedDirectory
								,importSubDirectory:			Document.DiskDocument.SubDirectory
								,importFileName:			diskFile.DisplayName
								,importExtension:		diskFile.Extension
								,importDiskFileName:		diskFile.ImportedFileName
								,importPageCount:	diskFile.ImportedPageCount
								,exportPageCount:	diskFile.ImportedPageCount
								,exportDirectory:	""
								,exportFileName:				""
								,exportExtension:			""
								,documentIndex:			-1
								,documentCount:			-1
								,documentExportDate:	new System.DateTime())
				{
					 // For example, an imported file named "report.xlsx" gives the path
					 // created-files-directory\report.xlsx and the MIME extension ".XLSX".
					 SelectedFileName					= Path.Combine(DocumentCreatedFilesDirectory, diskFile.ImportedFileName)
					,MimeTypeExtension					= Path.GetExtension(diskFile.ImportedFileName).ToUpper()
				}
			};

			return selectedFiles;
		}


		/// <summary>
		/// Guarded by IsWord. Like the Excel helper, it derives the upper-cased MIME extension from
		/// the imported file name, so "letter.docx" gives ".DOCX".
		/// </summary>
		System.Collections.Generic.List<SelectedFile> SelectImportedWord(EvlaNia.Document.DiskFile diskFile, EvlaNia.Dialogs.FileSourceLabelsSettings fileSourceLabels)
		{
			if (!diskFile.Extension.IsWord())
				return new System.Collections.Generic.List<SelectedFile>();


			var selectedFiles = new System.Collections.Generic.List<SelectedFile>
			{
				new SelectedFile(importFileLabel:				fileSourceLabels.Labels[23]
								,importDirectory:		Document.DiskDocument.WatchedDirectory
								,importSubDirectory:			Document.DiskDocument.SubDirectory
								,importFileName:			diskFile.DisplayName
								,importExtension:		diskFile.Extension
								,importDiskFileName:		diskFile.ImportedFileName
								,importPageCount:	diskFile.ImportedPageCount
								,exportPageCount:	diskFile.ImportedPageCount
								,exportDirectory:	""
								,exportFileName:				""
								,exportExtension:			""
								,documentIndex:			-1
								,documentCount:			-1
								,documentExportDate:	new System.DateTime())
				{
					 SelectedFileName					= Path.Combine(DocumentCreatedFilesDirectory, diskFile.ImportedFileName)
					,MimeTypeExtension					= Path.GetExtension(diskFile.ImportedFileName).ToUpper()
				}
			};

			return selectedFiles;
		}


		/// <summary>
		/// Looks for a fixed file named Body.PDF in the email directory and yields one entry when
		/// it exists.
		/// </summary>
		System.Collections.Generic.List<SelectedFile> SelectBodyPdf(EvlaNia.Dialogs.FileSourceLabelsSettings fileSourceLabels)
		{
			const string extension = ".PDF";

			var selectedFile = Path.Combine(DocumentEmailDirectory, "Body" +extension);
			// The existence check comes before the page count is read, so FilePageCount is only
			// ever given a file that was just found on disk.
			if (!File.Exists(selectedFile))
				return new System.Collections.Generic.List<SelectedFile>();


			var pageCount = EvlaNia.PdfLib.Pdf.FilePageCount(selectedFile);

			var selectedFiles = new System.Collections.Generic.List<SelectedFile>
			{
				new SelectedFile(importFileLabel:				fileSourceLabels.Labels[5]
								,importDirectory:		string.Empty
								,importSubDirectory:			string.Empty
								,importFileName:			string.Empty
								,importExtension:		extension
								,importDiskFileName:		selectedFile
								,importPageCount:	pageCount
								,exportPageCount:	pageCount
								,exportDirectory:	""
								,exportFileName:				""
								,exportExtension:			""
								,documentIndex:			-1
								,documentCount:			-1
								,documentExportDate:	new System.DateTime())
				{
					 SelectedFileName			= selectedFile
					,MimeTypeExtension			= extension
				}
			};

			return selectedFiles;
		}


		/// <summary>
		/// Same as the body helper but for Message.PDF. If the file is absent, the list is empty,
		/// and the page count fills both the import and export counts.
		/// </summary>
		System.Collections.Generic.List<SelectedFile> SelectEmailPdf(EvlaNia.Dialogs.FileSourceLabelsSettings fileSourceLabels)
		{
			const string extension = ".PDF";

			var selectedFile = Path.Combine(DocumentEmailDirectory, "Message" +extension);
			if (!File.Exists(selectedFile))
				return new System.Collections.Generic.List<SelectedFile>();


			var pageCount = EvlaNia.PdfLib.Pdf.FilePageCount(selectedFile);
			
			var selectedFiles = new System.Collections.Generic.List<SelectedFile>
			{
				new SelectedFile(importFileLabel:				fileSourceLabels.Labels[6]
								,importDirectory:		string.Empty
								,importSubDirectory:			string.Empty
								,importFileName:			string.Empty
								,importExtension:		extension
								,importDiskFileName:		selectedFile
								,importPageCount:	pageCount
								,exportPageCount:	pageCount
								,exportDirectory:	""
								,exportFileName:				""
								,exportExtension:			""
								,documentIndex:			-1
								,documentCount:			-1
								,documentExportDate:	new System.DateTime())
				{
					 SelectedFileName			= selectedFile
					,MimeTypeExtension			= extension
				}
			};

			return selectedFiles;
		}


		/// <summary>
		/// Builds one entry from the email's stored EML file name without checking that the file
		/// exists. The page counts are 0, and the extension is read from the combined path and
		/// upper-cased.
		/// </summary>
		System.Collections.Generic.List<SelectedFile> SelectEml(EvlaNia.Dialogs.FileSourceLabelsSettings fileSourceLabels)
		{
			var selectedFile	= Path.Combine(DocumentEmailDirectory, Document.Email.EmlFileName);
			// The extension comes from the stored name, not a constant, so the MIME extension
			// follows whatever name the email record holds, for example "mail.eml" gives ".EML".
			var extension		= Path.GetExtension(selectedFile).ToUpper();
			var selectedFiles = new System.Collections.Generic.List<SelectedFile>
			{
				new SelectedFile(importFileLabel:				fileSourceLabels.Labels[7]
								,importDirectory:		string.Empty
								,importSubDirectory:			string.Empty
								,importFileName:			string.Empty
								,importExtension:		extension
								,importDiskFileName:		selectedFile
								,importPageCount:	0
								,exportPageCount:	0
								,exportDirectory:	""
								,exportFileName:				""
								,exportExtension:			""
								,documentIndex:			-1
								,documentCount:			-1
								,documentExportDate:	new System.DateTime())
				{
					 SelectedFileName			= selectedFile
					,MimeTypeExtension			= extension
				}
			};

			return selectedFiles;
		}


		/// <summary>
		/// Mirrors the EML helper for the stored MSG file name: one entry, no existence check, page
		/// counts 0, and an upper-cased extension from the file name.
		/// </summary>
		System.Collections.Generic.List<SelectedFile> SelectMsg(EvlaNia.Dialogs.FileSourceLabelsSettings fileSourceLabels)
		{
			var selectedFile	= Path.Combine(DocumentEmailDirectory, Document.Email.MsgFileName);
			var extension		= Path.GetExtension(selectedFile).ToUpper();
			var selectedFiles = new System.Collections.Generic.List<SelectedFile>
			{
				new SelectedFile(importFileLabel:				fileSourceLabels.Labels[8]
								,importDirectory:		string.Empty
								,importSubDirectory:			string.Empty
								,importFileName:			string.Empty
								,importExtension:		extension
								,importDiskFileName:		selectedFile
								,importPageCount:	0
								,exportPageCount:	0
								,exportDirectory:	""
								,exportFileName:				""
								,exportExtension:			""
								,documentIndex:			-1
								,documentCount:			-1
								,documentExportDate:	new System.DateTime())
				{
					 SelectedFileName			= selectedFile
					,MimeTypeExtension			= extension
				}
			};

			return selectedFiles;
		}


		/// <summary>
		/// SelectedAttachments holds indexes into Email.Attachments, so each index must lie within
		/// that list. Results follow the selection order, one entry per selected PDF attachment.
		/// </summary>
		System.Collections.Generic.List<SelectedFile> SelectAttPdf(EvlaNia.Document.DiskFile diskFile, EvlaNia.Dialogs.FileSourceLabelsSettings fileSourceLabels)
		{
			// Only the selected path comes from the attachment. Every import field and page count
			// is copied from the first disk file, with ImportedPageCount as the import count and
			// ImportedPdfPageCount as the export count.
			return Document.Validated.SelectedAttachments.Select(attachmentIndex => Document.Email.Attachments[attachmentIndex])
													.Where(documentAttachment => documentAttachment.Extension.IsPdf())
													.Select(documentAttachment => Path.Combine(DocumentEmailDirectory, documentAttachment.FileName))
													.Select(fileName => new SelectedFile(importFileLabel: fileSourceLabels.Labels[4]
																						,importDirectory: string.Empty
																						,importSubDirectory: string.Empty
																						,importFileName: diskFile.DisplayName
																						,importExtension: diskFile.Extension
																						,importDiskFileName: diskFile.ImportedFileName
																						,importPageCount: diskFile.ImportedPageCount
																						,exportPageCount: diskFile.ImportedPdfPageCount
																						,exportDirectory: ""
																						,exportFileName: ""
																						,exportExtension: ""
																						,documentIndex: -1
																						,documentCount: -1
																						,documentExportDate: new System.DateTime())
																						{
																							SelectedFileName = fileName
																							,MimeTypeExtension = ".PDF"
																						}).ToList();
		}


		/// <summary>
		/// Same pipeline as the PDF attachment helper, keeping selected attachments that pass IsTif
		/// and labelling each entry ".TIF".
		/// </summary>
		System.Collections.Generic.List<SelectedFile> SelectAttTif(EvlaNia.Document.DiskFile diskFile, EvlaNia.Dialogs.FileSourceLabelsSettings fileSourceLabels)
		{
			return Document.Validated.SelectedAttachments.Select(attachmentIndex => Document.Email.Attachments[attachmentIndex])
													.Where(documentAttachment => documentAttachment.Extension.IsTif())
													.Select(documentAttachment => Path.Combine(DocumentEmailDirectory, documentAttachment.FileName))
													.Select(fileName => new SelectedFile(importFileLabel: fileSourceLabels.Labels[9]
																						,importDirectory: string.Empty
																						,importSubDirectory: string.Empty
																						,importFileName: diskFile.DisplayName
																						,importExtension: diskFile.Extension
																						,importDiskFileName: diskFile.ImportedFileName
																						,importPageCount: diskFile.ImportedPageCount
																						,exportPageCount: diskFile.ImportedPdfPageCount
																						,exportDirectory: ""
																						,exportFileName: ""
																						,exportExtension: ""
																						,documentIndex: -1
																						,documentCount: -1
																						,documentExportDate: new System.DateTime())
																						{
																							SelectedFileName = fileName
																							,MimeTypeExtension = ".TIF"
																						}).ToList();
		}


		/// <summary>
		/// Same pipeline, keeping selected attachments that pass IsJpg and labelling each entry
		/// ".JPG".
		/// </summary>
		System.Collections.Generic.List<SelectedFile> SelectAttJpg(EvlaNia.Document.DiskFile diskFile, EvlaNia.Dialogs.FileSourceLabelsSettings fileSourceLabels)
		{
			return Document.Validated.SelectedAttachments.Select(attachmentIndex => Document.Email.Attachments[attachmentIndex])
													.Where(documentAttachment => documentAttachment.Extension.IsJpg())
													.Select(documentAttachment => Path.Combine(DocumentEmailDirectory, documentAttachment.FileName))
													.Select(fileName => new SelectedFile(importFileLabel: fileSourceLabels.Labels[10]
																						,importDirectory: string.Empty
																						,importSubDirectory: string.Empty
																						,importFileName: diskFile.DisplayName
																						,importExtension: diskFile.Extension
																						,importDiskFileName: diskFile.ImportedFileName
																						,importPageCount: diskFile.ImportedPageCount
																						,exportPageCount: diskFile.ImportedPdfPageCount
																						,exportDirectory: ""
																						,exportFileName: ""
																						,exportExtension: ""
																						,documentIndex: -1
																						,documentCount: -1
																						,documentExportDate: new System.DateTime())
																						{
																							SelectedFileName = fileName
																							,MimeTypeExtension = ".JPG"
																						}).ToList();
		}


		/// <summary>
		/// Same pipeline, keeping selected attachments that pass IsPng and labelling each entry
		/// ".PNG".
		/// </summary>
		System.Collections.Generic.List<SelectedFile> SelectAttPng(EvlaNia.Document.DiskFile diskFile, EvlaNia.Dialogs.FileSourceLabelsSettings fileSourceLabels)
		{
			return Document.Validated.SelectedAttachments.Select(attachmentIndex => Document.Email.Attachments[attachmentIndex])
													.Where(documentAttachment => documentAttachment.Extension.IsPng())
													.Select(documentAttachment => Path.Combine(DocumentEmailDirectory, documentAttachment.FileName))
													.Select(fileName => new SelectedFile(importFileLabel: fileSourceLabels.Labels[11]
																						,importDirectory: string.Empty
																						,importSubDirectory: string.Empty
																						,importFileName: diskFile.DisplayName
																						,importExtension: diskFile.Extension
																						,importDiskFileName: diskFile.ImportedFileName
																						,importPageCount: diskFile.ImportedPageCount
																						,exportPageCount: diskFile.ImportedPdfPageCount
																						,exportDirectory: ""
																						,exportFileName: ""
																						,exportExtension: ""
																						,documentIndex: -1
																						,documentCount: -1
																						,documentExportDate: new System.DateTime())
																						{
																							SelectedFileName = fileName
																							,MimeTypeExtension = ".PNG"
																						}).ToList();
		}


		/// <summary>
		/// The path is built inside the final projection so that MimeTypeExtension can use the
		/// attachment's stored Extension as it is, without upper-casing.
		/// </summary>
		System.Collections.Generic.List<SelectedFile> SelectAttExcel(EvlaNia.Document.DiskFile diskFile, EvlaNia.Dialogs.FileSourceLabelsSettings fileSourceLabels)
		{
			return Document.Validated.SelectedAttachments.Select(attachmentIndex => Document.Email.Attachments[attachmentIndex])
													.Where(documentAttachment => documentAttachment.Extension.IsExcel())
													.Select(documentAttachment => new SelectedFile(importFileLabel: fileSourceLabels.Labels[20]
																						,importDirectory: string.Empty
																						,importSubDirectory: string.Empty
																						,importFileName: diskFile.DisplayName
																						,importExtension: diskFile.Extension
																						,importDiskFileName: diskFile.ImportedFileName
																						,importPageCount: diskFile.ImportedPageCount
																						,exportPageCount: diskFile.ImportedPdfPageCount
																						,exportDirectory: ""
																						,exportFileName: ""
																						,exportExtension: ""
																						,documentIndex: -1
																						,documentCount: -1
																						,documentExportDate: new System.DateTime())
																						{
																							SelectedFileName = Path.Combine(DocumentEmailDirectory, documentAttachment.FileName)
																							,MimeTypeExtension = documentAttachment.Extension
																						}).ToList();
		}


		/// <summary>
		/// Matches the Excel attachment helper but filters by IsWord. Each selected Word attachment
		/// gives one entry whose MIME extension is the attachment's stored extension.
		/// </summary>
		System.Collections.Generic.List<SelectedFile> SelectAttWord(EvlaNia.Document.DiskFile diskFile, EvlaNia.Dialogs.FileSourceLabelsSettings fileSourceLabels)
		{
			return Document.Validated.SelectedAttachments.Select(attachmentIndex => Document.Email.Attachments[attachmentIndex])
													.Where(documentAttachment => documentAttachment.Extension.IsWord())
													.Select(documentAttachment => new SelectedFile(importFileLabel: fileSourceLabels.Labels[21]
																						,importDirectory: string.Empty
																						,importSubDirectory: string.Empty
																						,importFileName: diskFile.DisplayName
																						,importExtension: diskFile.Extension
																						,importDiskFileName: diskFile.ImportedFileName
																						,importPageCount: diskFile.ImportedPageCount
																						,exportPageCount: diskFile.ImportedPdfPageCount
																						,exportDirectory: ""
																						,exportFileName: ""
																						,exportExtension: ""
																						,documentIndex: -1
																						,documentCount: -1
																						,documentExportDate: new System.DateTime())
																						{
																							SelectedFileName = Path.Combine(DocumentEmailDirectory, documentAttachment.FileName)
																							,MimeTypeExtension = documentAttachment.Extension
																						}).ToList();
		}
	}
}
