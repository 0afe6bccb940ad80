/*
 * Checks Brazilian boleto numbers in three shapes: a 47-digit typed line, a 48-digit typed line
 * starting with 8, and a 44-digit barcode. Format chooses which lengths are allowed: 0 takes 47 or
 * 48 by the first digit, 1 takes only 44, and any other value takes all three. Valid first turns a
 * 44-digit barcode into the matching typed line with BarcodeToString, then checks the field check
 * digits with Dv10 or Dv11 and, for 47 digits, the general digit with Dv11_44. ValidLength runs
 * the same test on a leading part followed by a word separator, and Format is serialized so it
 * survives a save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using RaltaVik;
using EvlaNia.Document;
using EvlaNia.Actions;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.MetaServer;
using EvlaNia.Properties;

namespace EvlaNia.TextType.Format
{
	public class TextTypeBoletoBancario : ITextType
	{
		#region ITextType Members

		public Guid ObjectTypeId { get { return TypeId; } }
		public Guid TypeId { get { return new Guid("{FDD7032A-75E9-4F53-8987-3A4EC28B7ACB}"); } }
		public string Label { get { return "Boleto Bancário"; } }
		public override string ToString() { return Label; }
		public string Category { get { return "Text Type"; } }
		public bool HasSetup { get { return true; } }
		public bool HasRefresh { get { return false; } }
		public Bitmap[] ValidateButtons { get { return null; } }

		public ISerializable Deserialize(TextDeserializer reader)
		{
			int version = reader.ReadInt32();

			switch (version)
			{
				case 0:
					return new TextTypeBoletoBancario()
					{
						Format = reader.ReadInt32(),
					};
				default:
					throw new DeserializeException(GetType(), version);
			}
		}

		public void Serialize(TextSerializer writer)
		{
			writer.Write(0); // Version
			writer.Write(Format);
		}

		public bool Setup(AppSettings appSettings, ServerInfo serverInfo, Field[] fields, bool validate)
		{
			// Returns true only when the dialog closes with OK; the dialog receives this instance.
			using (TextTypeBoletoBancarioSetupDialog dlg = new TextTypeBoletoBancarioSetupDialog(appSettings, this))
				return DialogResult.OK == dlg.ShowDialog();
		}

		public string IsValid(IDictionary<Guid, FieldValue> fieldValues, string value)
		{
			return Valid(value) ? string.Empty : Resources.Error_InvalidValue;
		}

		private bool Valid(string value)
		{
			// Format 0 removes 44 and then, by the first digit, keeps 48 for '8' and 47 otherwise;
			// Format 1 keeps only 44.
			List<int> lengths = new List<int>(new int[] { 47, 48, 44 });
			switch (Format)
			{
				case 0:
					lengths.RemoveAt(2);
					lengths.RemoveAt(!string.IsNullOrEmpty(value) && '8' == value[0] ? 0 : 1);
					break;
				case 1:
					lengths.RemoveAt(1);
					lengths.RemoveAt(0);
					break;
			}
			if (!lengths.Contains(value.Length))
				return false;
			if (!IsDigits(value, value.Length))
				return false;
			if (44 == value.Length)
			{
				// For a barcode starting with '8' the general check digit is tested before the
				// conversion.
				if ('8' == value[0] && !DvGeral8(value))
					return false;
				// After conversion a '8' barcode is 48 digits long and any other barcode 47, so
				// the checks below apply.
				value = BarcodeToString(value);
			}
			if (47 == value.Length)
			{
				// The typed line has three fields, each ending with a Dv10 digit at index 9, 20 or
				// 31, followed by the general digit, the due-date factor and the 10-digit amount.
				string banco = value.Substring(0, 3);
				string moeda = value.Substring(3, 1);
				string campo1 = value.Substring(4, 5);
				string campo2 = value.Substring(10, 10);
				string campo3 = value.Substring(21, 10);
				string dvgeral = value.Substring(32, 1);
				string fatorVenc = value.Substring(33, 4);
				string valor = value.Substring(37);
				//Dv10 CALCULATION
				if (value[9] - '0' != Dv10(banco + moeda + campo1) || value[20] - '0' != Dv10(campo2) || value[31] - '0' != Dv10(campo3))
					return false;
				// Puts the fields back into barcode order (bank, currency, general digit, factor,
				// amount, free field) so the general digit lands at index 4 of the 44 digits.
				return Dv11_44(banco + moeda + dvgeral + fatorVenc + valor + campo1 + campo2 + campo3);
			}
			else //48 == value.Length
			{
				// Four blocks of 11 digits, each followed by its check digit at index 11, 23, 35
				// and 47.
				string campo1 = value.Substring(0, 11);
				string campo2 = value.Substring(12, 11);
				string campo3 = value.Substring(24, 11);
				string campo4 = value.Substring(36, 11);
				// All four blocks must agree on one method: all mod 10 or all mod 11; a mix is
				// rejected.
				if (value[11] - '0' == Dv10(campo1) && value[23] - '0' == Dv10(campo2) && value[35] - '0' == Dv10(campo3) && value[47] - '0' == Dv10(campo4))
					return true; // mod-10
				if (value[11] - '0' == Dv11(campo1) && value[23] - '0' == Dv11(campo2) && value[35] - '0' == Dv11(campo3) && value[47] - '0' == Dv11(campo4))
					return true; // mod-11
				return false;
			}
		}

		private string BarcodeToString(string value)
		{
			// A '8' barcode is cut into four 11-digit blocks and each gets a Dv10 digit, so the
			// 48-digit branch of Valid finds them through its mod-10 test; for such input the
			// outcome rests on DvGeral8.
			if ('8' == value[0])
			{
				string campo1 = value.Substring(0, 11);
				string campo2 = value.Substring(11, 11);
				string campo3 = value.Substring(22, 11);
				string campo4 = value.Substring(33, 11);
				int DVcampo1 = Dv10(campo1);
				int DVcampo2 = Dv10(campo2);
				int DVcampo3 = Dv10(campo3);
				int DVcampo4 = Dv10(campo4);
                return campo1 + DVcampo1.ToString() + campo2 + DVcampo2.ToString() + campo3 + DVcampo3.ToString() + campo4 + DVcampo4.ToString();
			}
			else
			{
				// Moves bank, currency and the three free-field parts to the front with Dv10
				// digits after each, and then appends the general digit, factor and amount: 5 + 1
				// + 10 + 1 + 10 + 1 + 1 + 4 + 10 = 47 digits.
				string banco = value.Substring(0, 3);
				string moeda = value.Substring(3, 1);
				string dvGeral = value.Substring(4, 1);
				string fatorVencimento = value.Substring(5, 4);
				string valor = value.Substring(9, 10);
				string campoLivre = value.Substring(19, 5);
				string campoLivre2 = value.Substring(24, 10);
				string campoLivre3 = value.Substring(34, 10);
				int DVcampo1 = Dv10(banco + moeda + campoLivre);
				int DVcampo2 = Dv10(campoLivre2);
				int DVcampo3 = Dv10(campoLivre3);
				return banco + moeda + campoLivre + DVcampo1.ToString() + campoLivre2 + DVcampo2.ToString() + campoLivre3 + DVcampo3.ToString() + dvGeral + fatorVencimento + valor;
			}
		}

		private static int Dv10(string value)
		{
			// Row 1 holds each digit doubled with its digits summed (7 becomes 14, then 5); the
			// rightmost digit always uses row 1 and the rows alternate leftwards. Example "12": 1
			// from row 0, 4 from row 1, sum 5, result (10 - 5) % 10 = 5.
			int[][] d10 = new int[][] { new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }, new int[] { 0, 2, 4, 6, 8, 1, 3, 5, 7, 9 } };
			int length = value.Length;
			int result = 0;
			for (int i = 0; i != length; ++i)
				result += d10[(i + length) % 2][value[i] - '0'];
			return (10 - (result % 10)) % 10;
		}

		/// <summary>
		/// Weights run 2 to 9 starting from the rightmost digit and then repeat; a result of 10 is
		/// returned as 0. Example "12": 2*2 + 1*3 = 7, then 11 - 7 = 4.
		/// </summary>
		private static int Dv11(string value)
		{
			int total = 0;
			int length = value.Length;
			int i = 0;
			while (--length >= 0)
			{
				total += (value[length] - '0') * (i + 2);
				++i;
				i %= 8;
			}
			total = (11 - (total % 11)) % 11;
			return total % 10;
		}

		public bool Dv11_44(string value)
		{
			// Dv11 already folds 10 into 0, so a computed 0 is then replaced by 1 before it is
			// compared with index 4.
			int dv11 = Dv11(value.Substring(0, 4) + value.Substring(5)); //Remove DV11 in position [4]
			if (dv11 % 10 == 0)
				dv11 = 1;
			return value[4] - '0' == dv11;
		}

		private static bool DvGeral8(string value)
		{
			// The general check digit sits at index 3 and uses mod 10 or mod 11.
			string rest = value.Substring(0, 3) + value.Substring(4);
			// The other 43 digits are accepted under either mod 10 or mod 11.
			int dv = value[3] - '0';
			return dv == Dv10(rest) || dv == Dv11(rest);
		}

		private static bool IsDigits(string value, int length)
		{
			return length == value.Length && Regex.IsMatch(value, "^[0-9]+$");
		}

		public int ValidLength(string value)
		{
			// Tries 47, 48 and then 44 in that order, limited by Format; 0 means no length fits.
			return ValidLengths().FirstOrDefault(validLength => ValidLength(value, validLength));
		}

		private IEnumerable<int> ValidLengths()
		{
			switch (Format)
			{
				case 0: return new int[] { 47, 48 };
				case 1: return new int[] { 44 };
			}
			// Any Format other than 0 or 1 falls back to all three lengths.
			return new int[] { 47, 48, 44 };
		}

		private bool ValidLength(string value, int length)
		{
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
