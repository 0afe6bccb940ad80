/*
 * Forwards the document's original email to recipients taken from the action settings, quoting the
 * original headers above the body. ApplyAction skips documents without an email source and builds
 * the message through the two PrepareMessage overloads. If no recipient results, nothing is sent
 * and the document moves on. Otherwise it optionally checks internet access and sends over SMTP. A
 * missing connection or a retriable send error returns Back with a delay instead of failing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using EvlaNia.Actions;
using EvlaNia.Actions.ForwardEmail;
using EvlaNia.Activation;
using EvlaNia.Dialogs;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using RaltaVik;
using MetaServer.Managers;
using Rebex.Mail;
using Rebex.Mime.Headers;

namespace MetaServer.Actions.Actions
{
	internal class ForwardEmailAction : ProcessAction
	{
		private const int RetryCheckTimeoutSeconds = 10; // 10 seconds
		private const int RetrySendTimeoutMinutes = 5; // 5 minutes

		/// <summary>
		/// Marks which document started the current no-internet outage. It is cleared once the
		/// check passes, so a later outage restarts the timer.
		/// </summary>
		private string m_LastDocumentId = string.Empty;
		private DateTime m_TimeoutStart;

		private ForwardEmailSettings m_Settings;

		public ForwardEmailAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) 
            : base(new ForwardEmailSettings(), serverInfo, queueStatus, delayMilliseconds, pause, LicenseInfo.MsModule.Workflow)
		{
		}

		// ReSharper disable RedundantAssignment 
        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
		// ReSharper restore RedundantAssignment 
        {
			m_Settings = (ForwardEmailSettings)ActionSettings;

			// -1 marks a document without an email, which moves on without sending.
			if (-1 != Document.Email.Source)
			{
				var mailMessage = PrepareMessage();

				// Every recipient entry was empty after tag substitution.
				if (0 == mailMessage.To.Count) return (int)ActionResult.Next;

				if (m_Settings.SmtpServer.CheckInternet)
				{
					// Connectivity is tested with proxy type NoProxy.
					if (!Utilities.IsInternetAvailable(Label, new LicenseProxySettings { Type = ActivationShared.ActivationAgent.ProxyType.NoProxy }))
					{
						if (m_LastDocumentId != Document.StringId)
						{
							m_LastDocumentId = Document.StringId;
							m_TimeoutStart = DateTime.Now;
						}
						delaySeconds = RetryCheckTimeoutSeconds;
						SkipLogQueueStatus = true;
						LogQueueStatus(Utilities.FormatTimeout("No internet connection", DateTime.Now - m_TimeoutStart), QueueProgress.QueueStatus.AutoResumeError);
						return (int)ActionResult.Back;
					}
				}

				m_LastDocumentId = "";

				try
				{
					RebexExt.Smtp.SendMessage(Label, m_Settings.SmtpServer, Document.WorkflowDefinition.LogEmail, "MetaServer", GetType().Name, mailMessage);
				}
				catch(Exception ex)
				{
					// Non-retriable errors propagate. Retriable ones set a 300-second (5-minute)
					// delay before the document is tried again.
					if (!RebexExt.Smtp.RetriableError(ex.Message)) throw;

					delaySeconds = RetrySendTimeoutMinutes * 60;
					SkipLogQueueStatus = true;
					LogQueueStatus(ex.Message, QueueProgress.QueueStatus.AutoResumeError);
					return (int)ActionResult.Back;
				}
			}

			return (int) ActionResult.Next;
		}

		private MailMessage PrepareMessage()
		{
			var mm = new MailMessage();

			mm.Load(Path.Combine(DocumentEmailDirectory, Document.Email.EmlFileName));

			return PrepareMessage(mm);
		}

		private MailMessage PrepareMessage(MailMessage mailMessage)
		{
			var from = new MailAddressCollection();
			from.Add(new MailAddress(m_Settings.From, m_Settings.FromName));

			var message = new MailMessage
			{
				Date = new MailDateTime(DateTime.Now),
				From = from,
				To = new MailAddressCollection(),
			};

			var tos = (new Block(FieldValue.TagToValue(Document.FieldValues, m_Settings.To))).Text().Split(';');
			foreach (var to in tos) 
			{
				if (string.IsNullOrEmpty(to)) continue;

				var pos = to.IndexOf(',');
				message.To.Add(0 > pos 
					? new MailAddress(to) 
					: new MailAddress(to.Substring(0, pos), to.Substring(pos + 1)));
			}

			// Subject, quoted headers, bodies, resources and attachments are built only when there
			// is a recipient.
			if (0 < message.To.Count)
			{
				var subject = new EvaluateEmail(m_Settings.Subject, EvaluateText.SyntaxType.Text).Evaluate(ServerInfo, Document);
				message.Subject = subject.Text(true);

				// Falls back to the current time when the original has no date.
				var date = mailMessage.Date?.LocalTime ?? DateTime.Now;
				var headers = new List<KeyValuePair<string, string>>
				{
					new KeyValuePair<string, string>("From:", mailMessage.From.ToString()),
					new KeyValuePair<string, string>("Date:", date.ToLongDateString() + ", " + date.ToShortTimeString())
				};

				// Only the first To address and the first CC address carry their label; later ones
				// get an empty label.
				var label = @"To:";
				foreach (MailAddress to in mailMessage.To)
				{
					headers.Add(new KeyValuePair<string, string>(label, to.ToString()));
					label = "";
				}

				label = "CC:";
				foreach (MailAddress to in mailMessage.CC)
				{
					headers.Add(new KeyValuePair<string, string>(label, to.ToString()));
					label = "";
				}

				headers.Add(new KeyValuePair<string, string>(@"Subject:", mailMessage.Subject));

				var hLines = new List<string>();
				foreach (var keyValuePair in headers)
				{
					hLines.Add(keyValuePair.Key + " " + keyValuePair.Value);
				}

				if (!string.IsNullOrEmpty(mailMessage.BodyText))
				{
					// The plain text body gets the header lines prepended, separated by CRLF.
					message.BodyText = string.Join("\r\n", hLines) + "\r\n" + mailMessage.BodyText;
				}

				if (!string.IsNullOrEmpty(mailMessage.BodyHtml))
				{
					var htmlBody = mailMessage.BodyHtml;

					// The header block is inserted right after the literal "<body", before the
					// tag's own attributes and ">". A missing opening tag is prepended first, and
					// a missing closing tag is appended after recording its position.
					var bodyPos = htmlBody.IndexOf("<body", StringComparison.CurrentCultureIgnoreCase);
					if(-1 == bodyPos)
					{
						htmlBody = "<body>" + htmlBody;
						bodyPos = 0;
					}
					bodyPos += "<body".Length;

					var lastBodyPos = htmlBody.LastIndexOf("</body>", StringComparison.CurrentCultureIgnoreCase);
					if (-1 == lastBodyPos)
					{
						lastBodyPos = htmlBody.Length;
						htmlBody += "</body>";
					}

					// The leading "> " closes the inserted tag, and the trailing "<div " takes
					// over the original tag's attributes. For example, <body class="x">Hi</body>
					// becomes <body> <div>, the bold header lines joined by <br>, then </div> <div
					// class="x">Hi</div> </body>.
					var bLines = new List<string> { "> <div>" };
					foreach (var keyValuePair in headers)
					{
						bLines.AddRange(new List<string> {@"<b>" + HttpUtility.HtmlEncode(keyValuePair.Key) + @"&nbsp;&nbsp;</b>" + HttpUtility.HtmlEncode(keyValuePair.Value)});
					}

					bLines.Add("");
					bLines.Add("</div> <div ");

					message.BodyHtml = htmlBody.Substring(0, bodyPos) + string.Join("<br>\r\n", bLines) + htmlBody.Substring(bodyPos, lastBodyPos - bodyPos) + "</div> " + htmlBody.Substring(lastBodyPos);
				}

				// Inline resources and attachments of the loaded message are added to the
				// forwarded one.
				foreach (LinkedResource resource in mailMessage.Resources)
				{
					message.Resources.Add(resource);
				}

				foreach (Attachment attachment in mailMessage.Attachments)
				{
					message.Attachments.Add(attachment);
				}
			}

			return message;
		}
	}
}
