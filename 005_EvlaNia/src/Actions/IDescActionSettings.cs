/*
 * Extends action settings with a description text and a settable highlight colour index.
 */
using MiroNor;

namespace EvlaNia.Actions;

public interface IDescActionSettings : IActionSettings, ISerializable
{
	string Description { get; }

	int HighlightColorIndex { get; set; }
}
