using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Threading;
using System.Web;
using RaltaVik;
using EvlaNia.DebugInfo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EvlaNia.Actions.Extract.Extract.Azure.OAuth
{
	/// <summary>
	/// Static helpers for the sign-in flow and management calls; all state lives in the Connection
	/// that is passed in.
	/// </summary>
	public class Connector
	{
		private const string DorreNiaSubscriptionId = "<subscription-id>";
		private const string TenantId = "<tenant-id>";
		internal const string ClientId = "<client-id>";
		private const string ClientSecret = "<client-secret>";
		internal const string RedirectUrl = "https://www.signin-portal.example/Azure-login/";

		/// <summary>
		/// Sent as the OAuth state value and compared verbatim with the state returned on the
		/// redirect.
		/// </summary>
		internal static readonly string ConnectState = Convert.ToBase64String(Encoding.UTF8.GetBytes("SomethingUnexpected")).Trim('='); // Base64 encoded without '=' padding.
		internal static readonly string LoginUrl =
				$@"https://login.microsoftonline.com/{TenantId}/oauth2/v2.0/authorize?response_type=code&client_id={ClientId}&redirect_uri={RedirectUrl}&response_mode=query&scope=user.read&state={ConnectState}";

		internal static AccountInfo AccountInfo(Connection connection)
		{
			// For available data elements see https://docs.microsoft.com/en-us/azure/cognitive-services/computer-vision/quickstarts-sdk/usage-limit-sdk?tabs=visual-studio&pivots=programming-language-rest-api
			// For alternatives see https://docs.microsoft.com/en-us/rest/api/consumption/usage-details/list
			string info = Get(connection, $@"/subscriptions/{DorreNiaSubscriptionId}/resourceGroups/Computer-Vision/providers/Microsoft.CognitiveServices/accounts/MetaServer-Demo/usages?api-version=2021-04-30", "Details");
			// A reply that deserializes to null yields an object with default values rather than
			// null.
			var accountInfo = JsonConvert.DeserializeObject<AccountInfo>(info) ?? new AccountInfo();

			return accountInfo;
		}

		/// <summary>
		/// Sends an authenticated GET to the management host, logging the request, the reply and
		/// each failure under the label.
		/// </summary>
		private static string Get(Connection connection, string url, string label, string info = "")
		{
			connection.Log.Write(
				"Get" + label + "_Request",
				new[]
				{
					$@"Now={DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}",
					"Url=" + url,
					info
				}
			);

			for (int retry = 0; ; )
			{
				try
				{
					string reply = HttpWrapper.Get(@"https://management.azure.com" + url, connection.AccessToken);

					connection.Log.Write("Get" + label + "_Reply", reply);

					return reply;
				}
				catch (Exception ex)
				{
					retry++;

					connection.Log.Write(
							$@"Get{label}Exception_{retry}",
							ex
					);

					// Only closed connections and these status codes are retried; anything else is
					// logged and rethrown at once.
					if (!ex.Message.Contains("The underlying connection was closed:") &&
					    !ex.Message.Contains("(401)") && !ex.Message.Contains("(409)") && !ex.Message.Contains("(429)") &&
					    !ex.Message.Contains("(500)") && !ex.Message.Contains("(502)") && !ex.Message.Contains("(503)") && !ex.Message.Contains("(504)"))
					{
						LogException.WriteException(
								connection.ModuleLabel,
								null,
								"AzureConnector",
								$@"Get{label}_{retry}",
								ex,
								new List<(string, string)> { ("Now", $@"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}"), ("Url", url) });

						throw;
					}

					// Waits at least one second, e.g. RetryDelaySeconds 0 waits 1000 ms and 3
					// waits 3000 ms.
					Thread.Sleep(Math.Max(1000, connection.RetryDelaySeconds * 1000));

					// The sixth failure rethrows after its wait, so there are at most six
					// attempts.
					if (retry > 5)
						throw;

					connection.Log.Write("Get" + label + "_Retry", "");
				}
			}
		}

		public static bool NewTokens(Connection connection, string query)
		{
			NameValueCollection queryValues = HttpUtility.ParseQueryString(query);
			string code = queryValues["code"];
			string state = queryValues["state"];

			// State is checked before any token request; a mismatched state or a missing code
			// returns false without a request.
			return ConnectState == state && !String.IsNullOrEmpty(code) && ExtractTokens(
					connection,
					NewTokens(
							connection,
							new Dictionary<string, string>
							{
								{ "grant_type", "authorization_code" },
								{ "code", code },
								{ "client_id", ClientId },
								{ "client_secret", ClientSecret },
								{ "redirect_uri", RedirectUrl }
							}
					),
					false
			);
		}

		private static string NewTokens(Connection connection, IDictionary<string, string> parameters)
		{
			connection.Log.Write(
				"NewTokens_Request",
				new[] { $@"Now={DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}" } // Without parameters incl client_secret
			);

			for (int retry = 0; ; )
			{
				try
				{
					string reply = HttpWrapper.NewTokens(@"https://login.microsoftonline.com/" + TenantId + "/oauth2/v2.0/token", parameters);

					// Only the length is logged because the reply carries the tokens.
					connection.Log.Write("NewTokens_Reply", "Length=" + (reply?.Length ?? 0));

					return reply;
				}
				catch (Exception ex)
				{
					retry++;

					connection.Log.Write(
							$@"NewTokensException_{retry}",
							ex
					);

					// Same retry rules as Get.
					if (!ex.Message.Contains("The underlying connection was closed:") &&
						!ex.Message.Contains("(401)") && !ex.Message.Contains("(409)") && !ex.Message.Contains("(429)") &&
						!ex.Message.Contains("(500)") && !ex.Message.Contains("(502)") && !ex.Message.Contains("(503)") && !ex.Message.Contains("(504)"))
					{
						LogException.WriteException(
								connection.ModuleLabel,
								null,
								"AzureConnector",
								$@"NewTokens_{retry}",
								ex,
								new List<(string, string)> { ("Now", $@"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}") });

						throw;
					}

					Thread.Sleep(Math.Max(1000, connection.RetryDelaySeconds * 1000));

					if (retry > 5)
						throw;

					connection.Log.Write("NewTokens_Retry", "");
				}
			}
		}

		private static bool ExtractTokens(Connection connection, string jsonReply, bool refresh)
		{
			try
			{
				string access = Convert.ToString(JObject.Parse(jsonReply)["access_token"]);

				// A missing or empty token is routed to the catch so the raw reply gets logged.
				if (string.IsNullOrEmpty(access))
					throw new Exception();

				// The token is replaced only after a non-empty value is found; on failure the
				// previous token stays.
				connection.AccessToken = access;
			}
			catch (Exception ex)
			{
				LogException.WriteException(
						connection.ModuleLabel,
						null,
						"AzureConnector",
						"ExtractTokens",
						ex
				);

				connection.Log.Write(
						"ExtractTokens_Reply",
						new[] { "Json=" + jsonReply }
				);

				return false;
			}

			return true;
		}
	}
}
