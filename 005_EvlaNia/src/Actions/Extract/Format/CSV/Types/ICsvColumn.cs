using System;
using System.Windows.Forms;
using RaltaVik;
using MiroNor;
using EvlaNia.Text;

namespace EvlaNia.Actions.Extract.Format.CSV.Types;

/// <summary>
/// Column rule that turns a field value into CSV rows.
/// </summary>
public interface ICsvColumn : ISerializable
{
	// Property
	Guid FieldId { get; }
	bool Enabled { get; set; }
	// Description
	string Description { get; }
	string Settings(Field[] fields);
	// ToString
	string ToString();
	// Get any data the column rule needs when it is created
	bool Setup(AppSettings appSettings, Control parent, string fieldNumber, Field[] fields);
	// Apply
	CsvTable Table(Block fieldValue, string delimiter);
}
