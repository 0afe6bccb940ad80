/*
 * Stores a field selection as an "all" flag plus a list of field GUIDs, and writes or reads it as
 * a versioned text record. Deserialize reads values in the same order Serialize writes them and
 * returns a new instance.
 */
using DevExpress.XtraTreeList.Nodes;
using MiroNor;


namespace EvlaNia.Dialogs
{
  public class SelectedFields : ISerializable
  {
    public bool All = true;
    public System.Guid[] FieldIds = new System.Guid[] { };

    #region ISerializable

    public System.Guid TypeId { get { return new System.Guid("{CFAFCFAF-0841-4292-80D4-E77C49EDE74B}"); } }
    public string Label { get { return "Selected Fields"; } }
    public string Category { get { return "Settings"; } }

    public ISerializable Deserialize(TextDeserializer reader)
    {
      var version = reader.ReadInt32();
      switch (version)
      {
        // Only version 0 is understood; any other version falls through to the exception.
        case 0:
          return new SelectedFields
          {
            All = reader.ReadBoolean(),
            FieldIds = reader.ReadArrayGuids()
          };
      }

      throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
    }

    public void Serialize(TextSerializer writer)
    {
      // The version tag and the All-then-FieldIds order must match what Deserialize's case 0
      // reads.
      writer.Write(0);
      writer.Write(All);
      writer.Write(FieldIds);
    }

    #endregion
  }
}
