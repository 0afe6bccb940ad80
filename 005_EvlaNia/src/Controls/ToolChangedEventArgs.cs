/*
 * Declares the handler signature that receives ToolChangedEventArgs when the active tool changes.
 */
using EvlaNia.Controls.Events;

namespace EvlaNia.Controls;

public delegate void ToolChangedEventHandler(object sender, ToolChangedEventArgs e);
