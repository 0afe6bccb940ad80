/*
 * Chooses how a view scales: fitting the page, width or height, scan DPI, font size, a zone, or
 * another setting.
 */
namespace EvlaNia.Controls;

public enum ScaleMode
{
	FitPage,
	FitHorizontal,
	FitVertical,
	ScanDpi,
	FontSize,
	Zone,
	Other
}
