/*
 * Declares the handler signature for colour-selected events; it uses the same ColorEventArgs as
 * colour-changed events.
 */
using EvlaNia.Controls.Events;

namespace EvlaNia.Controls;

public delegate void ColorSelectedEventHandler(object sender, ColorEventArgs e);
