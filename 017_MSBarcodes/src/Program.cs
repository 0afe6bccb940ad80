/*
 * Reads a serialized barcode-extraction job from a folder named on the command line and passes its
 * settings to ExtractRuleExtractBarcode.Apply. The input file is read into memory and handed to
 * Utilities.DeleteFile before it is decoded. A failure is serialized to a results file in the same
 * folder and ends with exit code 1.
 */
using RaltaVik.Exceptions;
using RaltaVik;
using MiroNor;
using EvlaNia.Actions.Extract.Extract.Barcode;
using EvlaNia.Controls;
using EvlaNia.Environment;
using System;
using System.IO;

namespace MS_Barcodes;

class Program
{
    enum ExitCode : int
    {
        Success = 0,
        Failed = 1,
    }

    static void Main()
    {
        try
        {
            Environment.ExitCode = (int)ExitCode.Success;
            string commandLine = Environment.CommandLine;
            // remove the current exe
            if ('"' == commandLine[0])
            {
                // Example: for "C:\a b\x.exe" 0job the closing quote is at index 12 of the string
                // after the first character, so the cut starts at 14, the space before 0job, which
                // Trim then drops.
                commandLine = commandLine.Substring(2 + commandLine.Substring(1).IndexOf('"')); // skip two double-quotes
            }
            else
            {
                int position = commandLine.IndexOf(' ');
                if (-1 != position)
                {
                    commandLine = commandLine.Substring(1 + position);
                }
            }
            commandLine = commandLine.Trim();
            // The first argument character picks the base folder: '0' means the MetaServer folder,
            // anything else the temp folder. The job subfolder follows, after a '\' or '/' separator
            // where the caller left one; an empty argument throws here.
            string folder = '0' == commandLine[0] ? MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "") : Path.GetTempPath();
            string folderPath = Path.Combine(folder, commandLine.Substring(1).TrimStart('\\', '/'));
            try
            {
                string filename = Path.Combine(folderPath, "Page.CBMSOrganize");
                byte[] bytes = File.ReadAllBytes(filename);
                Utilities.DeleteFile(filename);
                using TextDeserializer deserializer = new(bytes);
                string tag = deserializer.ReadString();
                // 1 is the only accepted format value; any other value throws with the tag already
                // read.
                if (1 == deserializer.ReadInt32())
                {
                    // C# evaluates arguments left to right, so this order must match the file's
                    // layout.
                    ExtractRuleExtractBarcode.Apply(Path.Combine(folder, commandLine.Substring(1).TrimStart('\\', '/')), deserializer.ReadString(), deserializer.ReadInt32(), deserializer.ReadInt32(), deserializer.Read<ImageSelection>(), deserializer.Read<SoftekSettings>(), deserializer.ReadBoolean());
                }
                else
                {
                    throw new DeserializeException(nameof(MS_Barcodes), tag);
                }
            }
            catch (Exception exception)
            {
                // Errors while writing the result are swallowed so the original exception is
                // rethrown, and the outer catch turns it into exit code 1.
                try { ExternalExeException.Serialize(exception, Path.Combine(folderPath, "Results.CBMSBarcodes")); } catch { }
                throw;
            }
        }
        catch
        {
            Environment.ExitCode = (int)ExitCode.Failed;
        }
    }
}
