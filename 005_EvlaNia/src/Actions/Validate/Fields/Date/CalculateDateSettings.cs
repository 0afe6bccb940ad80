/*
 * Holds the settings for a date calculation and computes it, moving a date taken from one field
 * forward or back by a number of days. Serialize and Deserialize handle the settings as version 0,
 * field by field in the same order. Calculate is static and takes every input as an argument.
 */
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Formats;
using MiroNor;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace EvlaNia.Actions.Validate.Fields.Date
{
	public class CalculateDateSettings : ISerializable
	{
		public Guid FieldId1 = Guid.Empty;
		public int Operation;
		public string Field2 = string.Empty;
		public string[] InputFormat = new string[] {};
		string[] m_DeprecatedOutputFormat = new string[] {};
		public string Tooltip = "Calculate";

		public Guid TypeId
		{
			get { return new Guid("{60D4E6B2-3071-4EB1-AC63-876FE41E198E}"); }
		}

		public string Label
		{
			get { return "Date"; }
		}

		public override string ToString()
		{
			return Label;
		}

		public string Category { get { return "Calculate Date Settings"; } }

		public ISerializable Deserialize(TextDeserializer reader)
		{
			Int32 version = reader.ReadInt32();

			// Only version 0 is read; any other version throws.
			switch (version)
			{
				case 0:
					return new CalculateDateSettings() {
						FieldId1 = reader.ReadGuid(),
						Operation = reader.ReadInt32(),
						Field2 = reader.ReadString(),
						InputFormat = reader.ReadArrayStrings(),
						m_DeprecatedOutputFormat = reader.ReadArrayStrings(),
						Tooltip = reader.ReadString()
					};

				default:
					throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
			}
		}

		public void Serialize(TextSerializer writer)
		{
			writer.Write((Int32)0);
			writer.Write(FieldId1);
			writer.Write(Operation);
			writer.Write(Field2);
			writer.Write(InputFormat);
			// An empty array fills the slot that Deserialize reads into m_DeprecatedOutputFormat,
			// keeping the field order intact.
			writer.Write(new string[] {});
			writer.Write(Tooltip);
		}

		public static string Calculate(IDictionary<Guid, FieldValue> fieldValues, Guid fieldId1, Int32 operation, string field2, string[] inputFormat, string[] format)
		{
			if (!operation.IsWithin(0, 1))
			{
				throw new Exception(string.Format("Invalid operation: {0}", operation));
			}

			CultureInfo cultureInfo = new CultureInfo(CultureInfo.CurrentCulture.Name) { NumberFormat = { NumberGroupSeparator = string.Empty } };

			var date = fieldValues.GetValue(fieldId1).Value.Text().ToDate(inputFormat);

			// A field2 starting with "{" is taken as a field id whose text holds the day count;
			// otherwise field2 itself is parsed, so "5" gives 5.
			int domain = Convert.ToInt32(field2.StartsWith("{") ? fieldValues.GetValue(new Guid(field2)).Value.Text() : field2, cultureInfo);

			// Operation 0 adds the days and 1 subtracts them, so with domain 5, operation 1 moves
			// the date five days back.
			var output = operation == 0 ? date.AddDays(domain) : date.AddDays(-domain);

			return new EvaluateFormatDateAndTime().Evaluate(format, output).Text();
		}
	}
}
