/*
 * Records a document's place within a set, namely the set's id, the document's zero-based index
 * and the document count, in stream format 0.
 */
using System;
using RaltaVik.Exceptions;

namespace EvlaNia.Document
{
  public class SetInfo : MiroNor.ISerializable
  {
    public System.Guid TypeId => new System.Guid("{8132CD71-93AA-4142-8D99-71B86015405C}");
    public string Label => "SetInfo";
    public string Category => "Settings";
    public DateTime Id = DateTime.MinValue; // The id should match Document.Id
    public Int32 DocumentCount = 1;
    /// <summary>
    /// Written and read before DocumentCount, the reverse of declaration order, so the order in
    /// Serialize and Deserialize must change together. The third of five documents has index 2 and
    /// count 5.
    /// </summary>
    public Int32 DocumentIndex = 0; // Zero based index

    public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      if (version == 0)
      {
        return new SetInfo()
        {
          Id = reader.ReadDateTime(),
          DocumentIndex = reader.ReadInt32(),
          DocumentCount = reader.ReadInt32(),
        };
      }
      throw new DeserializeException(GetType(), version);
    }

    public void Serialize(MiroNor.TextSerializer writer)
    {
      writer.Write(0);
      writer.Write(Id);
      writer.Write(DocumentIndex);
      writer.Write(DocumentCount);
    }
  }
}
