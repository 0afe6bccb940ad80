/*
 * Defines an export target that can be disposed. It checks whether a file exists, validates file
 * names, uploads files, lets the user browse for a directory, and is closed with a success flag.
 */
using System;
using RaltaVik;

namespace EvlaNia.Actions.ExportToFolder.Destination;

public interface IDestination : IDisposable
{
	bool FileExists(string fileName);
	string ValidateFileName(string fileName);
	void UploadFile(string sourceFileName, string destinationFileName, bool overwriteIfSizeChanged, bool download);
	string BrowseForDirectory(AppSettings appSettings, string directory);
	void Close(bool succeeded);
}
