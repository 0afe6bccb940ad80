/*
 * Text type with no settings that accepts a 14-digit number whose last two digits are check digits
 * computed modulo 11 from the digits before them. IsValid and ValidLength both go through Valid.
 * ValidLength also accepts the number at the start of longer text when a word separator follows
 * it. Serialization writes only version 0.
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
  public class TextTypeCnpj : ITextType
  {
    #region IObjectTypeId Members
    public Guid ObjectTypeId => TypeId;
    public Guid TypeId => new Guid("{84ABA4F5-C7FA-49F1-AE3C-5E401D35C9CC}");
    public string Label => "Cadastro Nacional de Pessoa Jurídica (CNPJ)";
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
        return new TextTypeCnpj();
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
      if (!IsDigits(value, 14))
      {
        return false;
      }

      // Converts each character to its digit value. IsDigits has already guaranteed that there are
      // 14 ASCII digits.
      var digito = new int[value.Length];
      for (int i = 0; i < digito.Length; i++)
      {
        digito[i] = value[i] - '0';
      }

      var soma = new int[2];
      // First check digit: weights 5..2 then 9..2 over digits 0–11. Example: 11222333000181 gives
      // 102, and 102 % 11 = 3, so the digit is 11 − 3 = 8, matching digit 12.
      soma[0] = 5 * digito[0] + 4 * digito[1] + 3 * digito[2] + 2 * digito[3] + 9 * digito[4] + 8 * digito[5] + 7 * digito[6] + 6 * digito[7] + 5 * digito[8] + 4 * digito[9] + 3 * digito[10] + 2 * digito[11];
      soma[0] %= 11;
      // A remainder of 0 or 1 maps to 0, so each check digit stays in 0–9.
      soma[0] = (2 > soma[0]) ? 0 : (11 - soma[0]);
      // Second check digit: weights 6..2 then 9..2 over digits 0–12, including the first check
      // digit. In the example the sum is 120, and 120 % 11 = 10, giving 1.
      soma[1] = 6 * digito[0] + 5 * digito[1] + 4 * digito[2] + 3 * digito[3] + 2 * digito[4] + 9 * digito[5] + 8 * digito[6] + 7 * digito[7] + 6 * digito[8] + 5 * digito[9] + 4 * digito[10] + 3 * digito[11] + 2 * digito[12];
      soma[1] %= 11;
      soma[1] = (2 > soma[1]) ? 0 : (11 - soma[1]);

      // Both check digits must match. A mismatch in either one rejects the value.
      return (soma[0] == digito[12]) && (soma[1] == digito[13]);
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
      return new[] { 14 };
    }

    /// <summary>
    /// A match must end the text or be followed by a word separator. Only the prefix of that length
    /// is tested.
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
