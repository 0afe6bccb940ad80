/*
 * Saves and restores the progress of a page-by-page Azure extraction in a partial-action
 * directory. Save copies the results file out of the temp directory and writes the queue of
 * remaining page indexes as JSON. Load, given the same directory, returns that saved queue in
 * place of the full page list, restores the saved results block, and copies the results file back
 * into the temp directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using RaltaVik;
using MiroNor;
using EvlaNia.AzureLib;
using EvlaNia.Text;
using Newtonsoft.Json;

namespace EvlaNia.Actions.Extract.Extract.Azure
{
	internal class PartialAction
	{
		private readonly string m_PartialActionDir;
		private const string QueueFileName = "QueueFile.v1.json.txt";
        private const int RetryLimit = 1;

        public PartialAction(string partialActionDir)
		{
			m_PartialActionDir = partialActionDir;
		}

		private string GetQueueFileName()
		{
			return Path.Combine(m_PartialActionDir, QueueFileName);
		}

		public void Save(string documentActionTempDirectory, Queue<int> pageIndexQueue)
		{
			if (null == m_PartialActionDir)
			{
				return;
			}
			if (!Directory.Exists(m_PartialActionDir))
			{
				Utilities.CreateDirectory(m_PartialActionDir);
			}
			string resultsTextFileName = Path.Combine(documentActionTempDirectory, ExtractRuleExtractAzure.ResultsFileName);
			if (File.Exists(resultsTextFileName))
			{
				// The results file keeps its name but moves from the temp directory to the
				// partial-action directory.
				string partialResultsTextFileName = resultsTextFileName.Replace(documentActionTempDirectory, m_PartialActionDir);
				Utilities.CopyFileWithRetry(resultsTextFileName, partialResultsTextFileName, true);
			}
			string serializedQueue = JsonConvert.SerializeObject(pageIndexQueue);
			// With RetryLimit 1 the write is tried twice, 2 seconds apart, and the second failure
			// is rethrown.
			for(int iRetry = RetryLimit; 0 <= iRetry; --iRetry)
			{
				try
				{
					File.WriteAllText(GetQueueFileName(), serializedQueue);
				}
				catch
				{
					if (0 == iRetry)
					{
						throw;
					}
					Thread.Sleep(2000);
					continue;
				}
				break;
			}
		}

		public Queue<int> Load(string documentActionTempDirectory, int[] pageIndexes, out Block block)
		{
			if (null == pageIndexes)
			{
				throw new ArgumentNullException("Extract.Azure.PartialAction.Load: " + nameof(pageIndexes) + " cannot be null");
			}
			// block stays an empty Block unless a saved results file is found.
			block = new Block();
			Queue<int> pageIndexQueue = new Queue<int>(pageIndexes);
			// Directory.Exists returns false for a null path, so without a partial directory Load
			// returns the full queue built from pageIndexes.
			if (!Directory.Exists(m_PartialActionDir))
			{
				return pageIndexQueue;
			}
			string queueFileName = GetQueueFileName();
			if (!File.Exists(queueFileName))
			{
				return pageIndexQueue;
			}
			// A saved queue replaces pageIndexes entirely; for example, pages {0,1,2} with a saved
			// [2] resume at page 2 only.
			pageIndexQueue = JsonConvert.DeserializeObject<Queue<int>>(File.ReadAllText(queueFileName));
			string partialResultsTextFileName = Path.Combine(m_PartialActionDir, ExtractRuleExtractAzure.ResultsFileName);
			if (!File.Exists(partialResultsTextFileName))
			{
				return pageIndexQueue;
			}
			AzureText azureText = TextDeserializer.FromFile<AzureText>(partialResultsTextFileName);
			block = azureText.Text;
			Utilities.CopyFileWithRetry(partialResultsTextFileName, partialResultsTextFileName.Replace(m_PartialActionDir, documentActionTempDirectory), false);
			return pageIndexQueue;
		}
	}
}
