/*
 * Records one converted form of a file: one or more file names, a page count, the DateTime
 * document id it belongs to, and that document's field values. Extension and MimeType read the
 * first file name, so FileNames must hold at least one entry for them. Serialize writes version 2;
 * version 0 and 1 streams carry no document id, which stays DateTime.MinValue, and version 0 also
 * lacks field values, which become an empty dictionary. WfDocument's helpers handle the field
 * values in both directions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RaltaVik;
using MiroNor;

namespace EvlaNia.Document
{ // Each file converted from email brother PDF file is assigned a DiskFormat to avoid reprocessing .pdf
  public class DiskFormat : ISerializable
  {
    public Guid TypeId => new Guid("{3E370A6B-92FB-4D0E-9033-D1522E1DFB4B}"); 
    public string Label => "Disk Format"; 
    public string Category => "Settings";

    public string   Extension           { get => Path.GetExtension(FileNames[0]);   }
    public string   MimeType            { get => Mime.Type(Extension);              }
    public string[] FileNames = new string[0];
    public int PageCount = -1;
    public DateTime DocumentId = DateTime.MinValue;
    public IDictionary<Guid, FieldValue> DocumentFieldValues = new Dictionary<Guid, FieldValue>();
    public DiskFormat() { }
    public DiskFormat(DateTime documentId, string[] fileNames, int pageCount, IDictionary<Guid, FieldValue> documentFieldValues = null)
    {
      DocumentId = documentId;
      FileNames = fileNames;
      PageCount = pageCount;
      // A null dictionary is replaced by an empty one, so DocumentFieldValues is never null after
      // this constructor.
      DocumentFieldValues = documentFieldValues ?? new Dictionary<Guid, FieldValue>();
    }
    public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      switch (version)
      {
        case 0:
          return new DiskFormat(DateTime.MinValue, reader.ReadArrayStrings(), reader.ReadInt32());
        case 1:
          return new DiskFormat(DateTime.MinValue, reader.ReadArrayStrings(), reader.ReadInt32(), WfDocument.DeserializeFieldValues(reader));
        case 2:
          return new DiskFormat(reader.ReadDateTime(), reader.ReadArrayStrings(), reader.ReadInt32(), WfDocument.DeserializeFieldValues(reader));
        default:
          throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
      }
    }
    public void Serialize(MiroNor.TextSerializer writer)
    {
      writer.Write(2);
      writer.Write(DocumentId);
      writer.Write(FileNames);
      writer.Write(PageCount);
      WfDocument.SerializeFieldValues(writer, DocumentFieldValues);
    }
  }
}
