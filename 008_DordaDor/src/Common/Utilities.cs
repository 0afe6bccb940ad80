using System;
using System.IO;
using System.Threading;

namespace DordaDor.Common
{
  /// <summary>
  /// Collects static functions for commonly-encountered scenarios.
  /// </summary>
  public class Utilities
  {
    /// <summary>
    /// A missing file is a no-op. Read-only files are cleared and deleted.
    /// </summary>
    public static void DeleteFile(string fileName)
    {
      if (File.Exists(fileName))
      {
        if (fileName.Length <= 4)
        {
          // Just checking to make sure we didn't accidentally attempt to call DeleteFile with a directory.
          // This method is targeted for dealing with file locking issues.  Locking of directories is not an issue.
          throw new Exception("Trying to delete a file with a very short path: " + fileName);
        }
        // I'm just going to retry this repeatedly because a file delete that should work sometimes
        // fails for no apparent reason.
        int msTimeout = 500;
        Exception firstExc = null;
        // Waits 500, 1000, 2000, 4000, 8000 and 16000 ms between attempts. After the seventh
        // failed attempt, about 31.5 seconds in, it throws with the first failure as the inner
        // exception.
        for (int attempt = 0; true; attempt++)
        {
          try
          {
            new FileInfo(fileName).IsReadOnly = false;
            File.Delete(fileName);
            break;
          }
          catch (Exception exc)
          {
            // Apparently, with every new version of .NET (or the OS I'm runnig it on),
            // planets move lineup up a little differently and the same exception starts getting thrown in
            // different ways. Yecch. Anyway, this is to filter out just these two cases.
            if (exc is IOException)
            {
              // Only this IOException HResult, and UnauthorizedAccessException, are retried. Any
              // other error is rethrown immediately.
              if (-2147024864 != exc.HResult) // magic number
              {
                throw;
              }
            }
            else if (!(exc is UnauthorizedAccessException))
            {
              throw;
            }
            if (0 == attempt)
            {
              // Save up the first exception of the series to
              // report inside our own exception below...
              firstExc = exc;
            }
            else if (6 == attempt)
            {
              throw new Exception("Unable to delete file " + fileName, firstExc);
            }
          }
          Thread.Sleep(msTimeout);
          msTimeout *= 2;
        }
      }
    }
  }
}
