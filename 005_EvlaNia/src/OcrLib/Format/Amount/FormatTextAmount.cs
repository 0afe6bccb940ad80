/*
 * Turns amount text into a plain numeric string that uses a chosen decimal separator, and stores
 * that separator and a sample value through a versioned text serializer. Apply calls the static
 * Format and returns the input unchanged if Format throws, while Setup opens a dialog on this same
 * instance.
 */
using System;
using System.Text.RegularExpressions;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;

namespace EvlaNia.OcrLib.Format.Amount
{
  public class FormatTextAmount : IFormatText, MiroNor.ISerializable
  {
    public string DecimalSeparator;
    public string Example;

    #region ISerializable Support
    public Guid TypeId
    {
      get { return new Guid("{0455B57C-9E49-4FF8-B474-658B342C0474}"); }
    }
    #endregion
    #region IFormat Implementation
    public string Label
    {
      get { return "Amount"; }
    }
    public string Category
    {
      get { return "Format Text"; }
    }
    #endregion

    public override string ToString()
    {
      return (Label);
    }

    #region ISerializable Implementation
    /// <summary>
    /// Only version 0 is understood: it reads the two strings in the order Serialize writes them,
    /// and any other version throws DeserializeException.
    /// </summary>
    public MiroNor.ISerializable Deserialize(TextDeserializer reader)
    {
      int version = reader.ReadInt32();

      if (version == 0)
      {
        return (new FormatTextAmount() { DecimalSeparator  = reader.ReadString(),
                                         Example           = reader.ReadString() });
      }
      throw (new DeserializeException(GetType(), version));
    }

    public void Serialize(TextSerializer writer)
    {
      writer.Write(0);
      writer.Write(DecimalSeparator);
      writer.Write(Example);
    }
    #endregion

    public bool HasSetup()
    {
      return (true);
    }

    public void Setup(AppSettings appSettings)
    {
      using (FormatTextAmountSetupDialog dialog = new FormatTextAmountSetupDialog(appSettings, this))
      {
        dialog.ShowDialog();
      }
    }

    public string Apply(string value, bool useDefault)
    {
      try
      {
        return (Format(value, useDefault, DecimalSeparator));
      }
      catch
      {
        return (value);
      }
    }

    /// <summary>
    /// The last comma or period is taken as the decimal point unless it is the final character.
    /// Example: "1 234,56 €" with useDefault false and separator "." becomes "1234,56€", then
    /// "1234" + "." + "56" gives "1234.56". "12." has its point at the end, so the whole string is
    /// filtered to "12". With useDefault true, inner spaces survive the filters and only the ends
    /// are trimmed.
    /// </summary>
    public static string Format(string value, bool useDefault, string decimalSeparator)
    {
      if (!useDefault)
      {
        value = value.Replace(" ", String.Empty);
      }
      int decimalSeparatorIndex = value.LastIndexOfAny(new char[] { ',', '.' });
      if (value.Length - 1 == decimalSeparatorIndex)
      {
        decimalSeparatorIndex  = -1;
      }
      value                    = ( (-1 == decimalSeparatorIndex) ?
                                   Regex.Replace(value, "[^-0-9 ]", "") :
                                   Regex.Replace(value.Substring(0, decimalSeparatorIndex), "[^-0-9 ]", "") + decimalSeparator +
                                   Regex.Replace(value.Substring(decimalSeparatorIndex), "[^0-9 ]", "")).Trim();
      // Only the text from the last minus sign onward is kept, so "12-3" becomes "-3", while
      // "-12.5" stays as it is.
      int i = value.LastIndexOf('-');
      if (-1 != i)
        return (value.Substring(i));
      return (value);
    }
  }
}
