/*
 * Declares the handler signature that receives ScaleEventArgs when the scale changes.
 */
using EvlaNia.Controls.Events;

namespace EvlaNia.Controls;

public delegate void ScaleChangedEventHandler(object sender, ScaleEventArgs e);
