/*
 * Accepts an 11-digit number whose last two digits equal 97 minus the first nine digits modulo 97.
 * When that fails, the same test is retried with a "2" in front, but only if the leading two
 * digits are not above the current year's last two. The type has no settings: Serialize writes
 * only a version, and Setup returns false. ValidLength looks for a valid number at the start of a
 * text.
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

  public class TextTypeNationalNumberBe : ITextType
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
        return new Guid("{113CB235-3FA0-4AF5-B809-1373DDEFC228}");
      }
    }

    public string Label
    {
      get
      {
        return "Belgian National Number";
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
        return new TextTypeNationalNumberBe();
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
      // 11 digits

      if (!IsDigits(value, 11))
        return false;

      // Safe to convert because IsDigits passed. The number is checked as is; when the first two digits are not greater than
      // the current year's last two, it is also checked with a leading "2".
      long valueL = Convert.ToInt64(value);
      // valueL/100 drops the check digits and valueL%100 keeps them. For example, 123456789 mod 97
      // is 39, so "12345678958" passes here. A remainder of 0 requires check digits 97.
      if (97 - ((valueL/100)%97) == valueL%100)
        return true;
      if (DateTime.Now.Year % 100 < Convert.ToInt32(value.Substring(0, 2)))
        return false;
      // The 12-digit form makes valueL/100 cover the "2" plus the first nine digits, while the
      // check digits stay the last two.
      valueL = Convert.ToInt64("2" + value);
      if (97 - ((valueL/100)%97) != valueL%100)
        return false;
      return true;
    }

    private static bool IsDigits(string value, int length)
    {
      // The length test runs first, so an empty or wrongly sized string fails before the regex
      // runs.
      return (length == value.Length) && Regex.IsMatch(value, "^[0-9]+$");
    }

    public int ValidLength(string value)
    {
      // Returns the first listed length at which value starts with a valid number followed by its
      // end or a word separator, or 0 when none matches. For example, "12345678958 x" gives 11
      // when Utilities.IsWordSeparator accepts the space.
      return ValidLengths().FirstOrDefault(validLength => ValidLength(value, validLength));
    }

    private IEnumerable<int> ValidLengths()
    {
      return new[] { 11 };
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
