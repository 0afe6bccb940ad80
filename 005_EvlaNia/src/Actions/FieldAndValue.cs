/*
 * Pairs a field id and label with an array of string values. It writes version 1 and reads
 * versions 0 and 1.
 */
#region Using Directives

using System;
using MiroNor;

#endregion

namespace EvlaNia.Actions
{
  public class FieldAndValue : ISerializable
  {
    #region Public Properties

    public System.Guid TypeId => new Guid("{10BAA2B1-FA06-4AA2-A161-1B1165B1DE65}");
    public string Label => "Field and Value";

    public override string ToString() { return Label; }
    public string Category => "Settings";

    public ISerializable Deserialize(TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      switch (version)
      {
        // Version 0 records carry no label, so FieldLabel stays empty.
        case 0:
          return new FieldAndValue
                   { 
                     Id = reader.ReadGuid(),
                     Value = reader.ReadArrayStrings()
                   };
        case 1:
          return new FieldAndValue
                   { 
                     Id = reader.ReadGuid(),
                     FieldLabel = reader.ReadString(),
                     Value = reader.ReadArrayStrings()
                   };
      }
      throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
    }

    /// <summary>
    /// The write order must match case 1 in Deserialize.
    /// </summary>
    public void Serialize(TextSerializer writer)
    {
      const int version = 1;
      writer.Write(version);
      writer.Write(Id);
      writer.Write(FieldLabel);
      writer.Write(Value);
    }

    #endregion

    #region Public Fields

    public Guid Id = Guid.Empty;
    public string FieldLabel = string.Empty;

    public string[] Value = Array.Empty<string>();

    #endregion
  }
}
