/*
 * Represents one named field: a Guid id, a label, a value, a comment and a flag for the open
 * dialog. It round-trips through the versioned text serializer, writing version 4 and reading
 * versions 0, 1, 2 and 4. The static helpers convert between "{guid}" tags and "{ Field, label }"
 * display strings against an array of fields. Version 1 records keep the label inside a serialized
 * validator, which is resolved by matching its type id against the instances from FieldTypes.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Actions.Validate.Fields.Csv;
using EvlaNia.Actions.Validate.Fields.Database;
using EvlaNia.Actions.Validate.Fields.Date;
using EvlaNia.Actions.Validate.Fields.Hyperlink;
using EvlaNia.Actions.Validate.Fields.Note;
using EvlaNia.Actions.Validate.Fields.Number;
using EvlaNia.Actions.Validate.Fields.Table;
using EvlaNia.Actions.Validate.Fields.Text;

#endregion

namespace EvlaNia.Actions
{
  public class Field : ISerializable, RaltaVik.IObjectTypeId
  {
    /// <summary>
    /// Returns the instance Id, not the constant TypeId below.
    /// </summary>
    public Guid ObjectTypeId { get { return Id; } }

    public Guid Id = Guid.Empty;
    public string FieldLabel = string.Empty;
    public string Value = string.Empty;
    public string Comment = string.Empty;
    public bool ShowInOpenDialog;

    #region Public Properties

    public System.Guid TypeId => new Guid("{C336FA02-D981-4E75-9306-F4511AB9C5C3}");
    public string Label => "Field";

    public override string ToString() { return FieldLabel; }
    public string Category => "Settings";
    #endregion

    /// <summary>
    /// Builds fresh instances on every call; DeserializeField uses them in version 1 records to
    /// match a stored type id.
    /// </summary>
    public static Validate.Fields.IValidateField[] FieldTypes()
    {
      return new Validate.Fields.IValidateField[]
               {
                 new ValidateCsv(),
                 new ValidateDatabase(),
                 new ValidateDate(),
                 new ValidateHyperlink(),
                 new ValidateNote(),
                 new ValidateNumber(),
                 new ValidateTable(),
                 new ValidateText()
               };
    }

    /// <summary>
    /// Returns the label of the first field with a matching Id, or defaultLabel when none matches,
    /// including for an empty array.
    /// </summary>
    public static string IdToLabel(Field[] fields, Guid id, string defaultLabel)
    {
      foreach (Field matchingField in fields.Where(field => field.Id.Equals(id)))
        return matchingField.FieldLabel;
      return defaultLabel;
    }

    /// <summary>
    /// Worked example: a braced Guid in the default format is 1 + 36 + 1 = 38 characters. If a
    /// field labelled "Invoice" has that Guid, the result is "{ Field, Invoice }". A "{"-prefixed
    /// tag of the wrong shape, or one that matches no field, yields "{ Field not found, &lt;tag
    /// without braces&gt; }". Any other string comes back unchanged.
    /// </summary>
    public static string TagToLabel(Field[] fields, string tag)
    {
      if (tag.StartsWith("{"))
      {
        if (tag.EndsWith("}") && 38 == tag.Length)
        {
          foreach (Field field in fields)
          {
            // Plain string equality, so the tag must match the lowercase hyphenated text that
            // Guid.ToString produces.
            if (tag == "{" + field.Id + "}")
              return @"{ Field, " + field.FieldLabel + @" }";
          }
        }
        return @"{ Field not found, " + tag.Trim(new char[] { '{', '}' }) + @" }";
      }
      return tag;
    }

    /// <summary>
    /// Applies the same 38-character brace check; new Guid throws if the text inside the braces is
    /// not a valid Guid.
    /// </summary>
    public static Guid TagToId(string tag)
    {
      return tag.StartsWith("{") && tag.EndsWith("}") && 38 == tag.Length ? new Guid(tag) : Guid.Empty;
    }

    /// <summary>
    /// Inverse of TagToLabel. Spaces are stripped from both sides before comparing, so
    /// "{Field,Invoice}" matches the label "Invoice". The first match wins; otherwise the input is
    /// returned unchanged.
    /// </summary>
    public static string LabelToTag(Field[] fields, string label)
    {
      foreach (Field field in fields.Where(field => label.Replace(" ", "") == (@"{ Field, " + field.FieldLabel + @" }").Replace(" ", "")))
        return "{" + field.Id + "}";
      return label;
    }

    /// <summary>
    /// With an empty fields array, All is true, so any "{"-prefixed string counts as invalid.
    /// </summary>
    public static bool InvalidLabelTag(Field[] fields, string directory)
    {
      return directory.StartsWith("{") && fields.All(field => directory.Replace(" ", "") != (@"{ Field, " + field.FieldLabel + @" }").Replace(" ", ""));
    }

    #region Public Methods

    /// <summary>
    /// The leading version number selects the field layout. Version 3 and unknown versions fall
    /// through to the exception.
    /// </summary>
    public ISerializable Deserialize(TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      switch (version)
      {
        // Version 0 records hold only id and label; the other members keep their defaults.
        case 0:
          return new Field
                   {
                     Id = reader.ReadGuid(),
                     FieldLabel = reader.ReadString()
                   };
        case 1:
          // Version 1 stores a serialized validator instead of a label, and its Name becomes the
          // label.
          return new Field {
                             Id = reader.ReadGuid(),
                             FieldLabel = ((Validate.Fields.IValidateField)DeserializeField(reader, FieldTypes())).Name
                           };
        case 2:
          return new Field
                     {
                       Id = reader.ReadGuid(),
                       FieldLabel = reader.ReadString(),
                       ShowInOpenDialog = reader.ReadBoolean()
                     };
        case 4:
          return new Field
                     {
                       Id = reader.ReadGuid(),
                       FieldLabel = reader.ReadString(),
                       ShowInOpenDialog = reader.ReadBoolean(),
                       Value = reader.ReadString(),
                       Comment = reader.ReadString()
                     };
      }
      throw new DeserializeException(GetType(), version);
    }

    /// <summary>
    /// Reads a Guid, then hands the reader to the first type whose TypeId equals it; throws when
    /// none matches.
    /// </summary>
    public static ISerializable DeserializeField(TextDeserializer reader, IEnumerable<ISerializable> types)
    {
      Guid guid = reader.ReadGuid();
      foreach (ISerializable type in types)
      {
        if (guid.Equals(type.TypeId))
          return type.Deserialize(reader);
      }
      throw new Exception(string.Format("Unable to deserialize type with Id: {0}", guid));
    }

    /// <summary>
    /// The write order must stay identical to case 4 in Deserialize; a layout change needs a new
    /// version and case.
    /// </summary>
    public void Serialize(TextSerializer writer)
    {
      const int version = 4;
      writer.Write(version);
      writer.Write(Id);
      writer.Write(FieldLabel);
      writer.Write(ShowInOpenDialog);
      writer.Write(Value);
      writer.Write(Comment);
    }

    #endregion

    #region Constructor

    public Field()
    {
    }

    #endregion
  }
}
