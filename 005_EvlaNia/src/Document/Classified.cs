/*
 * Stores two integer classification settings for a document and round-trips them under version 0.
 */
using System;
using MiroNor;

namespace EvlaNia.Document
{
  public class Classified : ISerializable
  {
    public Guid TypeId => new Guid("{60732770-D646-4DA1-A10A-7031EB3DB763}");
    public string Label => "Classified";
    public string Category => "Settings";

    public int DocumentType;
    public int ImageFileTypes;

    /// <summary>
    /// Any stream version other than 0 throws DeserializeException.
    /// </summary>
    public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      switch (version)
      {
        case 0:
          return new Classified { DocumentType = reader.ReadInt32(), ImageFileTypes = reader.ReadInt32() };
        default:
          throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
      }
    }
    public void Serialize(MiroNor.TextSerializer writer)
    {
      writer.Write(0);
      writer.Write(DocumentType);
      writer.Write(ImageFileTypes);
    }
  }
}
