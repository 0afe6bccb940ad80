using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaltaVik;
using MiroNor;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.OcrLib;
using EvlaNia.Text;

namespace EvlaNia.Actions.Validate.Fields;

/// <summary>
/// One field on the operator validation form, with its control, value and validity checks.
/// </summary>
public interface IValidateField : ISerializable
{
	// Name
	string Name { get; }
	// Field Label
	string FieldLabel { get; }
	// Field Ids
	Guid[] FieldIds { get; }
	// Property
	bool Enabled { get; set; }
	// Description
	string Description { get; }
	string Settings(Field[] fields);
	// ToString
	string ToString();
	// Clear Field
	void ClearField();
	/// <summary>
	/// freeFields lists fields that can still be assigned to this rule.
	/// </summary>
	bool Setup(AppSettings appSettings, Control parent, ServerInfo serverInfo, Guid workflowId,
		TestFolderSettings testFolder, string[] passwords, int fitTypes, string pageSize, int jpegQuality, string fieldNumber, Field[] fields, Field[] freeFields);
	// CloseFieldType
	void CloseFieldType(IDictionary<Guid, object> share);
	// Close
	void Close();
	// Create Field
	Control CreateField(IDictionary<Guid, object> share, AppSettings appSettings, ServerInfo serverInfo, Guid workflowId, bool hideIfNotFocused, IDictionary<Guid, FieldValue> fieldValues,
		Validity validity, IFieldData data, int tabIndex);
	// Required
	bool Required { get; }
	// Value
	FieldValue Value { get; set; }
	// SetAlwaysCheck
	void SetAlwaysCheck(bool set, IDictionary<Guid, FieldValue> fieldValues);
	// Has Been Focused
	bool HasBeenFocused { get; set; }
	// Have all Been Focused
	void HaveAllBeenFocused();
	// MetaData
	List<Guid> HiddenFieldIds { get; }
	void DontHide();
	// Data
	IFieldData FieldData { get; }
	// Check Validity
	Validity CheckValidity(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues);
	/// <summary>
	/// Checks a single cell, for fields holding table values.
	/// </summary>
	Validity CheckCellValidity(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues);
	void FocusInvalidCell();
	void SetDocumentValid(FieldValue fieldValue);
	// Check Document Validity
	List<Guid> CheckDocumentValidity(IDictionary<Guid, object> share, IDictionary<Guid, FieldValue> fieldValues);
	// Valid, if it has multiple hits
	void ValidIfMultipleHits(FieldValue fieldValue);
	// Allow Extract Text
	bool AllowExtractText { get; }
	// Default OcrLib.Tool
	int DefaultTool { get; }
	// The settings to use when this rule extracts Text
	ExtractTextSettings ExtractTextSettings { get; }
	// View
	FieldView View { get; }
	// Page Number
	int PageNumber { get; }
	// Display Info
	DisplayInfo DisplayInfo { get; }
	// Preprocess
	void Preprocess(IDictionary<Guid, object> share, ServerInfo serverInfo, IDictionary<Guid, FieldValue> fieldValues, IDictionary<Guid, FieldValue> mappedValues);
	/// <summary>
	/// Runs after validation; the returned bool reports the result.
	/// </summary>
	bool PostValidate(IDictionary<Guid, FieldValue> fieldValues);
	// MapFields
	bool MapFields(IDictionary<Guid, FieldValue> mappedValues);
	// Text Extracted
	void ExtractedText(Block block);
	// Error Text
	string ErrorText { get; }

	// Changed Events
	event EventHandler FocusChanged;
	/// <summary>
	/// Raised when the focused column changes in table fields.
	/// </summary>
	event EventHandler ColumnChanged;
	event EventHandler ValueChanged;
	event EventHandler HighlightChanged;
	event EventHandler CheckChanged;
}
