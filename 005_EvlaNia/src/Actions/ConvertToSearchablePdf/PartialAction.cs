/*
 * Saves and restores conversion progress in a partial action directory so an interrupted run can
 * resume. Save and Load keep a single recovery PDF plus an optional modified-flag file.
 * SaveParallel and LoadParallel mirror the parallel worker's state. They rewrite each
 * converted-page path in a ConvertedPagesDict between the document temp directory and the partial
 * action directory, store the rewritten dictionary on the destination side, and copy the converted
 * and split page files across. LoadParallel also rebuilds the queue of pages still to convert.
 */
namespace EvlaNia.Actions.ConvertToSearchablePdf
{
	using DebugInfo;
	using DevExpress.Pdf;
	using RaltaVik;
	using System;
	using System.Collections.Generic;
	using System.IO;

	public class PartialAction
	{
		private const string RecoveryPdfName = "Recovery.Pdf";

		private const string ModifiedFlagName = "ModifiedFlagFile";

		/// <summary>
		/// Root of the saved state; paths are moved between it and the document temp directory by
		/// plain string replacement.
		/// </summary>
		private readonly string m_PartialActionDir;

		/// <summary>
		/// Set by Load to the number of pages restored from the recovery PDF.
		/// </summary>
		public int NextPageIndex;

		private string GetRecoveryPdfFileName()
		{
			return Path.Combine(this.m_PartialActionDir, "Recovery.Pdf");
		}

		private string GetModifiedFlagFileName()
		{
			return Path.Combine(this.m_PartialActionDir, "ModifiedFlagFile");
		}

		public PartialAction(string partialActionDir)
		{
			this.m_PartialActionDir = partialActionDir;
		}

		/// <summary>
		/// An empty document is not saved, which leaves any earlier recovery file in place; the
		/// flag file is only ever created here, never removed.
		/// </summary>
		public void Save(PdfDocumentProcessor newPdf, bool modified)
		{
			if (0 >= newPdf.Document.Pages.Count)
			{
				return;
			}
			ServerActionInfo.SavePdfDocumentWithRetry(newPdf, this.GetRecoveryPdfFileName());
			if (modified)
			{
				ServerActionInfo.CreateEmptyFile(this.GetModifiedFlagFileName());
			}
		}

		/// <summary>
		/// Appends every page of the recovery PDF to newPdf and returns whether the modified flag
		/// exists. With no recovery PDF it returns false without touching newPdf, so false alone
		/// does not mean nothing was loaded.
		/// </summary>
		public bool Load(PdfDocumentProcessor newPdf)
		{
			using (PdfDocumentProcessor pdfDocumentProcessor = new PdfDocumentProcessor())
			{
				if (!Directory.Exists(this.m_PartialActionDir))
				{
					Utilities.CreateDirectory(this.m_PartialActionDir);
				}
				string recoveryPdfFileName = this.GetRecoveryPdfFileName();
				if (!File.Exists(recoveryPdfFileName))
				{
					return false;
				}
				pdfDocumentProcessor.LoadDocument(recoveryPdfFileName);
				this.NextPageIndex = pdfDocumentProcessor.Document.Pages.Count;
				for (int i = 0; i < this.NextPageIndex; i++)
				{
					newPdf.Document.Pages.Add(pdfDocumentProcessor.Document.Pages[i]);
				}
			}
			return File.Exists(this.GetModifiedFlagFileName());
		}

		/// <summary>
		/// Does nothing if no dictionary can be read from the partial action directory. Each path
		/// must contain the document temp directory, and every occurrence is replaced; for example,
		/// with temp D:\t and partial E:\p, D:\t\converted_PageIndex_3\out.pdf becomes
		/// E:\p\converted_PageIndex_3\out.pdf. The rewritten dictionary replaces the one read,
		/// converted files are copied with overwrite, and split files are copied only when absent.
		/// </summary>
		public void SaveParallel(string documentActionTempDirectory)
		{
			ALogger aLogger = ALogger.GetALogger();
			aLogger.Append("Enter PartialAction.SaveParallel");
			ConvertedPagesDict convertedPagesDict = new ConvertedPagesDict();
			try
			{
				convertedPagesDict = ConvertedPagesDict.Deserialize(this.m_PartialActionDir);
			}
			catch
			{
				return;
			}
			ConvertedPagesDict convertedPagesDict2 = new ConvertedPagesDict();
			foreach (KeyValuePair<int, string> current in convertedPagesDict.PageFileDictionary)
			{
				if (!current.Value.Contains(documentActionTempDirectory))
				{
					throw new Exception("PartialAction.SaveParallel internal error: !entry.Value.Contains(documentActionTempDirectory)");
				}
				string partialPath = current.Value.Replace(documentActionTempDirectory, this.m_PartialActionDir);
				aLogger.Append(string.Format("PFD' Key: {0}, Value: {1}", current.Key, partialPath));
				convertedPagesDict2.Add(current.Key, partialPath);
			}
            convertedPagesDict2.Serialize(this.m_PartialActionDir);
			this.CopyFilesWithRetry(convertedPagesDict, convertedPagesDict2, true);
			string[] fileSystemEntries = Directory.GetFileSystemEntries(Path.Combine(documentActionTempDirectory, "split"), "*", SearchOption.TopDirectoryOnly);
			string[] entries = fileSystemEntries;
			for (int i = 0; i < entries.Length; i++)
			{
				string source = entries[i];
				string destinationFileName = source.Replace(documentActionTempDirectory, this.m_PartialActionDir);
				if (!File.Exists(destinationFileName))
				{
					Utilities.CopyFileWithRetry(source, destinationFileName, false);
					aLogger.Append("split entry: " + source + "...copied to dest");
				}
				else
				{
					aLogger.Append("split entry: " + source + "...already existing in dest");
				}
			}
		}

		/// <summary>
		/// Reverses SaveParallel: it maps saved paths back to the document temp directory, writes
		/// that dictionary there for ConvertDocument to read, and copies files back without
		/// overwrite. Every file in the saved split folder is copied if absent and queued when its
		/// page index has no converted entry; queue order follows directory enumeration. Returns
		/// null when no page remains.
		/// </summary>
		public Queue<int> LoadParallel(string documentActionTempDirectory)
		{
			ALogger aLogger = ALogger.GetALogger();
			aLogger.Append("Enter PartialAction.LoadParallel");
			Queue<int> queue = new Queue<int>();
			ConvertedPagesDict historyDict = ConvertedPagesDict.Deserialize(this.m_PartialActionDir);
			ConvertedPagesDict convertedPagesDict = new ConvertedPagesDict();
			foreach (KeyValuePair<int, string> current in historyDict.PageFileDictionary)
			{
				if (!current.Value.Contains(this.m_PartialActionDir))
				{
					throw new Exception("PartialAction.LoadParallel internal error: !entry.Value.Contains(m_PartialActionDir)");
				}
				string localPath = current.Value.Replace(this.m_PartialActionDir, documentActionTempDirectory);
				aLogger.Append(string.Format("PFD' Key: {0}, Value: {1}", current.Key, localPath));
				convertedPagesDict.Add(current.Key, localPath);
			}
			convertedPagesDict.Serialize(documentActionTempDirectory);
			this.CopyFilesWithRetry(historyDict, convertedPagesDict, false);
			string[] fileSystemEntries = Directory.GetFileSystemEntries(Path.Combine(this.m_PartialActionDir, "split"), "*", SearchOption.TopDirectoryOnly);
			string[] entries = fileSystemEntries;
			for (int i = 0; i < entries.Length; i++)
			{
				string source = entries[i];
				string destinationFileName = source.Replace(this.m_PartialActionDir, documentActionTempDirectory);
				if (!File.Exists(destinationFileName))
				{
					Utilities.CopyFileWithRetry(source, destinationFileName, false);
					aLogger.Append("split entry: " + source + "...copied to dest");
				}
				else
				{
					aLogger.Append("split entry: " + source + "...already existing in dest");
				}
				int pageIndex = ConvertToSearchableWorker.PageIndexFromPageFilePath(source);
				string convertedFile;
				if (!historyDict.PageFileDictionary.TryGetValue(pageIndex, out convertedFile))
				{
					queue.Enqueue(pageIndex);
					aLogger.Append(string.Format("entry page index {0}...added to queue", pageIndex));
				}
				else
				{
					aLogger.Append(string.Format("entry page index {0}...already converted, NOT added to queue", pageIndex));
				}
			}
			if (0 == queue.Count)
			{
				queue = null;
			}
			return queue;
		}

		/// <summary>
		/// Pairs each non-empty source path with the destination path for the same page key. A key
		/// missing on the destination side throws before anything is copied.
		/// </summary>
		private void CopyFilesWithRetry(ConvertedPagesDict sourceDict, ConvertedPagesDict destinationDict, bool overwrite = false)
		{
			Dictionary<int, string> sourcePageFiles = sourceDict.PageFileDictionary;
			Dictionary<int, string> destinationPageFiles = destinationDict.PageFileDictionary;
			List<string> sourceList = new List<string>();
			List<string> destinationList = new List<string>();
			foreach (KeyValuePair<int, string> current in sourcePageFiles)
			{
				if (!string.IsNullOrEmpty(current.Value))
				{
					sourceList.Add(current.Value);
					if (destinationPageFiles.TryGetValue(current.Key, out string destinationFile))
					{
						destinationList.Add(destinationFile);
					}
					else
					{
						throw new Exception("PartialAction.CopyFilesWithRetry internal error");
					}
				}
			}
			this.CopyFilesWithRetry(sourceList, destinationList, overwrite);
		}

		private void CopyFilesWithRetry(List<string> sourceList, List<string> destinationList, bool overwrite = false)
		{
			for (int i = 0; i < sourceList.Count; i++)
			{
				Utilities.CopyFileWithRetry(sourceList[i], destinationList[i], overwrite);
			}
		}
	}
}
