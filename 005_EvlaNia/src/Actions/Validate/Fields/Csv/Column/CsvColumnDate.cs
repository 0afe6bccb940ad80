/*
 * A CSV column definition that keeps date validation settings, saves and loads them in a versioned
 * text format, lets the user edit them in a setup dialog, and checks a cell's text against them.
 * Error rejects a blank value when Required and passes non-empty text from a non-read-only view on
 * to ValidError. ValidError parses the text with the Format list, builds a lower and an upper
 * bound from an anchor date shifted by a day offset, and compares the parsed date with both.
 * Serialize writes version 2, and Deserialize reads versions 0 to 2, which differ only in View and
 * FieldId.
 */
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions.Validate.Fields.Date;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Formats;
using EvlaNia.MetaServer;
using EvlaNia.OcrLib;
using EvlaNia.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvlaNia.Actions.Validate.Fields.Csv.Column
{
  public class CsvColumnDate : ICsvColumn, ISerializable
  {
    public bool CheckIfBlank { get; set; } = true;

    public string Name { get; set; }

    public System.Guid FieldId { get; set; }

    public bool Enabled { get; set; }

    public string Description { get; set; }

    public bool AllowExtractText { get; set; }

    public int DefaultTool { get; set; }

    public ExtractTextSettings ExtractTextSettings { get; set; }

    public bool AlwaysCheck { get; set; }

    public bool Required { get; set; }

    public bool CheckIfNotBlank { get; set; }

    public bool CheckIfNoMatch
    {
      get
      {
        return false;
      }
    }

    public FieldView View { get; set; } = FieldView.InputManualNavigation;

    public bool Calculated;
    public CalculateDateSettings CalculateDate = new CalculateDateSettings();
    /// <summary>
    /// Format strings used both to parse cell text in ValidError and to render bound dates in its
    /// error messages; the default is an empty array.
    /// </summary>
    public string[] Format = new string[0];
    /// <summary>
    /// Checked twice in ValidError: once against the raw text length and once against the number of
    /// characters the date parser consumed.
    /// </summary>
    public int MinimumLength;
    /// <summary>
    /// Anchor for the lower bound: a string starting with "{" is parsed as a Guid naming another
    /// field whose text is parsed as a date; "0" is today at midnight, "1" is 0001-01-01 and "2" is
    /// January 1 of the current year; any other value ends in the invalid-date message.
    /// </summary>
    public string MinimumValue = "1";
    /// <summary>
    /// True adds MinimumDays to the anchor and false subtracts them.
    /// </summary>
    public bool MinimumPlus = true;
    public int MinimumDays;
    /// <summary>
    /// Same encoding as MinimumValue, except that "1" means 9999-01-01 and "2" means December 31 of
    /// the current year.
    /// </summary>
    public string MaximumValue = "1";
    public bool MaximumPlus = true;
    public int MaximumDays;
    public FieldCursorInfo CursorInfo;

    public bool AlignRight
    {
      get
      {
        return false;
      }
    }

    public bool Uppercase { get; set; }

    public System.Guid TypeId
    {
      get
      {
        // A constant identifier that is the same on every instance of this column type.
        return new System.Guid("{E7481203-F0B1-48FA-9926-842C9703C0E7}");
      }
    }

    public string Label
    {
      get
      {
        return nameof (Date);
      }
    }

    public override string ToString()
    {
      return Name;
    }

    /// <summary>
    /// Each new instance gets a fresh FieldId, which Deserialize keeps for versions 0 and 1 because
    /// those formats carry none.
    /// </summary>
    public CsvColumnDate()
    {
      Enabled = true;
      Description = string.Empty;
      FieldId = System.Guid.NewGuid();
      ExtractTextSettings = new ExtractTextSettings();
    }

    public string Category
    {
      get
      {
        return "Validation Csv";
      }
    }

    public string Settings()
    {
      // The list is empty, so this always returns an empty string.
      return string.Join(", ", new List<string>());
    }

    /// <summary>
    /// Builds and returns a new instance and leaves this one unchanged; the reads in each case must
    /// follow the exact order that the matching version was written in.
    /// </summary>
    public ISerializable Deserialize(TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      switch (version)
      {
        // Version 0 has neither View nor FieldId, so View keeps its InputManualNavigation default
        // and FieldId keeps the Guid from the constructor.
        case 0:
          return new CsvColumnDate()
          {
            Name = reader.ReadString(),
            Enabled = reader.ReadBoolean(),
            Description = reader.ReadString(),
            ExtractTextSettings = reader.Read<ExtractTextSettings>(),
            AllowExtractText = reader.ReadBoolean(),
            DefaultTool = reader.ReadInt32(),
            AlwaysCheck = reader.ReadBoolean(),
            Required = reader.ReadBoolean(),
            CheckIfBlank = reader.ReadBoolean(),
            CheckIfNotBlank = reader.ReadBoolean(),
            Calculated = reader.ReadBoolean(),
            CalculateDate = reader.Read<CalculateDateSettings>(),
            Format = reader.ReadArrayStrings(),
            MinimumLength = reader.ReadInt32(),
            MinimumValue = reader.ReadString(),
            MinimumPlus = reader.ReadBoolean(),
            MinimumDays = reader.ReadInt32(),
            MaximumValue = reader.ReadString(),
            MaximumPlus = reader.ReadBoolean(),
            MaximumDays = reader.ReadInt32(),
            CursorInfo = (FieldCursorInfo) reader.ReadInt32()
          };
        // Version 1 adds View right after Description.
        case 1:
          return new CsvColumnDate()
          {
            Name = reader.ReadString(),
            Enabled = reader.ReadBoolean(),
            Description = reader.ReadString(),
            View = (FieldView) reader.ReadInt32(),
            ExtractTextSettings = reader.Read<ExtractTextSettings>(),
            AllowExtractText = reader.ReadBoolean(),
            DefaultTool = reader.ReadInt32(),
            AlwaysCheck = reader.ReadBoolean(),
            Required = reader.ReadBoolean(),
            CheckIfBlank = reader.ReadBoolean(),
            CheckIfNotBlank = reader.ReadBoolean(),
            Calculated = reader.ReadBoolean(),
            CalculateDate = reader.Read<CalculateDateSettings>(),
            Format = reader.ReadArrayStrings(),
            MinimumLength = reader.ReadInt32(),
            MinimumValue = reader.ReadString(),
            MinimumPlus = reader.ReadBoolean(),
            MinimumDays = reader.ReadInt32(),
            MaximumValue = reader.ReadString(),
            MaximumPlus = reader.ReadBoolean(),
            MaximumDays = reader.ReadInt32(),
            CursorInfo = (FieldCursorInfo) reader.ReadInt32()
          };
        // Version 2 adds FieldId right after Name, which is the layout that Serialize writes.
        case 2:
          return new CsvColumnDate()
          {
            Name = reader.ReadString(),
            FieldId = reader.ReadGuid(),
            Enabled = reader.ReadBoolean(),
            Description = reader.ReadString(),
            View = (FieldView) reader.ReadInt32(),
            ExtractTextSettings = reader.Read<ExtractTextSettings>(),
            AllowExtractText = reader.ReadBoolean(),
            DefaultTool = reader.ReadInt32(),
            AlwaysCheck = reader.ReadBoolean(),
            Required = reader.ReadBoolean(),
            CheckIfBlank = reader.ReadBoolean(),
            CheckIfNotBlank = reader.ReadBoolean(),
            Calculated = reader.ReadBoolean(),
            CalculateDate = reader.Read<CalculateDateSettings>(),
            Format = reader.ReadArrayStrings(),
            MinimumLength = reader.ReadInt32(),
            MinimumValue = reader.ReadString(),
            MinimumPlus = reader.ReadBoolean(),
            MinimumDays = reader.ReadInt32(),
            MaximumValue = reader.ReadString(),
            MaximumPlus = reader.ReadBoolean(),
            MaximumDays = reader.ReadInt32(),
            CursorInfo = (FieldCursorInfo) reader.ReadInt32()
          };
        default:
          throw new DeserializeException(GetType(), version);
      }
    }

    public void Serialize(TextSerializer writer)
    {
      // The version tag comes first; any change to the field order below needs a new version
      // number and a matching case in Deserialize.
      writer.Write(2);
      writer.Write(Name);
      writer.Write(FieldId);
      writer.Write(Enabled);
      writer.Write(Description);
      writer.Write((int) View);
      writer.Write((ISerializable) ExtractTextSettings);
      writer.Write(AllowExtractText);
      writer.Write(DefaultTool);
      writer.Write(AlwaysCheck);
      writer.Write(Required);
      writer.Write(CheckIfBlank);
      writer.Write(CheckIfNotBlank);
      writer.Write(Calculated);
      writer.Write((ISerializable) CalculateDate);
      writer.Write(Format);
      writer.Write(MinimumLength);
      writer.Write(MinimumValue);
      writer.Write(MinimumPlus);
      writer.Write(MinimumDays);
      writer.Write(MaximumValue);
      writer.Write(MaximumPlus);
      writer.Write(MaximumDays);
      writer.Write((int) CursorInfo);
    }

    public bool Setup(AppSettings appSettings, Control parent, ServerInfo serverInfo, string columnNumber, Field[] fields, Field[] columns)
    {
      // The dialog is given this instance, and the method returns true only when the dialog closes
      // with OK.
      using (CsvColumnDateSetupDialog dialog = new CsvColumnDateSetupDialog(appSettings, this, serverInfo, columnNumber, fields, columns))
        return DialogResult.OK == dialog.ShowDialog(parent);
    }

    public string Error(IDictionary<System.Guid, object> share, ServerInfo serverInfo, IDictionary<System.Guid, FieldValue> fieldValues, IDictionary<System.Guid, FieldValue> columnValues, string value)
    {
      // A blank value fails only when Required; a blank value that is not required passes, because
      // the next check needs a non-empty value.
      if (value.Length == 0 && Required)
        return Resources.Error_FieldMayNotBeBlank;
      // A ReadOnly view skips the format and range checks entirely.
      if (View != FieldView.ReadOnly && 0 < value.Length)
        return ValidError(fieldValues, value);
      return string.Empty;
    }

    private string ValidError(IDictionary<System.Guid, FieldValue> fieldValues, string value)
    {
      if (value.Length < MinimumLength)
        return string.Format(Resources.Error_ValueTooShort, MinimumLength);
      try
      {
        int charactersUsed;
        // charactersUsed is how much of value the parser consumed; for a 12-character value of
        // which it consumes 10, the last 2 characters are reported as invalid endings.
        DateTime date = new EvaluateExtractDate(null, EvaluateText.SyntaxType.Text).Evaluate(Format, value, out charactersUsed);
        if (charactersUsed < MinimumLength)
          return string.Format(Resources.Error_ValueTooShort, MinimumLength);
        if (charactersUsed < value.Length)
          return string.Format(Resources.Error_InvalidEndingCharacters, value.Substring(charactersUsed));
        DateTime minimumDate;
        if (MinimumValue.StartsWith("{"))
        {
          // A missing field, a malformed Guid or unparsable text in the referenced field throws,
          // and the catch below turns that into the invalid-date message.
          System.Guid guid = new System.Guid(MinimumValue);
          minimumDate = new EvaluateExtractDate(null, EvaluateText.SyntaxType.Text).Evaluate(Format, fieldValues.GetValue(guid).Value.Text(true), out charactersUsed);
        }
        else
        {
          switch (MinimumValue)
          {
            case "0":
              minimumDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
              break;
            case "1":
              minimumDate = new DateTime(1, 1, 1);
              break;
            case "2":
              minimumDate = new DateTime(DateTime.Now.Year, 1, 1);
              break;
            default:
              // Thrown only so that the catch reports an unknown anchor code as an invalid date.
              throw new Exception();
          }
        }
        // For example, with MinimumValue "0", MinimumPlus false and MinimumDays 30, the lower
        // bound is 30 days before today. Subtracting days from 0001-01-01 goes below the DateTime
        // range and throws, which ends in the invalid-date message.
        if (MinimumPlus)
          minimumDate += TimeSpan.FromDays(MinimumDays);
        else
          minimumDate -= TimeSpan.FromDays(MinimumDays);
        DateTime maximumDate;
        if (MaximumValue.StartsWith("{"))
        {
          System.Guid guid = new System.Guid(MaximumValue);
          maximumDate = new EvaluateExtractDate(null, EvaluateText.SyntaxType.Text).Evaluate(Format, fieldValues.GetValue(guid).Value.Text(true), out charactersUsed);
        }
        else
        {
          switch (MaximumValue)
          {
            case "0":
              maximumDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
              break;
            case "1":
              maximumDate = new DateTime(9999, 1, 1);
              break;
            case "2":
              // Upper bound for code "2": December 31 of the current year at midnight.
              maximumDate = new DateTime(DateTime.Now.Year, 12, 31);
              break;
            default:
              throw new Exception();
          }
        }
        if (MaximumPlus)
          maximumDate += TimeSpan.FromDays(MaximumDays);
        else
          maximumDate -= TimeSpan.FromDays(MaximumDays);
        // Both bounds are inclusive: a date equal to minimumDate or maximumDate passes. The
        // messages show the bound formatted with the same Format list.
        if (date < minimumDate)
          return string.Format(Resources.Error_MayNotBeLowerThan, new EvaluateFormatDateAndTime(null, EvaluateText.SyntaxType.Text).Evaluate(Format, minimumDate).Text(" ", "", " ", true));
        if (date > maximumDate)
          return string.Format(Resources.Error_MayNotBeGreaterThan, new EvaluateFormatDateAndTime(null, EvaluateText.SyntaxType.Text).Evaluate(Format, maximumDate).Text(" ", "", " ", true));
      }
      catch
      {
        // Any exception raised while parsing or computing the bounds ends here, and the message
        // lists the expected date formats.
        return string.Format(Resources.Error_InvalidDate, new EvaluateExtractDate(null, EvaluateText.SyntaxType.Text).UiText(Format));
      }
      // An empty string tells the caller the value is valid.
      return string.Empty;
    }

    /// <summary>
    /// This column needs no preprocessing, so the body is empty.
    /// </summary>
    public void Preprocess(IDictionary<System.Guid, object> share, ServerInfo serverInfo, IDictionary<System.Guid, FieldValue> fieldValues, ICsvColumn[] columns, CsvValue[] columnValues, IDictionary<System.Guid, FieldValue> mappedValues)
    {
    }
  }
}
