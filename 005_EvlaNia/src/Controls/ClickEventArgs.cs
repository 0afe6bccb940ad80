/*
 * Declares the handler signature that receives ClickEventArgs for click events.
 */
using EvlaNia.Controls.Events;

namespace EvlaNia.Controls;

public delegate void ClickEventHandler(object sender, ClickEventArgs e);
