/*
 * Extends a destination with a root and its label, and a directory listing so callers can walk
 * folders.
 */
namespace EvlaNia.Actions.ExportToFolder.Destination;

public interface IDestinationWithDirectories : IDestination
{
	string GetRoot();
	string GetRootLabel();
	DestDirectory[] GetDirectories(DestDirectory directory);
}
