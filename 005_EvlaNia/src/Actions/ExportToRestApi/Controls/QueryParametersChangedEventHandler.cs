/*
 * Declares the handler signature that receives QueryParametersChangedEventArgs when query
 * parameters change.
 */
namespace EvlaNia.Actions.ExportToRestApi.Controls;

public delegate void QueryParametersChangedEventHandler(object sender, QueryParametersChangedEventArgs e);
