/*
 * Finds a PDF's type by running a separate process that exchanges files with this code in a
 * per-action temp directory. Type writes a "GetPdfType" request (format version 1, then the file
 * name) to Document.CBMSOrganize and deletes any stale results and progress files. It then runs
 * MS_Organize.exe and, if the process exits with code zero, reads the type back from
 * Results.CBMSOrganize. Apply reads the request fields that follow the label and writes a results
 * file in exactly the layout Type checks, so the two must change together.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using RaltaVik.Exceptions;
using EvlaNia.Environment;
using MiroNor;

namespace EvlaNia.PdfLib
{
  public class PdfFile
  {
    public static PdfType Type(string documentActionTempDirectory, string documentStringId, string tempPdfFileName)
    {
      using (var writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize")))
      {
        writer.Write("GetPdfType");
        writer.Write(1);
        writer.Write(tempPdfFileName);
      }

      var resultsFileName = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
      RaltaVik.Utilities.DeleteFile(resultsFileName);

      var progressFileName = Path.Combine(documentActionTempDirectory, "GetPdfType.CBMSProgress");
      RaltaVik.Utilities.DeleteFile(progressFileName);

      var tempDirectoryRoot = Path.GetTempPath().Trim('\\');
      var dataRoot = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
      // The directory is passed relative to its root, with a one-character prefix: "1" when it
      // lies under the system temp path, otherwise "0" and the part after the data directory. For
      // example, root C:\Temp and directory C:\Temp\Job7 give "1\Job7".
      var workingDirectory = documentActionTempDirectory.StartsWith(tempDirectoryRoot) ? "1" + documentActionTempDirectory.Substring(tempDirectoryRoot.Length) : "0" + documentActionTempDirectory.Substring(dataRoot.Length);

      using (var process = new Process { StartInfo = { FileName = "MS_Organize.exe", Arguments = workingDirectory, WindowStyle = ProcessWindowStyle.Normal, UseShellExecute = false } })
      {
        process.Start();
        // The loop sleeps before its first check, so the wait always lasts at least one second and
        // has no upper bound.
        do
        {
          Thread.Sleep(1000);
        } while (!process.HasExited);

        var exitCode = process.ExitCode;
        // The progress file is deleted before the exit code is judged, so it is removed on failure
        // too.
        RaltaVik.Utilities.DeleteFile(progressFileName);

        if (0 != exitCode)
        {
          throw ExternalExeException.Deserialize("GetPdfType", process.StartInfo.FileName, documentStringId, exitCode, resultsFileName);
        }
      }

      PdfType type;
      using (var reader = new TextDeserializer(resultsFileName))
      {
        var label = reader.ReadString();
        var version = reader.ReadInt32();
        if ("Processed" != label || 1 != version)
        {
          throw new DeserializeException("GetPdfType", label, version);
        }

        // The integer is cast to PdfType without a range check.
        type = (PdfType)reader.ReadInt32();
      }

      return type;
    }

    public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
    {
      var version = reader.ReadInt32();
      if (1 == version)
      {
        using (var pdf = new Pdf(reader.ReadString()))
        {
          using (var writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize")))
          {
            writer.Write("Processed");
            writer.Write(1);
            writer.Write((int)pdf.Type);
          }
        }
      }
      else
      {
        throw new DeserializeException("GetPdfType", label, version);
      }
    }
  }
}
