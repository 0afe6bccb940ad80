/*
 * Text type with no settings that accepts a value only when the whole value matches one email
 * address pattern. ValidLength always returns 0, so an address is never matched at the start of
 * longer text. Only a version number is serialized.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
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
  public class TextTypeEmailAddress : ITextType
  {
    #region IObjectTypeId Members
    public Guid ObjectTypeId => TypeId;
    public Guid TypeId => new Guid("{40F32638-8043-44D4-A3C2-78C18674C660}");
    public string Label => "Email Address";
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
        return new TextTypeEmailAddress();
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
      // The pattern is anchored at both ends, so text before or after the address makes it fail.
      return Regex.IsMatch(value, RegexPattern);
    }

    /// <summary>
    /// Returning 0 means no prefix of the text is ever taken as a match.
    /// </summary>
    public int ValidLength(string value)
    {
      return 0;
    }

    public void ValidateButtonClick(int buttonIndex)
    {
    }

    #endregion

    #region Private Members

    /// <summary>
    /// Case-insensitive. The local part is one or more dot-separated runs of letters, digits and
    /// listed symbols. After @ comes either a host name ending in 2–20 letters or four
    /// dot-separated groups of 1–3 digits, with no range check per group. An optional :port of 1–5
    /// digits may follow.
    /// </summary>
    private string RegexPattern = @"(?i)^[-a-z0-9~!$%^&*_=+}{\'?]+(\.[-a-z0-9~!$%^&*_=+}{\'?]+)*@([a-z0-9_][-a-z0-9_]*(\.[-a-z0-9_]+)*\.[a-z]{2,20}|[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3})(:[0-9]{1,5})?$(?-i)";

    #endregion
  }
}
