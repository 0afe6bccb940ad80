using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaltaVik;
using MiroNor;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.OcrLib;

namespace EvlaNia.Actions.Validate.Fields.Csv.Column;

/// <summary>
/// One column of a CSV table field on the validation form.
/// </summary>
public interface ICsvColumn : ISerializable
{
	// Property
	string Name { get; }
	/// <summary>
	/// Settable, unlike the extraction column, so the column can be remapped to another field.
	/// </summary>
	Guid FieldId { get; set; }
	bool Enabled { get; set; }
	// Description
	string Description { get; }
	string Settings();
	// ToString
	string ToString();
	// Get any data the column rule needs when it is created
	bool Setup(AppSettings appSettings, Control parent, ServerInfo serverInfo, string columnNumber, Field[] fields, Field[] columns);
	// CheckValidity
	string Error(IDictionary<Guid, object> share, ServerInfo serverInfo, IDictionary<Guid, FieldValue> fieldValues, IDictionary<Guid, FieldValue> columnValues, string value);
	// Required
	bool Required { get; }
	// CheckIfBlank
	bool AlwaysCheck { get; }
	/// <summary>
	/// Selects when the column check runs: on blank values, filled values, or when no match is
	/// found.
	/// </summary>
	bool CheckIfBlank { get; }
	bool CheckIfNotBlank { get; }
	bool CheckIfNoMatch { get; }
	// AlignRight
	bool AlignRight { get; }
	// Uppercase
	bool Uppercase { get; }
	// Allow Extract Text
	bool AllowExtractText { get; }
	// Default OcrLib.Tool
	int DefaultTool { get; }
	// The settings to use when this rule extracts Text
	ExtractTextSettings ExtractTextSettings { get; }
	// View
	FieldView View { get; }
	// Preprocess
	void Preprocess(IDictionary<Guid, object> share, ServerInfo serverInfo, IDictionary<Guid, FieldValue> fieldValues, ICsvColumn[] columns, CsvValue[] columnValues, IDictionary<Guid, FieldValue> mappedValues);
}
