/*
 * Chooses where the cursor goes in a field's text: select all, in front, or at end.
 */
namespace EvlaNia.Actions.Validate.Fields;

public enum FieldCursorInfo
{
	SelectAll,
	InFront,
	AtEnd
}
