/*
 * Static helpers for a Windows Forms desktop program, with a small wait-cursor class at the end.
 * The file and directory helpers wait and retry when a file is locked or access is denied, and
 * they refuse paths of four characters or fewer. ToFileWithRetry and CopyFileWithRetry pass the
 * delegate fields to DoRetry, which calls the method again after IOException or RetryException.
 * Other helpers format sizes and times, run file and folder dialogs, and map DevExpress check
 * boxes to a bit mask. SendTestEmail logs in through Login, which picks plain SMTP or an OAuth
 * token flow by server type; GetDefaultProxy reads the user's proxy from the registry.
 */
using ActivationShared;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.ViewInfo.Internal;
using Google.Apis.Util.Store;
using RaltaVik.DirectorySelect;
using RaltaVik.Exceptions;
using EvlaNia.Common.Exceptions;
using EvlaNia.Controls;
using EvlaNia.DebugInfo;
using EvlaNia.Dialogs;
using EvlaNia.Gmail;
using EvlaNia.Office;
using Rebex.Mail;
using Rebex.Mime.Headers;
using Rebex.Net;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace RaltaVik
{
    /// <summary>
    /// Stateless apart from two readonly delegates, so every member can be called from any caller
    /// without setup or a required call order.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// Adapts ToFile for DoRetry. Any exception, including the one for an existing file when
        /// overwrite is false, is wrapped in RetryException, so DoRetry retries every failure. The
        /// constant true only satisfies the Func return type.
        /// </summary>
        private static readonly Func<string, string, bool, bool> ToFileDelegate = (contents, path, overwrite) =>
        {
            try
            {
                ToFile(contents, path, overwrite);
            }
            catch (Exception e)
            {
                throw new RetryException(e);
            }
            return true;
        };

        /// <summary>
        /// Same adapter for CopyFile. Because each error becomes a RetryException,
        /// CopyFileWithRetry retries even a destination that already exists.
        /// </summary>
        private static readonly Func<string, string, bool, bool> Copy = (source, destination, overwrite) =>
        {
            try
            {
                CopyFile(source, destination, overwrite);
            }
            catch (Exception e)
            {
                throw new RetryException(e);
            }
            return true;
        };

        /// <summary>
        /// Returns true only if a real HTTP GET to a public site gets a response within 15 seconds.
        /// Any failure, such as DNS, timeout, proxy or an HTTP error status thrown by GetResponse,
        /// is logged under actionLabel and gives false.
        /// </summary>
        public static bool IsInternetAvailable(string actionLabel, LicenseProxySettings proxy)
        {
            try
            {
                var request = System.Net.WebRequest.Create("https://www.google.com");
                // Clearing the proxy first means that a null settings object, or a type other than
                // the two handled below, makes a direct connection that ignores the system proxy.
                request.Proxy = null;
                request.Timeout = 15000;
                if (proxy != null)
                {
                    switch (proxy.Type)
                    {
                        case ActivationAgent.ProxyType.Default:
                            request.Proxy = System.Net.WebRequest.DefaultWebProxy;
                            break;
                        case ActivationAgent.ProxyType.FromSettings:
                            // The proxy URI is built from Host and Port alone, and the true
                            // argument bypasses the proxy for local addresses.
                            request.Proxy = new System.Net.WebProxy(new Uri($"{proxy.Host}:{proxy.Port}"), true, null, new System.Net.NetworkCredential(proxy.UserName, proxy.Password));
                            break;
                    }
                }
                using (var response = request.GetResponse())
                {
                    return true;
                }
            }
            catch (Exception exception)
            {
                LogException.WriteException("Admin", null, actionLabel, "IsInternetAvailable", exception);
                return false;
            }
        }

        /// <summary>
        /// Accepts only the braced 38-character form, such as
        /// {xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}; the 36 characters inside the braces must parse
        /// as a Guid. A null or empty string throws inside the try and yields false, as does a bare
        /// GUID without braces.
        /// </summary>
        public static bool IsGuid(this string value)
        {
            try
            {
                if ('{' == value[0] && '}' == value[value.Length - 1] && 38 == value.Length)
                {
                    new Guid(value.Substring(1, 36));
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Opening with FileShare.None fails while any other handle is open, so success means no
        /// other process holds the file. With the default of 5, up to 6 attempts are made over
        /// about 2.5 seconds. A missing file also fails every attempt and returns false.
        /// </summary>
        public static bool IsFileAvailable(string fileName, int maxRetries = 5)
        {
            int retries = 0;
            while (true)
            {
                try
                {
                    using (File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                    }
                    return true;
                }
                catch
                {
                    if (++retries > maxRetries)
                    {
                        return false;
                    }
                    System.Threading.Thread.Sleep(500);
                }
            }
        }

        public static void DeleteFile(string fileName)
        {
            // A missing file is a no-op. The length check rejects paths such as "C:\a" (4
            // characters), guarding against deleting near a drive root.
            if (File.Exists(fileName))
            {
                if (fileName.Length <= 4)
                {
                    throw new Exception("Trying to delete a file with a very short path: " + fileName);
                }
                var delay = 500;
                Exception firstException = null;
                for (var retry = 0; true; ++retry)
                {
                    try
                    {
                        var fileInfo = new FileInfo(fileName);
                        // Clearing the read-only flag first lets File.Delete remove read-only
                        // files, which would otherwise throw UnauthorizedAccessException.
                        fileInfo.IsReadOnly = false;
                        File.Delete(fileName);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Only UnauthorizedAccessException and an IOException with this exact
                        // HResult are retried; any other error is rethrown at once with its own
                        // stack.
                        if (ex is IOException)
                        {
                            if (unchecked((int)0x80070020) != ex.HResult)
                            {
                                throw;
                            }
                        }
                        else if (!(ex is UnauthorizedAccessException))
                        {
                            throw;
                        }
                        // The error from the first attempt is kept as the inner exception.
                        // Counting the sleeps 0.5 + 1 + 2 + 4 + 8 + 16, the seventh failure (retry
                        // 6) throws after about 31.5 seconds.
                        if (0 == retry)
                        {
                            firstException = ex;
                        }
                        else if (6 == retry)
                        {
                            throw new Exception("Unable to delete file " + fileName, firstException);
                        }
                    }
                    System.Threading.Thread.Sleep(delay); // 0.5, 1, 2, 4, 8 then 16 seconds later fail
                    delay *= 2;
                }
            }
        }

        public static bool IsDirectoryEmpty(string directory)
        {
            // Enumerates lazily, so Any stops at the first entry found. A missing directory throws
            // rather than returning true.
            return !Directory.EnumerateFileSystemEntries(directory).Any();
        }

        /// <summary>
        /// Delete directory
        /// Wait up to 1 minute
        /// </summary>
        /// <param name="directory"></param>
        public static void DeleteDirectory(string directory)
        {
            // The length guard runs before anything else, so even a short path that does not exist
            // throws.
            if (directory.Length <= 4)
            {
                throw new Exception("Trying to delete a directory with a very short path: " + directory);
            }
            try
            {
                var retry = 0;
                // Each pass deletes recursively. IOException and UnauthorizedAccessException are
                // swallowed and retried every 500 ms. The 120-pass limit gives about 60 seconds
                // before the limit exception is thrown.
                while (Directory.Exists(directory))
                {
                    if (120 <= retry)
                    {
                        throw new Exception("Unable to delete directory: " + directory);
                    }
                    try
                    {
                        Directory.Delete(directory, true);
                        break;
                    }
                    catch (IOException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                    System.Threading.Thread.Sleep(500); // half a second
                    ++retry;
                }
            }
            catch (Exception exception)
            {
                // Every failure, including the limit exception from inside the try, is written to
                // Trace with the time and path and then rethrown unchanged.
                Trace.WriteLine($"{DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture)}, {exception.Message}, {directory}");
                throw;
            }
        }

        /// <summary>
        /// Remove a directory, and its parents, if empty, up to 1 level below rootDirectory
        /// </summary>
        public static void DeleteDirectory(string rootDirectory, string directory, bool onlyIfEmpty = false)
        {
            // If onlyIfEmpty is set and the directory still has entries, the method returns
            // without climbing further, so non-empty ancestors are kept.
            if (Directory.Exists(directory))
            {
                if (onlyIfEmpty)
                {
                    if (!IsDirectoryEmpty(directory))
                    {
                        return;
                    }
                }
                DeleteDirectory(directory);
            }
            // Example: root C:\Data, directory C:\Data\A\B. B is deleted; C:\Data\A is longer than
            // the root, so it is deleted only if now empty; its parent C:\Data is not longer than
            // the root, so the climb stops. The test compares lengths only, not whether the parent
            // is under root.
            var parent = Path.GetDirectoryName(directory);
            if (parent != null && rootDirectory.Length < parent.Length)
            {
                DeleteDirectory(rootDirectory, parent, onlyIfEmpty: true);
            }
        }

        /// <summary>
        /// Applies the same short-path guard as the delete helpers. Directory.CreateDirectory
        /// succeeds when the directory already exists.
        /// </summary>
        public static void CreateDirectory(string directory)
        {
            if (directory.Length <= 4)
            {
                throw new Exception("Trying to create a directory with a very short path: " + directory);
            }
            Directory.CreateDirectory(directory);
        }

        /// <summary>
        /// Deletes any existing contents (waiting up to a minute) and then recreates the directory,
        /// so the result is always empty.
        /// </summary>
        public static void CreateEmptyDirectory(string directory)
        {
            DeleteDirectory(directory);
            CreateDirectory(directory);
        }

        /// <summary>
        /// Does nothing when the source is missing. FileInfo.CopyTo without overwrite throws if a
        /// destination file exists. excludeFileName is not passed down the recursion, so it only
        /// skips a file directly inside sourceDirectory.
        /// </summary>
        public static void CopyDirectory(string sourceDirectory, string destinationDirectory, string excludeFileName = null)
        {
            var sourceDirectoryInfo = new DirectoryInfo(sourceDirectory);
            if (sourceDirectoryInfo.Exists)
            {
                CreateDirectory(destinationDirectory);
                foreach (var file in sourceDirectoryInfo.EnumerateFiles())
                {
                    if (null == excludeFileName || excludeFileName != file.Name)
                    {
                        file.CopyTo(Path.Combine(destinationDirectory, file.Name));
                    }
                }
                foreach (var directory in sourceDirectoryInfo.EnumerateDirectories())
                {
                    CopyDirectory(directory.FullName, Path.Combine(destinationDirectory, directory.Name));
                }
            }
        }

        public static void ToFileWithRetry(string contents, string path, bool overwrite = false)
        {
            // Delay 2000 ms with factor 1 and maxRetries 3: up to 4 attempts with a fixed 2-second
            // pause, about 6 seconds in all before the first error is thrown.
            DoRetry<bool>(2000, 1, 3, ToFileDelegate, contents, path, overwrite);
        }

        public static void ToFile(string contents, string path, bool overwrite = false)
        {
            // The existence check happens before the parent directory is created. When overwrite
            // is true, WriteAllText replaces the file.
            if (!overwrite && File.Exists(path))
            {
                throw new Exception("File " + path + " exists and !overwrite");
            }
            // The parent directory must be longer than four characters, or CreateDirectory throws;
            // a file directly under "C:\" is rejected this way.
            CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, contents);
        }

        public static void CopyFileWithRetry(string source, string destination, bool overwrite = false)
        {
            // Delay 4000 ms doubling with maxRetries 4: up to 5 attempts with pauses of 4, 8, 16
            // and 32 seconds.
            DoRetry<bool>(4000, 2, 4, Copy, source, destination, overwrite);
        }

        public static void CopyFile(string source, string destination, bool overwrite = false)
        {
            // The source is opened before the destination directory is made, so a missing source
            // fails without creating anything.
            using (var sourceStream = new FileStream(source, FileMode.Open, FileAccess.Read))
            {
                CreateDirectory(Path.GetDirectoryName(destination));
                // CreateNew throws IOException if the destination exists, which is how overwrite =
                // false is enforced.
                using (var destinationStream = new FileStream(destination, overwrite ? FileMode.Create : FileMode.CreateNew))
                {
                    long totalBytesRead = 0;
                    int bytesRead;
                    // Copies in 1 MiB blocks and counts the bytes, so the total can be checked
                    // against the source length once the loop ends.
                    var buffer = new byte[1024 * 1024];
                    while ((bytesRead = sourceStream.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        destinationStream.Write(buffer, 0, bytesRead);
                        totalBytesRead += bytesRead;
                    }
                    // A shorter total than the source length counts as a failed copy. Deleting the
                    // partial destination is best effort; its errors are swallowed so that the
                    // copy-failed exception is the one thrown.
                    if (sourceStream.Length != totalBytesRead)
                    {
                        try
                        {
                            DeleteFile(destination);
                        }
                        catch
                        {
                        }
                        throw new Exception("File copy failed: " + source);
                    }
                }
            }
        }

        public static void MoveFile(string source, string destination, bool overwrite = false)
        {
            // A missing source is a silent no-op. The values recorded below exist only for the
            // diagnostic message built if the move fails.
            if (File.Exists(source))
            {
                var started = DateTime.Now;
                var existedBefore = File.Exists(source);
                var existing = File.Exists(destination);
                var deletedBefore = false;
                var deleted = DateTime.MinValue;
                try
                {
                    var delay = 500;
                    Exception firstException = null;
                    for (var retry = 0; true; ++retry)
                    {
                        try
                        {
                            // When overwrite is set, the destination is deleted on every attempt.
                            // deletedBefore records whether it still exists right after the
                            // delete, and deleted records when.
                            if (overwrite)
                            {
                                DeleteFile(destination);
                                deletedBefore = File.Exists(destination);
                                deleted = DateTime.Now;
                            }

                            File.Move(source, destination);
                            break;
                        }
                        catch (Exception ex)
                        {
                            if (ex is IOException)
                            {
                                // Retries only UnauthorizedAccessException and IOExceptions with
                                // one of these two HResults; any other error is wrapped in a new
                                // Exception whose inner exception is firstException.
                                if (unchecked((int)0x80070020) != ex.HResult && unchecked((int)0x800700B7) != ex.HResult)
                                {
                                    throw new Exception("Unable to move file " + source + " to " + destination, firstException);
                                }
                            }
                            else if (!(ex is UnauthorizedAccessException))
                            {
                                throw new Exception("Unable to move file " + source + " to " + destination, firstException);
                            }
                            // Same schedule as DeleteFile: pauses of 0.5 to 16 seconds, failing on
                            // the seventh attempt.
                            if (0 == retry)
                            {
                                firstException = ex;
                            }
                            else if (6 == retry)
                            {
                                throw new Exception("Unable to move file " + source + " to " + destination, firstException);
                            }
                        }
                        System.Threading.Thread.Sleep(delay); // 0.5, 1, 2, 4, 8 then 16 seconds later fail
                        delay *= 2;
                    }
                }
                catch (Exception aex)
                {
                    // Every failure, including those thrown from DeleteFile, is rethrown with
                    // start, delete and failure times and the existence of source and destination
                    // before and after, keeping the original as inner exception.
                    var existing2 = File.Exists(source);
                    var existing3 = File.Exists(destination);
                    var ended = DateTime.Now;
                    throw new Exception(aex.Message +
                        "\r\nStarted " + FormatTime(started) +
                        "\r\nDeleted " + FormatTime(deleted) +
                        "\r\nFailed " + FormatTime(ended) +
                        "\r\nSource: " + source +
                        "\r\nBefore: " + (existedBefore ? " exists" : " none") +
                        "\r\nAfter: " + (existing2 ? " exists" : " none") +
                        "\r\nDestination: " + destination +
                        "\r\nDeleted: " + (deletedBefore ? " exists" : " none") +
                        "\r\nBefore: " + (existing ? " exists" : " none") +
                        "\r\nAfter: " + (existing3 ? " exists" : " none") +
                        "\r\n", aex);
                }
            }
        }

        /// <summary>
        /// Returns the SHA-256 of the file's bytes as 64 lowercase hex characters with the dashes
        /// from BitConverter removed.
        /// </summary>
        public static string FileHash(string fileName)
        {
            using (var hashAlgorithm = SHA256.Create())
            {
                using (var stream = File.OpenRead(fileName))
                {
                    return BitConverter.ToString(hashAlgorithm.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
                }
            }
        }

        /// <summary>
        /// Order matters: FormatSize walks the values in declaration order and divides by 1024 for
        /// each step.
        /// </summary>
        private enum SizeUnit
        {
            bytes,
            KB,
            MB,
            GB,
            TB,
            PB,
            EB,
            ZB,
            YB
        }

        /// <summary>
        /// Example: 1536 bytes is not below 1024, so it becomes 1.5 at KB. Below 10 it gets two
        /// optional decimals, giving "1.5 KB". Sizes of 100 or more show no decimals. Negative
        /// values are below 1024 and stay in bytes. The current culture sets the separators.
        /// </summary>
        public static string FormatSize(long fileSizeBytes)
        {
            var size = (double)fileSizeBytes;
            foreach (SizeUnit unit in Enum.GetValues(typeof(SizeUnit)))
            {
                // The last unit, YB, is always used once reached, so a value is never pushed past
                // the largest unit.
                if (1024 > size || unit == Enum.GetValues(typeof(SizeUnit)).Cast<SizeUnit>().Last())
                {
                    // The inner Format builds the pattern, for example "{0:#,0.##} {1}"; the
                    // doubled braces survive as literal braces for the outer Format.
                    return string.Format(string.Format("{{0:#,0.{0}}} {{1}}", size < 10 ? "##" : size < 100 ? "#" : ""), size, unit);
                }
                size /= 1024;
            }

            return string.Format("{0:#,0} ", fileSizeBytes) + SizeUnit.bytes;
        }

        public static string FormatTime(DateTime time)
        {
            // Same-day times print as "at" plus the long time; other days get "on" plus the short
            // date in front. Both use the current culture.
            return (DateTime.Now.Date == time.Date ? string.Empty : "on " + time.ToShortDateString() + " ") + "at " + time.ToLongTimeString();
        }

        /// <summary>
        /// Partial minutes are dropped. Under 2 minutes the message stands alone; 45 minutes gives
        /// "message for 45 minutes". From one hour up, the leftover minutes are not shown: 90
        /// minutes gives "message for 1 hour", 150 gives "message for 2 hours".
        /// </summary>
        public static string FormatTimeout(string message, System.TimeSpan span)
        {
            var minutes = (int)span.TotalMinutes;
            var hours = minutes / 60;
            var remainingMinutes = minutes % 60;
            return string.Format(0 == hours ? 2 > remainingMinutes ? "{0}" : "{0} for {3} minutes" : "{0} for {1} hour{2}", message, hours, 1 == hours ? "" : "s", remainingMinutes);
        }

        public static void Explore(string directory)
        {
            // For an existing file, the /select switch opens its folder with the file highlighted;
            // any other path is opened as a folder. The path is quoted so spaces survive.
            Process.Start("explorer.exe", (File.Exists(directory) ? "/select, " : "") + "\"" + directory + "\"");
        }

        /// <summary>
        /// Starts the dialog at the control's trimmed text and writes the chosen path back only on
        /// OK. The return value tells the caller whether the text changed.
        /// </summary>
        public static bool BrowseForDirectory(Control control)
        {
            var directory = BrowseForDirectory(control.Text.Trim());
            if (string.IsNullOrEmpty(directory))
            {
                return false;
            }
            control.Text = directory;
            return true;
        }

        public static string BrowseForDirectory(string directory, string title = "")
        {
            using (var dialog = new DirectorySelectDialog { SelectedPath = directory, Title = title })
            {
                // Cancel and any result other than OK give an empty string, which the Control
                // overload treats as no change.
                return DialogResult.OK == dialog.ShowDialog() ? dialog.SelectedPath : string.Empty;
            }
        }

        /// <summary>
        /// Same pattern as the directory version: the control text is replaced only when a file was
        /// chosen.
        /// </summary>
        public static bool BrowseForFile(Control control, string title, string filter)
        {
            var fileName = BrowseForFile(control.Text.Trim(), title, filter);
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            control.Text = fileName;
            return true;
        }

        public static string BrowseForFile(string fileName, string title, string filter, bool checkFileExists = true)
        {
            var initialDirectory = string.Empty;
            // An existing directory becomes the start folder with no file preselected; otherwise
            // the path is split into folder and file name.
            if (Directory.Exists(fileName))
            {
                initialDirectory = fileName;
                fileName = string.Empty;
            }
            else
            {
                try
                {
                    // GetDirectoryName can throw on malformed paths; that error is ignored and
                    // treated like a path with no folder.
                    initialDirectory = Path.GetDirectoryName(fileName);
                }
                catch
                {
                }
                if (string.IsNullOrEmpty(initialDirectory))
                {
                    // With no usable folder, the name is cleared too, so the dialog opens at its
                    // default location.
                    initialDirectory = string.Empty;
                    fileName = string.Empty;
                }
                else
                {
                    fileName = Path.GetFileName(fileName);
                }
            }
            using (var dialog = new OpenFileDialog { InitialDirectory = initialDirectory, FileName = fileName, CheckFileExists = checkFileExists, Filter = filter, Title = title })
            {
                return DialogResult.OK == dialog.ShowDialog() ? dialog.FileName : string.Empty;
            }
        }

        /// <summary>
        /// Treats value as a bit mask, with bit 0 for the first button. Example: 5 (binary 101)
        /// with three buttons checks buttons 0 and 2 and clears button 1. Bits beyond the array
        /// length are ignored.
        /// </summary>
        public static void CheckButtons(CheckEdit[] buttons, int value)
        {
            for (var button = 0; button < buttons.Length; ++button, value /= 2)
            {
                buttons[button].Checked = 1 == value % 2;
            }
        }

        /// <summary>
        /// The inverse of CheckButtons: each checked button adds its power of two, so buttons 0 and
        /// 2 checked give 5.
        /// </summary>
        public static int ButtonsChecked(CheckEdit[] buttons)
        {
            var total = 0;
            for (int button = 0, add = 1; button < buttons.Length; ++button, add *= 2)
            {
                if (buttons[button].Checked)
                {
                    total += add;
                }
            }
            return total;
        }

        // Measure width of a button in a combobox edit in a tree list
        public static int ComboBoxButtonWidth()
        {
            // This echoes the code in File System View that converts a folder into a combo box edit
            var edit = new RepositoryItemComboBox();
            // Builds a throwaway tree list with one combo column and one node, so ForceInitialize
            // computes real view info for a cell editor.
            edit.AutoHeight = false;
            edit.Buttons.Add(new EditorButton(ButtonPredefines.Combo));

            var column = new TreeListColumn();
            column.ColumnEdit = edit;
            column.Visible = true;

            var treeList = new TreeList();
            treeList.Columns.Add(column);
            treeList.AppendNode(new object[] { "Text" }, -1);
            treeList.RepositoryItems.Add(edit);
            treeList.ForceInitialize();

            // If no row or cell was laid out, or the editor is not a combo box, 0 is returned.
            // Callers get 0 rather than an exception.
            if (0 < treeList.ViewInfo.RowsInfo.Count && 0 < treeList.ViewInfo.RowsInfo[0].Cells.Count)
            {
                var cell0 = treeList.ViewInfo.RowsInfo[0].Cells[0];
                if (cell0.EditorViewInfo is ComboBoxViewInfo editor)
                {
                    EditorButtonObjectInfoArgs buttonInfo = editor.ButtonInfoByButton(edit.Buttons[0]);
                    // The button's minimum painted width plus 2 pixels of margin is the result.
                    return editor.EditorButtonPainter.CalcObjectMinBounds(buttonInfo).Width + 2;
                }
            }
            return 0;
        }

        // Array of positions of ends of words in a string in the format: 0 + (int pos2 + int pos3)* + strLength
        // where pos1 == 0 (start of word 1), pos2 == end of word 1, pos3 == start of word 2, pos4 == end of word 2, ..., pos? == strLength (end of word n)
        // Use only int? {start = index < 2 ? 0 : indexes[index - 1] + 1, end = indexes[index]}
        public static int[] WordSeparators(string value)
        {
            // Example: "ab cd" gives 0, then 2 and 3 around the space, then 5, i.e. [0, 2, 3, 5].
            // ListAdd skips repeats, so a leading separator adds only 1 and an empty string gives
            // just [0].
            var indexes = new List<int>();
            ListAdd(indexes, 0);
            for (var index = 0; index < value.Length; ++index)
            {
                if (IsWordSeparator(value[index]))
                {
                    ListAdd(indexes, index);
                    ListAdd(indexes, index + 1);
                }
            }
            ListAdd(indexes, value.Length);
            return indexes.ToArray();
        }

        // From https://support.microsoft.com/en-us/help/78770/word-macros-to-complement-built-in-bold-and-italic-options
        // 0x09-d13 - white-space characters
        // 0x20-d32 - white-space character "space"
        public static bool IsWordSeparator(char ch)
        {
            // Only space and tab count; newlines and other whitespace stay inside words.
            return ' ' == ch || '\t' == ch;
        }

        /// <summary>
        /// Keeps the list free of duplicates; Contains is a linear scan, so cost grows with the
        /// number of separators.
        /// </summary>
        private static void ListAdd(ICollection<int> list, int item)
        {
            if (!list.Contains(item))
            {
                list.Add(item);
            }
        }

        /// <summary>
        /// The places of the values in MemoryUsage's array.
        /// </summary>
        public enum MemoryStatistics { TotalInUse, TotalAvailable, TotalCommitted, TotalMemory, InUse, PeakUsed }

        /// <summary>
        /// The six values follow MemoryStatistics order, all in bytes. If the WMI query fails, the
        /// first four stay 0 and only the two process figures are real.
        /// </summary>
        public static ulong[] MemoryUsage()
        {
            ulong FreePhysicalMemory = 0;
            ulong TotalVisibleMemorySize = 0;
            ulong TotalVirtualMemorySize = 0;
            ulong FreeVirtualMemory = 0;
            try
            {
                var query = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");

                // Only the first Win32_OperatingSystem instance is read, because of the break.
                foreach (ManagementObject mo in query.Get())
                {
                    FreePhysicalMemory = (ulong)mo["FreePhysicalMemory"];
                    // Despite its name, this variable holds used physical memory (total minus
                    // free), and FreeVirtualMemory below holds used virtual memory (total minus
                    // free).
                    TotalVisibleMemorySize = ((ulong)mo["TotalVisibleMemorySize"]) - FreePhysicalMemory;
                    TotalVirtualMemorySize = (ulong)mo["TotalVirtualMemorySize"];
                    FreeVirtualMemory = TotalVirtualMemorySize - (ulong)mo["FreeVirtualMemory"];
                    break;
                }
            }
            catch
            {
            }
            Process currentProc = Process.GetCurrentProcess();
            var PrivateMemorySize64 = (ulong)currentProc.PrivateMemorySize64;
            var PeakWorkingSet64 = (ulong)currentProc.PeakWorkingSet64;
            // WMI reports these four in kilobytes, hence the multiplication by 1024; the process
            // counters are already in bytes.
            return new[] { TotalVisibleMemorySize * 1024, FreePhysicalMemory * 1024, FreeVirtualMemory * 1024, TotalVirtualMemorySize * 1024, PrivateMemorySize64, PeakWorkingSet64 };
        }

        public static string SendTestEmail(Form form, string actionLabel, string metaServerUrl, int serverType, IDataStore dataStore, string from, string fromName, string to, string subject,
            string serverAddress, int port, SslMode sslMode, string userName, string password, SmtpAuthentication smtpAuthentication,
            int timeoutSeconds, string body)
        {
            // The wait cursor is restored when the using block ends, including when sending
            // throws.
            using (new WaitCursor(form))
            {
                var message = new MailMessage()
                {
                    Date = new MailDateTime(DateTime.Now),
                    From = new MailAddressCollection { new MailAddress(from, fromName) },
                    Subject = subject,
                    BodyText = body
                };
                foreach (var address in to.Split(';'))
                {
                    if (!string.IsNullOrEmpty(address))
                    {
                        var index = address.IndexOf(',');
                        if (0 > index)
                        {
                            message.To.Add(new MailAddress(address));
                        }
                        else
                        {
                            message.To.Add(new MailAddress(address.Substring(0, index), address.Substring(index + 1)));
                        }
                    }
                }
                using (var smtp = new Smtp())
                {
                    var emailAddress = Login(actionLabel, metaServerUrl, serverType, dataStore, serverAddress, port, sslMode, userName, password, smtpAuthentication, smtp);
                    // Token-based logins return the account's own address, which replaces both the
                    // From address and the user name reported back to the caller.
                    if (!string.IsNullOrEmpty(emailAddress))
                    {
                        userName = emailAddress;
                        message.From = new MailAddressCollection { new MailAddress(emailAddress, fromName) };
                    }
                    // The timeout is set after Login has connected, so it applies to the send,
                    // converted from seconds to milliseconds.
                    smtp.Timeout = timeoutSeconds * 1000;
                    smtp.Send(message);
                }
                return userName;
            }
        }

        /// <summary>
        /// serverType 1 and 2 use XOAUTH2 with a fetched token; any other value uses the given
        /// host, port, SSL mode and optional password login. An empty return tells the caller to
        /// keep its own user name.
        /// </summary>
        private static string Login(string actionLabel, string metaServerUrl, int serverType, IDataStore dataStore, string serverAddress, int port, SslMode sslMode, string userName, string password, SmtpAuthentication smtpAuthentication, Smtp smtp, Imap imap = null)
        {
            switch (serverType)
            {
                case 1:
                    // For type 1, userName selects the stored token in dataStore; a missing token
                    // stops the login before any connection is made.
                    var accessToken = GmailConnector.GetAccessToken(dataStore, userName);
                    if (string.IsNullOrEmpty(accessToken))
                    {
                        throw new Exception("Missing access token");
                    }
                    var email = GmailConnector.GetEmail(accessToken);
                    var response = GmailConnector.PrepareInitialResponse(email, accessToken);
                    // The registry proxy is used for this login; an empty Proxy comes back when
                    // none is configured.
                    smtp.Proxy = GetDefaultProxy();
                    smtp.Connect("imap.gmail.com", SslMode.Implicit);
                    smtp.Login(response, SmtpAuthentication.XOAuth2);
                    if (null != imap)
                    {
                        imap.Proxy = GetDefaultProxy();
                        imap.Connect("imap.gmail.com", SslMode.Implicit);
                        imap.Login(response, ImapAuthentication.XOAuth2);
                    }
                    return email;

                case 2:
                    // For type 2, userName is passed to OfficeConnector.Connect, and the account
                    // address comes back from the connection.
                    if (string.IsNullOrEmpty(userName))
                    {
                        throw new Exception("Missing user access token");
                    }
                    var log = new Log(Log.DirectoryName(false, "MetaServer"), "Office");
                    var connection = new OfficeConnector();
                    connection.Connect(log, userName);
                    var accessToken2 = connection.AccessToken;
                    if (string.IsNullOrEmpty(accessToken2))
                    {
                        throw new Exception("Missing access token");
                    }
                    var emailAddress = connection.UserName;
                    var response2 = GmailConnector.PrepareInitialResponse(emailAddress, accessToken2);
                    smtp.Connect("outlook.office365.com", SslMode.Explicit);
                    smtp.Login(response2, SmtpAuthentication.XOAuth2);
                    return emailAddress;
                default:
                    smtp.Connect(serverAddress, port, sslMode);
                    // With no user name, the connection is left unauthenticated.
                    if (!string.IsNullOrEmpty(userName))
                    {
                        smtp.Login(userName, password, smtpAuthentication);
                    }
                    return "";
            }
        }

        public static Proxy GetDefaultProxy()
        {
            try
            {
                // Reads the current user's Internet Settings key. If ProxyEnable is missing, the
                // int cast throws and the catch below returns an empty Proxy.
                using (var registry = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings"))
                {
                    if (null != registry && 1 == (int)registry.GetValue("ProxyEnable"))
                    {
                        var proxy = (string)registry.GetValue("ProxyServer");
                        if (!string.IsNullOrEmpty(proxy))
                        {
                            var defaultProxy = new Proxy();
                            // ProxyServer is either "host:port" (plain HTTP) or a list such as
                            // "http=p1:80;https=p2:8080;socks=p3:1080". Only https and socks
                            // entries are used, and each one overwrites the previous, so in that
                            // example socks p3:1080 as Socks4a wins.
                            foreach (var proxyPart in proxy.Split(';'))
                            {
                                int index;
                                string hostAndPort;
                                if (-1 == (index = proxyPart.IndexOf('=')))
                                {
                                    hostAndPort = proxyPart.StartsWith("http://", StringComparison.Ordinal) ? proxyPart.Substring(7) : proxyPart;
                                    defaultProxy.ProxyType = ProxyType.HttpConnect;
                                }
                                else
                                {
                                    hostAndPort = proxyPart.Substring(index + 1);
                                    var proxyProtocol = proxyPart.Substring(0, index);
                                    if ("socks" == proxyProtocol)
                                    {
                                        defaultProxy.ProxyType = ProxyType.Socks4a;
                                    }
                                    else if ("https" == proxyProtocol)
                                    {
                                        defaultProxy.ProxyType = ProxyType.HttpConnect;
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                                index = hostAndPort.IndexOf(':');
                                // The host must be at least one character before the colon and the
                                // port must parse as an integer. Otherwise an ApplicationException
                                // is thrown and then swallowed by the outer catch.
                                if (1 > index)
                                {
                                    throw new ApplicationException("Invalid proxy format: " + hostAndPort);
                                }
                                defaultProxy.Host = hostAndPort.Substring(0, index);
                                if (!int.TryParse(hostAndPort.Substring(index + 1), out var port))
                                {
                                    throw new ApplicationException("Invalid proxy port: " + hostAndPort);
                                }
                                defaultProxy.Port = port;
                            }
                            // This condition holds when no entry was accepted, for example a list
                            // with only http= and ftp= entries.
                            if (defaultProxy.ProxyType == ProxyType.None)
                            {
                                throw new ApplicationException("None of the default proxies is supported.");
                            }
                            var bypass = (string)registry.GetValue("ProxyOverride");
                            if (bypass != null)
                            {
                                var bypassList = new List<string>();
                                foreach (var server in bypass.Split(';'))
                                {
                                    // The "<local>" marker turns on local bypass instead of
                                    // becoming a bypass entry; every other entry is kept as given.
                                    if (server == @"<local>")
                                    {
                                        defaultProxy.BypassProxyOnLocal = true;
                                    }
                                    else
                                    {
                                        bypassList.Add(server);
                                    }
                                }
                                defaultProxy.BypassList = bypassList.ToArray();
                            }
                            return defaultProxy;
                        }
                    }
                }
            }
            catch
            {
            }
            // Returned when proxies are disabled, the key is missing or any parsing step failed.
            return new Proxy();
        }

        public static string FormatUpTime(TimeSpan timeSpan)
        {
            // Days are not padded, the other fields are two digits: 1 day 2 h 3 min 4 s gives
            // "1:02:03:04".
            return $"{timeSpan.Days}:{timeSpan.Hours:00}:{timeSpan.Minutes:00}:{timeSpan.Seconds:00}";
        }

        // Method must throw RetryException retriable exceptions or return false to retry
        public static T DoRetry<T>(Delegate method, params object[] args)
        {
            // Defaults to up to 5 attempts with a fixed 2-second pause.
            return DoRetry<T>(2000, 1, 4, method, args);
        }

        /// <summary>
        /// Retries on IOException, RetryException, or ExternalExeException with Retriable set;
        /// anything else is thrown at once. After maxRetries + 1 failed attempts the first
        /// retriable error is thrown, unwrapped from RetryException. The pause is multiplied by
        /// delayFactor after each sleep.
        /// </summary>
        public static T DoRetry<T>(int delayMilliseconds, int delayFactor, int maxRetries, Delegate method, params object[] args)
        {
            Exception firstException = null;
            for (var tries = 0; true; ++tries)
            {
                try
                {
                    // DynamicInvoke wraps errors in TargetInvocationException, unwrapped below.
                    // Any return value, including false, ends the loop and is converted to T.
                    return (T)Convert.ChangeType(method.DynamicInvoke(args), typeof(T));
                }
                catch (Exception e)
                {
                    var ex = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                    if (ex == null)
                    {
                        throw;
                    }
                    if (ex is ExternalExeException externalExeException)
                    {
                        if (!externalExeException.Retriable)
                        {
                            if (!(ex is IOException) && !(ex is RetryException))
                            {
                                throw ex;
                            }
                        }
                    }
                    else if (!(ex is IOException) && !(ex is RetryException))
                    {
                        throw ex;
                    }
                    // Example with maxRetries 3: tries 0, 1 and 2 fail and sleep; the fourth
                    // failure (tries 3) throws.
                    if (maxRetries <= tries)
                    {
                        throw firstException;
                    }
                    if (0 == tries)
                    {
                        firstException = ex is RetryException && ex.InnerException != null ? ex.InnerException : ex;
                    }
                }
                System.Threading.Thread.Sleep(delayMilliseconds);
                delayMilliseconds *= delayFactor;
            }
        }

        // Call back to list all files in the directory and return the last index
        internal static int ListFiles(ComboBoxEdit list, int index, string directory, int rootLength)
        {
            // Process subdirectories first
            foreach (var subdirectory in Directory.EnumerateDirectories(directory))
            {
                // Errors in a subdirectory, such as denied access, skip only that branch; errors
                // listing the top directory itself reach the caller.
                try
                {
                    index = ListFiles(list, index, subdirectory, rootLength);
                }
                catch
                {
                }
            }

            // Process files
            foreach (var file in Directory.EnumerateFiles(directory, "*.*", SearchOption.TopDirectoryOnly))
            {
                // Extensions are upper-cased before lookup, so ValidExtensions must hold
                // upper-case entries with the leading dot.
                var extension = Path.GetExtension(file)?.ToUpper();
                var extensionIndex = FileBrowser.ValidExtensions.IndexOf(extension);
                if (-1 != extensionIndex)
                {
                    // Removing rootLength characters leaves the path relative to the root the
                    // caller measured.
                    var fileName = file.Substring(rootLength);
                    // index is incremented before use, so numbering continues from the value
                    // passed in. Starting at 0 with two matches gives items 1 and 2 and returns 2.
                    list.Properties.Items.Add(new NumberedFileName(++index, file, fileName));
                }
            }
            return index;
        }
    }

    /// <summary>
    /// Use in a using block: construction shows the wait cursor and Dispose or Close puts back the
    /// cursor that was current before.
    /// </summary>
    public class WaitCursor : IDisposable
    {
        private readonly Cursor _cursor;
        private bool _disposed;

        public WaitCursor(Control control)
        {
            // The previous cursor is saved first so Close can restore it.
            _cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// The _disposed flag makes repeated Dispose calls restore the cursor only once; Close
        /// itself can be called again at any time.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    Close();
                }
                _disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void Close()
        {
            Cursor.Current = _cursor;
        }
    }
}
