/*
 * Wraps a Field's id and label for display; lists show Label, and ObjectTypeId reuses FieldId.
 */
using System;

using RaltaVik;

using EvlaNia.Actions;

namespace EvlaNia.Dialogs
{
	public class DisplayField : IObjectTypeId
	{
	    public Guid FieldId { get; }
	    public string Label { get; }
	    public Guid ObjectTypeId => FieldId;

		public DisplayField(Field field)
		{
			FieldId = field.Id;
			Label = field.FieldLabel;
		}

		public override string ToString()
		{
			return Label;
		}
	}
}
