/*
 * Keeps state for a partly finished server action. The state is a string-keyed JSON dictionary in
 * the document's temp directory, and empty flag files in the partial action directory mark the
 * retry mode. One constructor loads an existing info file; the other builds new state, which
 * Serialize writes. File writes get one retry after a two-second pause. Errors in writing or flag
 * handling become FatalAzureException, and the throw helpers set a flag before raising
 * AzureOrangeException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using RaltaVik;
using EvlaNia.Actions.Extract.Extract.Azure;
using Newtonsoft.Json;

namespace EvlaNia.Actions
{
  public class ServerActionInfo
  {
    /// <summary>
    /// Stored under Key.Version. The loading constructor ignores files holding any other value.
    /// </summary>
    private const string Version = "1";
    /// <summary>
    /// With a value of 1, retry loops count retryIndex down from 1 to 0: two attempts at most.
    /// </summary>
    private const int RetryLimit = 1;

    private const string InfoFileName = "ServerActionInfo.json.txt";
    private const string InternetFlagFileName = "InternetFlag.txt";
    private const string IndefiniteRetryFlagFileName = "IndefiniteRetryFlag.txt";

    private readonly Dictionary<string, string> m_Dictionary;
    private readonly string m_DocumentActionTempDirectory;

    /// <summary>
    /// The enum names, formatted with string.Format, are the dictionary keys.
    /// </summary>
    public enum Key
    {
      Version,
      PartialActionTempDirectory
    }

    /// <summary>
    /// Stays null when the loading constructor finds no usable file; the flag methods then cannot
    /// build their paths.
    /// </summary>
    public readonly string
      PartialActionDir;

    /// <summary>
    /// Path.Combine throws if PartialActionDir is null, so call this only after it is set.
    /// </summary>
    public bool IsIndefiniteRetry()
    {
      return File.Exists(GetIndefiniteRetryFlagFilename());
    }

    public bool IsInternetRetry()
    {
      return File.Exists(GetInternetFlagFilename());
    }

    public void DeletePartialActionDir()
    {
      Utilities.DeleteDirectory(PartialActionDir);
    }

    /// <summary>
    /// Loads saved state. It returns early, leaving PartialActionDir null, when the file is
    /// missing, the JSON does not parse, or the version key is absent or different. ReadAllText
    /// sits outside the try block, so read errors propagate.
    /// </summary>
    public ServerActionInfo(string documentActionTempDirectory)
    {
      m_DocumentActionTempDirectory = documentActionTempDirectory;

      string filename = GetInfoFileName();
      if (!File.Exists(filename))
        return;
      string json = File.ReadAllText(filename);
      try
      {
        m_Dictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(json);
      }
      catch
      {
        return;
      }
      if (!m_Dictionary.TryGetValue(string.Format("{0}", Key.Version), out string version))
        return;
      if (Version != version)
        return;
      // The indexer throws if a matching-version file lacks this key.
      PartialActionDir = m_Dictionary[string.Format("{0}", Key.PartialActionTempDirectory)];
    }

    /// <summary>
    /// Worked example: directory "D:\w", type id G and action index 3 give "D:\w\Temp\G_3_Partial".
    /// </summary>
    public ServerActionInfo(int actionIndex, Guid actionSettingsTypeId, string partialActionDirectory, string documentActionTempDirectory)
    {
      m_DocumentActionTempDirectory = documentActionTempDirectory;
      m_Dictionary =
        new Dictionary<string, string> { { string.Format("{0}", Key.Version), Version } };

      PartialActionDir = Path.Combine(partialActionDirectory, Path.Combine("Temp", string.Format("{0}_{1}_Partial", actionSettingsTypeId, actionIndex)));

      m_Dictionary.Add(
        string.Format("{0}", Key.PartialActionTempDirectory),
        PartialActionDir);
    }

    /// <summary>
    /// Returns this for chaining. The document temp directory must already exist. Every failure,
    /// including the last write attempt, is rethrown as FatalAzureException carrying only the
    /// message.
    /// </summary>
    public ServerActionInfo Serialize()
    {
      try
      {
        if (!Directory.Exists(m_DocumentActionTempDirectory))
          throw new Exception("unable to serialize--directory does not exist");

        string contents = JsonConvert.SerializeObject(m_Dictionary);
        string filename = GetInfoFileName();

        const int retryLimit = RetryLimit;
        for (int retryIndex = retryLimit; retryIndex >= 0; retryIndex--)
        {
          try
          {
            // break ends the loop on success. On failure with retries left, the catch waits and
            // continues; on the last attempt it rethrows.
            File.WriteAllText(filename, contents);
            break;
          }
          catch
          {
            if (0 != retryIndex)
            {
              Thread.Sleep(2000);
              continue;
            }
            throw;
          }
        }
      }
      catch (Exception exception)
      {
        throw new FatalAzureException("ServerActionInfo fatal error: " + exception.Message);
      }

      return this;
    }

    /// <summary>
    /// Copies the file that Serialize wrote, so Serialize must run first.
    /// </summary>
    public void SerializeTo(string directory)
    {
      Utilities.CreateDirectory(directory);
      Utilities.CopyFileWithRetry(GetInfoFileName(), Path.Combine(directory, InfoFileName), true);
    }

    /// <summary>
    /// Sets the flag only outside setup and only when a partial directory exists; it always throws.
    /// </summary>
    public void ThrowAzureOrangeExceptionInternetProblem(string message, bool calledFromSetup)
    {
      if (!calledFromSetup && !string.IsNullOrEmpty(PartialActionDir))
        SetInternetRetry(true);

      throw new AzureOrangeException(message);
    }

    public void ThrowAzureOrangeExceptionNonInternetProblem(string message, bool calledFromSetup)
    {
      if (!calledFromSetup && !string.IsNullOrEmpty(PartialActionDir))
        SetIndefiniteRetry(true);

      throw new AzureOrangeException(message);
    }

    public void SetInternetRetry(bool internetProblem)
    {
      // An internet problem also sets the indefinite-retry flag, and clearing clears both flags.
      SetIndefiniteRetry(internetProblem);

      try
      {
        if (string.IsNullOrEmpty(PartialActionDir))
          throw new Exception("IsNullOrEmpty(PartialActionDir)");

        string internetFlagFileName = GetInternetFlagFilename();

        if (internetProblem)
        {
          Utilities.CreateDirectory(Path.GetDirectoryName(internetFlagFileName));
          CreateEmptyFile(internetFlagFileName);
        }
        else
        {
          Utilities.DeleteFile(internetFlagFileName);
        }
      }
      catch(Exception exception)
      {
        throw new FatalAzureException("ServerActionInfo SetInternetRetry fatal error: " + exception.Message);
      }
    }

    private string GetInfoFileName()
    {
      return Path.Combine(m_DocumentActionTempDirectory, InfoFileName);
    }

    private string GetInternetFlagFilename()
    {
      return Path.Combine(PartialActionDir, InternetFlagFileName);
    }

    private string GetIndefiniteRetryFlagFilename()
    {
      return Path.Combine(PartialActionDir, IndefiniteRetryFlagFileName);
    }

    /// <summary>
    /// Does nothing when the file already exists. Dispose releases the handle at once, leaving an
    /// empty, unlocked file.
    /// </summary>
    public static void CreateEmptyFile(string filename)
    {
      if (File.Exists(filename))
        return;

      const int retryLimit = RetryLimit;
      for (int retryIndex = retryLimit; retryIndex >= 0; retryIndex--)
      {
        try
        {
          File.Create(filename).Dispose();
        }
        catch
        {
          if (0 != retryIndex)
          {
            Thread.Sleep(2000);
            continue;
          }
          throw;
        }

        // Reached only after a successful create; a failure either continues or rethrows.
        break;
      }
    }

    public void SetIndefiniteRetry(bool indefiniteRetry)
    {
      try
      {
        if (string.IsNullOrEmpty(PartialActionDir))
          throw new Exception("IsNullOrEmpty(PartialActionDir)");

        string indefiniteRetryFlagFileName = GetIndefiniteRetryFlagFilename();

        if (indefiniteRetry)
        {
          Utilities.CreateDirectory(Path.GetDirectoryName(indefiniteRetryFlagFileName));
          CreateEmptyFile(indefiniteRetryFlagFileName);
        }
        else
        {
          Utilities.DeleteFile(indefiniteRetryFlagFileName);
        }
      }
      catch (Exception exception)
      {
        throw new FatalAzureException("ServerActionInfo SetIndefiniteRetry fatal error: " + exception.Message);
      }
    }

    /// <summary>
    /// Uses the same two-attempt, two-second pattern around saving the PDF.
    /// </summary>
    public static void SavePdfDocumentWithRetry(DevExpress.Pdf.PdfDocumentProcessor newPdf, string newPdfFileName)
    {
      const int retryLimit = RetryLimit;
      for (int retryIndex = retryLimit; retryIndex >= 0; retryIndex--)
      {
        try
        {
          newPdf.SaveDocument(newPdfFileName);
        }
        catch
        {
          if (0 != retryIndex)
          {
            Thread.Sleep(2000);
            continue;
          }
          throw;
        }
        break;
      }
    }
  }
}
