using EvlaNia.Controls.Events;
using EvlaNia.Drawing;

namespace EvlaNia.Controls;

/// <summary>
/// Raised when the selection changes.
/// </summary>
public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);
