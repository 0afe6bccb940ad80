/*
 * Sets how a validation field is shown: input, input with manual navigation, read-only, or hidden.
 */
namespace EvlaNia.Actions.Validate.Fields;

public enum FieldView
{
	Input,
	InputManualNavigation,
	ReadOnly,
	Hidden
}
