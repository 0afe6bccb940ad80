using EvlaNia.Controls.Events;
using EvlaNia.Drawing;

namespace EvlaNia.Controls;

/// <summary>
/// Raised when the active tool changes.
/// </summary>
public delegate void ToolChangedEventHandler(object sender, ToolChangedEventArgs e);
