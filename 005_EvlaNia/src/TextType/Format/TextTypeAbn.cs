/*
 * Checks an eleven-digit ABN: after the digits-only and length test, it subtracts 1 from the first
 * digit, weights each digit, and requires the weighted sum to be divisible by 89. IsValid returns
 * an empty string for a valid value and the resource error text otherwise. ValidLength also
 * accepts a longer string when the eleven digits are followed by a word separator and those first
 * eleven are valid, returning 11, or 0 if not. The type has no setup and no extra buttons; version
 * 0 serialization stores no fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;

using RaltaVik;
using EvlaNia.Document;
using EvlaNia.Actions;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.MetaServer;
using EvlaNia.Properties;

namespace EvlaNia.TextType.Format
{
	public class TextTypeAbn : ITextType
	{
		#region ITextType Members

		public Guid ObjectTypeId { get { return TypeId; } }
		public Guid TypeId { get { return new Guid("{0CD612BF-43C1-437D-848C-A9730343175D}"); } }
		public string Label { get { return "Australian Business Number (ABN)"; } }
		public override string ToString() { return Label; }
		public string Category { get { return "Text Type"; } }
		public bool HasSetup { get { return false; } }
		public bool HasRefresh { get { return false; } }
		public Bitmap[] ValidateButtons { get { return null; } }

		public ISerializable Deserialize(TextDeserializer reader)
		{
			int version = reader.ReadInt32();

			switch (version)
			{
				case 0:
					return new TextTypeAbn();
				default:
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
			return Valid(value) ? string.Empty : Resources.Error_InvalidValue;
		}

		private static bool Valid(string value)
		{
			// Anything other than exactly eleven ASCII digits fails before the weighted sum is
			// computed.
			if (!IsDigits(value, 11))
				return false;

//Ref:
//1. Subtract 1 from the first (left) digit to give a new eleven digit number
//2. Multiply each of the digits in this new number by its weighting factor
//3. Sum the resulting 11 products
//4. Divide the total by 89, noting the remainder
//5. If the remainder is zero the number is valid
			char firstChar = '1';
			// Starting firstChar at '1' applies step 1 of the reference to the first digit only;
			// after the first pass it becomes '0'. Example: a first digit 5 adds (5 - 1) * 10 =
			// 40.
			int[] weights = { 10, 1, 3, 5, 7, 9, 11, 13, 15, 17, 19 };
            int total = 0;
			for (int i = 0; i < weights.Length; i++)
			{
				total += (value[i] - firstChar) * weights[i];
				firstChar = '0';
			}
			if (0 != (total % 89))
				return false;

			return true;
		}

		private static bool IsDigits(string value, int length)
		{
			return length == value.Length && Regex.IsMatch(value, "^[0-9]+$");
		}

		public int ValidLength(string value)
		{
			// FirstOrDefault gives 0 when the only candidate length, 11, fails.
			return ValidLengths().FirstOrDefault(validLength => ValidLength(value, validLength));
		}

		private IEnumerable<int> ValidLengths()
		{
			return new int[] { 11 };
		}

		private bool ValidLength(string value, int length)
		{
			// The value may be exactly the length, or longer with a word separator right after it;
			// only the prefix of that length is checked.
			return (value.Length == length || (value.Length > length && Utilities.IsWordSeparator(value[length])))
				&& Valid(value.Substring(0, length));
		}

		public void ValidateButtonClick(int buttonIndex)
		{
		}

		#endregion
		public int Format = 0;
	}
}
