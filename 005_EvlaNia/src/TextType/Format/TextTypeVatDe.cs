/*
 * Validates German VAT numbers entered as text, either as nine digits or as "DE" plus nine digits,
 * with a chained mod-10/mod-11 check digit. Format is the only state. Serialize and Deserialize
 * persist it, the setup dialog edits it in place, and ValidLengths reads it. Both IsValid and
 * ValidLength go through ValidLengths.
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

public class TextTypeVatDe : ITextType, ISerializable, IObjectTypeId
{
	/// <summary>
	/// 0 allows only nine digits, 1 only the prefixed eleven characters, and any other value allows
	/// both.
	/// </summary>
	public int Format;

	public Guid ObjectTypeId => TypeId;

	public Guid TypeId => new Guid("{4116AB0C-8182-4520-AB73-6D1143ABE8EF}");

	public string Label => "German VAT Number";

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
		TextTypeVatDe textTypeVatDe = new TextTypeVatDe();
		textTypeVatDe.Format = reader.ReadInt32();
		return textTypeVatDe;
	}

	public void Serialize(TextSerializer writer)
	{
		writer.Write(0);
		writer.Write(Format);
	}

	public bool Setup(AppSettings appSettings, ServerInfo serverInfo, Field[] fields, bool validate)
	{
		using TextTypeVatDeSetupDialog textTypeVatDeSetupDialog = new TextTypeVatDeSetupDialog(appSettings, this);
		return DialogResult.OK == textTypeVatDeSetupDialog.ShowDialog();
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
		// Eleven characters can only be the prefixed form, so the prefix is compared
		// case-insensitively and then stripped.
		if (11 == value.Length)
		{
			if ("DE" != value.Substring(0, 2).ToUpper())
			{
				return false;
			}
			value = value.Substring(2);
		}
		if (!IsDigits(value, 9))
		{
			return false;
		}
		// Product starts at 10. Each of the first eight digits is added mod 10, with 0 treated as
		// 10, and the result is doubled mod 11. Product therefore always stays between 1 and 10.
		int product = 10;
		for (int i = 0; i < 8; i++)
		{
			int sum = (value[i] - '0' + product) % 10;
			if (sum == 0)
			{
				sum = 10;
			}
			product = sum * 2 % 11;
		}
		// The result falls in 1 to 10, and 10 is written as check digit 0. For example, 12345678
		// ends with product 3, which gives 8, so 123456788 passes.
		product = 11 - product;
		if (10 != product)
		{
			return product == value[8] - '0';
		}
		return '0' == value[8];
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
		// or a word separator, otherwise 0. With both forms allowed, nine is tried before eleven.
		return ValidLengths().FirstOrDefault((int validLength) => ValidLength(value, validLength));
	}

	private IEnumerable<int> ValidLengths()
	{
		return Format switch
		{
			1 => new int[1] { 11 }, 
			0 => new int[1] { 9 }, 
			_ => new int[2] { 9, 11 }, 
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
