/*
 * Gives four directions: left to right, bottom to top, right to left, and top to bottom.
 */
namespace EvlaNia.Controls;

public enum Orientation
{
	LeftToRight,
	BottomToTop,
	RightToLeft,
	TopToBottom
}
