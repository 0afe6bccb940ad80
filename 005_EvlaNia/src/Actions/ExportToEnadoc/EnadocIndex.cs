/*
 * Serialized to JSON as the metadata of an uploaded document: document name, tag profile and index
 * values. Lower-case property names become the JSON keys.
 */
using System;
using System.ComponentModel;

namespace EvlaNia.Actions.ExportToEnadoc
{
  public class EnadocIndex
  {
    [DefaultValue(-1)]
    public int referenceId { get; set; }

    public EnadocIndex()
    {
    }

    public EnadocIndex(string referenceIdString)
    {
      // A null string maps to -1, the DefaultValue, so the property is dropped when serialized.
      referenceId = (referenceIdString == null) ? -1 : Convert.ToInt32(referenceIdString);
    }

    public int id { get; set; }

    public string value { get; set; }
  }

  public class EnadocDocumentData
  {
    public string documentName { get; set; }

    public int tagProfileId { get; set; }

    public EnadocIndex[] indexes { get; set; }
  }
}
