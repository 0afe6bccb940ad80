/*
 * Chooses what a selection does to an image: crop it, or blank inside or outside it.
 */
namespace EvlaNia.Controls;

public enum SelectMode
{
	Crop,
	BlankInside,
	BlankOutside
}
