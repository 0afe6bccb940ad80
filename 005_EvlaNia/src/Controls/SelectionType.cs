/*
 * Chooses a selection's shape: a lasso, the whole page, the top, or the bottom.
 */
namespace EvlaNia.Controls;

public enum SelectionType
{
	Lasso,
	Page,
	Top,
	Bottom
}
