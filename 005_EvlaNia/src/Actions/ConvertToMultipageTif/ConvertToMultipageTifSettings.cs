/*
 * Converts a PDF into a multipage TIF as a workflow action, doing the page rendering in a separate
 * MS_Organize.exe process. The service-side Apply writes the settings, PDF path and JPEG quality
 * to an input file in the document's temp directory, starts the executable, polls a progress file
 * once a second, and reads the TIF path back from a results file. Inside the executable, the
 * static Apply reads that input and calls the three-argument Apply, which renders each page, and
 * then writes the results file. Serialize and the version 1 branch of Deserialize must keep the
 * same field order.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Environment;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib;
using EvlaNia.TifLib;

namespace EvlaNia.Actions.ConvertToMultipageTif
{
  public class ConvertToMultipageTifSettings : IDescActionSettings
  {
    public string Description { get; set; }
    public int HighlightColorIndex { get; set; }

    /// <summary>
    /// A new Guid is built from the same constant on every access, so every instance reports one
    /// type identifier.
    /// </summary>
    public Guid TypeId => new Guid("{53D6D24F-FE28-4645-B1FE-5330C64C4A4E}");

    public string Label => "Convert to Multipage TIF";
    public string Category => "Action";
    public int EditingActionIndex { get; set; }
    /// <summary>
    /// Index 0 is the "Error" branch and index 1 is the unlabeled branch, which
    /// DefaultNextActionIndex selects.
    /// </summary>
    public string[] NextActionLabels => new[] { "Error", "" };
    public int DefaultNextActionIndex => 1;
    public int[][] NextActionOffsets { get; set; }

    /// <summary>
    /// The fields argument is not used; the summary is the Description when it has non-whitespace
    /// text, otherwise an empty string.
    /// </summary>
    public string Settings(Field[] fields)
    {
      if (false == string.IsNullOrWhiteSpace(Description))
        return Description;
      return "";
    }

    /// <summary>
    /// Serialized with the settings and passed to TifWriter when pages are written.
    /// </summary>
    public int JpegQuality = 70;

    public ConvertToMultipageTifSettings()
    {
      Description = string.Empty;
    }
    //------------------------------------------------------------
    // Deserializer
    //------------------------------------------------------------
    public ISerializable Deserialize(TextDeserializer reader)
    {
      var version = reader.ReadInt32();
      // Version 0 data has no HighlightColorIndex, so it stays 0; version 1 reads it between
      // Description and JpegQuality; any other version throws.
      switch (version)
      {
        case 0:
          return new ConvertToMultipageTifSettings
          {
            Description = reader.ReadString(),
            JpegQuality = reader.ReadInt32(),
            NextActionOffsets = reader.ReadArrayArrayInt32s()
          };
        case 1:
          return new ConvertToMultipageTifSettings
          {
            Description = reader.ReadString(),
            HighlightColorIndex = reader.ReadInt32(),
            JpegQuality = reader.ReadInt32(),
            NextActionOffsets = reader.ReadArrayArrayInt32s()
          };
      }
      throw new DeserializeException(GetType(), version);
    }
    //------------------------------------------------------------
    // Serializer
    //------------------------------------------------------------
    public void Serialize(TextSerializer writer)
    {
      // Always writes version 1, in the same order that the case 1 branch of Deserialize reads.
      writer.Write(1);
      writer.Write(Description);
      writer.Write(HighlightColorIndex);
      writer.Write(JpegQuality);
      writer.Write(NextActionOffsets);
    }

    public bool Setup(AppSettings appSettings, Control parent, string actionNumber,
      ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName,
      string[] passwords,
      int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
    {
      // Returns true only when the dialog closes with OK; most of the parameters are not used.
      using (var dialog = new ConvertToMultipageTifSetupDialog(appSettings, this, actionNumber))
      {
        return (DialogResult.OK == dialog.ShowDialog(parent));
      }
    }

    public string Apply(string documentActionTempDirectory, string documentStringId, string pdfFileName,
      ReportProgress reportProgress)
    {
      // This version creates a separate process to finish the work so that
      // potentially screwy pdf files don't crash the workflow service.

      // Create Input
      using (var writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize")))
      {
        // Layout after the label: version 1, the serialized settings, the PDF path and the
        // quality, which is what the static Apply reads back.
        writer.Write("ConvertToTif");
        writer.Write(1);
        Serialize(writer);
        writer.Write(pdfFileName);
        writer.Write(JpegQuality);
      }

      // Prime Results
      var resultsFileName = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
      // Results and progress files left from an earlier run are deleted so they cannot be read as
      // this run's output.
      Utilities.DeleteFile(resultsFileName);

      var progressName = Path.Combine(documentActionTempDirectory, "ConvertToTif.CBMSProgress");
      Utilities.DeleteFile(progressName);

      var exeTempDirectory = Path.GetTempPath().Trim('\\');
      var exeDataDirectory =
        MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");

      // The child gets a path relative to a known root, prefixed with a root flag; for example,
      // temp path C:\Temp\ becomes C:\Temp, and directory C:\Temp\Doc1 gives "1\Doc1".
      var arg = documentActionTempDirectory.StartsWith(exeTempDirectory)
        ? "1" + documentActionTempDirectory.Substring(exeTempDirectory.Length)
        : "0" + documentActionTempDirectory.Substring(exeDataDirectory.Length);

      // Convert the document
      var exe = new Process
      {
        StartInfo = {
          FileName = "MS_Organize.exe",
          Arguments = arg,
          WindowStyle = ProcessWindowStyle.Normal,
          UseShellExecute = false
        }
      };

      using (var process = exe)
      {
        process.Start();

        // Each pass sleeps one second first, so the progress file is checked at least once; a
        // zero-based index "2" with count "10" reports "Page 3 of 10".
        do
        {
          System.Threading.Thread.Sleep(1000);

          // Try to read the progress file.  If the file doesn't exist, or read fails,
          // ignore this pass.

          try
          {
            var progress = File.ReadAllLines(progressName);
            reportProgress("Page " + (1 + Convert.ToInt32(progress[0])) + " of " + progress[1]);
          }
          catch
          {
          }
        } while (!process.HasExited);

        var exitCode = process.ExitCode;
        Utilities.DeleteFile(progressName);
        // A nonzero exit code becomes an exception built from the results file instead of reading
        // a TIF path.
        if (0 != exitCode)
          throw ExternalExeException.Deserialize("ConvertToTif", process.StartInfo.FileName, documentStringId,
            exitCode, resultsFileName);
      }

      using (var reader = new TextDeserializer(resultsFileName))
      {
        var label = reader.ReadString();
        var version = reader.ReadInt32();
        // The results file must begin with the label "Processed" and version 1, as written by the
        // static Apply.
        if ("Processed" != label || 1 != version)
          throw new DeserializeException(GetType(), label, version);

        var tifFileName = reader.ReadString(); // The full path to the tif file
        return tifFileName;
      }
    }

    //------------------------------------------------------------
    // Called from MS_Organize.exe
    //------------------------------------------------------------
    public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
    {
      var version = reader.ReadInt32();
      // The caller has already consumed the label; the reader must be positioned at the version
      // number.
      if (1 == version)
      {
        var action = reader.Read<ConvertToMultipageTifSettings>();
        var pdf = action.Apply(documentActionTempDirectory, reader.ReadString(), reader.ReadInt32());

        using (var writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize")))
        {
          writer.Write("Processed");
          writer.Write(1);
          writer.Write(pdf);
        }
      }
      else
      {
        throw new DeserializeException("ConvertToTif", label, version);
      }
    }

    public string Apply(string documentActionTempDirectory, string pdfFileName, int jpegQuality)
    {
      // The TIF is named Tif.tif beside the PDF, and FileMode.Create overwrites any earlier file.
      var tifFileName = Path.Combine(Path.GetDirectoryName(pdfFileName), "Tif.tif");

      using (var pdf = new Pdf(pdfFileName))
      {
        using (var tif = new TifWriter(new FileStream(tifFileName, FileMode.Create), jpegQuality))
        {
          for (var page = 0; page < pdf.PageCount(false); ++page)
          {
            // Report the progress file so that the service can see it.
            try
            {
              var progressName = Path.Combine(documentActionTempDirectory, "ConvertToTif.CBMSProgress");
              // Written before the page is rendered, so the first line is the zero-based index of
              // the page in progress.
              File.WriteAllLines(progressName, new[] { page.ToString(), pdf.PageCount(false).ToString() });
            }
            catch
            {
            }

            // Now convert this page
            Size size;
            bool autoBw;
            var dpi = pdf.ImageDpi(page, out size, out autoBw);
            // A non-positive DPI from the PDF falls back to 300.
            if (0 >= dpi) dpi = 300;
            using (var bitmap = pdf.Image(page, dpi, true, 0, false))
            {
              // Black-and-white pages not already in 1-bit format are thresholded at 128 to a
              // bitonal image; other pages are written as rendered.
              if (bitmap.IsBw && PixelFormat.Format1bppIndexed != bitmap.Bitmap.PixelFormat)
              {
                using (var image = bitmap.Bitmap.ToBitonal(128, BitmapExt.ColorDropOut.None))
                {
                  tif.WritePage(image);
                }
              }
              else
              {
                tif.WritePage(bitmap.Bitmap);
              }
            }

            // Forces a full garbage collection after each page, before the next page is rendered.
            GC.Collect();
          }
        }
      }

      return tifFileName;
    }
  }
}
