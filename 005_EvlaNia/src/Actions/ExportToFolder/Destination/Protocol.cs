/*
 * Lists the four transfer protocols a folder-export destination can be set to use.
 */
namespace EvlaNia.Actions.ExportToFolder.Destination;

public enum Protocol
{
	Ftp,
	FtpSExplicit,
	SFtp,
	FtpsImplicit
}
