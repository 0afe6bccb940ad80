/*
 * Validates digit strings with the Luhn checksum, within a length range that a setup dialog
 * configures. CodeType, MinimumLength and MaximumLength are public fields. Setup hands this
 * instance to TextTypeLuhnSetupDialog, which writes those fields back when OK is pressed, and
 * Serialize/Deserialize persist them after a version number. IsValid and ValidLength both rely on
 * Valid, which tests the value against each length in the range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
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
	public class TextTypeLuhn : ITextType, MiroNor.ISerializable, IObjectTypeId
	{
		#region ISerializable Members

		public Guid ObjectTypeId
		{
			get { return TypeId; }
		}

		public Guid TypeId
		{
			get { return new Guid("{3138A9C5-CAFF-4780-8598-16A0E04438D1}"); }
		}

		#endregion

		#region ITextType Members

		public string Label
		{
			get { return "Luhn Check"; }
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
			get { return true; }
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
		/// Fields are read in the same order Serialize writes them, and version 0 is the only
		/// layout accepted.
		/// </summary>
		public MiroNor.ISerializable Deserialize(TextDeserializer reader)
		{
			var version = reader.ReadInt32();
			if (version == 0)
			{
				return new TextTypeLuhn
				{
					CodeType = reader.ReadString(),
					MinimumLength = reader.ReadInt32(),
					MaximumLength = reader.ReadInt32()
				};
			}
			else
				throw new DeserializeException(GetType(), version);
		}

		public void Serialize(TextSerializer writer)
		{
			writer.Write(0);
			writer.Write(CodeType);
			writer.Write(MinimumLength);
			writer.Write(MaximumLength);
		}

		#endregion

		#region ITextType Members

		/// <summary>
		/// Returns true only when the dialog closes with OK; the dialog edits this instance
		/// directly.
		/// </summary>
		public bool Setup(AppSettings appSettings, ServerInfo serverInfo, Field[] fields, bool validate)
		{
			using (var dialog = new TextTypeLuhnSetupDialog(appSettings, this))
			{
				return DialogResult.OK == dialog.ShowDialog();
			}
		}

		public string IsValid(IDictionary<Guid, FieldValue> fieldValues, string value)
		{
			if (!Valid(value))
			{
				return EvlaNia.Properties.Resources.Error_InvalidValue;
			}

			return string.Empty;
		}

		/// <summary>
		/// The defaults give a fixed length of 15 digits.
		/// </summary>
		public string CodeType = string.Empty;

		public int MinimumLength = 15;

		public int MaximumLength = 15;

		private bool Valid(string value)
		{
			// Row 0 holds the digit sum of twice each digit (7 gives 14, which gives 5), and row 1
			// holds the digit itself.
			var digits = new[]
			{
				new[] { 0, 2, 4, 6, 8, 1, 3, 5, 7, 9 },
				new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }
			};

			// Only the pass whose len equals value.Length can get past IsDigits. If MinimumLength
			// exceeds MaximumLength, nothing is checked and the result is false.
			for (var len = MinimumLength; len <= MaximumLength; len++)
			{
				if (!IsDigits(value, len))
				{
					continue;
				}

				var sum = 0;
				for (var i = 0; i < len; i++)
				{
					// (i + len) % 2 is 1 for the last digit, so doubling falls on every second
					// digit counted from the right, whatever the length. Example: for "18", row 0
					// gives 2 for '1' and row 1 gives 8; the sum is 10, so the value is valid.
					sum += digits[(i + len) % 2][value[i] - '0'];
				}

				if (0 == sum % 10)
				{
					return true;
				}
			}

			return false;
		}

		private static bool IsDigits(string value, int length)
		{
			return length == value.Length && Regex.IsMatch(value, @"^[0-9]+$");
		}

		public int ValidLength(string value)
		{
			return ValidLengths().FirstOrDefault(validLength => ValidLength(value, validLength));
		}

		private IEnumerable<int> ValidLengths()
		{
			var lengths = new List<int>();
			// Lengths are listed longest first, so ValidLength returns the longest valid prefix,
			// or 0 when none matches.
			for (var i = MaximumLength; MinimumLength <= i; i--)
			{
				lengths.Add(i);
			}
			return lengths.ToArray();
		}

		private bool ValidLength(string value, int length)
		{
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
