/*
 * Validates account-style references by their length, an optional prefix and a mod-97 check value,
 * and plugs into the host as a text type that has no setup dialog. IsValid and ValidLength both go
 * through Valid, which accepts 8, 12, 25 or 29 characters. The 12 and 29 forms carry a
 * four-character prefix that is removed, which leaves the 8 or 25 form to checksum. Serialization
 * stores only a version number, since the type keeps no settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Actions;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Properties;

namespace EvlaNia.TextType.Format
{
	public class TextTypeKbc : ITextType, MiroNor.ISerializable, IObjectTypeId
	{
		#region ISerializable Members

		public Guid ObjectTypeId
		{
			get { return TypeId; }
		}

		public Guid TypeId
		{
			get { return new Guid("{11B712D7-5C1D-40B6-8CA9-209A15E3AE46}"); }
		}

		#endregion

		#region ITextType Members

		public string Label
		{
			get { return "KBC Bank Mod97 Checksum"; }
		}

		public override string ToString()
		{
			return Label;
		}

		public string Category
		{
			get { return "Text Type"; }
		}

		public bool HasSetup
		{
			get { return false; }
		}

		public bool HasRefresh
		{
			get { return false; }
		}

		public System.Drawing.Bitmap[] ValidateButtons
		{
			get { return null; }
		}

		#endregion

		#region ISerializable Members

		/// <summary>
		/// Only version 0 is accepted. It carries no payload, so a fresh instance is returned; any
		/// other version raises DeserializeException.
		/// </summary>
		public MiroNor.ISerializable Deserialize(TextDeserializer reader)
		{
			var version = reader.ReadInt32();
			if (version == 0)
			{
				return new TextTypeKbc();
			}
			else
				throw new DeserializeException(GetType(), version);
		}

		public void Serialize(TextSerializer writer)
		{
			writer.Write(0);
		}

		#endregion

		#region ITextType Members

		public bool Setup(AppSettings appSettings, ServerInfo serverInfo, Field[] fields, bool validate)
		{
			return false;
		}

		/// <summary>
		/// Returns an empty string when the value passes and the resource error text otherwise.
		/// </summary>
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
			// first, check the length of the string
			var validLengths = ValidLengths();
			if (!validLengths.Contains(value.Length))
			{
				return false;
			}

			// A 12-character value must start with one of two four-character prefixes; removing
			// the prefix leaves the 8-character form handled below.
			if (12 == value.Length)
			{
				if ("#%@-" != value.Substring(0, 4) && "#%#-" != value.Substring(0, 4))
				{
					return false;
				}
				value = value.Substring(4);
			}

			// A 29-character value must start with a prefix followed by "1000". Only the four
			// prefix characters are removed, so the 25 characters that remain begin with "1000".
			if (29 == value.Length)
			{
				if ("#%@-1000" != value.Substring(0, 8) && "#%#-1000" != value.Substring(0, 8))
				{
					return false;
				}

				value = value.Substring(4);
			}

			if (8 == value.Length)
			{
				// 8 digits ABCDEFGH where ABCDEF is the account number and GH is the checksum

				// Convert possible letter characters:
				for (var i = 0; i < 6; i++)
				{
					if ('A' <= value[i] && value[i] <= 'Z')
					{
						// Each capital letter becomes ((c - 'A') % 9) + 1, so 'A' gives 1, 'I'
						// gives 9 and 'J' gives 1. The replacement is a single character, so
						// positions stay aligned. Lower-case letters are not converted and then
						// fail the digit check.
						value = value.Substring(0, i) + (((value[i] - 'A') % 9)+1) + value.Substring(i + 1);
					}
				}

				if (!IsDigits(value, 8))
				{
					return false;
				}

				// The check value is ((N - 1) % 97) + 1, which runs from 1 to 97, so a multiple of
				// 97 expects 97 rather than 0. Example: 123456 % 97 = 72, so "12345672" is valid.
				return ((Convert.ToInt64(value.Substring(0, 6)) - 1) % 97) + 1 == Convert.ToInt32(value.Substring(6, 2));
			}
			else
			{
				// Convert possible letter characters:
				for (var i = 14; i <= 22; i++)
				{
					// In the 25-digit form only positions 14 through 22 may hold letters.
					if ('A' <= value[i] && value[i] <= 'Z')
					{
						value = value.Substring(0, i) + (((value[i] - 'A') % 9) + 1) + value.Substring(i + 1);
					}
				}

				if (!IsDigits(value, 25))
				{	// Not numeric
					return false;
				}

				// The 23 digits before the check value do not fit in Int64, so the remainder is
				// taken in two steps. The first 12 digits are reduced mod 97, and that remainder
				// followed by the next 11 digits forms a number of at most 13 digits with the same
				// remainder mod 97.
				var base11DigitNumber = Convert.ToInt64(Convert.ToString(Convert.ToInt64(value.Substring(0, 12)) % 97) + value.Substring(12, 11));

				return ((base11DigitNumber - 1) % 97) + 1 == Convert.ToInt32(value.Substring(23, 2));
			}

		}

		private static bool IsDigits(string value, int length)
		{
			return length == value.Length && Regex.IsMatch(value, @"^[0-9]+$");
		}

		public int ValidLength(string value)
		{
			// Returns the first of 8, 12, 25 and 29 for which the leading characters form a valid
			// value, or 0 when none does.
			return ValidLengths().FirstOrDefault(validLength => ValidLength(value, validLength));
		}

		private IEnumerable<int> ValidLengths()
		{
			return new[] { 8, 12, 25, 29 };
		}

		private bool ValidLength(string value, int length)
		{
			// A prefix counts only when it is the whole text or the next character passes
			// Utilities.IsWordSeparator.
			return (value.Length == length || value.Length > length && Utilities.IsWordSeparator(value[length])) &&
				   Valid(value.Substring(0, length));
		}

		#endregion

		#region ITextType Members


		public void ValidateButtonClick(int buttonIndex)
		{
		}

		#endregion
	}
}
