/*
 * Defines a field's validation state. Invalid is 0, so default(Validity) and an unset field both
 * read as Invalid.
 */
namespace EvlaNia.Actions.Validate.Fields;

public enum Validity
{
	Invalid,
	NotChecked,
	Valid,
	MultipleHits
}
