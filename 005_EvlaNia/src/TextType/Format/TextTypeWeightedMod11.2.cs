/*
 * Validates digit strings against a weighted modulus-11 check digit and plugs that rule into the
 * text-type framework. IsValid and ValidLength both end in Valid, which checks the length range
 * and the digits, then compares the last digit with the remainder that SumSequence yields.
 * ValidLength also scans a longer string for a valid prefix. MinimumLength and MaximumLength are
 * the shared state: Setup lets the dialog overwrite them on this instance, and Serialize and
 * Deserialize carry them as version 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Document;
using EvlaNia.MetaServer;

namespace EvlaNia.TextType.Format
{
	public class TextTypeWeightedMod11 : ITextType
	{
		/// <summary>
		/// Inclusive bounds of the accepted length. ValidLengths turns them into a range, so 10 and
		/// 12 accept lengths 10, 11 and 12. The setup dialog writes both directly.
		/// </summary>
		public int MinimumLength = 10;
		public int MaximumLength = 12;

		#region IObjectTypeId Members

		public Guid ObjectTypeId
		{
			get { return TypeId; }
		}

		#endregion

		#region IObjectTypeId Members

		public Guid TypeId
		{
			// A new Guid is parsed on every get, but it is always the same value, so stored
			// instances can be matched back to this type.
			get { return new Guid("{37049C19-9ACD-40A5-B97F-907F9A58AD38}"); }
		}

		#endregion

		#region ITextType Members

		public string Label
		{
			get { return "Weighted Mod 11"; }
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
		/// Reads fields in the order Serialize writes them: version, then minimum, then maximum. A
		/// new instance is returned and this one is left unchanged.
		/// </summary>
		public ISerializable Deserialize(TextDeserializer reader)
		{
			var version = reader.ReadInt32();

			switch (version)
			{
				case 0:
					return new TextTypeWeightedMod11
					{
						MinimumLength = reader.ReadInt32(),
                        MaximumLength = reader.ReadInt32()
					};
				default:
					throw new DeserializeException(GetType(), version);
			}
		}

		public void Serialize(TextSerializer writer)
		{
			var version = 0;
			writer.Write(version);
			writer.Write(MinimumLength);
			writer.Write(MaximumLength);
		}

		#endregion

		#region ICollectionItemTool Members

		/// <summary>
		/// The dialog edits this instance in place; the result is true only when the dialog closes
		/// with OK.
		/// </summary>
		public bool Setup(AppSettings appSettings, ServerInfo serverInfo, Actions.Field[] fields, bool validate)
		{
			using (var dialog = new TextTypeWeightedMod11SetupDialog(appSettings, this))
			{
				return dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK;
			}
		}

		#endregion

		#region ICollectionItemTextType Members

		/// <param name="fieldValues">
		///     Alle velden die aanwezig zijn in een batch.
		///     De sleutel is het fieldId van het verwijderde veld, de waarde een object
		///     dat het veld bevat.
		/// </param>
		/// <param name="value">The new value.</param>
		/// <returns>
		///     Null or empty if value is valid; text explaining why the value is not
		///     valid otherwise.
		/// </returns>
		public string IsValid(IDictionary<Guid, FieldValue> fieldValues, string value)
		{
			return Valid(value);
		}

		private string Valid(string value)
		{
			// Length is checked before digits, so a value of the wrong length that also holds
			// letters gets the length message.
			if (!ValidLengths().Contains(value.Length)) return "Het aantal cijfers moet tussen minimale lengte en maximale lengte liggen.";
			if (!IsDigits(value, value.Length)) return "De tekst moet bestaan uit cijfers.";

			var bcd = value[value.Length - 1] - '0';
			if (value[value.Length - 1] != bcd + '0') return string.Empty;     // Test digit invalid. Ignored.

			var tel = SumSequence(value);
			var rest = tel % 11;

			tel = SumSequence(value);
			rest = tel % 11;

			// When the remainder is 10, no single check digit can match. The second-to-last digit
			// is dropped and the sum is redone with the check digit itself added at the next
			// weight, and this repeats while the string is longer than 7. Example: "0500000000"
			// sums to 5×2 = 10. Dropping index 8 gives "050000000", which sums to 5 with check
			// digit 0, so the message asks for 5.
			while (value.Length > 7 && rest == 10 )
            {
				value = value.Remove(value.Length - 2, 1);
				tel = SumSequence(value, value[value.Length - 1] - '0');
                rest = tel % 11;
            }
			if (rest == 10) return "Controletotaal ongeldig. (rest = 10)";

			if (rest < 10)
			{
				var dig = (value[value.Length - 1] - '0');
				if (dig != rest)
				{
					return "Het controleteken moet " + rest + " zijn.";
				}
			}

			return string.Empty;
		}

		private static bool IsDigits(string value, int length)
		{
			return !string.IsNullOrEmpty(value) && value.Length == length && value.All(Char.IsDigit);
		}

		public int ValidLength(string value)
		{
			// Tries each length from MinimumLength upward and returns the first at which the
			// prefix is valid. FirstOrDefault gives 0 when none fits.
			return ValidLengths().FirstOrDefault(validLength => ValidLength(value, validLength));
		}

		private IEnumerable<int> ValidLengths()
		{
			return Enumerable.Range(MinimumLength, MaximumLength - MinimumLength + 1);
		}
		private bool ValidLength(string value, int length)
		{
			// A prefix counts only if it is the whole string or is followed by a word separator,
			// so a run of digits is never cut in the middle.
			return (value.Length == length || (value.Length > length && Utilities.IsWordSeparator(value[length])))
				 && string.IsNullOrEmpty(Valid(value.Substring(0, length)));
		}

		public void ValidateButtonClick(int buttonIndex)
		{

		}

		/// <summary>
		/// Sums the digits before the last one from right to left with weights 1, 2, 1, 2…, then
		/// adds bcd at the weight that would come next. For "1000000001" only the leading 1 counts,
		/// at weight 1, so the sum is 1 and check digit 1 matches. Strings of two characters or
		/// fewer contribute only bcd×1.
		/// </summary>
		private static int SumSequence(String value, int bcd = 0)
		{
			var tel = 0;
			var weight = 1;
			if (value.Length > 2)
			{
				for (var i = value.Length - 2; i >= 0; --i)
				{
					tel += (value[i] - '0') * weight;
					weight = weight == 1 ? 2 : 1;
				}
			}
			else { weight = 1; }

			tel += bcd * weight;
			return tel;
		}
		#endregion
	}
}
