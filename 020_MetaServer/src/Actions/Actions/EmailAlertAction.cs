/*
 * Sends email alerts about errors in RenneTra, either for a queued document as a workflow action
 * or directly through the two static SendErrorEmail overloads. ApplyAction may first put a webhook
 * error, then builds the message in PrepareMessage, waits for an internet connection, and sends
 * through Smtp. On retriable failures it returns Failure with a retry delay. The instance fields
 * time how long one document has waited for a connection. All three message builders parse
 * recipients the same way and share SetMessageBody for the plain text and HTML bodies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.Pdf;
using EvlaNia.Evaluate.Values;
using RaltaVik;
using EvlaNia.Actions.EmailAlert;
using MiroNor;
using EvlaNia.Actions;
using EvlaNia.Actions.ExportToEmail;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Actions.Webhook;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Document.History;
using EvlaNia;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Dialogs;
using Boolean = System.Boolean;
using Exception = System.Exception;
using EvlaNia.Evaluate;
using Rebex.Mail;
using Rebex.Mime.Headers;
using Task = System.Threading.Tasks.Task;
using System.Threading.Tasks;
using static ActivationShared.ActivationAgent;
using EvlaNia.Actions.ImportFromWebService;
using Rebex.Mime;
using MetaServer.Managers;
using MetaServer.RebexExt;
using EvlaNia.MetaServer;

namespace MetaServer.Actions.Actions
{
	/// <summary>
	/// Send an Email Alert for an error that occurred on the task item or in RenneTra
	/// </summary>
	internal class EmailAlertAction: ProcessAction
	{
		/// <summary>
		/// Retry delay in seconds, written to delaySeconds while no internet connection is found.
		/// </summary>
		private const int RetryCheckTimeoutSeconds = 10;
		/// <summary>
		/// Multiplied by 60 before use, so a retriable send error waits 300 seconds.
		/// </summary>
		private const int RetrySendTimeoutMinutes = 5;

		/// <summary>
		/// Id of the document whose wait for a connection is being timed; cleared once the check
		/// passes or is off, so a later outage starts a new timer.
		/// </summary>
		private string m_LastDocumentId = string.Empty;
		private DateTime m_TimeoutStart;
		/// <summary>
		/// Set at the start of each ApplyAction call; PrepareMessage reads it, so it must be
		/// assigned first.
		/// </summary>
		private EmailAlertSettings m_Settings;

		public EmailAlertAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
			: base(new EmailAlertSettings(), serverInfo, queueStatus, delayMilliseconds, pause, MsModule.None)
		{
		}

		/// <summary>
		/// Returns a SuccessCodes value as int; Failure together with a set delaySeconds asks for a
		/// later retry, while non-retriable send errors are rethrown.
		/// </summary>
		internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)  
		{
			m_Settings = (EmailAlertSettings)ActionSettings;
			// The action of the first history entry is checked, and its webhook error is put
			// before the Enabled test, so it runs even when the email alert is disabled.
			if (Document.WorkflowDefinition.Actions[Document.History[0].ActionIndex] is ImportFromWebServiceSettings importFromWebService 
			    && importFromWebService.WebhookError.Enabled)
				Put(importFromWebService.WebhookError);

			if (!m_Settings.Enabled)
				return (int)SuccessCodes.Success;

			var message = PrepareMessage();
			// A recipient list with no usable entries counts as success and nothing is sent.
			if (message.To.Count == 0)
				return (int)SuccessCodes.Success;

			if (m_Settings.SmtpServer.CheckInternet)
				if (!Utilities.IsInternetAvailable(Label, new LicenseProxySettings() {Type = ProxyType.use_system_ie_proxy}))
				{
					// The timer restarts only for a new document; retries of the same one keep the
					// first start time, so the elapsed time in the status grows by about 10
					// seconds per retry.
					if (m_LastDocumentId != Document.StringId)
					{
						m_LastDocumentId = Document.StringId;
						m_TimeoutStart = DateTime.Now;
					}

					delaySeconds = RetryCheckTimeoutSeconds;
					SkipLogQueueStatus = true;
					LogQueueStatus(Utilities.FormatTimeout("No internet connection", DateTime.Now - m_TimeoutStart),  QueueProgress.QueueStatus.AutoResumeError);
					return (int)SuccessCodes.Failure;
				}

			m_LastDocumentId = "";
			try
			{
				Smtp.SendMessage(Label, m_Settings.SmtpServer, Document.WorkflowDefinition.LogEmail, "RenneTra", GetType().Name, message);
			}
			catch (Exception exc)
			{
				// Smtp.RetriableError decides from the message text alone; any other error is
				// rethrown with its stack intact.
				if (Smtp.RetriableError(exc.Message))
				{
					delaySeconds = RetrySendTimeoutMinutes * 60;
					SkipLogQueueStatus = true;
					LogQueueStatus(exc.Message, QueueProgress.QueueStatus.AutoResumeError);
					return (int)SuccessCodes.Failure;
				}
				throw;
			}

			return (int)SuccessCodes.Success;
		}

		private void Put(WebhookSettings settings)
		{
			// Picks the files named by the webhook's FileSource and labels across the document
			// directories, gives them export names, and puts them with a log kept under the
			// directory derived from settings.Log.
			var selectedFiles = new DocumentSelection(Document, DocumentEmailDirectory, DocumentCreatedFilesDirectory, SetCreatedFilesDirectory, DocumentProcessedDirectory).
				SelectedFiles(settings.FileSource, settings.FileSourceLabels);
			EvaluateFileNames(selectedFiles);
			WebhookAction.Put(new Log(Log.DirectoryName(settings.Log, "RenneTra"), Label), ServerInfo, Document, selectedFiles, settings);
		}

		/// <summary>
		/// The subject starts as the error message flattened to one line; if no recipient parses,
		/// the message returns with that subject and no body.
		/// </summary>
		private MailMessage PrepareMessage()
		{
			var message = new MailMessage
			{
				Date = new MailDateTime(DateTime.Now),
				From = new MailAddressCollection { new MailAddress(m_Settings.From, m_Settings.FromName) },
				To = new MailAddressCollection(),
				Subject = Document.ErrorMessage.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", " ")
			};

			foreach (var item in m_Settings.To.Split(';'))
				if (!String.IsNullOrEmpty(item))
				{
					int separatorCharIndex = item.IndexOf(',');
					message.To.Add(0 > separatorCharIndex ? new MailAddress(item) : new MailAddress(item.Substring(0, separatorCharIndex), item.Substring(separatorCharIndex+1)));
				}

			if (0 >= message.To.Count)
				return message;
			
			// For "Task failed: X" the subject is evaluated against a TaskDefinition built from
			// "X"; any other error evaluates it against the document.
			if (Document.ErrorMessage.StartsWith("Task failed: "))
			{
				message.Subject = new EvaluateTask(m_Settings.Subject, EvaluateText.SyntaxType.Text)
					.Evaluate(ServerInfo, new TaskDefinition(Document.ErrorMessage.Substring("Task failed: ".Length))).Text();
			}
			else
				message.Subject = new EvaluateEmail(m_Settings.Subject, EvaluateText.SyntaxType.Text).Evaluate(ServerInfo, Document).Text();

			string action = String.Empty;
			// With only one history entry, action stays empty and the body reads "An error
			// occurred in .".
			if (1 < Document.History.Count)
			{
				var historyItem = Document.History[Document.History.Count - 1];
				action = historyItem is HistoryClose historyClose ? historyClose.ActionLabel : historyItem.Label;
			}

			var body = new List<string>();
			body.Add("--------------------------------------------------");
			body.Add($"RenneTra:           An error occurred in {action}.");
			body.Add("");
			body.Add("Please check the Errors tab in the RenneTra Admin client. The queue or server might need to be restarted.");
			MetaServer.ServerValues(Stopping);
			body.AddRange(Document.ErrorException);

			SetMessageBody(message, body);

			return message;
		}

		/// <summary>
		/// For each file, evaluates the name pattern with counter i from 1 until the name is
		/// unused, compared case-insensitively, by earlier files in this call. Backslashes become
		/// '/' and outer slashes are trimmed.
		/// </summary>
		private void EvaluateFileNames(IEnumerable<SelectedFile> selectedFiles)
		{
			var evaluateFileName = new EvaluateFileFileName(new string[] { "", "SoFN", "", "FTEx" }, EvaluateText.SyntaxType.UnixPath);
			List<String> exportFileNames = new List<String>(); // since no export is done to file system
			foreach (SelectedFile selectedFile in selectedFiles)
			{
				string previousFilenameAttempted = string.Empty;
				for (int i = 1;;i++)
				{
					string filenameToTry;
					try
					{
						// Both evaluation errors and the empty-name exception thrown below are
						// caught and wrapped as "Invalid export file name.".
						filenameToTry = evaluateFileName.Evaluate(ServerInfo, Document, selectedFile, i, selectedFile.MimeTypeExtension).Text(evaluateFileName.Syntax).Replace('\\', '/').Trim('/');
						if (String.IsNullOrEmpty(filenameToTry))
							throw new Exception("No export file name defined.");
					}
					catch (Exception exc)
					{
						throw new Exception("Invalid export file name.", exc);
					}

					if (!exportFileNames.Contains(filenameToTry, StringComparer.CurrentCultureIgnoreCase))
					{
						selectedFile.ExportDirectory = Path.GetDirectoryName(filenameToTry);
						selectedFile.ExportFileName = Path.GetFileNameWithoutExtension(filenameToTry);
						// For "out/report.pdf" the name is "report" and the extension ".pdf".
						selectedFile.ExportExtension = Path.GetExtension(filenameToTry);
						exportFileNames.Add(filenameToTry);
						break;
					}

					// If the pattern ignores the counter, two tries in a row give the same name,
					// and this throw ends what would be an endless loop; a pattern with no counter
					// fails on the second file that yields the same name.
					if (previousFilenameAttempted == filenameToTry)
						throw new Exception($"Trying to export multiple files with the same name: {filenameToTry}");
					previousFilenameAttempted = filenameToTry;
				}
			}
		}

		/// <summary>
		/// The plain text joins lines with CRLF; the HTML version wraps the same lines in a
		/// monospace span.
		/// </summary>
		private static void SetMessageBody(MailMessage message, List<String> bodyText)
		{
			message.BodyText = string.Join("\r\n", bodyText);
			var bodyHtml = new List<string>
			{
				"<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd\">",
				"<html xmlns=\"http://www.w3.org/1999/xhtml\">",
				" <head>",
				"  <meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\">",
				"  <style type=\"text/css\">body { margin: 0; padding: 0; }</style>",
				"</head>",
				"  <body>",
				"    <span style=\"font-family: 'courier new', monospace; font-size: 11pt;\">",
			};
			// In the HTML version, lines are joined with <br> and spaces become &nbsp;, so the
			// monospace column alignment of the plain text is kept. Body text is not HTML-escaped.
			message.BodyHtml = string.Join("\r\n", bodyHtml) + 
				string.Join("<br>\r\n", bodyText).Replace(" ", "&nbsp;");

			// Closing tags are appended after the body text so the span, body and html elements
			// end in order.
			bodyHtml = new List<String>
			{
				"    </span>",
				"  </body>",
				"</html>",
			};
			message.BodyHtml += string.Join("\r\n", bodyHtml);
		}

		/// <summary>
		/// Send error email
		/// </summary>
		public static void SendErrorEmail(EmailAlertSettings settings, string traceId, bool logCommunication, ServerInfo serverInfo, List<String[]> serverValues, string action, string what, Exception exc, TaskDefinition task)
		{
			if (!settings.Enabled)
				return;

			var message = new MailMessage
			{
				Date = new MailDateTime(DateTime.Now),
				From = new MailAddressCollection { new MailAddress(settings.From, settings.FromName) },
				Subject = new EvaluateTask(settings.Subject, EvaluateText.SyntaxType.Text).Evaluate(serverInfo, task).Text()
			};

			foreach (var item in settings.To.Split(';'))
				if (!String.IsNullOrEmpty(item))
				{
					int separatorCharIndex = item.IndexOf(',');
					if (0 > separatorCharIndex)
						message.To.Add(new MailAddress(item));
					else
						message.To.Add(new MailAddress(item.Substring(0, separatorCharIndex), item.Substring(separatorCharIndex + 1)));
				}

			var body = new List<string>();
			body.Add("**************************************************");
			body.Add($"RenneTra:           An error occurred in {action}.");
			body.Add("");
			body.Add("Please check the Errors tab in the RenneTra Admin client. The queue or server might need to be restarted.");
			// The exception text is built from the server values, action, what and exc, with null
			// for document and values.
			body.AddRange(LogException.ExceptionText(serverValues, action, what, exc, null, null));

			SetMessageBody(message, body);

			Smtp.SendMessage(action, settings.SmtpServer, logCommunication, "RenneTra", traceId, message);
		}

		/// <summary>
		/// Send error email
		/// </summary>
		public static void SendErrorEmail(EmailAlertSettings settings, string traceId, bool logCommunication, List<String[]> serverValues, string action, string what, Exception exc, WfDocument document,  List<(string,string)> values = null)
		{
			if (!settings.Enabled)
				return;

			var message = new MailMessage
			{
				Date = new MailDateTime(DateTime.Now),
				From = new MailAddressCollection { new MailAddress(settings.From, settings.FromName) },
				Subject = $"RenneTra: {Environment.MsEnvironment.ComputerName}: {exc.Message}".Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", " ")
			};

			foreach (var item in settings.To.Split(';'))
				if (!String.IsNullOrEmpty(item))
				{
					int separatorCharIndex = item.IndexOf(',');
					if (0 > separatorCharIndex)
						message.To.Add(new MailAddress(item));
					else
						message.To.Add(new MailAddress(item.Substring(0, separatorCharIndex), item.Substring(separatorCharIndex + 1)));
				}

			var body = new List<string>();
			body.Add("**************************************************");
			body.Add($"RenneTra:           An error occurred in {action}.");
			body.Add("");
			body.Add("Please check the Errors tab in the RenneTra Admin client. The queue or server might need to be restarted.");
			body.AddRange(LogException.ExceptionText(serverValues, action, what, exc, document, values));

			SetMessageBody(message, body);

			// Unlike ApplyAction, send errors are not retried here; any exception from SendMessage
			// reaches the caller.
			Smtp.SendMessage(action, settings.SmtpServer, logCommunication, "RenneTra", traceId, message);
		}
	}
}
