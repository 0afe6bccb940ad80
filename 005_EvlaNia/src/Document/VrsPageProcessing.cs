/*
 * Records whether a page was deskewed and rotated, stored as two booleans in stream format 0.
 */
using System;

namespace EvlaNia.Document
{
  public class VrsPageProcessing : MiroNor.ISerializable
  {
    public System.Guid TypeId => new System.Guid("{70F58B45-8504-4036-8B51-5B63E4F73015}");
    public string Label => "VRS Page Processing";
    public string Category => "Settings";
    public bool Deskewed = false;
    public bool Rotated = false;
    /// <summary>
    /// Only format 0 is known, and any other number throws a plain Exception rather than
    /// DeserializeException.
    /// </summary>
    public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      if (version == 0)
      {
        return new VrsPageProcessing()
        {
          Deskewed = reader.ReadBoolean(),
          Rotated = reader.ReadBoolean()
        };
      }
      else
      {
        throw new Exception("Deserialization: Unexpected version.");
      }
    }
    public void Serialize(MiroNor.TextSerializer writer)
    {
      // Deskewed is written before Rotated, the order Deserialize reads.
      writer.Write(0);
      writer.Write(Deskewed);
      writer.Write(Rotated);
    }
  }
}
