/*
 * Validates Swiss VAT numbers entered as text, either as nine digits or as "CHE" plus nine digits,
 * with a weighted mod-11 check digit. Format is the only state. Serialize and Deserialize persist
 * it, the setup dialog edits it in place, and ValidLengths reads it. Both IsValid and ValidLength
 * go through ValidLengths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Actions;
using EvlaNia.Document;
using EvlaNia.MetaServer;

namespace EvlaNia.TextType.Format;

public class TextTypeVatCh : ITextType, ISerializable, IObjectTypeId
{
	/// <summary>
	/// 0 allows only nine digits, 1 only the prefixed twelve characters, and any other value allows
	/// both.
	/// </summary>
	public int Format;

	public Guid ObjectTypeId => TypeId;

	public Guid TypeId => new Guid("{F10B5785-5556-4610-BF96-376FB19EDEB9}");

	public string Label => "Swiss VAT Number";

	public override string ToString()
	{
		return Label;
	}

	public string Category => "Text Type";

	public bool HasSetup => true;

	public bool HasRefresh => false;

	public Bitmap[] ValidateButtons => null;

	public ISerializable Deserialize(TextDeserializer reader)
	{
		int version;
		// Only version 0 is accepted. The fields must be read in the order Serialize writes them.
		if ((version = reader.ReadInt32()) != 0)
		{
			throw new DeserializeException(GetType(), version);
		}
		TextTypeVatCh textTypeVatCh = new TextTypeVatCh();
		textTypeVatCh.Format = reader.ReadInt32();
		return textTypeVatCh;
	}

	public void Serialize(TextSerializer writer)
	{
		writer.Write(0);
		writer.Write(Format);
	}

	public bool Setup(AppSettings appSettings, ServerInfo serverInfo, Field[] fields, bool validate)
	{
		using TextTypeVatChSetupDialog textTypeVatChSetupDialog = new TextTypeVatChSetupDialog(appSettings, this);
		return DialogResult.OK == textTypeVatChSetupDialog.ShowDialog();
	}

	public string IsValid(IDictionary<Guid, FieldValue> fieldValues, string value)
	{
		if (!Valid(value))
		{
			return Properties.Resources.Error_InvalidValue;
		}
		return string.Empty;
	}

	private bool Valid(string value)
	{
		if (!ValidLengths().Contains(value.Length))
		{
			return false;
		}
		// Twelve characters can only be the prefixed form, so the three letters are compared
		// case-insensitively and then dropped.
		if (12 == value.Length)
		{
			if ("CHE" != value.Substring(0, 3).ToUpper())
			{
				return false;
			}
			value = value.Substring(3);
		}
		if (!IsDigits(value, 9))
		{
			return false;
		}
		// The first eight digits are weighted, and the ninth is the check digit.
		int[] weights = new int[8] { 5, 4, 3, 2, 7, 6, 5, 4 };
		int sum = 0;
		for (int i = 0; i < weights.Length; i++)
		{
			// Subtracting '0' turns an ASCII digit into its value. This is sound only because
			// IsDigits has already passed.
			sum += weights[i] * (value[i] - '0');
		}
		// For example, 12345678 gives a sum of 168, and 168 mod 11 is 3, so the check is 8 and
		// 123456788 passes. When the sum mod 11 is 1, the check would be 10, which no digit can
		// equal, so such numbers are rejected.
		return (11 - sum % 11) % 11 == value[8] - '0';
	}

	private static bool IsDigits(string value, int length)
	{
		if (length != value.Length)
		{
			return false;
		}
		return Regex.IsMatch(value, "^[0-9]+$");
	}

	public int ValidLength(string value)
	{
		// Returns the first allowed length at which value holds a valid number followed by its end
		// or a word separator, otherwise 0. With both forms allowed, nine is tried before twelve.
		return ValidLengths().FirstOrDefault((int validLength) => ValidLength(value, validLength));
	}

	private IEnumerable<int> ValidLengths()
	{
		return Format switch
		{
			1 => new int[1] { 12 }, 
			0 => new int[1] { 9 }, 
			_ => new int[2] { 9, 12 }, 
		};
	}

	private bool ValidLength(string value, int length)
	{
		if (value.Length != length && (value.Length <= length || !Utilities.IsWordSeparator(value[length])))
		{
			return false;
		}
		return Valid(value.Substring(0, length));
	}

	public void ValidateButtonClick(int buttonIndex)
	{
	}
}
