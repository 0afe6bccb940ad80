/*
 * Sets a control's mode: viewing, setup, validating, or editing a document.
 */
namespace EvlaNia.Controls;

public enum EditMode
{
	View,
	Setup,
	Validate,
	Edit
}
