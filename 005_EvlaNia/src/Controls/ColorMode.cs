namespace EvlaNia.Controls;

/// <summary>
/// Image colour depth used for output.
/// </summary>
public enum ColorMode
{
	// BlackAndWhite
	Bw,
	// Gray Scale
	Grayscale,
	// full Color
	Color
}
