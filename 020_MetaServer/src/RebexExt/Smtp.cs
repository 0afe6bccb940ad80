using EvlaNia.DebugInfo;
using System;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Rebex;
using Rebex.Mail;
using Rebex.Mime.Headers;
using Rebex.Net;
using EvlaNia.Document;
using LogLevel = Rebex.LogLevel;
using MetaServer.Managers;
using RaltaVik;
using EvlaNia;
using EvlaNia.Gmail;
using EvlaNia.Office;

namespace MetaServer.RebexExt
{
	public class Smtp
	{
		/// <summary>
		/// Upper bound on how long SendMessage keeps retrying a failed login before rethrowing the
		/// first retriable error.
		/// </summary>
		private const int RetryTimeoutHours = 6;

		/// <summary>
		/// Checks if the error message warrants retrying.
		/// Such errors are typically temporary, related to the availability of the service
		/// as opposed to fatal errors.
		/// The list of strings has been taken from studying the responses of distributed SMTP services, namely
		/// SendGrid, mailjet, amazon, and mailgun.
		/// </summary>
		/// <param name="errorMessage">SMTP error message, not SmtpException
		/// as SmtpException.Message adds boilerplate message about the commands (SendMessage) at the start of the resonse message
		/// which complicates matching.</param>
		/// <returns></returns>
		public static bool RetriableError(string errorMessage)
		{
			string[] retriableMessages =
			{
				"Timeout exceeded",
				"Please try again later",
				"Server Unavailable",
				"Connection attempt timed out."
			};

			// Matching is a case-insensitive substring search, so any wording that contains one of
			// these phrases counts as retriable.
			return retriableMessages.Any(m => errorMessage.IndexOf(m, StringComparison.CurrentCultureIgnoreCase) != -1);
		}

		/// <summary>
		/// Retries only the connect-and-login step; the send itself runs once and any failure from
		/// it propagates unretried.
		/// </summary>
		public static void SendMessage(string actionLabel, SmtpServer smtpServer, bool log, string moduleId,
			string traceId, MailMessage message) =>
			SendMessage(actionLabel, smtpServer, log, moduleId, traceId, message.From, from => message.From = from, smtp => smtp.Send(message));

		public static void SendMessage(string actionLabel, SmtpServer smtpServer, bool log, string moduleId,
			string traceId, global::Rebex.Mime.MimeMessage message) =>
			SendMessage(actionLabel, smtpServer, log, moduleId, traceId, message.From, from => message.From = from, smtp => smtp.Send(message));

		private static void SendMessage(string actionLabel, SmtpServer smtpServer, bool log, string moduleId,
			string traceId, MailAddressCollection messageFrom, Action<MailAddressCollection> setFrom, Action<global::Rebex.Net.Smtp> send)
		{
			using (global::Rebex.Net.Smtp smtp = new global::Rebex.Net.Smtp())
			{
				if (log)
				{
					string file = Log.FileName(true, moduleId, traceId, ".CBMSSmtp");
					smtp.LogWriter = new FileLogWriter(file, LogLevel.Info);
				}

				// TimeoutSeconds is converted to milliseconds, e.g. 30 seconds becomes 30000.
				smtp.Timeout = smtpServer.TimeoutSeconds * 1000;
				smtp.Settings.SslAllowedVersions = TlsVersion.TLS12 | TlsVersion.TLS13; // https://rebex.com/blog/ad/sslsettingssslallowedversions/
				Exception exception = null;
				// The deadline is fixed before the first attempt, so the six hours include the
				// time spent in failed logins.
				DateTime retryUntil = DateTime.Now + TimeSpan.FromHours(RetryTimeoutHours);
				while (true)
				{
					try
					{
						string emailAddress = Login(actionLabel, smtpServer, smtp);
						if (!string.IsNullOrEmpty(emailAddress))
						{
							// This is needed for Gmail: else it would remain the email of the user even if a different
							// display name is given.
							setFrom(new MailAddressCollection
							{
								new MailAddress(emailAddress, messageFrom[0].DisplayName)
							});
						}

						break;
					}

					catch (Exception ex)
					{
						// Only the first failure decides whether to retry; later failures keep
						// looping until the deadline, whatever their message.
						if (exception == null)
						{
							// Only retry if retriable
							if (!RetriableError(ex.Message))
								throw;

							// Remember original exception - as future exceptions might result from repeated logging socket errors
							exception = ex;
						}
					}

					// On expiry the first exception is rethrown, not the latest one.
					if (DateTime.Now > retryUntil)
						throw exception;

					// Five seconds between attempts gives at most about 4320 attempts in six
					// hours, plus the time each attempt takes.
					Thread.Sleep(5000);
				}

				send(smtp);
			}
		}

		/// <summary>
		/// Logs in to the SMTP server.
		/// </summary>
		/// <param name="actionLabel"></param>
		/// <param name="smtpServer"></param>
		/// <param name="smtp"></param>
		/// <returns>Email address of the logged in user if available, an empty string otherwise.</returns>
		private static string Login(string actionLabel, SmtpServer smtpServer, global::Rebex.Net.Smtp smtp)
		{
			// Gmail and Office365 use XOAuth2 with a fixed host; every other type uses the
			// configured url, port, security and authentication index.
			switch (smtpServer.ServerType)
			{
				case SmtpServer.ServerTypeIndex.Gmail:
					// UserName is the key for the stored Gmail token file, not a password login.
					string accessToken = GmailConnector.GetAccessToken(new GmailServerDataStore(), smtpServer.UserName);
					if (string.IsNullOrEmpty(accessToken))
						throw new Exception("Missing access token");

					string userName = GmailConnector.GetEmail(accessToken);
					string initialResponse = GmailConnector.PrepareInitialResponse(userName, accessToken);
					smtp.Proxy = Utilities.GetDefaultProxy();
					smtp.Connect(@"imap.gmail.com", @SslMode.Implicit);
					smtp.Login(initialResponse, SmtpAuthentication.XOAuth2);
					return userName;

				case SmtpServer.ServerTypeIndex.Office365:
					// For Office365 the UserName field carries the user access token passed to
					// OfficeConnector.
					if (string.IsNullOrEmpty(smtpServer.UserName))
						throw new Exception("Missing user access token");

					Log log = new Log(Log.DirectoryName(false, "MetaServer"), "Office");
					OfficeConnector oc = new OfficeConnector();
					oc.Connect(log, smtpServer.UserName);
					string office365AccessToken = oc.AccessToken;
					if (string.IsNullOrEmpty(office365AccessToken))
						throw new Exception("Missing access token");

					string office365UserName = oc.UserName;
					string office365InitialResponse = GmailConnector.PrepareInitialResponse(office365UserName, office365AccessToken);
					smtp.Proxy = Utilities.GetDefaultProxy();
					smtp.Connect(@"outlook.office365.com", @SslMode.Explicit);
					smtp.Login(office365InitialResponse, SmtpAuthentication.XOAuth2);
					return office365UserName;

				default:
					smtp.Proxy = Utilities.GetDefaultProxy();
					smtp.Connect(smtpServer.Url, smtpServer.Port, (SslMode)smtpServer.Security);
					if (!string.IsNullOrEmpty(smtpServer.UserName))
					{
						SmtpAuthentication[] authentications =
						{
							SmtpAuthentication.Auto, SmtpAuthentication.Login,
							SmtpAuthentication.Plain, SmtpAuthentication.CramMD5,
							SmtpAuthentication.DigestMD5, SmtpAuthentication.Ntlm,
							SmtpAuthentication.GssApi,
							SmtpAuthentication.XOAuth2
						};
						// Authentication indexes the array above, so it must lie between 0 and 7
						// or the lookup throws.
						smtp.Login(smtpServer.UserName,
							smtpServer.Password, authentications[smtpServer.Authentication]);
					}

					// An empty result tells SendMessage to leave the From address unchanged.
					return "";
			}
		}
	}
}
