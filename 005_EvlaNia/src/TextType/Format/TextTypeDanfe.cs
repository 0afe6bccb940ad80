/*
 * Text type with no settings that accepts a 44-digit key. Its last digit is a modulo-11 check
 * digit over the first 43. IsValid and ValidLength both pass through Valid. ValidLength also
 * accepts the key at the start of longer text when a word separator follows it. Serialization
 * writes only version 0.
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
  public class TextTypeDanfe : ITextType
  {
    public int Format;

    #region IObjectTypeId Members
    public Guid ObjectTypeId => TypeId;
    public Guid TypeId => new Guid("{DEB89899-EFA5-4CFF-92CE-5EF1E981D169}");
    public string Label => "Chave de Acesso da NF-e";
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
        return new TextTypeDanfe();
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
      if (!IsDigits(value, 44))
      {
        return false;
      }

      int sum = 0;
      // Weights repeat every 8 positions from index 0. Position 42, the rightmost digit summed,
      // gets weight 2, and the weights rise 2..9 going leftward.
      int[] weight = { 4,3,2,9,8,7,6,5 };

      for (int i = 0; i < 43; i++)
      {
        sum = sum + ((value[i] - '0') * weight[i % 8]);
      }

      // Indexed by the remainder: 0 and 1 give '0', and any other remainder r gives 11 − r (2
      // gives '9', 10 gives '1').
      char[] vd = { '0','0','9','8','7','6','5','4','3','2','1' };

      // Example: 42 zeros followed by 1 give a sum of 1 × 2 = 2, so the key must end in '9'.
      return value[43] == vd[sum % 11];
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
      return new[] { 44 };
    }

    /// <summary>
    /// The prefix of that length must stand alone or be followed by a word separator, and it must
    /// pass Valid.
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
