/*
 * Two serializable holders of Field arrays. DeprecatedFieldNames reads older layouts (versions 0
 * to 2) that stored validator objects, turns them into Field entries through its DeprecatedFields
 * setter, and writes version 3 with only Fields. Fields holds AllFields and writes version 0. Its
 * Merge folds another Fields into this one: it marks new and renamed entries in Comment and adds
 * numeric suffixes to duplicate labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using MiroNor;

namespace EvlaNia.Actions
{
  public class DeprecatedFieldNames : ISerializable
  {
    #region Public Properties

    // deprecated
    public int DeprecatedEmailType;

    // deprecated
    private Validate.Fields.IValidateField[] m_DeprecatedFields;

    // deprecated
    public Validate.Fields.IValidateField[] DeprecatedFields
    {
      get => m_DeprecatedFields;
      // Fields gets one entry per validator, enabled or not, taking each one's first FieldIds
      // entry and its Name. The backing field then keeps only the enabled validators, so the
      // getter may return fewer items than Fields holds.
      set
      {
        Fields = new Field[value.Length];
        for (int fieldIndex = 0; fieldIndex < value.Length; fieldIndex++)
        {
          Fields[fieldIndex] = new Field
                                 {
                                   Id = value[fieldIndex].FieldIds[0],
                                   FieldLabel = value[fieldIndex].Name
                                 };
        }

        m_DeprecatedFields = value.Where(@field => @field.Enabled).ToArray();
      }
    }

    public System.Guid TypeId
      => new Guid("{41A331D0-0F0C-4423-B62B-E2E123D212A3}");

    public string Label
      => "Field Names";

    public string Category
      => "Settings";

    /// <summary>
    /// Joins all labels with ", ".
    /// </summary>
    public string Settings()
    {
      return string.Join(", ", Fields.Select(field => field.FieldLabel).ToArray());
    }

    #endregion

    #region Public Fields

    public Field[] Fields;

    public int DeprecatedImageFileTypes = 15;
    public string[] DeprecatedRejectReasons = WorkflowDefinition.DeprecatedDefaultRejectReasons;

    #endregion

    #region Constructor

    public DeprecatedFieldNames()
    {
      Fields = Array.Empty<Field>();
    }

    public DeprecatedFieldNames(Field[] fields, string[] rejectReasons = null)
    {
      Fields = fields;
      DeprecatedRejectReasons = rejectReasons ?? WorkflowDefinition.DeprecatedDefaultRejectReasons;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Versions 0 to 2 assign DeprecatedFields, and its setter is what fills Fields.
    /// </summary>
    public ISerializable Deserialize(TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      switch (version)
      {
        case 0:
          return new DeprecatedFieldNames
                   {
                     DeprecatedFields = DeserializeDeprecatedFields(reader),
                     DeprecatedRejectReasons = reader.ReadArrayStrings()
                   };
        case 1:
          // Version 1 has a leading boolean that is read and dropped so the following reads stay
          // aligned.
          reader.ReadBoolean();
          return new DeprecatedFieldNames
                   {
                     DeprecatedEmailType = reader.ReadInt32(),
                     DeprecatedImageFileTypes = reader.ReadInt32(),
                     DeprecatedFields = DeserializeDeprecatedFields(reader),
                     DeprecatedRejectReasons = reader.ReadArrayStrings()
                   };
        case 2:
          return new DeprecatedFieldNames
                   {
                     DeprecatedEmailType = reader.ReadInt32(),
                     DeprecatedImageFileTypes = reader.ReadInt32(),
                     DeprecatedFields = DeserializeDeprecatedFields(reader),
                     DeprecatedRejectReasons = reader.ReadArrayStrings()
                   };
        // Version 3 carries only Fields; the deprecated members keep their defaults.
        case 3:
          return new DeprecatedFieldNames
                   {
                     Fields = reader.ReadArray<Field>()
                   };
      }
      throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
    }

    /// <summary>
    /// Reads a count, then that many DeprecatedField records, and keeps each record's Field.
    /// </summary>
    public static Validate.Fields.IValidateField[] DeserializeDeprecatedFields(TextDeserializer reader)
    {
      Validate.Fields.IValidateField[] fields = new Validate.Fields.IValidateField[reader.ReadInt32()];
      for (int fieldIndex = 0; fieldIndex < fields.Length; fieldIndex++)
      {
        Validate.Fields.DeprecatedField deprecatedField = Validate.Fields.DeprecatedField.Deserialize(reader);
        fields[fieldIndex] = deprecatedField.Field;
      }
      return fields;
    }

    /// <summary>
    /// Writes version 3, which holds only Fields, so the deprecated members are not written.
    /// </summary>
    public void Serialize(TextSerializer writer)
    {
      writer.Write( 3);
      writer.Write(Fields);
    }

    #endregion
  }

  public class Fields : ISerializable
  {
    #region Public Properties

    public System.Guid TypeId
      => new Guid("{4DD5430D-6429-405E-9E72-4C5FA4B3984C}");

    public string Label
      => "Field Names";

    public string Category
      => "Settings";

    public string Settings()
    {
      return string.Join(", ", AllFields.Select(field => field.FieldLabel).ToArray());
    }

    #endregion

    #region Public Fields

    public Field[] AllFields;

    #endregion

    #region Public Methods

    public Fields()
    {
      AllFields = Array.Empty<Field>();
    }

    public Fields(Field[] fields)
    {
      AllFields = fields;
    }

    public ISerializable Deserialize(TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      switch (version)
      {
        case 0:
          return new Fields
                   {
                     AllFields = reader.ReadArray<Field>()
                   };
      }
      throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
    }

    public void Serialize(TextSerializer writer)
    {
      writer.Write(0);
      writer.Write(AllFields);
    }

    /// <summary>
    /// Merge has three steps. First, incoming fields are matched by Id: an unmatched one is
    /// appended with comment "New, ", and a matched one whose label differs ignoring case is
    /// renamed in place with comment "Renamed (old), ". Second, each field whose label repeats an
    /// earlier one ignoring case gets the smallest free suffix " (n)", starting at n = 2. Third,
    /// commas and spaces are trimmed from comments. Returns true if the count or any label changed.
    /// </summary>
    public bool Merge(Fields newSettings)
    {
      List<Field> fields = AllFields.ToList();
      // The labels are captured before renaming because renames change the same Field objects that
      // AllFields holds. Without this snapshot, the final comparison would miss renames.
      string[] previousLabels = AllFields.Select(field => field.FieldLabel).ToArray();
      foreach (Field field in newSettings.AllFields)
      {
        Field previousField = fields.FirstOrDefault(fld => fld.Id == field.Id);
        if (previousField == null)
        {
          // The incoming object itself is added, not a copy.
          field.Comment = "New, ";
          fields.Add(field);
        }
        else if (string.Compare(previousField.FieldLabel, field.FieldLabel, StringComparison.CurrentCultureIgnoreCase) != 0)
        {
          previousField.Comment = "Renamed (" + previousField.FieldLabel + "), ";
          previousField.FieldLabel = field.FieldLabel;
        }
      }

      for (int fieldIndex = 1; fieldIndex < fields.Count; fieldIndex++)
      {
        Field[] priorFields = fields.Take(fieldIndex).ToArray();
        // Worked example: labels "Date", "Date", "Date". The second sees an earlier "Date" and
        // becomes "Date (2)". The third finds "Date" taken and " (2)" taken, so it becomes "Date
        // (3)".
        Field previousField = priorFields.FirstOrDefault(field => string.Compare(fields[fieldIndex].FieldLabel, field.FieldLabel, StringComparison.CurrentCultureIgnoreCase) == 0);
        if (previousField != null)
        {
          int extension = 2;
          string nextName;
          for (;;)
          {
            // nextName is set inside the loop before the check, so when the loop breaks it holds
            // the free suffix.
            nextName = string.Format(" ({0})", extension);
            if (priorFields.All(field => string.Compare(fields[fieldIndex].FieldLabel + string.Format(" ({0})", extension), field.FieldLabel, StringComparison.CurrentCultureIgnoreCase) != 0))
              break;
            ++extension;
          } 
          fields[fieldIndex].Comment += "Duplicate of " + fields[fieldIndex].FieldLabel;
          fields[fieldIndex].FieldLabel += nextName;

        }
      }

      foreach (Field field in fields)
        field.Comment = field.Comment.Trim(' ', ',');

      // The label comparison is ordinal here, so a change only in case also returns true.
      if (previousLabels.Length != fields.Count || previousLabels.Where((label, index) => label != fields[index].FieldLabel).Any())
      {
        AllFields = fields.ToArray();
        return true;
      }

      return false;
    }

    #endregion
  }
}
