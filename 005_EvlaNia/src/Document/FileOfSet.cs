/*
 * Describes one PDF split from a set: its file name, display name, imported and total page counts,
 * an export date, and its document field values. DiskFile keeps these in PdfOfSet by document
 * date. Serialize writes version 1 with the export date; version 0 streams have none and read back
 * with DateTime.MinValue, while the parameterless constructor leaves DateTime.MaxValue. Field
 * values go through WfDocument's helpers, and a null dictionary passed to the constructor becomes
 * an empty one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MiroNor;

namespace EvlaNia.Document
{ // Attachment of PDFs with annotations from input file
  public class FileOfSet : ISerializable
  {
    public Guid TypeId => new Guid("{37F3B53D-5DAE-4056-952C-7E615364FBEA}");
    public string Label => "Pdf File of Set";
    public string Category => "Settings";

    public string PdfFileName = string.Empty;
    public string DisplayName = string.Empty;
    public int ImportedPageCount = -1;
    public int PageCount = -1;
    public DateTime ExportDate = DateTime.MaxValue;
    public IDictionary<Guid, FieldValue> DocumentFieldValues = new Dictionary<Guid, FieldValue>();
    public FileOfSet() { }
    public FileOfSet(string pdfFileName, string displayName, int importedPageCount, int pageCount, DateTime exportDate, IDictionary<Guid, FieldValue> documentFieldValues = null)
    {
      PdfFileName = pdfFileName;
      DisplayName = displayName;
      ImportedPageCount = importedPageCount;
      PageCount = pageCount;
      ExportDate = exportDate;
      DocumentFieldValues = documentFieldValues ?? new Dictionary<Guid, FieldValue>();
    }

    public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      switch (version)
      {
        case 0:
          // Arguments are read left to right, so field values follow the two counts in the stream.
          return new FileOfSet(reader.ReadString(), reader.ReadString(), reader.ReadInt32(), reader.ReadInt32(), DateTime.MinValue, WfDocument.DeserializeFieldValues(reader));
        case 1:
          return new FileOfSet(reader.ReadString(), reader.ReadString(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadDateTime(), WfDocument.DeserializeFieldValues(reader));
        default:
          throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
      }
    }

    /// <summary>
    /// The write order must match case 1 in Deserialize.
    /// </summary>
    public void Serialize(MiroNor.TextSerializer writer)
    {
      writer.Write(1);
      writer.Write(PdfFileName);
      writer.Write(DisplayName);
      writer.Write(ImportedPageCount);
      writer.Write(PageCount);
      writer.Write(ExportDate);
      WfDocument.SerializeFieldValues(writer, DocumentFieldValues);
    }
  }
}
