using System;
using System.IO;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Environment;

namespace MS_Marks;

/// <summary>
///     The execute entry point for the CBMS Marks plug-in EXE.
/// </summary>
internal class
    Program
{
    enum
        ExitCode
    {
        Success = 0,
        Failed = 1
    };

    /// <summary>
    ///     The main entry point for the application and called by Windows.<br />
    /// Exit code of 0 means success.<br />
    /// </summary>
    static void Main()
    {
        try
        {
            Environment.ExitCode = (int)ExitCode.Success;

            var commandLine = Environment.CommandLine;

            // Remove the path of this program
            if ('\"' == commandLine[0])
            {
                // Skip all characters until the next \"
                commandLine = commandLine.Substring(2 + commandLine.Substring(1).IndexOf('\"'));
            }
            else
            {
                var space = commandLine.IndexOf(' ');
                if (-1 != space)
                {
                    // There are parameters
                    commandLine = commandLine.Substring(space + 1);
                }
            }

            commandLine = commandLine.Trim();
            // '0' selects the MetaServer area, anything else the temporary path. An empty command
            // line throws here, giving exit code 1 and no result file.
            var directory = '0' == commandLine[0]
                ? MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "")
                : Path.GetTempPath();
            // The selector is followed by the folder, with or without a separator ("1\Job1", or
            // "1Job1" where the temporary path ends in '/'), so "1\Job1" gives folder Job1.
            var copyDirectory = Path.Combine(directory, commandLine.Substring(1).TrimStart('\\', '/'));
            try
            {
                var documentFile = Path.Combine(copyDirectory, "Document.CBMSMarks");
                var documentBytes = File.ReadAllBytes(documentFile);
                // Don't need the original document file anymore
                Utilities.DeleteFile(documentFile);
                using (TextDeserializer deserializer = new TextDeserializer(documentBytes))
                {
                    string message = deserializer.ReadString();
                    switch (message)
                    {
                        case "TestConnection":
                            SapConnector.TestConnection(copyDirectory, message, deserializer);
                            break;
                        case "UploadFile":
                            SapConnector.UploadFile(copyDirectory, message, deserializer);
                            break;
                        default:
                            // An unknown label reaches the host only through the catch below, which
                            // writes it to Results.CBMSMarks.
                            throw new DeserializeException("MS_Marks", message);
                    }
                }
            }
            catch (Exception exception)
            {
                try
                {
                    ExternalExeException.Serialize(exception, Path.Combine(copyDirectory, "Results.CBMSMarks"));
                }
                catch
                {
                    // Ignore the exception and use the original exception
                }
                // Rethrowing lets the outer catch set exit code 1, even when writing the result
                // file failed.
                throw;
            }
        }
        catch
        {
            Environment.ExitCode = (int)ExitCode.Failed;
        }
    }
}
