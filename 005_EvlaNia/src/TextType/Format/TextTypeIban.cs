/*
 * Text type that accepts an international bank account number. The length is looked up from its
 * first two characters through Iban.IbanLength, and the value must pass a mod-97 check. IsValid
 * and ValidLength both end in Valid. ValidLength also finds the number at the start of longer text
 * when a word separator follows it. Only a version number is serialized.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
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
  public class TextTypeIban : ITextType
  {
    #region IObjectTypeId Members
    public Guid ObjectTypeId => TypeId;
    public Guid TypeId => new Guid("{FC727ACC-7671-4CA2-87F2-5C76A2E8188F}");
    public string Label => "IBAN (International Bank Account Number)";
    public override string ToString() => Label;
    #endregion

    #region ISettings Members

    public string Category => "Text Type";
    public bool HasSetup => true;
    public bool HasRefresh => false;
    public Bitmap[] ValidateButtons => null;

    #endregion

    #region ISerializable Members

    public ISerializable Deserialize(TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      if (version == 0)
      {
        return new TextTypeIban();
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

    private bool Valid(string value)
    {
      // Values shorter than 10 characters get −1 here, which can never equal a length, so they
      // fail at once.
      int ibanLength = IbanLength(value);
      if (value.Length != ibanLength)
      {
        return false;
      }

      // Moves the first four characters to the end and uppercases the letters before converting
      // them to digits.
      value = (value.Substring(4) + value.Substring(0, 4)).ToUpper();

      string numericIban = string.Empty;
      foreach (char c in value)
      {
        if ('A' <= c && c <= 'Z')
        {
          // Each letter becomes a two-digit number: 'A' gives 10 and 'Z' gives 35.
          numericIban = numericIban + (c - 'A' + 10);
        }
        else if ('0' <= c && c <= '9')
        {
          numericIban = numericIban + (c - '0');
        }
        else
        {
          // Any character that is not a letter or digit, including a space, rejects the value.
          return false;
        }
      }

      int length = numericIban.Length;

      long mod = 0;

      // Works on 9-digit chunks, carrying forward the previous remainder, which has at most two
      // digits. Each parsed number is therefore at most 11 digits and fits in a long. For example,
      // 30 digits are read at offsets 0, 9, 18 and 27, with 3 digits in the last chunk.
      for (int i = 0; i < length; i += 9)
      {
        int l = i + 9 > length ? length - i : 9;

        mod = Convert.ToInt64(Convert.ToString(mod) + numericIban.Substring(i, l)) % 97;
      }

      return 1 == mod;
    }

    public int IbanLength(string value)
    {
      if (10 > value.Length)
      {
        return -1;
      }
      return Iban.IbanLength(value.Substring(0, 2));
    }

    /// <summary>
    /// Returns 0 under 10 characters. Otherwise it returns the length expected for the first two
    /// characters, but only if that prefix ends the text or precedes a word separator and passes
    /// Valid.
    /// </summary>
    public int ValidLength(string value)
    {
      if (10 > value.Length)
      {
        return 0;
      }

      int ibanLength = Iban.IbanLength(value.Substring(0, 2));
      if (!ValidLength(value, ibanLength))
      {
        return 0;
      }
      return ibanLength;
    }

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
