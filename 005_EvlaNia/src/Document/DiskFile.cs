/*
 * Describes one input file of a document: its name in the created directory, the processed PDF
 * name, a display name, three page counts, the alternate formats it was converted to, and PDFs
 * split from it keyed by document id. SaveFormat records conversions and replaces earlier ones
 * with the same extension, while InsertPdfOfSet adds split PDFs. Serialize always writes version
 * 7; Deserialize also reads 0, 1, 3, 4 and 5, leaving missing parts at their defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RaltaVik;
using MiroNor;

namespace EvlaNia.Document
{
  public class DiskFile : ISerializable
  {
    public Guid TypeId => new Guid("{693F0F79-8053-40B9-8B90-7152ED085622}");
    public string Label => "Disk File";
    public string Category => "Settings";

    public string ImportedFileName = string.Empty;
    public string ProcessedFileName = string.Empty;

    public List<DiskFormat> AlternateFormats = new List<DiskFormat>();
    /// <summary>
    /// Kept sorted by key, so WritePdfOfSet writes entries in ascending date order; each key may
    /// appear only once.
    /// </summary>
    public SortedDictionary<DateTime, FileOfSet> PdfOfSet = new SortedDictionary<DateTime, FileOfSet>();

    /// <summary>
    /// Derived from ImportedFileName, e.g. "1.tif" gives ".tif", so MimeType and IsOfImageFileType
    /// describe the imported file, not the processed PDF.
    /// </summary>
    public string Extension { get => Path.GetExtension(ImportedFileName); }
    public string MimeType { get => Mime.Type(Extension); }

    public string DisplayName = string.Empty;
    /// <summary>
    /// -1 means the count is not known, as for streams of version 0.
    /// </summary>
    public int ImportedPageCount = -1; // Imported page count
    public int ImportedPdfPageCount = -1; // Imported Pdf page count, needed when pushing pdf pages
    public int ProcessedPageCount = -1;
    public DiskFile() { }

    /// <summary>
    /// Bit flags as for email attachments: 1 TIF, 2 PDF, 4 JPG, 8 PNG, 16 Word, 32 Excel, 64 text.
    /// </summary>
    public bool IsOfImageFileType(int imageFileTypes)
    {
      // Each set bit is tested against its own extension check, so 3 with ".pdf" is true through
      // bit 2, while 1 with ".pdf" is false.
      return ((imageFileTypes & 1) != 0 && RaltaVik.Extensions.StringExtension.IsTif(Extension))
        || ((imageFileTypes & 2) != 0 && RaltaVik.Extensions.StringExtension.IsPdf(Extension))
        || ((imageFileTypes & 4) != 0 && RaltaVik.Extensions.StringExtension.IsJpg(Extension))
        || ((imageFileTypes & 8) != 0 && RaltaVik.Extensions.StringExtension.IsPng(Extension))
        || ((imageFileTypes & 16) != 0 && RaltaVik.Extensions.StringExtension.IsWord(Extension))
        || ((imageFileTypes & 32) != 0 && RaltaVik.Extensions.StringExtension.IsExcel(Extension))
        || ((imageFileTypes & 64) != 0 && RaltaVik.Extensions.StringExtension.IsTxt(Extension));
    }
    // v6 obsolete
    private DiskFile(string fileName, string displayName, int pageCount = -1) : this(fileName, fileName, displayName, pageCount, pageCount, pageCount) { }

    // v6 obsolete
    private DiskFile(string importedFileName, string processedFileName, string displayName, int importedPageCount, int processedPageCount)
    {
      // Used by Deserialize for versions 3 and 4, whose streams hold only two counts, so the
      // imported PDF count copies the imported count.
      ImportedFileName = importedFileName;
      ProcessedFileName = processedFileName;
      DisplayName = displayName;
      ImportedPdfPageCount = ImportedPageCount = importedPageCount; // Imported Pdf pages, needed when pushing pdf pages
      ProcessedPageCount = processedPageCount;
    }

    public DiskFile(string importedFileName, string processedFileName, string displayName, int importedPageCount, int importedPdfPageCount, int processedPageCount)
    {
      ImportedFileName = importedFileName;
      ProcessedFileName = processedFileName;
      DisplayName = displayName;
      ImportedPageCount = importedPageCount;
      ImportedPdfPageCount = importedPdfPageCount; // Imported Pdf pages, needed when pushing pdf pages
      ProcessedPageCount = processedPageCount;
    }
    /// <summary>
    /// C# evaluates arguments left to right and initializers after the constructor, so each case
    /// reads the stream in the order written; versions 0 and 1 store one name used for both
    /// imported and processed files.
    /// </summary>
    public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      switch (version)
      {
        case 0:
          return new DiskFile(reader.ReadString(), reader.ReadString(), -1);  // for compatibility: pageCount = -1
        case 1:
          return new DiskFile(reader.ReadString(), reader.ReadString(), reader.ReadInt32());
        case 3:
          return new DiskFile(reader.ReadString(), reader.ReadString(), reader.ReadString(), reader.ReadInt32(), reader.ReadInt32());
        case 4:
          return new DiskFile(reader.ReadString(), reader.ReadString(), reader.ReadString(), reader.ReadInt32(), reader.ReadInt32()) { AlternateFormats = reader.ReadList<DiskFormat>() };
        case 5:
          return new DiskFile(reader.ReadString(), reader.ReadString(), reader.ReadString(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32()) { AlternateFormats = reader.ReadList<DiskFormat>() };
        case 7:
          return new DiskFile(reader.ReadString(), reader.ReadString(), reader.ReadString(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32()) { AlternateFormats = reader.ReadList<DiskFormat>(), PdfOfSet = ReadPdfOfSet(reader) };
        default:
          throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
      }
    }
    /// <summary>
    /// Reads a count followed by that many date and FileOfSet pairs; the pre-decrement loop runs
    /// exactly count times, e.g. 3 passes for 3 and none for 0.
    /// </summary>
    public SortedDictionary<DateTime, FileOfSet> ReadPdfOfSet(MiroNor.TextDeserializer reader)
    {
      SortedDictionary<DateTime, FileOfSet> pdfOfSet = new SortedDictionary<DateTime, FileOfSet>();
      int collectionCount = reader.ReadInt32();
      while (0 <= --collectionCount)
      {
        DateTime fileOfSetDateTime = reader.ReadDateTime();
        // Add throws ArgumentException if the stream repeats a date.
        pdfOfSet.Add(fileOfSetDateTime, reader.Read<FileOfSet>());
      }
      return pdfOfSet;
    }
    /// <summary>
    /// The write order must match case 7 in Deserialize.
    /// </summary>
    public void Serialize(MiroNor.TextSerializer writer)
    {
      writer.Write(7);
      writer.Write(ImportedFileName);
      writer.Write(ProcessedFileName);
      writer.Write(DisplayName);
      writer.Write(ImportedPageCount);
      writer.Write(ImportedPdfPageCount);// Imported Pdf Pages, needed when pushing pdf pages
      writer.Write(ProcessedPageCount);
      writer.Write(AlternateFormats);
      WritePdfOfSet(writer);
    }
    /// <summary>
    /// Mirrors ReadPdfOfSet: the count first, then each key with its value.
    /// </summary>
    public void WritePdfOfSet(MiroNor.TextSerializer writer)
    {
      writer.Write(PdfOfSet.Count);
      foreach (var pair in PdfOfSet)
      {
        writer.Write(pair.Key);
        writer.Write(pair.Value);
      }
    }
    /// <summary>
    /// Throws ArgumentException if documentId is already a key in PdfOfSet.
    /// </summary>
    public void InsertPdfOfSet(DateTime documentId, string pdfFileName, string displayName, int importPageCount, int pageCount, DateTime exportDate, IDictionary<Guid, FieldValue> documentFieldValues)
    {
      PdfOfSet.Add(documentId, new FileOfSet(pdfFileName, displayName, importPageCount, pageCount, exportDate, documentFieldValues));
    }
    /// <summary>
    /// Drops every stored format with the same extension and appends the new one, e.g. saving
    /// "x.TIF" keeps a ".jpg" format but replaces an earlier ".tif".
    /// </summary>
    public void SaveFormat(DateTime documentId, string multipageFileName, int pageCount)
    {
      List<DiskFormat> diskFormatList = CurrentFormats(Path.GetExtension(multipageFileName));
      diskFormatList.Add(new DiskFormat(documentId, new string[] { multipageFileName }, pageCount));
      AlternateFormats = diskFormatList;
    }
    /// <summary>
    /// Each page becomes its own DiskFormat with page count 1; an empty array leaves
    /// AlternateFormats untouched.
    /// </summary>
    public void SaveFormat(DateTime documentId, string[] singlePageFileNames)
    {
      if (0 != singlePageFileNames.Length)
      {
        List<DiskFormat> diskFormatList = CurrentFormats(Path.GetExtension(singlePageFileNames[0]));
        foreach (string singlePageFileName in singlePageFileNames)
        {
          diskFormatList.Add(new DiskFormat(documentId, new string[] { singlePageFileName }, 1));
        }
        AlternateFormats = diskFormatList;
      }
    }
    /// <summary>
    /// Returns a new list, compared case-insensitively under the current culture on each format's
    /// first file name, so ".TIF" matches ".tif"; callers then replace AlternateFormats with it.
    /// </summary>
    private List<DiskFormat> CurrentFormats(string rejectExtension = ".ZZZ")
    {
      return AlternateFormats.Where(format => string.Compare(rejectExtension, Path.GetExtension(format.FileNames[0]), StringComparison.CurrentCultureIgnoreCase) != 0).ToList();
    }
  }
}
