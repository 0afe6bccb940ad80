/*
 * Validates Belgian VAT numbers entered as text, either as ten digits or as "BE" plus ten digits.
 * Format is the only state. Serialize and Deserialize persist it, the setup dialog edits it in
 * place, and ValidLengths reads it. Both IsValid and ValidLength go through ValidLengths.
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

public class TextTypeVatBe : ITextType, ISerializable, IObjectTypeId
{
	/// <summary>
	/// 0 allows only the bare form, 1 only the prefixed form, and any other value allows both.
	/// </summary>
	public int Format;

	public Guid ObjectTypeId => TypeId;

	public Guid TypeId => new Guid("{F9FFC791-B21D-4baf-9D20-9C646C55EE08}");

	public string Label => "Belgian VAT Number";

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
		TextTypeVatBe textTypeVatBe = new TextTypeVatBe();
		textTypeVatBe.Format = reader.ReadInt32();
		return textTypeVatBe;
	}

	public void Serialize(TextSerializer writer)
	{
		writer.Write(0);
		writer.Write(Format);
	}

	public bool Setup(AppSettings appSettings, ServerInfo serverInfo, Field[] fields, bool validate)
	{
		using TextTypeVatBeSetupDialog textTypeVatBeSetupDialog = new TextTypeVatBeSetupDialog(appSettings, this);
		// The dialog edits this instance itself. True means the user pressed OK.
		return DialogResult.OK == textTypeVatBeSetupDialog.ShowDialog();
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
		// Twelve characters can only be the prefixed form, so the prefix is compared
		// case-insensitively and then stripped.
		if (12 == value.Length)
		{
			if ("BE" != value.Substring(0, 2).ToUpper())
			{
				return false;
			}
			value = value.Substring(2);
		}
		if (!IsDigits(value, 10))
		{
			return false;
		}
		if (value[0] != '0')
		{
			return false;
		}
		// The last two digits must equal 97 minus (first eight mod 97). For example, 04032019 mod
		// 97 is 20, so the check is 77 and 0403201977 passes.
		return Convert.ToInt64(value.Substring(8, 2)) == 97L - Convert.ToInt64(value.Substring(0, 8)) % 97;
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
		// or a word separator, or 0 if there is none. With both forms allowed, BE0403201977 fails
		// at 10 and returns 12.
		return ValidLengths().FirstOrDefault((int validLength) => ValidLength(value, validLength));
	}

	private IEnumerable<int> ValidLengths()
	{
		return Format switch
		{
			1 => new int[1] { 12 }, 
			0 => new int[1] { 10 }, 
			_ => new int[2] { 10, 12 }, 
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
