/*
 * Names the two ways an export can authorize itself: a ticket, or basic authentication.
 */
namespace EvlaNia.Actions.ExportToAlfresco;

public enum AuthorizationMode
{
	Ticket,
	BasicAuthentication
}
