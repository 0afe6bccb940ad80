/*
 * Accepts a 10-digit number, optionally preceded by "BE" in any letter case, whose last two digits
 * equal 97 minus the first eight digits modulo 97. Format is saved after the version in Serialize
 * and set through the setup dialog, and it chooses which of the two written forms are allowed.
 * ValidLengths applies that choice to both Valid and ValidLength.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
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

  public class TextTypeVatBe : ITextType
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
        return new Guid("{A943E310-86FE-4EFF-929B-955B559BF799}");
      }
    }

    public string Label
    {
      get
      {
        return "Belgian VAT Number";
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
        return true;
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
        return new TextTypeVatBe { Format = reader.ReadInt32() };
      }
      else
      {
        throw new DeserializeException(GetType(), version);
      }
    }

    public void Serialize(TextSerializer writer)
    {
      writer.Write(0);
      writer.Write(Format);
    }

    public bool Setup(AppSettings appSettings, ServerInfo serverInfo, Field[] fields, bool validate)
    {
      using (TextTypeVatBeSetupDialog dialog = new TextTypeVatBeSetupDialog(appSettings, this))
      {
        return (DialogResult.OK == dialog.ShowDialog());
      }
    }

    public string IsValid(IDictionary<Guid, FieldValue> fieldValues, string value)
    {
      if (!Valid(value))
        return Resources.Error_InvalidValue;
      return string.Empty;
    }

    private bool Valid(string value)
    {
      // Rejects lengths the current Format does not allow before any prefix handling, so with
      // Format 0 a "BE" form fails here.
      if (!ValidLengths().Contains(value.Length))
        return false;

      if (12 == value.Length)
      {
        // ToUpper makes the prefix case-insensitive, so "be" is accepted as well.
        if ("BE" != value.Substring(0, 2).ToUpper())
          return false;
        value = value.Substring(2);
      }

      if (!IsDigits(value, 10))
        return false;
      long valueL = Convert.ToInt64(value);
      // For example, 01234567 mod 97 is 48, so "0123456749" passes, and "BE0123456749" passes too
      // when Format allows 12 characters.
      return (97 - ((valueL / 100) % 97) == valueL % 100);
    }

    private static bool IsDigits(string value, int length)
    {
      return (length == value.Length) && Regex.IsMatch(value, "^[0-9]+$");
    }

    public int ValidLength(string value)
    {
      // With both lengths allowed, "BE0123456749" fails at 10 because "BE01234567" is not all
      // digits, then matches at 12.
      return ValidLengths().FirstOrDefault(validLength => ValidLength(value, validLength));
    }

    private IEnumerable<int> ValidLengths()
    {
      // Format 0 allows only the bare 10 digits, 1 allows only the 12-character "BE" form, and any
      // other value allows both, trying 10 first.
      switch (Format)
      {
        case 0:
          return new[] { 10 };
        case 1:
          return new[] { 12 };
        default:
          return new[] { 10, 12 };
      }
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
