/*
 * Maps a text-recognition service's lowercase JSON strings onto enums. StringEnumConverter reads
 * and writes the EnumMember values, so "running" deserializes to Running and Inch serializes back
 * as "inch".
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
// ReSharper disable InconsistentNaming

#pragma warning disable CA1027, RCS1091, SYSLIB0011, RETURN0006, ARG0002, ARG0003, CA1720, CA1054, CA1056, RCS1214

namespace EvlaNia.Actions.Extract.Extract.Azure.ComputerVision;

/// <summary>
/// Tracks a read operation's status.
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum OperationStatusCodes
{
	[EnumMember(Value = "notStarted")]
	NotStarted,
	[EnumMember(Value = "running")]
	Running,
	[EnumMember(Value = "failed")]
	Failed,
	[EnumMember(Value = "succeeded")]
	Succeeded,
}

/// <summary>
/// Says whether recognized text dimensions are given in pixels or inches.
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum TextRecognitionResultDimensionUnit
{
	[EnumMember(Value = "pixel")]
	Pixel,
	[EnumMember(Value = "inch")]
	Inch,
}
