/*
 * Declares the handler signature that receives SelectionEventArgs for selection events.
 */
using EvlaNia.Controls.Events;

namespace EvlaNia.Controls;

public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);
