/*
 * Lists the documents split out of one import, together with the read model and the classification
 * field used, and whether they came from email attachments. FromFile loads the list from disk, or
 * returns an empty one when the file does not exist.
 */
using System;
using System.IO;
using RaltaVik.Exceptions;

namespace EvlaNia.Document
{
  public class SeparateDocuments : MiroNor.ISerializable
  {
    public Guid TypeId => new Guid("{39AF9B72-9606-4863-B048-01182D9AC6E4}");
    public string Label => "Separate Documents";
    public string Category => "Settings";

    public String ReadModel = String.Empty;
    public Guid ClassifyFieldId = Guid.Empty;
    public SeparateDocument[] Documents = new SeparateDocument[0];
    public bool IsEmailAttachments = false;

    public SeparateDocuments()
    {
    }

    /// <summary>
    /// Copies the attachment flag and read model from header, but takes the classification field
    /// and the document array given. The array is kept by reference, not copied.
    /// </summary>
    public SeparateDocuments(SeparateDocuments header, Guid classifyFieldId, SeparateDocument[] documents)
    {
      IsEmailAttachments = header.IsEmailAttachments;
      ReadModel = header.ReadModel;
      ClassifyFieldId = classifyFieldId;
      Documents = documents;
    }

    public SeparateDocuments(SeparateDocument[] documents) { Documents = documents; }



    public static SeparateDocuments FromFile(string fileName)
    {
      return File.Exists(fileName) ? MiroNor.TextDeserializer.FromFile<SeparateDocuments>(fileName) : new SeparateDocuments();
    }

    /// <summary>
    /// Format 1 holds only the documents, 2 puts the attachment flag before them, and 3 adds the
    /// read model and classification field. Format 4 is read with the same layout as 3.
    /// </summary>
    public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      switch (version)
      {
        case 1:
          return new SeparateDocuments(
            reader.ReadArray<SeparateDocument>()
          );
        case 2:
          return new SeparateDocuments()
          {
            IsEmailAttachments = reader.ReadBoolean(),
            Documents = reader.ReadArray<SeparateDocument>()
          };
        case 3:
        case 4:
          return new SeparateDocuments
          {
            IsEmailAttachments = reader.ReadBoolean(),
            ReadModel = reader.ReadString(),
            ClassifyFieldId = reader.ReadGuid(),
            Documents = reader.ReadArray<SeparateDocument>()
          };
        default:
          throw new DeserializeException(GetType(), version);
      }
    }

    /// <summary>
    /// Writes format 3, the layout read by case 3.
    /// </summary>
    public void Serialize(MiroNor.TextSerializer writer)
    {
      writer.Write(3);
      writer.Write(IsEmailAttachments);
      writer.Write(ReadModel);
      writer.Write(ClassifyFieldId);
      writer.Write(Documents);
    }
  }
}
