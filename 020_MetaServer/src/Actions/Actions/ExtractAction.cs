/*
 * Runs the enabled extraction rules of this workflow action against the first processed file of a
 * document, then decides whether the document moves on or goes back for a delayed retry.
 * ApplyAction first runs a licence check once per day, shared by all instances. It then walks the
 * rules in order, checking internet access before each Azure extraction, Azure form or summarize
 * rule and collecting the temporary action directory of each. Recoverable failures restore the
 * field values saved before the rules ran and return Back with a delay. Other failures are
 * rethrown with the rule number and label.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MetaServer.Managers;
using EvlaNia;
using EvlaNia.Actions;
using EvlaNia.Actions.Extract.Extract.Azure;
using EvlaNia.Actions.Extract.Extract.AzureForm;
using EvlaNia.Actions.Extract.Extract.Text;
using EvlaNia.Actions.Extract.Format.AzureAISummarize;
using EvlaNia.Activation;
using EvlaNia.AzureLib;
using EvlaNia.Dialogs;
using EvlaNia.Document.History;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;

namespace MetaServer.Actions.Actions
{
    internal class ExtractAction : ProcessAction
    {
		private readonly DbManager m_Db;
		/// <summary>
		/// Holds only the module label, added in the constructor, and is passed to
		/// DbManager.GetDbManager.
		/// </summary>
		private readonly IDictionary<Guid, object> m_Share = new Dictionary<Guid, object>();

		private const int RetryNonStopTimeoutSeconds = 10; // 10 seconds

		/// <summary>
		/// Together with m_TimeoutStart, the outage timer restarts only when a different document
		/// hits the no-internet case, so the logged elapsed time covers repeated retries of the
		/// same document.
		/// </summary>
		private string m_LastDocumentId = string.Empty;
		private DateTime m_TimeoutStart;

		/// <summary>
		/// Indexed by the retry count read from the document history in the OCR failure handler. A
		/// fifth retry finds no entry and the exception is rethrown.
		/// </summary>
		private static readonly int[] RetryTimeoutSeconds = { 60, 300, 600, 1200 }; // 1,5,10,20 minutes

		private static readonly object CheckLock = new object();
		/// <summary>
		/// Static, so the licence check runs once per calendar day across all instances. The
		/// initial value 0 never equals a day of month (1 to 31), which forces the check on the
		/// first call.
		/// </summary>
		private static int m_CheckedDay = DateTime.MinValue.Hour;

		public ExtractAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) 
            : base(new EvlaNia.Actions.Extract.ExtractSettings(), serverInfo, queueStatus, delayMilliseconds, pause, LicenseInfo.MsModule.Workflow)
		{
            m_Share.Add(EvlaNia.Actions.Validate.Shared.ModuleLabel, "MetaServer");
			m_Db = DbManager.GetDbManager(m_Share);
        }

		// ReSharper disable RedundantAssignment 
        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
		// ReSharper restore RedundantAssignment 
        {
			// check expired license
			lock (CheckLock)
			{
				var day = m_CheckedDay;
				if (day != DateTime.Now.Day)
				{
					day = DateTime.Now.Day;
					m_CheckedDay = day;

					// check expired and set the failed processors
					if (LicenseManager.Status.Expired == LicenseManager.Instance.LicenseStatus(LicenseInfo.MsModule.Extract))
					{
						// On an expired Extract licence, -1 is passed to all three queue setters.
						WorkflowManager.Instance.SetExtractQueues(-1);
						WorkflowManager.Instance.SetSeparateClassifyQueues(-1);
						WorkflowManager.Instance.SetSeparateQueues(-1);
					}
				}
			}

			// With no files there is nothing to extract, and the document moves on unchanged.
			if (0 == Document.DiskDocument.DiskFiles.Length) return (int) ActionResult.Next;

			var partialPath = new List<string>();

			var settings = (EvlaNia.Actions.Extract.ExtractSettings)ActionSettings;

			var ruleId = 0;
			var exeName = string.Empty; // still need for Exception
			var diskFile = Document.DiskDocument.DiskFiles[0];
			var pdfFile = Path.Combine(DocumentProcessedDirectory, diskFile.ProcessedFileName);

			// A deep copy lets the retry paths undo field values written by rules that ran before
			// the failure.
			var fieldValuesBackup = Document.FieldValues.DeepCopy(); // restore extract fields

			try // have preprocess rules with side action effects
			{
				var activationInfo = new LicenseInfo(LicenseManager.ModulesLicenseInfo);
				foreach (var rule in settings.Rules)
				{
					if (rule.Enabled)
					{
						if (rule is ExtractRuleExtractAzure || rule is ExtractRuleExtractAzureForm || rule is ExtractRuleFormatSummarizeSetup)
						{
							var serverActionInfo = new ServerActionInfo(ActionIndex, ActionSettings.TypeId, DocumentManager.DocumentDirectory(Document.Id), DocumentActionTempDirectory);
							if (serverActionInfo.IsInternetRetry())
							{
								LicenseProxySettings proxy = null;

								switch (rule)
								{
									case ExtractRuleExtractAzureForm ruleAnalyzerForm:
										proxy = AzureResourceSettings.ResourceSettings(ruleAnalyzerForm.ExtractAzureFormSetupSettings.ServerSettings.AzureResource).Proxy;
										break;

									case ExtractRuleExtractAzure ruleAnalyzer:
										proxy = AzureResourceSettings.ResourceSettings(ruleAnalyzer.ExtractAzureSetupSettings.ServerSettings.AzureResource).Proxy;
										break;

									case ExtractRuleFormatSummarizeSetup ruleSummarize:
										proxy = AzureResourceSettings.ResourceSettings(ruleSummarize.SummarizeSettings.ServerSettings.AzureResource).Proxy;
										break;
								}

								// Without a connection the document returns Back with a 10-second
								// delay, and the logged status shows how long the outage has
								// lasted.
								if (!Utilities.IsInternetAvailable(Label, proxy))
								{
									if (m_LastDocumentId != Document.StringId)
									{
										m_LastDocumentId = Document.StringId;
										m_TimeoutStart = DateTime.Now;
									}
									delaySeconds = RetryNonStopTimeoutSeconds;
									SkipLogQueueStatus = true;
									LogQueueStatus(Utilities.FormatTimeout("No internet connection", DateTime.Now - m_TimeoutStart), QueueProgress.QueueStatus.AutoResumeError);
									return (int) ActionResult.Back;
								}
							}

							// The directory is deleted only after every rule succeeds, so it stays
							// on disk when a rule throws.
							partialPath.Add(serverActionInfo.Serialize().PartialActionDir);
						}

                        if (rule is ExtractRuleExtractText ruleText) ruleText.ExtractTextSettings.TextLayerOnly = false;

						// Rule numbers are 1-based positions in settings.Rules with disabled rules
						// counted, because ruleId advances for every rule.
						LogQueueStatus(rule.Label + " (Document " + Document.ShortStringId + ", Action " + (-1 == EditingActionIndex ? "(" + ActionIndex + ")" : EditingActionIndex.ToString()) + ", Rule " + (1 + ruleId) + ")", QueueProgress.QueueStatus.Running);

						// Kept outside the loop so the catch blocks can name the rule that failed.
						exeName = rule.Label; // still need for Exception

						rule.Apply(null, m_Db, ServerInfo, activationInfo, false, true, new SeparatePageInfo() { PageIndex = -1, PdfFileName = pdfFile }, new DocumentDirectories(DocumentProcessedDirectory, DocumentActionTempDirectory, ""), Document);
					}

					ruleId++;
				}
			}
			catch(ExternalExeException ex)
			{
				// Only exceptions whose type name ends in DontStopQueueException are retried. Any
				// other external failure is rethrown with the rule number and label.
				if (ex.ExceptionType.EndsWith("DontStopQueueException"))
				{
					Document.FieldValues = fieldValuesBackup; // cleanup failed extract
					delaySeconds = RetryNonStopTimeoutSeconds;
					SkipLogQueueStatus = true;
					LogQueueStatus("Document " + Document.ShortStringId + ", " + ex.Message, QueueProgress.QueueStatus.AutoResumeError);
					return (int) ActionResult.Back;
				}

				throw new Exception(string.Format("Rule {0}, {1}: {2}", ruleId + 1, exeName, ex.Message), ex);
			}
			catch(Exception ex)
			{
				// OCR job failures are retried with growing delays, as long as the history still
				// allows it.
				if (AzureExceptionHelper.ExcMessageContains(ex, new List<string> { "TOCRDoJob_EG", "missing process one PDF page with VRS job result file" }))
				{
					var retryCount = -1;

					var historyCount= Document.History.Count;
					// The loop walks the history backwards from the last entry down to index 1,
					// counting consecutive HistoryOpen entries of this action. retryCount starts
					// at -1, so one such entry gives 0. For example, three trailing entries give
					// retryCount 2 and a 600-second delay.
					while (0 < --historyCount)
					{
						if (ActionIndex != Document.History[historyCount].ActionIndex || !(Document.History[historyCount] is HistoryOpen))
						{
							break;
						}

						retryCount++;
					}

					// With no matching entry, or with all four delays used, the original exception
					// propagates unchanged.
					if (retryCount < 0 || RetryTimeoutSeconds.Length <= retryCount)
					{
						throw;
					}

					Document.FieldValues = fieldValuesBackup; // cleanup failed extract
					delaySeconds = RetryTimeoutSeconds[retryCount];
					SkipLogQueueStatus = true;
					return (int)ActionResult.Back; // Go back to retry; 
                }

				throw new Exception(string.Format("Rule {0}, {1}: {2}", ruleId + 1, exeName, ex.Message), ex);
			}

			// Reached only when every rule ran without error.
			foreach (var dir in partialPath)
			{
				Utilities.DeleteDirectory(dir); // cleanup
			}

			return (int) ActionResult.Next;
		}
	}
}
