using System;
using System.Collections.Generic;

namespace EvlaNia.Document
{
  public class TempForExport : FileForExport
  {
    /// <summary>
    /// Field values of the whole document, keyed by field id.
    /// </summary>
    public IDictionary<System.Guid, FieldValue> DocumentFieldValues = new Dictionary<System.Guid, FieldValue>();
    // Confidence level and page index can be imported from FieldValue
  }
}
