using EvlaNia.Controls.Events;
using EvlaNia.Drawing;

namespace EvlaNia.Controls;

/// <summary>
/// Raised when a colour is picked.
/// </summary>
public delegate void ColorSelectedEventHandler(object sender, ColorEventArgs e);
