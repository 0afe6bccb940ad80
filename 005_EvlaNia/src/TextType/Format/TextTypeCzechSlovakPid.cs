/*
 * Text type with no settings that accepts a 10-digit number. Its third and fourth digits must fall
 * in one of two ranges. The whole number must be divisible by 11, tested through alternating digit
 * sums. IsValid and ValidLength both rely on Valid. ValidLength also finds the number at the start
 * of longer text that goes on after a word separator. Serialization writes only version 0.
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
  public class TextTypeCzechSlovakPid : ITextType
  {
    #region IObjectTypeId Members
    public Guid ObjectTypeId => TypeId;
    public Guid TypeId => new Guid("{E04C447E-5571-4DF5-971A-3D4189D948B2}");
    public string Label => "Czech & Slovak PID";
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
      int version = reader.ReadInt32();
      if (version == 0)
      {
        return new TextTypeCzechSlovakPid();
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
      if (!IsDigits(value, 10))
      {
        return false;
      }

      // Digits 2–3 are read as one number that must fall within 1–12 or 51–62. For example, 55 is
      // accepted, while 13 and 40 are rejected.
      var month = Convert.ToInt32(value.Substring(2, 2));
      if (!month.IsWithin(1, 12) && !month.IsWithin(51, 62))
      {
        return false;
      }

      var sum_1 = 0;
      var sum_2 = 0;
      // i walks the even positions and j the odd ones, so each pass adds one digit to each sum.
      for (int i = 0, j = 1; i < 10; i += 2, j += 2)
      {
        sum_1 += value[i] - '0';
        sum_2 += value[j] - '0';
      }

      // Since 10 ≡ −1 mod 11, this difference is divisible by 11 exactly when the number is. A
      // negative difference gives a remainder of 0 or a negative remainder, so the test still
      // holds. Example: 2001010000 gives sums of 2 and 2, so it is valid.
      return ((sum_1 - sum_2) % 11) == 0;
    }

    private static bool IsDigits(string value, int length)
    {
      return (length == value.Length) && Regex.IsMatch(value, "^[0-9]+$");
    }

    public int ValidLength(string value)
    {
      return ValidLengths().FirstOrDefault(validLength => ValidLength(value, validLength));
    }

    private IEnumerable<int> ValidLengths()
    {
      return new[] { 10 };
    }

    /// <summary>
    /// Accepts the prefix only at the end of the text or before a word separator.
    /// </summary>
    private bool ValidLength(string value, int length)
    {
      return ((value.Length == length) || ((value.Length > length) && Utilities.IsWordSeparator(value[length])))
                && Valid(value.Substring(0, length));
    }

    public void ValidateButtonClick(int buttonIndex)
    {
    }

    #endregion
  }
}
