/*
 * Validates French VAT numbers entered as text, either as eleven digits or as "FR" plus eleven
 * digits, where the first two digits are a key derived from the other nine. Format is the only
 * state. Serialize and Deserialize persist it, the setup dialog edits it in place, and
 * ValidLengths reads it. Both IsValid and ValidLength go through ValidLengths.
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

public class TextTypeVatFr : ITextType, ISerializable, IObjectTypeId
{
	/// <summary>
	/// 0 allows only eleven digits, 1 only the prefixed thirteen characters, and any other value
	/// allows both.
	/// </summary>
	public int Format;

	public Guid ObjectTypeId => TypeId;

	public Guid TypeId => new Guid("{15294D1D-0E13-4CBB-ACA9-FA8C3DCD5F3D}");

	public string Label => "French VAT Number";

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
		TextTypeVatFr textTypeVatFr = new TextTypeVatFr();
		textTypeVatFr.Format = reader.ReadInt32();
		return textTypeVatFr;
	}

	public void Serialize(TextSerializer writer)
	{
		writer.Write(0);
		writer.Write(Format);
	}

	public bool Setup(AppSettings appSettings, ServerInfo serverInfo, Field[] fields, bool validate)
	{
		using TextTypeVatFrSetupDialog textTypeVatFrSetupDialog = new TextTypeVatFrSetupDialog(appSettings, this);
		return DialogResult.OK == textTypeVatFrSetupDialog.ShowDialog();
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
		// Thirteen characters can only be the prefixed form, so the prefix is compared
		// case-insensitively and then stripped.
		if (13 == value.Length)
		{
			if ("FR" != value.Substring(0, 2).ToUpper())
			{
				return false;
			}
			value = value.Substring(2);
		}
		if (!IsDigits(value, 11))
		{
			return false;
		}
		// The key must be (12 + 3 × (last nine mod 97)) mod 97. For example, 123456789 mod 97 is
		// 39, and 12 + 117 = 129, which mod 97 is 32, so 32123456789 passes.
		long lastNine = Convert.ToInt64(value.Substring(2));
		if (Convert.ToInt32(value.Substring(0, 2)) != (12 + 3 * (lastNine % 97)) % 97)
		{
			return false;
		}
		return true;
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
		// or a word separator, otherwise 0. With both forms allowed, eleven is tried before
		// thirteen.
		return ValidLengths().FirstOrDefault((int validLength) => ValidLength(value, validLength));
	}

	private IEnumerable<int> ValidLengths()
	{
		return Format switch
		{
			1 => new int[1] { 13 }, 
			0 => new int[1] { 11 }, 
			_ => new int[2] { 11, 13 }, 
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
