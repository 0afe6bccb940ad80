/*
 * Records where a document's files sit on disk: the watched input folder and subfolder, source and
 * type, metadata, and one DiskFile entry per input file. Each building constructor copies a PDF
 * into both the created and processed directories as "00.PDF" and points DiskFile entries at that
 * copy. Another constructor clones an existing document by copying its directories, and one builds
 * a body or attachment document from a parent. Serialize always writes version 4, and Deserialize
 * also accepts the layouts tagged 0, 2 and 3.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.PdfLib;

namespace EvlaNia.Document
{
  public class DiskDocument : MiroNor.ISerializable
  {
    public Guid TypeId => new Guid("{CEF7DF66-C158-4A5D-9552-8CE78E278607}");
    public string Label => "Disk Document";
    public string Category => "Settings";

    /// <summary>
    /// Aliases share the three base values, and Serialize stores the int, so any alias is read back
    /// as its base value, e.g. Outlook returns as Email.
    /// </summary>
    public enum DocumentSource
    {
      FromFolder,
      Email,
      FromService,
      // The names the server's actions and queues give these values.
      Folder = FromFolder, Local = FromFolder, Scanner = FromFolder, Import = FromFolder, Preexisting = FromFolder,
      FileSystem = FromService, DocuWare = FromService, Outlook = Email
    }

    /// <summary>
    /// As with DocumentSource, each alias is stored and read back as one of the three base values.
    /// </summary>
    public enum DocumentType
    {
      Imported,
      Body,
      Attachment,
      // The names the server's queues and import actions give these values.
      Original = Imported, Set = Imported, MsgFile = Imported, Email = Body, MsgEmail = Body, Attachments = Attachment
    };

    /// <summary>
    /// The array order must follow the underlying values 0 to 2, e.g. MsgEmail (value 1) gives
    /// "Email Body"; a value outside 0 to 2 throws IndexOutOfRangeException.
    /// </summary>
    public static string DocTypeLabel(DocumentType docType)
    {
      var docTypes = new string[] { "Imported Document", "Email Body", "Attachment" };
      return docTypes[(int)docType];
    }

    public DocumentSource Source;
    public string WatchedDirectory = string.Empty;  // C:\TestFolder\Input
    public string SubDirectory = string.Empty;      // Batch01
    public string MsgFileName = string.Empty;      // Payload_446473849.msg
    /// <summary>
    /// The cloning and child constructors read DiskFiles[0], so the source document must have at
    /// least one entry.
    /// </summary>
    public DiskFile[] DiskFiles = new DiskFile[0];
    public DocumentType DocType = DocumentType.Imported;
    public Metadata Metadata = new Metadata();

    /// <summary>
    /// Deserialize builds instances through this constructor and object initializers, so fields a
    /// stream lacks keep these defaults, e.g. DocType Imported and MsgFileName empty for version 0.
    /// </summary>
    public DiskDocument() { }

    // INPUT EMAIL Email each attachment a separate file in the DISK created folder
    public DiskDocument(string createdDirectory, string processedDirectory, string watchedDirectory, string subDirectory, string msgFileName, string fileName, string displayName, string processedPdfFileName, int pageCount, DocumentType documentType)
    {
      // Only one DiskFile is recorded: fileName as imported name, the shared "00.PDF" as processed
      // name, and pageCount for all three counts; Metadata keeps its default.
      DocType = documentType;
      Source = DocumentSource.Email;
      WatchedDirectory = watchedDirectory;            // C:\TestFolder\Input
      SubDirectory = subDirectory;                    // 2019-01-21_00-00-00-123\ INCLUDE BACK SLASH
      MsgFileName = msgFileName;                      // "Payload_446473849.msg";

      // Each directory is created before the copy so the target path exists; both get the same
      // processed PDF under the same name.
      foreach (var diskDirectory in new string[] { createdDirectory, processedDirectory })
      {
        string outputFileName = Path.Combine(diskDirectory, "00.PDF");
        Utilities.CreateDirectory(diskDirectory);
        Utilities.CopyFile(processedPdfFileName, outputFileName, true);
      }
      DiskFiles = new DiskFile[] { new DiskFile(fileName, "00.PDF", displayName, pageCount, pageCount, pageCount) };
    }
    /// <summary>
    /// Copies the original's fields, with DiskFiles and Metadata deep-copied so the renaming below
    /// leaves the original document unchanged.
    /// </summary>
    public DiskDocument(string originalCreatedDirectory, string originalProcessedDirectory, WfDocument originalDocument, string createdDirectory, string processedDirectory)
    {
      var diskDocument = originalDocument.DiskDocument;
      Source = diskDocument.Source.DeepCopy();
      WatchedDirectory = diskDocument.WatchedDirectory;
      SubDirectory = diskDocument.SubDirectory;
      MsgFileName = diskDocument.MsgFileName;
      DocType = diskDocument.DocType;
      DiskFiles = diskDocument.DiskFiles.DeepCopy();
      Metadata = diskDocument.Metadata.DeepCopy();

      // Copy created directory fines and adapt file name
      Utilities.CopyDirectory(originalCreatedDirectory, createdDirectory, null);
      // Only the recorded name changes, e.g. "3.tif" becomes "0.tif"; the file on disk is not
      // renamed, which is why its presence is checked below.
      DiskFiles[0].ImportedFileName = "0" + Path.GetExtension(DiskFiles[0].ImportedFileName);
      // Copy processed files and adapt file name
      Utilities.CopyDirectory(originalProcessedDirectory, processedDirectory, null);
      string importedFileName = Path.Combine(createdDirectory, DiskFiles[0].ImportedFileName);
      // If the copied created directory has no file under the new name, the entry is pointed at
      // "0.PDF" and the processed PDF is copied there instead.
      if (!File.Exists(importedFileName))               // fall back logic for backwards compatibility
      {
        DiskFiles[0].ImportedFileName = "0.PDF";
        importedFileName = Path.Combine(createdDirectory, DiskFiles[0].ImportedFileName);
        string sourceFileName = Path.Combine(processedDirectory, DiskFiles[0].ProcessedFileName);
        string targetFileName = Path.Combine(createdDirectory, importedFileName);
        Utilities.CopyFileWithRetry(sourceFileName, targetFileName, false);
      }
      // The log file keeps its name Metadata.FileName and is copied from the original created
      // directory into the new one.
      if (!string.IsNullOrEmpty(Metadata.OriginalFileName)) // keep the log file for the attachment split from the email message if any
      {
        string logSourceFileName = Path.Combine(originalCreatedDirectory, Metadata.FileName);
        string logTargetFileName = Path.Combine(createdDirectory, Metadata.FileName);
        Utilities.CopyFile(logSourceFileName, logTargetFileName, false);
      }
    }

    /// <summary>
    /// Nothing is copied here: each input file gets an entry whose imported name is its own file
    /// name and whose processed name is the processed PDF's file name, e.g. {"a.pdf","b.tif"} gives
    /// display names "a" and "b".
    /// </summary>
    public DiskDocument(string watchedDirectory, string subDirectory, string[] fileNames, string processedPdfFileName)
    {
      Source = DocumentSource.FromFolder;
      WatchedDirectory = watchedDirectory;            // C:\TestFolder\Input
      SubDirectory = subDirectory;
      Metadata = new Metadata();                      // No need for extra metadata contained in Metadata.xml
      DiskFiles = new DiskFile[fileNames.Length];
      for (int fileIndex = 0; fileIndex < DiskFiles.Length; fileIndex++)    // One output file name is equal to input file name
      {
        string inputFileName = fileNames[fileIndex];
        // Every entry gets the same page count, read from the one processed PDF.
        int pageCount = Pdf.FilePageCount( processedPdfFileName );
        DiskFiles[fileIndex] = new DiskFile(Path.GetFileName(inputFileName), Path.GetFileName(processedPdfFileName), Path.GetFileNameWithoutExtension(inputFileName), pageCount, pageCount, pageCount);
      }
    }

    /// <summary>
    /// Builds a document from files waiting in WatchedDirectory\subDirectory: the processed PDF
    /// becomes "00.PDF" in both directories, and each input file is copied into createdDirectory
    /// under its index.
    /// </summary>
    public DiskDocument(DocumentSource source, string createdDirectory, string processedDirectory, string watchedDirectory, string subDirectory, string[] fileNames, bool reserved, Metadata metadata, string processedPdfFileName, string reservedExtension, int pageCount)
    {
      try
      {
        Source = source;
        WatchedDirectory = watchedDirectory;            // C:\TestFolder\Input
        SubDirectory = subDirectory;                    // 2019-01-21_00-00-00-123\ INCLUDE BACK SLASH
        Metadata = metadata;
        string movedDirectory = Path.Combine(WatchedDirectory, subDirectory);
        DiskFiles = new DiskFile[fileNames.Length];

        foreach (var diskDirectory in new string[] { createdDirectory, processedDirectory })
        {
          string outputFileName = Path.Combine(diskDirectory, "00.PDF");
          Utilities.CreateDirectory(diskDirectory);
          Utilities.CopyFileWithRetry(processedPdfFileName, outputFileName, true);
        }

        for (int fileIndex = 0; fileIndex < DiskFiles.Length; fileIndex++)
        {
          string pathFileName = fileNames[fileIndex];

          // fileNames are relative to the moved subfolder.
          string sourceFileName = Path.Combine(movedDirectory, pathFileName);   // C:\TestFolder\Input\2019-01-21_00-00-00-123\Doc1.pdf
          // The index replaces the name but the extension is kept, so {"Doc1.pdf","Scan.tif"}
          // become "0.pdf" and "1.tif".
          string createdFileName = fileIndex.ToString() + Path.GetExtension(pathFileName);  // 0.pdf, 1.tif, ...
          string destinationFileName = Path.Combine(createdDirectory, createdFileName);     // ProgramDat\Data\Queue\Created\123\0.pdf
          // When reserved is true the file on disk carries reservedExtension after its listed
          // name, so that longer name is the copy source.
          Utilities.CopyFileWithRetry(sourceFileName + (reserved ? reservedExtension : ""), destinationFileName, false);
          // ImportedPageCount is set to 0 here, while the imported PDF and processed counts both
          // take pageCount.
          DiskFiles[fileIndex] = new DiskFile(createdFileName, "00.PDF", Path.GetFileNameWithoutExtension(pathFileName), 0, pageCount, pageCount);
        }
        if (!string.IsNullOrEmpty(metadata.OriginalFileName)) // keep the log file for the attachment split from the email message if any
        {
          // The log is read under OriginalFileName from the moved folder but stored under FileName
          // in the created directory.
          string logSourceFileName = Path.Combine(movedDirectory, metadata.OriginalFileName);
          string logTargetFileName = Path.Combine(createdDirectory, metadata.FileName);
          Utilities.CopyFileWithRetry(logSourceFileName, logTargetFileName, false);
        }
      }
      catch (FileNotFoundException)
      {
        // DiskFiles is emptied before the exception is rethrown unchanged; other exception types
        // pass through without this reset.
        DiskFiles = new DiskFile[0];
        throw;
      }
    }
    /// <summary>
    /// Builds a body or attachment document from a parent: the PDF at separateDirectory\fileName is
    /// copied as "00.PDF" into both directories, while source and folders are taken from the
    /// parent.
    /// </summary>
    public DiskDocument(WfDocument document, string originalDocumentCreatedDirectory, string createdDirectory, string processedDirectory, string separateDirectory, DocumentType documentType, int attachmentIndex, string fileName, string displayName)
    {
      Metadata metadata = document.DiskDocument.Metadata.DeepCopy();
      DocType = documentType;
      Source = document.DiskDocument.Source;
      WatchedDirectory = document.DiskDocument.WatchedDirectory;
      SubDirectory = document.DiskDocument.SubDirectory;
      string pdfFileName = Path.Combine(separateDirectory, fileName);
      // Page count comes from the separated PDF, not from the parent.
      int pageCount = Pdf.FilePageCount(pdfFileName);

      foreach (var diskDirectory in new string[] { createdDirectory, processedDirectory })
      {
        string outputFileName = Path.Combine(diskDirectory, "00.PDF");
        Utilities.CreateDirectory(diskDirectory);
        Utilities.CopyFileWithRetry(pdfFileName, outputFileName, true);
      }

      // The parent's first imported name supplies the extension when no attachment index is given.
      string importedFileName = document.DiskDocument.DiskFiles[0].ImportedFileName;
      // A copy of the parent's DiskFile, so setting DisplayName here leaves the parent unchanged.
      DiskFile diskFile = document.DiskDocument.DiskFiles[0].DeepCopy();
      if (!string.IsNullOrEmpty(displayName))
        diskFile.DisplayName = displayName;

      // With a negative attachmentIndex the name is "0" plus the parent's extension, e.g. parent
      // "0.msg" gives "0.msg".
      int indexFile = 0; string importedAndProcessedFileName = indexFile.ToString() + Path.GetExtension(importedFileName);
      // attachmentIndex must lie within document.Email.Attachments; the name then becomes the
      // index plus the attachment's extension, e.g. index 2 gives "2" followed by that extension.
      if (0 <= attachmentIndex)
      {
        EmailAttachment attachment = document.Email.Attachments[attachmentIndex];
        importedAndProcessedFileName = attachmentIndex.ToString() + attachment.FileExtension();
      }
      // ImportedPageCount is inherited from the parent entry, while the PDF and processed counts
      // use this PDF's own count.
      DiskFiles = new DiskFile[] { new DiskFile(importedAndProcessedFileName, "00.PDF", diskFile.DisplayName, diskFile.ImportedPageCount, pageCount, pageCount) };
      Metadata = metadata;
    }

    /// <summary>
    /// Initializer assignments run in written order, so each case reads fields in stream order;
    /// layouts 0 and 2 are identical, 3 adds MsgFileName, and any other version, such as 1, throws.
    /// </summary>
    public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      switch (version)
      {
        case 0:
          return new DiskDocument
          {
            Source = (DocumentSource)reader.ReadInt32(),
            WatchedDirectory = reader.ReadString(),
            SubDirectory = reader.ReadString(),
            DiskFiles = reader.ReadArray<DiskFile>(),
            Metadata = reader.Read<Metadata>(),
          };
        case 2:
          return new DiskDocument
          {
            Source = (DocumentSource)reader.ReadInt32(),
            WatchedDirectory = reader.ReadString(),
            SubDirectory = reader.ReadString(),
            DiskFiles = reader.ReadArray<DiskFile>(),
            Metadata = reader.Read<Metadata>(),
          };
        case 3:
          return new DiskDocument
          {
            Source = (DocumentSource)reader.ReadInt32(),
            WatchedDirectory = reader.ReadString(),
            SubDirectory = reader.ReadString(),
            MsgFileName = reader.ReadString(),
            DiskFiles = reader.ReadArray<DiskFile>(),
            Metadata = reader.Read<Metadata>(),
          };
        case 4: // DocumentType added in v4
          return new DiskDocument
          {
            DocType = (DocumentType)reader.ReadInt32(),
            Source = (DocumentSource)reader.ReadInt32(),
            WatchedDirectory = reader.ReadString(),
            SubDirectory = reader.ReadString(),
            MsgFileName = reader.ReadString(),
            DiskFiles = reader.ReadArray<DiskFile>(),
            Metadata = reader.Read<Metadata>(),
          };
        default:
          throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
      }
    }
    /// <summary>
    /// The write order here must match case 4 in Deserialize field for field.
    /// </summary>
    public void Serialize(MiroNor.TextSerializer writer)
    {
      writer.Write(4); // DocType added in v4
      writer.Write((int)DocType);
      writer.Write((int)Source);
      writer.Write(WatchedDirectory);
      writer.Write(SubDirectory);
      writer.Write(MsgFileName);
      writer.Write(DiskFiles);
      writer.Write(Metadata);
    }
  }
}
