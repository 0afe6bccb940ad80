/*
 * Enumerates the seven HTTP methods a REST API export request can use.
 */
namespace EvlaNia.Actions.ExportToRestApi;

public enum HttpMethodType
{
	GET,
	POST,
	PUT,
	PATCH,
	DELETE,
	HEAD,
	OPTIONS
}
