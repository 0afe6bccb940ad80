/*
 * Declares the handler signature for colour-changed events; it shares ColorEventArgs with
 * colour-selected events.
 */
using EvlaNia.Controls.Events;

namespace EvlaNia.Controls;

public delegate void ColorChangedEventHandler(object sender, ColorEventArgs e);
