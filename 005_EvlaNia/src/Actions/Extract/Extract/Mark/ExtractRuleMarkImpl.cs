/*
 * Declares the handler signature that receives RegisterNeededEventArgs for RegisterNeeded events.
 */
namespace EvlaNia.Actions.Extract.Extract.Mark;

public delegate void RegisterNeededEventHandler(object sender, RegisterNeededEventArgs e);
