/*
 * Defines a numeric CSV column: its settings, how they are saved as versioned text, a modal setup
 * step, and the check of one cell value. Error is the entry point for checks. It rejects blanks on
 * required columns and passes other non-empty values to ValidError, which matches a pattern built
 * from the separator and decimal limits, then parses with ToDecimal and compares against inclusive
 * bounds. ToDecimal and ToString build their culture the same way, so parsing and the bounds shown
 * in messages use one separator. Serialize writes only the newest layout, while Deserialize reads
 * all four.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Actions.Validate.Fields.Number;
using EvlaNia.Controls;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.OcrLib;
using EvlaNia.Properties;

namespace EvlaNia.Actions.Validate.Fields.Csv.Column
{
  public class CsvColumnNumber : ICsvColumn, ISerializable
  {
    /// <summary>
    /// Defaults to the type identifier of a fresh CalculateNumberSettings; it is saved along with
    /// Calculated and CalculateSettings, but no validation step in this class reads it.
    /// </summary>
    public Guid CalculateNumber = new CalculateNumberSettings().TypeId;
    /// <summary>
    /// Byte blobs keyed by Guid, written and read as one collection by the serializer; this class
    /// never interprets the bytes.
    /// </summary>
    public IDictionary<Guid, byte[]> CalculateSettings = new Dictionary<Guid, byte[]>();
    public string DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
    public bool Calculated;
    public int MinDecimals;
    /// <summary>
    /// Taken from the current culture when the object is created; zero disables decimals in
    /// ValidError and keeps the culture's own separator in ToDecimal and ToString.
    /// </summary>
    public int MaxDecimals = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits;
    /// <summary>
    /// The bounds are inclusive: ValidError rejects only values strictly below MinimumValue or
    /// strictly above MaximumValue, so with the defaults both 1 and 10000 pass.
    /// </summary>
    public decimal MinimumValue = 1M;
    public decimal MaximumValue = 10000M;
    public FieldCursorInfo CursorInfo;

    /// <summary>
    /// Sets the defaults that Deserialize keeps for fields an older layout lacks; FieldId gets a
    /// fresh random value here, so data read from layouts 0 to 2 gets a new identity on each load.
    /// </summary>
    public CsvColumnNumber()
    {
      Enabled = true;
      Description = string.Empty;
      FieldId = Guid.NewGuid();
      ExtractTextSettings = new ExtractTextSettings();
    }

    public ISerializable Deserialize(TextDeserializer reader)
    {
      // Each layout adds one field: 1 adds View after Description, 2 adds MinDecimals before
      // MaxDecimals, and 3 adds FieldId after Name. Initializer assignments run in written order,
      // so each case must read exactly in the order Serialize wrote that layout.
      int version = reader.ReadInt32();
      switch (version)
      {
        case 0:
          // Returns a new object built from the reader; the instance this is called on stays
          // unchanged.
          return new CsvColumnNumber()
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
            CalculateNumber = reader.ReadGuid(),
            CalculateSettings = reader.ReadDictionaryGuidArrayBytes(),
            DecimalSeparator = reader.ReadString(),
            MaxDecimals = reader.ReadInt32(),
            MinimumValue = reader.ReadDecimal(),
            MaximumValue = reader.ReadDecimal(),
            CursorInfo = (FieldCursorInfo) reader.ReadInt32()
          };
        case 1:
          return new CsvColumnNumber()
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
            CalculateNumber = reader.ReadGuid(),
            CalculateSettings = reader.ReadDictionaryGuidArrayBytes(),
            DecimalSeparator = reader.ReadString(),
            MaxDecimals = reader.ReadInt32(),
            MinimumValue = reader.ReadDecimal(),
            MaximumValue = reader.ReadDecimal(),
            CursorInfo = (FieldCursorInfo) reader.ReadInt32()
          };
        case 2:
          return new CsvColumnNumber()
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
            CalculateNumber = reader.ReadGuid(),
            CalculateSettings = reader.ReadDictionaryGuidArrayBytes(),
            DecimalSeparator = reader.ReadString(),
            MinDecimals = reader.ReadInt32(),
            MaxDecimals = reader.ReadInt32(),
            MinimumValue = reader.ReadDecimal(),
            MaximumValue = reader.ReadDecimal(),
            CursorInfo = (FieldCursorInfo) reader.ReadInt32()
          };
        case 3:
          return new CsvColumnNumber()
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
            CalculateNumber = reader.ReadGuid(),
            CalculateSettings = reader.ReadDictionaryGuidArrayBytes(),
            DecimalSeparator = reader.ReadString(),
            MinDecimals = reader.ReadInt32(),
            MaxDecimals = reader.ReadInt32(),
            MinimumValue = reader.ReadDecimal(),
            MaximumValue = reader.ReadDecimal(),
            CursorInfo = (FieldCursorInfo) reader.ReadInt32()
          };
        // Any version outside 0 to 3, including a newer one, throws instead of guessing the
        // layout.
        default:
          throw new DeserializeException(this.GetType(), version);
      }
    }

    public void Serialize(TextSerializer writer)
    {
      // Always writes layout 3, in the same field order that case 3 of Deserialize reads; changing
      // that order or adding a field without a new version would misread saved data. Uppercase is
      // not written, so it comes back false after a round trip.
      writer.Write(3);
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
      writer.Write(CalculateNumber);
      writer.Write((ICollection<KeyValuePair<Guid, byte[]>>) CalculateSettings);
      writer.Write(DecimalSeparator);
      writer.Write(MinDecimals);
      writer.Write(MaxDecimals);
      writer.Write(MinimumValue);
      writer.Write(MaximumValue);
      writer.Write((int) CursorInfo);
    }

    public override string ToString() => Name;

    public string Category => "Validation Csv";

    public string Name { get; set; }

    public Guid FieldId { get; set; }

    public bool Enabled { get; set; }

    public string Description { get; set; }

    public bool AllowExtractText { get; set; }

    public int DefaultTool { get; set; }

    public ExtractTextSettings ExtractTextSettings { get; set; }

    public bool AlwaysCheck { get; set; }

    public bool Required { get; set; }

    /// <summary>
    /// Starts true, while CheckIfNotBlank starts false.
    /// </summary>
    public bool CheckIfBlank { get; set; } = true;

    public bool CheckIfNotBlank { get; set; }

    public bool CheckIfNoMatch => false;

    /// <summary>
    /// Layout 0 data carries no View, so columns loaded from it keep this default.
    /// </summary>
    public FieldView View { get; set; } = FieldView.InputManualNavigation;

    public bool Uppercase { get; set; }

    /// <summary>
    /// A fixed value, rebuilt on each read and never written by Serialize.
    /// </summary>
    public Guid TypeId => new Guid("{C3AE8CED-E598-4CA4-81F7-0553D70C611D}");

    public bool AlignRight { get; } = true;

    public string Label => "Number";

    public string Settings()
    {
      // The list is never filled, so this always returns an empty string.
      List<string> stringList = new List<string>();
      return string.Join(", ", stringList);
    }

    public bool Setup(
      AppSettings appSettings,
      Control parent,
      ServerInfo serverInfo,
      string columnNumber,
      Field[] fields,
      Field[] columns)
    {
      // The dialog works on this instance and is disposed once closed; the result is true only
      // when the dialog closes with OK.
      using (CsvColumnNumberSetupDialog columnNumberSetupDialog = new CsvColumnNumberSetupDialog(appSettings, this, serverInfo, columnNumber, fields, columns))
        return DialogResult.OK == columnNumberSetupDialog.ShowDialog(parent);
    }

    /// <summary>
    /// With View set to ReadOnly, only a blank value on a Required column yields an error; format
    /// and range are never checked.
    /// </summary>
    public string Error(
      IDictionary<Guid, object> share,
      ServerInfo serverInfo,
      IDictionary<Guid, FieldValue> fieldValues,
      IDictionary<Guid, FieldValue> columnValues,
      string value)
    {
      // Null passes only when Required is false. It is then treated like an empty string, so a
      // null value with an editable view yields no error. An empty string always yields
      // string.Empty.
      return string.IsNullOrEmpty(value) && Required ? Resources.Error_FieldMayNotBeBlank : (FieldView.ReadOnly != View && !string.IsNullOrEmpty(value) ? ValidError(value) : string.Empty);
    }

    private string ValidError(string value)
    {
      try
      {
        // Example with separator "," and MaxDecimals 2. With MinDecimals 0 the pattern is
        // ^[+-]?[0-9]+([,][0-9]{0,2})?$, so 12 and 12,5 pass but 12,505 fails. MinDecimals 1 makes
        // the fraction required, as [,][0-9]{1,2}. MaxDecimals 0 leaves ^[+-]?[0-9]+$. The message
        // receives MaxDecimals as {0} and MinDecimals as {1}.
        if (!Regex.IsMatch(value, string.Format("^[+-]?[0-9]+{0}$", MaxDecimals == 0 ? string.Empty : (MinDecimals == 0 ? string.Format("([{0}][0-9]{{{1},{2}}})?", DecimalSeparator, MinDecimals, MaxDecimals) : string.Format("[{0}][0-9]{{{1},{2}}}", DecimalSeparator, MinDecimals, MaxDecimals)))))
          return string.Format(MaxDecimals == 0 ? Resources.Error_MustBeNumeric : (MinDecimals == 0 ? Resources.Error_MustBeNumericWithDecimals : Resources.Error_MustBeNumericWithMinMaxDecimals), MaxDecimals, MinDecimals);
        // Reached only after the pattern matched, so the text holds an optional sign, digits and
        // at most one separator.
        decimal number = ToDecimal(value, DecimalSeparator, MaxDecimals);
        if (number < MinimumValue)
          return string.Format(Resources.Error_MayNotBeLowerThan, ToString(MinimumValue, DecimalSeparator, MaxDecimals));
        if (number > MaximumValue)
          return string.Format(Resources.Error_MayNotBeGreaterThan, ToString(MaximumValue, DecimalSeparator, MaxDecimals));
      }
      catch
      {
        // Any exception from building the pattern, the culture or the conversion is reported as a
        // non-numeric value. One example is an overflow from a digit string beyond the decimal
        // range.
        return Resources.Error_MustBeNumeric;
      }
      return string.Empty;
    }

    public static decimal ToDecimal(string value, string decimalSeparator, int decimals)
    {
      // A culture created by name is a writable copy, so its separators can change without
      // affecting the current culture.
      CultureInfo provider = new CultureInfo(CultureInfo.CurrentCulture.Name);
      // With zero decimals the culture's own separator stays; ValidError has already allowed no
      // fraction in that case.
      if (decimals != 0)
        provider.NumberFormat.NumberDecimalSeparator = decimalSeparator;
      provider.NumberFormat.NumberGroupSeparator = string.Empty;
      return Convert.ToDecimal(value, provider);
    }

    public static string ToString(decimal value, string decimalSeparator, int decimals)
    {
      // Builds the culture the same way as ToDecimal, so a bound printed in a message uses the
      // separator the value was parsed with.
      CultureInfo provider = new CultureInfo(CultureInfo.CurrentCulture.Name);
      if (decimals != 0)
        provider.NumberFormat.NumberDecimalSeparator = decimalSeparator;
      provider.NumberFormat.NumberGroupSeparator = string.Empty;
      return Convert.ToString(value, provider);
    }

    /// <summary>
    /// Leaves the share, field values and mapped values as they are; nothing is prepared for number
    /// columns.
    /// </summary>
    public void Preprocess(
      IDictionary<Guid, object> share,
      ServerInfo serverInfo,
      IDictionary<Guid, FieldValue> fieldValues,
      ICsvColumn[] columns,
      CsvValue[] columnValues,
      IDictionary<Guid, FieldValue> mappedValues)
    {
    }
  }
}
