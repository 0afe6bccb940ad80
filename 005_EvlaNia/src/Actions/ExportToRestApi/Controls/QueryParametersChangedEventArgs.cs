/*
 * Event data that carries an array of query parameters in a readonly field the constructor sets
 * once.
 */
using EvlaNia.Actions.ExportToRestApi.Dialogs;
using System;

namespace EvlaNia.Actions.ExportToRestApi.Controls
{
    public class QueryParametersChangedEventArgs: EventArgs
    {
        public readonly QueryParameter[] Parameters;
        public QueryParametersChangedEventArgs(QueryParameter[] parameters) => Parameters = parameters;
    }
}
