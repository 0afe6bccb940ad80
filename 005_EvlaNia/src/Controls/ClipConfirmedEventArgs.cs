using EvlaNia.Controls.Events;
using EvlaNia.Drawing;

namespace EvlaNia.Controls;

/// <summary>
/// Raised once a clip region is confirmed.
/// </summary>
public delegate void ClipConfirmedEventHandler(object sender, ClipConfirmedEventArgs e);
