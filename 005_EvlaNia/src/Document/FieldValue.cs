/*
 * Holds the text recognized or set for one document field as a text block and stores it in stream
 * format 0. Static helpers turn a field tag into text lines, either by looking up a braced field
 * id among the field values or by using the tag itself, and they build an initial map from field
 * definitions. The instance methods summarize the block as an average recognition confidence and
 * the one-based page where the value was found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Actions = EvlaNia.Actions;
using Text = EvlaNia.Text;

namespace EvlaNia.Document
{
  public class FieldValue : MiroNor.ISerializable
  {
    public System.Guid TypeId => new System.Guid("{3144E7C7-D550-436C-B8F1-0C7566B482F1}");
    public string Label => "Field Value";
    public string Category => "Settings";
    public Text.Block Value = new Text.Block();
    public FieldValue() { }

    public FieldValue(Text.Block value)
    {
      Value = value;
    }

    /// <summary>
    /// Only carried through the stream: format 0 reads it and Serialize writes it back unchanged.
    /// </summary>
    private bool m_Deprecated_Valid = false;

    public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      if (version == 0)
      {
        return new FieldValue()
        {
          Value = reader.Read<Text.Block>(),
          m_Deprecated_Valid = reader.ReadBoolean()
        };
      }
      throw new Exception("Deserialization: Unexpected version.");
    }

    public void Serialize(MiroNor.TextSerializer writer)
    {
      writer.Write(0);
      writer.Write(Value);
      writer.Write(m_Deprecated_Valid);
    }

    /// <summary>
    /// A tag that starts with '{' is a field id. It must also end with '}' and be 38 characters
    /// long, or this throws. A matching key returns that field's lines, and no match returns no
    /// lines. Any other tag is literal text, so "Total" gives one line "Total".
    /// </summary>
    public static Text.Line[] TagToValue(IDictionary<Guid, FieldValue> fieldValues, String tag)
    {
      if (tag.StartsWith("{"))
      {
        // Validate tag. Tag should be {9416E2AB-EE63-4FCE-B12B-0E3C56E131D5}, length 38 .NET + 1 Utf16 character.
        if (tag.EndsWith("}") && 38 == tag.Length)
        {
          foreach (KeyValuePair<Guid, FieldValue> gv in fieldValues)
          {
            if (tag == "{" + gv.Key.ToString() + "}")
            {
              return gv.Value.Value.Lines.ToArray();
            }
          }
          // We did not find a matching field. Assume that the data field was not set (optional).
          return new Text.Line[0];
        }
        throw new System.Exception("Invalid field: " + tag);
      }
      return new Text.Line[1] { new Text.Line(tag) };
    }

    public static IDictionary<Guid, FieldValue> FieldValues(Actions.Field[] fields)
    {
      // A null array gives an empty map. Otherwise each field id maps to a value whose text is the
      // field label, and two fields with the same id make ToDictionary throw.
      return fields == null ? new Dictionary<Guid, FieldValue>() : fields.ToDictionary(fld => fld.Id, fld => new FieldValue(new Text.Block(fld.FieldLabel)));
    }

    public void ToUpper()
    {
      Value.ToUpper();
    }

    /// <summary>
    /// Averages the confidence of printed, written and mark word groups. Set values and PDF text
    /// are never averaged, but when nothing else is counted they make the result 100 instead of 0.
    /// Convert.ToInt32 rounds halves to even, so confidences 80 and 89 give 84.
    /// </summary>
    public int ConfidenceLevel()
    {
      bool allSet = false;
      int cnt = 0;
      decimal sum = 0;
      foreach (Text.Line l in Value.Lines)
      {
        foreach (Text.WordGroup wg in l.WordGroups)
        {
          switch (wg.SourceInfo.ReadTextType)
          {
            case Text.TextSourceInfo.TextType.Printed:
            case Text.TextSourceInfo.TextType.Written:
              ++cnt;
              sum += wg.SourceInfo.Confidence;
              break;
            case Text.TextSourceInfo.TextType.Mark:
              ++cnt;
              sum += wg.SourceInfo.Confidence;
              break;
            case Text.TextSourceInfo.TextType.SetValue:
            case Text.TextSourceInfo.TextType.PdfText:
              allSet = true;
              break;
          }
        }
      }

      if (0 == cnt)
      {
        return allSet ? 100 : 0;
      }
      return Convert.ToInt32(sum / cnt);
    }
    /// <summary>
    /// Page of the first word group that has a page index, counted from one, so index 0 gives "1".
    /// Empty when no group has an index.
    /// </summary>
    public String PageNumber()
    {
      foreach (Text.Line l in Value.Lines)
      {
        foreach (Text.WordGroup wg in l.WordGroups)
        {
          if (-1 != wg.SourceInfo.PageIndex)
          {
            return (1 + wg.SourceInfo.PageIndex).ToString();
          }
        }
      }
      return string.Empty;
    }
  }
}
