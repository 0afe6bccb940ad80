/*
 * Stores the name of a file imported into a document, in stream format 0.
 */
using System;
using RaltaVik.Exceptions;

namespace EvlaNia.Document
{
  public class ImportedFile : MiroNor.ISerializable
  {
    public Guid TypeId => new Guid("{EEDD04F0-8519-480E-A9A5-9AEC033B650F}");
    public string Label => "Imported File";
    public string Category => "Settings";
    public String Name = String.Empty;
    public ImportedFile() { }
    /// <summary>
    /// Only name is kept; the second parameter exists so that Deserialize can pass the second
    /// string it reads.
    /// </summary>
    public ImportedFile(String name, String x)
    {
      Name = name;
      Name = name;
    }

    /// <summary>
    /// Format 0 holds two strings. Serialize writes Name into both, so both are read here to stay
    /// aligned with the stream, and the first becomes Name.
    /// </summary>
    public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      if (version == 0)
      {
        return new ImportedFile(
          reader.ReadString(),
          reader.ReadString()
          );
      }
      throw new DeserializeException(GetType(), version);
    }

    public void Serialize(MiroNor.TextSerializer writer)
    {
      writer.Write(0);
      writer.Write(Name);
      writer.Write(Name);
    }
  }
}
