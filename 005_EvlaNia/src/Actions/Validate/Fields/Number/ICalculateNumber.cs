/*
 * Defines a serializable number calculation. Setup binds it to fields, a decimal separator and a
 * decimal count. Calculate then returns the result as text from the current field values, and
 * Tooltip describes it.
 */
using System;
using System.Collections.Generic;
using RaltaVik;
using MiroNor;
using EvlaNia.Document;

namespace EvlaNia.Actions.Validate.Fields.Number;

public interface ICalculateNumber : ISerializable
{
	bool Setup(AppSettings appSettings, Field[] fields, string decimalSeparator, int decimals);
	string Tooltip { get; }
	string Calculate(IDictionary<Guid, FieldValue> fieldValues, string decimalSeparator, int decimals);
}
