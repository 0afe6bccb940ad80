/*
 * Implements the destination interface for plain file copies to a local or network folder.
 * ValidateFileName checks a target path against the classic Windows length limits before copying.
 * UploadFile copies with retries. Close disposes the object.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using RaltaVik;
using RaltaVik.Exceptions;
using System.Windows.Forms;


namespace EvlaNia.Actions.ExportToFolder.Destination {
  public class DestDisk : IDestination {
    private bool m_Disposed;

    public bool FileExists(string fileName) {
      return File.Exists(fileName);
    }

    /// <summary>
    /// Rejects a folder part of 247 characters or more. A full name of 260 or more keeps its
    /// extension and shortens the stem: a 200-character folder and ".txt" leave 54 stem characters,
    /// so the combined path is 200 + 1 + 54 + 4 = 259.
    /// </summary>
    public string ValidateFileName(string fileName) {
      // Ensure file name not too long.
      var subdirectories = fileName.Replace('/', '\\').Split('\\');
      var directory = string.Join("\\", subdirectories.Take(subdirectories.Length - 1));
        
      if (247 <= directory.Length)
        throw new PathTooLongException("Folder name is too long: " + fileName);

      if (fileName.Length >= 260) {
        var targetName = subdirectories[subdirectories.Length - 1];
        var extension = Path.GetExtension(targetName);
        targetName = Path.GetFileNameWithoutExtension(targetName);
        fileName = Path.Combine(directory, targetName.Substring(0, 258 - directory.Length - extension.Length) + extension);
      }

      return fileName;
    }

    public void UploadFile(string sourceFileName, string destinationFileName, bool overwriteIfSizeChanged, bool download) {
      try {
        Utilities.CopyFileWithRetry(sourceFileName, destinationFileName, true);
      }
      catch (Exception ex) {
        // Any copy failure is rethrown wrapped in DontStopQueueException, built from the original
        // exception.
        throw new DontStopQueueException(ex);
      }
    }

    public string BrowseForDirectory(AppSettings appSettings, string directory) {
      return Utilities.BrowseForDirectory(directory, "");
    }

    public void Close(bool succeeded) {
      Dispose();
    }

    #region Dispose

    ~DestDisk() {
      Dispose(false);
    }

    protected virtual void Dispose(bool disposing) {
      if (!m_Disposed) {
        if (disposing) {
          CloseFtp();
        }
        m_Disposed = true;
      }
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    #endregion

    private void CloseFtp() {
    }
  }
}
