/*
 * Lists the viewer's interactive tools, from zoom and pan through selection, colour picking and
 * measurement.
 */
namespace EvlaNia.Controls;

public enum ToolType
{
	Zoom,
	Pan,
	SelectSetup,
	SelectText,
	SelectClip,
	ColorPicker,
	Measure
}
