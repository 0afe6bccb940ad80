/*
 * Extract rule that reads barcodes from the first processed PDF of a document and writes them into
 * one field. Apply can first deskew or rotate the chosen pages with the VRS editor, then writes a
 * command file, runs MS_Organize.exe and reads the barcode block back from a results file. The
 * static Apply overloads read and write the same file layouts: the document-level one loops over
 * pages and, for each page, writes a page command and runs MS_Barcodes.exe, and the page-level one
 * reads a single page and writes its per-page results file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Extensions;
using EvlaNia.Activation;
using EvlaNia.Controls;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib;
using EvlaNia.Text;
using EvlaNia.Actions.EditVrs;
using EvlaNia.Environment;
using System.Linq;
using System.Diagnostics;
using MiroNor;

namespace EvlaNia.Actions.Extract.Extract.Barcode
{
  public class ExtractRuleExtractBarcode : IExtractRuleExtract
  {
    /// <summary>
    /// Default resolution for rendering pages before reading, used as the initial Dpi.
    /// </summary>
    private const int TextToImageDpi = 300;

    public Guid FieldId;
    public bool Deskew;
    public bool AutoRotate;
    public bool SaveBarcodeInformation;
    /// <summary>
    /// Recreated on each Apply; non-null only when SaveBarcodeInformation is set, and then filled
    /// with the barcode types read from the results file.
    /// </summary>
    public BarcodeInformation BarcodeInformation;
    /// <summary>
    /// Created lazily for the first page that needs an edit, shared by later pages in the same
    /// loop, and closed and cleared in the finally block, so it never outlives one Apply call.
    /// </summary>
    private VrsEngineState m_VrsEngineState;

    public ImageSelection ImageSelection { get; set; }

    public Guid TypeId => new Guid("{96DADCBF-FF4A-441E-817A-D674CB803C65}");
    public string Label => "Extract Barcode";
    public override string ToString() { return Label; }
    public string Category => "Extract Rule";

    public bool Enabled { get; set; }
    public string Description { get; set; }

    /// <summary>
    /// Shows the label of the target field, or "Field not found" when FieldId matches none of the
    /// given fields.
    /// </summary>
    public string Settings(Field[] fields)
    {
      return Field.IdToLabel(fields, FieldId, "Field not found");
    }

    /// <summary>
    /// Any exception while evaluating PageList, such as malformed text, falls back to the single
    /// default page.
    /// </summary>
    public int[] PageIndexes(int pageCount, int defaultPage)
    {
      try
      {
        return NumberList.Evaluate(PageList, pageCount);
      }
      catch
      {
        return new int[] { defaultPage };
      }
    }

    public int Dpi = TextToImageDpi;
    public ApplyConditionSettings ApplyCondition = new ApplyConditionSettings();
    public string PageList = "1";
    public SoftekSettings ReaderSettings = new SoftekSettings();
    /// <summary>
    /// With barcodes found, true replaces the field value and false appends to it.
    /// </summary>
    public bool Overwrite = true;
    /// <summary>
    /// With no barcodes found, true empties the field and false keeps its current value.
    /// </summary>
    public bool ClearIfBlank = true;
    /// <summary>
    /// Used only in setup mode, to load and save single pages during deskew and rotation.
    /// </summary>
    public string BrowseFileName = string.Empty;

    public ExtractRuleExtractBarcode()
    {
      Enabled = true;
      Description = string.Empty;
      ImageSelection = new ImageSelection();
    }

    /// <summary>
    /// Older versions read fewer fields and leave the rest at the defaults from the constructor and
    /// field initializers; for example, version 0 yields Dpi 300, PageList "1", Overwrite true and
    /// ClearIfBlank true.
    /// </summary>
    public ISerializable Deserialize(TextDeserializer reader)
    {
      int serializeVersion = reader.ReadInt32();
      ImageSelection = new ImageSelection();
      switch (serializeVersion)
      {
        case 0:
          return new ExtractRuleExtractBarcode()
          {
            Enabled = reader.ReadBoolean(),
            Description = reader.ReadString(),
            FieldId = reader.ReadGuid()
          };
        case 1:
          return new ExtractRuleExtractBarcode()
          {
            Enabled = reader.ReadBoolean(),
            Description = reader.ReadString(),
            FieldId = reader.ReadGuid(),
            ReaderSettings = reader.Read<SoftekSettings>()
          };
        case 2:
          return new ExtractRuleExtractBarcode()
          {
            Enabled = reader.ReadBoolean(),
            Description = reader.ReadString(),
            FieldId = reader.ReadGuid(),
            Dpi = reader.ReadInt32(),
            ReaderSettings = reader.Read<SoftekSettings>()
          };
        case 3:
          return new ExtractRuleExtractBarcode()
          {
            Enabled = reader.ReadBoolean(),
            Description = reader.ReadString(),
            FieldId = reader.ReadGuid(),
            Dpi = reader.ReadInt32(),
            ImageSelection = reader.Read<ImageSelection>(),
            ApplyCondition = reader.Read<ApplyConditionSettings>(),
            PageList = reader.ReadString(),
            ReaderSettings = reader.Read<SoftekSettings>(),
            Overwrite = reader.ReadBoolean(),
            ClearIfBlank = reader.ReadBoolean()
          };
        // Must read exactly what Serialize writes, in the same order.
        case 4:
          return new ExtractRuleExtractBarcode()
          {
            Enabled = reader.ReadBoolean(),
            Description = reader.ReadString(),
            FieldId = reader.ReadGuid(),
            Deskew = reader.ReadBoolean(),
            AutoRotate = reader.ReadBoolean(),
            Dpi = reader.ReadInt32(),
            ImageSelection = reader.Read<ImageSelection>(),
            ApplyCondition = reader.Read<ApplyConditionSettings>(),
            PageList = reader.ReadString(),
            ReaderSettings = reader.Read<SoftekSettings>(),
            Overwrite = reader.ReadBoolean(),
            ClearIfBlank = reader.ReadBoolean()
          };
        default: throw new RaltaVik.Exceptions.DeserializeException(this.GetType(), serializeVersion);
      }
    }

    /// <summary>
    /// Always writes the newest layout, version 4; adding a field means writing 5 here and adding a
    /// matching case to Deserialize.
    /// </summary>
    public void Serialize(TextSerializer writer)
    {
      writer.Write(4);
      writer.Write(Enabled);
      writer.Write(Description);
      writer.Write(FieldId);
      writer.Write(Deskew);
      writer.Write(AutoRotate);
      writer.Write(Dpi);
      writer.Write(ImageSelection);
      writer.Write(ApplyCondition);
      writer.Write(PageList);
      writer.Write(ReaderSettings);
      writer.Write(Overwrite);
      writer.Write(ClearIfBlank);
    }

    /// <summary>
    /// Shows the setup dialog modally and reports true only when it closes with OK; the dialog is
    /// disposed on return.
    /// </summary>
    public bool Setup(AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex)
    {
      using (ExtractRuleExtractBarcodeSetupDialog dialog = new ExtractRuleExtractBarcodeSetupDialog(appSettings, this, ruleNumber, serverInfo, workflowId, workflowName, passwords, fitTypes, pageSize, jpegQuality, fields, extract, pageIndex))
      {
        return DialogResult.OK == dialog.ShowDialog(parent);
      }
    }

    /// <summary>
    /// Runs the rule for one document and updates the field identified by FieldId.
    /// </summary>
    public void Apply(Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document)
    {
      // No license check in setup mode, so the rule can be configured without the barcode module.
      if (!setup)
        licenseInfo.RequiresLicense(LicenseInfo.MsModule.Barcode);

      BarcodeInformation = SaveBarcodeInformation ? new BarcodeInformation() : null;

      // A document without files leaves the field unchanged.
      if (document.DiskDocument.DiskFiles.Length == 0)
        return;
      if (!ApplyCondition.Applies(serverInfo, document, setup, extract, separatePageInfo))
        return;

      bool logVrs = document.WorkflowDefinition.LogVrs;
      // Only the first disk file is edited and read.
      DiskFile diskFile = document.DiskDocument.DiskFiles[0];
      string processedFileName = Path.Combine(documentDirectories.DocumentProcessedDirectory, diskFile.ProcessedFileName);

      if (Deskew || AutoRotate)
      {
        int pageCount = diskFile.ProcessedPageCount;
        // In extract mode the configured PageList is used; otherwise only the current separated
        // page is used, turned into 1-based text, so PageIndex 2 becomes "3".
        int[] pageIndexes = NumberList.Evaluate(extract ? PageList : (separatePageInfo.PageIndex + 1).ToString(), pageCount);
        List<int> changedPages = new List<int>();
        try
        {
          foreach (int pageIndex in pageIndexes)
          {
            // Pages already marked on the document are not processed again, so several rules on
            // the same page do not repeat the work.
            bool deskew = Deskew && !document.IsPageDeskewed(pageIndex);
            bool rotate = AutoRotate && !document.IsPageRotated(pageIndex);
            if (deskew | rotate)
            {
              // Outside setup the edit always runs. In setup, a true return from LoadPdfPage skips
              // the edit and leaves the page out of the pages saved later, but the page is still
              // marked as processed below.
              if (!setup || !ExtractData.LoadPdfPage(BrowseFileName, processedFileName, pageIndex, new VrsPageProcessing() { Deskewed = deskew, Rotated = rotate }, document.JpegQuality, documentDirectories.DocumentActionTempDirectory))
              {
                changedPages.Add(pageIndex);
                m_VrsEngineState = m_VrsEngineState ?? new VrsEngineState() { LogVrs = logVrs, ModuleId = db.ModuleId };
                int resultPageCount;
                string resultFileName;
                InputImageInfo inputImageInfo;
                // Edits only this page, hence the 1-based single-page list.
                new EditVrsSettings()
                {
                  Deskew = deskew,
                  DeskewContent = deskew,
                  Rotate = rotate ? EditVrsSettings.Rotation.Auto : EditVrsSettings.Rotation.None,
                  PrepareForVrs = new PrepareForVrsSettings()
                  {
                    JpegQuality = document.JpegQuality,
                    PageList = string.Format("{0}", pageIndex + 1)
                  }
                }.ApplyEditVrs(processedFileName, pageCount, document.StringId, documentDirectories.DocumentActionTempDirectory, m_VrsEngineState, false, out resultPageCount, out resultFileName, out inputImageInfo, false);
              }
              if (deskew)
                document.PageIsDeskewed(pageIndex);
              if (rotate)
                document.PageIsRotated(pageIndex);
            }
          }
        }
        finally
        {
          // Runs even when an edit throws, so the worker is always closed and the field cleared
          // for the next call.
          if (m_VrsEngineState != null)
          {
            EditVrsSettings.CloseWorker(m_VrsEngineState, false);
            m_VrsEngineState = null;
          }
        }
        // In setup, only the pages edited here are written back through BrowseFileName.
        if (setup && 0 < changedPages.Count)
          ExtractData.SavePdfPages(BrowseFileName, processedFileName, changedPages.ToArray(), document.PageProcessing, document.JpegQuality, documentDirectories.DocumentActionTempDirectory);
      }

      Block barcodes = Barcodes(documentDirectories, document, extract ? PageList : (separatePageInfo.PageIndex + 1).ToString());
      // Three barcodes with Overwrite true start a new block, replacing the field; with Overwrite
      // false the existing block gets the three lines appended. No barcodes with ClearIfBlank true
      // empties the field; with false the old value is kept, since nothing is added.
      Block value = (0 < barcodes.LineCount ? Overwrite : ClearIfBlank) ? new Block() : document.FieldValues.GetValue(FieldId).Value;
      value.AddLines(barcodes.Lines);
      document.SetFieldValue(FieldId, value);
    }

    /// <summary>
    /// Round trip through files in the action temp directory: the command is written, the external
    /// program runs, and the results are read back.
    /// </summary>
    private Block Barcodes(DocumentDirectories documentDirectories, WfDocument document, string pageList)
    {
      string tempDirectory = documentDirectories.DocumentActionTempDirectory;
      string commandFileName = Path.Combine(tempDirectory, "Document.CBMSOrganize");
      string pdfFileName = Path.Combine(documentDirectories.DocumentProcessedDirectory, document.DiskDocument.DiskFiles[0].ProcessedFileName);

      // After the "ReadBarcodes" name, the fields follow the order that the static Apply taking a
      // reader expects: version 1, document id, PDF path, dpi, page list, image selection, reader
      // settings and the flag.
      using (TextSerializer writer = new TextSerializer(commandFileName))
      {
        writer.Write("ReadBarcodes");
        writer.Write(1);
        writer.Write(document.StringId);
        writer.Write(pdfFileName);
        writer.Write(Dpi);
        writer.Write(pageList);
        writer.Write(ImageSelection);
        writer.Write(ReaderSettings);
        writer.Write(SaveBarcodeInformation);
      }

      string resultsFileName = Path.Combine(tempDirectory, "Results.CBMSOrganize");
      // Runs the delegate below through Utilities.DoRetry with these three arguments; the delegate
      // throws when the program exits with a nonzero code.
      Utilities.DoRetry<bool>(ReadDocumentBarcodesRetry, new object[] { resultsFileName, tempDirectory, document.StringId });

      using (TextDeserializer reader = new TextDeserializer(resultsFileName))
      {
        int resultsVersion = reader.ReadInt32();
        // The results must be version 1, the only version the document-level static Apply writes.
        if (resultsVersion != 1)
          throw new ArgumentException("MS_Barcodes results version: " + resultsVersion.ToString());
        Block barcodes = reader.Read<Block>();
        // The types array exists in the file only when the flag was written as true, so it is read
        // only in that case.
        if (BarcodeInformation != null)
          BarcodeInformation.Types = reader.ReadArrayStrings().ToList();
        return barcodes;
      }
    }

    /// <summary>
    /// Reads a document-level command; any version other than 1 throws before the remaining fields
    /// are read.
    /// </summary>
    public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
    {
      int serializeVersion = reader.ReadInt32();
      if (serializeVersion != 1)
        throw new RaltaVik.Exceptions.DeserializeException("ExtractBarcodes", label, serializeVersion);
      Apply(documentActionTempDirectory, reader.ReadString(), reader.ReadString(), reader.ReadInt32(), reader.ReadString(), reader.Read<ImageSelection>(), reader.Read<SoftekSettings>(), reader.ReadBoolean());
    }

    /// <summary>
    /// Opens the PDF only to count pages, then reads page by page and writes all the lines to
    /// Results.CBMSOrganize.
    /// </summary>
    public static void Apply(string documentActionTempDirectory, string documentStringId, string pdfFileName, int dpi, string pageList, ImageSelection imageSelection, SoftekSettings readerSettings, bool saveReadInformation)
    {
      Block barcodes = new Block();
      BarcodeInformation barcodeInformation = saveReadInformation ? new BarcodeInformation() : null;
      int pageCount;
      int[] pageIndexes;
      using (Pdf pdf = new Pdf(pdfFileName))
      {
        pageCount = pdf.PageCount(false);
        pageIndexes = NumberList.Evaluate(pageList, pageCount);
      }
      foreach (int pageIndex in pageIndexes)
      {
        // Indexes outside 0 to pageCount - 1 are skipped, so a list of "5" on a three-page PDF
        // writes an empty block.
        if (pageIndex.IsWithin(0, pageCount - 1))
          barcodes.AddLines(Barcodes(documentActionTempDirectory, documentStringId, pdfFileName, pageIndex, dpi, imageSelection, readerSettings, barcodeInformation).Lines);
      }
      using (TextSerializer writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize")))
      {
        writer.Write(1);
        writer.Write(barcodes);
        if (barcodeInformation != null)
          writer.Write(barcodeInformation.Types.ToArray());
      }
    }

    /// <summary>
    /// Reads a single page in a separate MS_Barcodes.exe process through Page.CBMSOrganize, and
    /// returns the contents of PageResults{pageIndex}.CBMSBarcodes.
    /// </summary>
    private static Block Barcodes(string documentActionTempDirectory, string documentStringId, string pdfFileName, int pageIndex, int dpi, ImageSelection imageSelection, SoftekSettings readerSettings, BarcodeInformation barcodeInformation)
    {
      // The page command file has a fixed name and is overwritten for every page, which works
      // because each process is waited for before the next page starts.
      using (TextSerializer writer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Page.CBMSOrganize")))
      {
        writer.Write("ReadPageBarcodes");
        writer.Write(1);
        writer.Write(pdfFileName);
        writer.Write(pageIndex);
        writer.Write(dpi);
        writer.Write(imageSelection);
        writer.Write(readerSettings);
        writer.Write(barcodeInformation != null);
      }

      string resultsFileName = Path.Combine(documentActionTempDirectory, string.Format("PageResults{0}.CBMSBarcodes", pageIndex));
      // The trim removes a trailing backslash, so a temp path "C:\Temp\" and a directory
      // "C:\Temp\Doc1" give the argument "1\Doc1". A leading "0" marks a path relative to the
      // module data directory instead.
      string tempPath = Path.GetTempPath().Trim('\\');
      string dataDirectory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
      string arguments = documentActionTempDirectory.StartsWith(tempPath)
        ? "1" + documentActionTempDirectory.Substring(tempPath.Length)
        : "0" + documentActionTempDirectory.Substring(dataDirectory.Length);

      Process process = new Process();
      process.StartInfo.FileName = "MS_Barcodes.exe";
      process.StartInfo.Arguments = arguments;
      process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
      process.StartInfo.UseShellExecute = false;
      using (process)
      {
        process.Start();
        // Blocks without a timeout until the process ends.
        process.WaitForExit();
        if (process.ExitCode != 0)
        {
          // On failure the error details are read from Results.CBMSBarcodes instead of the page
          // results file.
          resultsFileName = Path.Combine(documentActionTempDirectory, "Results.CBMSBarcodes");
          throw RaltaVik.Exceptions.ExternalExeException.Deserialize(string.Format("Barcodes, page {0}", pageIndex + 1), process.StartInfo.FileName, documentStringId, process.ExitCode, resultsFileName);
        }
      }

      using (TextDeserializer reader = new TextDeserializer(resultsFileName))
      {
        int resultsVersion = reader.ReadInt32();
        if (resultsVersion != 1)
          throw new ArgumentException("MS_Barcodes results version: " + resultsVersion.ToString());
        Block barcodes = reader.Read<Block>();
        if (barcodeInformation != null)
          barcodeInformation.Types = (barcodeInformation.Types ?? new List<string>()).Concat(reader.ReadArrayStrings()).ToList();
        return barcodes;
      }
    }

    /// <summary>
    /// Reads one page in this process and writes PageResults{pageIndex}.CBMSBarcodes in the layout
    /// that the private static Barcodes reads: version 1, the block, then the types only when
    /// requested.
    /// </summary>
    public static void Apply(string documentActionTempDirectory, string pdfFileName, int pageIndex, int dpi, ImageSelection imageSelection, SoftekSettings readerSettings, bool saveReadInformation)
    {
      Block barcodes = new Block();
      BarcodeInformation barcodeInformation = saveReadInformation ? new BarcodeInformation() : null;
      using (Pdf pdf = new Pdf(pdfFileName))
      {
        barcodes.AddLines(pdf.Barcodes(pageIndex, dpi, readerSettings, documentActionTempDirectory, barcodeInformation, imageSelection).Lines);
      }
      using (TextSerializer writer = new TextSerializer(Path.Combine(documentActionTempDirectory, string.Format("PageResults{0}.CBMSBarcodes", pageIndex))))
      {
        writer.Write(1);
        writer.Write(barcodes);
        if (barcodeInformation != null)
          writer.Write(barcodeInformation.Types.ToArray());
      }
    }

    /// <summary>
    /// Uses the same directory encoding as the page reader, but runs MS_Organize.exe. It returns
    /// true only after a zero exit code; otherwise it throws with error details read from the
    /// results file.
    /// </summary>
    private static readonly Func<string, string, string, bool> ReadDocumentBarcodesRetry = (resultsFileName, documentActionTempDirectory, documentStringId) =>
    {
      string tempPath = Path.GetTempPath().Trim('\\');
      string dataDirectory = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
      string arguments = documentActionTempDirectory.StartsWith(tempPath)
        ? "1" + documentActionTempDirectory.Substring(tempPath.Length)
        : "0" + documentActionTempDirectory.Substring(dataDirectory.Length);

      Process process = new Process();
      process.StartInfo.FileName = "MS_Organize.exe";
      process.StartInfo.Arguments = arguments;
      process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
      process.StartInfo.UseShellExecute = false;
      using (process)
      {
        process.Start();
        process.WaitForExit();
        if (process.ExitCode != 0)
          throw RaltaVik.Exceptions.ExternalExeException.Deserialize("", process.StartInfo.FileName, documentStringId, process.ExitCode, resultsFileName);
      }
      return true;
    };
  }
}
