/*
 * Holds the settings for a number field whose value is computed from another field and a second
 * operand, and computes that value. Serialize and Deserialize persist the five settings behind a
 * version number, and Setup lets the user edit them in a dialog. Calculate reads the first field
 * and the second operand, applies one of four operations, optionally rounds down, and formats the
 * result with the given separator and decimal count.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Document;

namespace EvlaNia.Actions.Validate.Fields.Number
{
	public class CalculateNumberSettings : ICalculateNumber, ISerializable
	{
		public Guid FieldId1 = Guid.Empty;
		public int Operation;
		/// <summary>
		/// Either a braced Guid string naming a second field, or a literal number used as the
		/// operand.
		/// </summary>
		public string Field2 = string.Empty;
		public bool RoundDown;
		public string CalculateTooltip = "Calculate";
		public Guid TypeId => new Guid("{511B051B-EC20-40DA-A700-23E2A3B86A94}");

		public string Label => "Number";

		public override string ToString() => this.Label;

		public string Category => "Calculate Number Settings";

		public ISerializable Deserialize(TextDeserializer reader)
		{
			// Only version 0 is read, and its fields must be read in the same order Serialize
			// writes them.
			var version = reader.ReadInt32();

			CalculateNumberSettings settings;
			if (version == 0)
				settings = new CalculateNumberSettings
				{
					FieldId1 = reader.ReadGuid(),
					Operation = reader.ReadInt32(),
					Field2 = reader.ReadString(),
					RoundDown = reader.ReadBoolean(),
					CalculateTooltip = reader.ReadString()
				};
			else
				throw new DeserializeException(this.GetType(), version);

			return settings;
		}

		public void Serialize(TextSerializer writer)
		{
			// Version tag that Deserialize checks first.
			writer.Write(0);
			writer.Write(this.FieldId1);
			writer.Write(this.Operation);
			writer.Write(this.Field2);
			writer.Write(this.RoundDown);
			writer.Write(this.CalculateTooltip);
		}

		public bool Setup(AppSettings appSettings, Field[] fields, string decimalSeparator, int decimals)
		{
			using (CalculateNumberSetupDialog dialog = new CalculateNumberSetupDialog(appSettings, this, fields, decimalSeparator, decimals))
				return System.Windows.Forms.DialogResult.OK == dialog.ShowDialog(); //if dialog returns ok, setup was successful
		}

		public string Tooltip => this.CalculateTooltip;

		public string Calculate(IDictionary<Guid, FieldValue> fieldValues, string decimalSeparator, int decimals)
		{
			if (!Operation.IsWithin(0, 3))
				throw new Exception($"Invalid operation: {Operation}");

			var cultureInfo = new System.Globalization.CultureInfo(CultureInfo.CurrentCulture.Name);
			cultureInfo.NumberFormat.NumberGroupSeparator = string.Empty; // do not use group separator
			if (decimals != 0)
				cultureInfo.NumberFormat.NumberDecimalSeparator = decimalSeparator; // format decimal separator

			// Empty or whitespace text counts as 0.
			var value1 = fieldValues.GetValue(this.FieldId1).Value.Text(true);
			var field1 = Convert.ToDecimal(string.IsNullOrWhiteSpace(value1) ? "0" : value1, cultureInfo);
			var value2 = this.Field2.StartsWith("{")
				? fieldValues.GetValue(new Guid(this.Field2)).Value.Text(true)
				: this.Field2;
			var field2 = Convert.ToDecimal(string.IsNullOrWhiteSpace(value2) ? "0" : value2, cultureInfo);
			// Operation 0 adds, 1 subtracts, 2 multiplies and 3 divides; a zero divisor throws.
			var result = Operation == 0 ? field1 + field2 : 1 == Operation ? field1 - field2 : 2 == Operation ? field1 * field2 : field1 / field2;

			if (RoundDown)
			{
				// The factor is 10 to the power decimals, so 2 decimals take "100".
				var factor = Convert.ToDecimal("100000000000000000000".Substring(0, decimals + 1));
				// 1.237 with 2 decimals becomes floor(123.7)/100 = 1.23.
				result = Math.Floor(result * factor) / factor;
			}

			// With 3 decimals this takes "0.000"; 0 decimals formats as a whole number.
			var format = decimals == 0 ? "0" : "0.000000000".Substring(0, 2 + decimals);
			return result.ToString(format, cultureInfo);
		}
	}
}
