/*
 * Declares the handler signature that receives ClipConfirmedEventArgs when a clip is confirmed.
 */
using EvlaNia.Controls.Events;

namespace EvlaNia.Controls;

public delegate void ClipConfirmedEventHandler(object sender, ClipConfirmedEventArgs e);
