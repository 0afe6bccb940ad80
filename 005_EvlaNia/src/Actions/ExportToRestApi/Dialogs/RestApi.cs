/*
 * Holds the enums for a REST request's body content, its response display format, and its insert
 * format.
 */
namespace EvlaNia.Actions.ExportToRestApi.Dialogs;

public enum BodyContentType
{
	Text,
	DocumentFile,
	MultipartFormData,
	Base64Json,
	None,
}

public enum DisplayFormatType
{
	Raw,
	JSON,
	XML,
	HTML,
}

public enum InsertFormatType
{
	Json,
	Xml,
	Base64,
}
