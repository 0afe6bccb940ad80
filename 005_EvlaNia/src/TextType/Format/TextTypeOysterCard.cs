/*
 * Accepts a 12-digit number whose last two digits are a checksum of the first ten. The first ten
 * digits are read as one decimal number, and its base-16 digits are summed in two alternating
 * groups. The weighted total modulo 100 must then equal the last two digits. Like the other
 * parameterless text types, it serializes only a version and has no setup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Actions;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Properties;

namespace EvlaNia.TextType.Format
{

  #region Text Type

  public class TextTypeOysterCard : ITextType
  {

    public int Format;

    #region IObjectTypeId

    public Guid ObjectTypeId
    {
      get
      {
        return TypeId;
      }
    }

    #endregion

    #region ITextType

    public Guid TypeId
    {
      get
      {
        return new Guid("{85323E16-A01E-433E-8CA7-6A87B21623AE}");
      }
    }

    public string Label
    {
      get
      {
        return "Oyster Card";
      }
    }

    public override string ToString()
    {
      return Label;
    }

    public string Category
    {
      get
      {
        return "Text Type";
      }
    }

    public bool HasSetup
    {
      get
      {
        return false;
      }
    }

    public bool HasRefresh
    {
      get
      {
        return false;
      }
    }

    public Bitmap[] ValidateButtons
    {
      get
      {
        return null;
      }
    }

    public ISerializable Deserialize(TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      if (0 == version)
      {
        return new TextTypeOysterCard();
      }
      else
      {
        throw new DeserializeException(GetType(), version);
      }
    }

    public void Serialize(TextSerializer writer)
    {
      writer.Write(0);
    }

    public bool Setup(AppSettings appSettings, ServerInfo serverInfo, Field[] fields, bool validate)
    {
      return false;
    }

    public string IsValid(IDictionary<Guid, FieldValue> fieldValues, string value)
    {
      if (!Valid(value))
        return Resources.Error_InvalidValue;
      return string.Empty;
    }

    private static bool Valid(string value)
    {
      // 12 digits

      if (!IsDigits(value, 12))
        return false;

      long[] sum = new long[2];
      long s = Convert.ToInt64(value.Substring(0, 10));
      // Only the eight lowest base-16 digits are taken. Counting from the low end, sum[0] gets the
      // 1st, 3rd, 5th and 7th of them and sum[1] gets the rest.
      for (int i = 0; i < 8; i++)
      {
        sum[i % 2] += s % 16;
        s /= 16;
      }
      // For example, "000000001601" gives s = 16, whose base-16 digits are 0 then 1. That makes
      // sum[0] = 0 and sum[1] = 1, so c = (0*19 + 1) % 100 = 1, which matches the check digits 01.
      long c = (sum[0] * 19 + sum[1]) % 100;
      long chk = Convert.ToInt32(value.Substring(10, 2));

      return (c == chk);
    }

    private static bool IsDigits(string value, int length)
    {
      return (length == value.Length) && Regex.IsMatch(value, "^[0-9]+$");
    }

    public int ValidLength(string value)
    {
      // 0 means no valid 12-digit number starts the text, either on its own or followed by a word
      // separator.
      return ValidLengths().FirstOrDefault(validLength => ValidLength(value, validLength));
    }

    private IEnumerable<int> ValidLengths()
    {
      return new[] { 12 };
    }

    private bool ValidLength(string value, int length)
    {
      return
           (
              (value.Length == length)
              || ((value.Length > length) && Utilities.IsWordSeparator(value[length]))
            )
        &&
           Valid(value.Substring(0, length));
    }

    public void ValidateButtonClick(int buttonIndex)
    {
    }

    #endregion

  }

  #endregion
}
