/*
 * Text type with no settings that accepts a nine-digit number whose weighted digit sum is a
 * nonzero multiple of 11. Eight digits are also accepted and read with a leading zero. IsValid and
 * ValidLength both end in Valid. ValidLength also finds such a number at the start of longer text
 * when a word separator follows it. Serialization stores only a version number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using EvlaNia.Actions;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using EvlaNia.MetaServer;
using MiroNor;
using EvlaNia.Document;
using EvlaNia.Properties;

namespace EvlaNia.TextType.Format
{
  public class TextTypeBsn : ITextType
  {
    #region IObjectTypeId Members
    public Guid ObjectTypeId => TypeId;
    public Guid TypeId => new Guid("{BF4D3C8C-53C6-4194-8DAC-EB44CCC6F049}");
    public string Label => "Burgerservicenummer (BSN)";
    public override string ToString() => Label;
    #endregion

    #region ISettings Members

    public string Category => "Text Type";
    public bool HasSetup => false;
    public bool HasRefresh => false;
    public Bitmap[] ValidateButtons => null;

    #endregion

    #region ISerializable Members

    public ISerializable Deserialize(TextDeserializer reader)
    {
      // Only version 0 exists. Any other value throws rather than guessing a layout.
      int version = reader.ReadInt32();
      if (version == 0)
      {
        return new TextTypeBsn();
      }
      else
      {
        throw new DeserializeException(GetType(), version);
      }
    }

    public void Serialize(TextSerializer writer)
    {
      writer.Write(0);                      // Version
    }

    #endregion

    #region ISettingsManager Members

    public bool Setup(AppSettings appSettings, ServerInfo serverInfo, Field[] fields, bool validate)
    {
      return false;
    }

    #endregion

    #region ITextType Members

    public string IsValid(IDictionary<Guid, FieldValue> fieldValues, string value)
    {
      if (!Valid(value))
      {
        return Resources.Error_InvalidValue;
      }
      return string.Empty;
    }

    private static bool Valid(string value)
    {
      // An eight-digit value is checked as if it had a leading zero, which adds nothing to the
      // sum.
      if (IsDigits(value, 8))
      {
        value = $"0{value}";
      }

      if (!IsDigits(value, 9))
      {
        return false;
      }

      // The last digit counts negatively. Example: 111222333 gives 9+8+7+12+10+8+9+6−3 = 66, and
      // 66 % 11 is 0, so it is valid.
      int[] weight = { 9, 8, 7, 6, 5, 4, 3, 2, -1 };
      int sum = value
                .Select((char val, int index) => weight[index] * (val - '0'))
                .Sum();

      // Without this test, 000000000 would pass because 0 % 11 is 0.
      if (sum == 0)
      {
        return false;
      }
      return ((sum % 11) == 0);
    }

    private static bool IsDigits(string value, int length)
    {
      return (length == value.Length) && Regex.IsMatch(value, "^[0-9]+$");
    }

    public int ValidLength(string value)
    {
      // Returns 0 when no length fits. Length 8 is tried before 9.
      return ValidLengths().FirstOrDefault(validLength => ValidLength(value, validLength));
    }

    private IEnumerable<int> ValidLengths()
    {
      return new[] { 8, 9 };
    }

    private bool ValidLength(string value, int length)
    {
      // The candidate must either be the whole text or be followed by a word separator. Only the
      // prefix of that length is checked.
      return ((value.Length == length) || ((value.Length > length) && Utilities.IsWordSeparator(value[length])))
                && Valid(value.Substring(0, length));
    }

    public void ValidateButtonClick(int buttonIndex)
    {
    }

    #endregion
  }
}
