/*
 * Maps the field type strings in a form-recognition JSON response onto a C# enum.
 */
using System.Runtime.Serialization;
using System.Web;
using Newtonsoft.Json;
// ReSharper disable InconsistentNaming

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;

/// <summary>
/// The JSON text comes from the EnumMember values, so "selectionMark" reads as SelectionMark. The
/// explicit numbers 0 to 11 keep each member's integer value fixed if members are reordered.
/// </summary>
[JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum FieldType
{
	[EnumMember(Value = "string")]
	String = 0,
	[EnumMember(Value = "address")]
	Address = 1,
	[EnumMember(Value = "phoneNumber")]
	PhoneNumber = 2,
	[EnumMember(Value = "countryRegion")]
	CountryRegion = 3,
	[EnumMember(Value = "currency")]
	Currency = 4,
	[EnumMember(Value = "number")]
	Number = 5,
	[EnumMember(Value = "date")]
	Date = 6,
	[EnumMember(Value = "time")]
	Time = 7,
	[EnumMember(Value = "selectionMark")]
	SelectionMark = 8,
	[EnumMember(Value = "signature")]
	Signature = 9,
	[EnumMember(Value = "array")]
	Array = 10,
	[EnumMember(Value = "object")]
	Object = 11,
}
