/*
 * Text type with no settings that accepts an 11-digit number with two check digits. Each check
 * digit is a weighted sum taken modulo 11 and then modulo 10. Values made of one repeated digit
 * are rejected first. IsValid and ValidLength both use Valid. ValidLength also accepts the number
 * at the start of longer text that continues after a word separator. Only a version number is
 * serialized.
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
  public class TextTypeCpf : ITextType
  {
    #region IObjectTypeId Members
    public Guid ObjectTypeId => TypeId;
    public Guid TypeId => new Guid("{973DC08A-D5F7-4CEA-96AE-A4951D56AF77}");
    public string Label => "Cadastro de pessoas físicas (CPF)";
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
        return new TextTypeCpf();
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
      if (!IsDigits(value, 11))
      {
        return false;
      }

      // Reject identical-digit values like "11111111111".
      string[] invalid = { "00000000000", "11111111111", "22222222222", "33333333333", "44444444444", "55555555555", "66666666666", "77777777777", "88888888888", "99999999999" };
      if (invalid.Any(invalidValue => value == invalidValue))
      {
        return false;
      }

      // Turns the characters into digit values so the sums below can use them directly.
      int[] digito = new int[value.Length];
      for (int i = 0; i < digito.Length; i++)
      {
        digito[i] = value[i] - '0';
      }

      // Computes the first check digit with weights 1..9 on digits 0–8 and stores it in slot 0.
      // Example: 11144477735 gives 234, 234 % 11 = 3, and 3 % 10 = 3, which equals digit 9.
      digito[0] = ((digito[0] + (digito[1] * 2) + (digito[2] * 3) + (digito[3] * 4) + (digito[4] * 5) + (digito[5] * 6) + (digito[6] * 7) + (digito[7] * 8) + (digito[8] * 9)) % 11) % 10;

      // The second sum needs weights 0..9 on digits 0–9. Digit 0 has weight 0, so its slot can
      // hold the first check digit. That stored value equals digit 9 once the first comparison has
      // passed, and && ensures this. In the example it gives 225, and 225 % 11 = 5, matching digit
      // 10.
      return (digito[9] == digito[0])
            && (digito[10] == ((digito[0] * 9 + digito[1] + digito[2] * 2 + digito[3] * 3 + digito[4] * 4 + digito[5] * 5 + digito[6] * 6 + digito[7] * 7 + digito[8] * 8) % 11) % 10);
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
      return new[] { 11 };
    }

    /// <summary>
    /// The prefix of that length must be the whole text or be followed by a word separator, and it
    /// must pass Valid.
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
