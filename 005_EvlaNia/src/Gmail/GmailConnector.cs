/*
 * Obtains a Google OAuth 2.0 access token for a connection, with tokens kept in the supplied data
 * store, then resolves the signed-in e-mail and builds the Base64 XOAUTH2 initial response for
 * mail login. GetAccessToken signs in and refreshes an expired token, and GetEmail and
 * PrepareInitialResponse take that token as input.
 */
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Oauth2.v2;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using GoogleApiException = Google.GoogleApiException;

namespace EvlaNia.Gmail
{
	public static class GmailConnector
	{
		public static string GetAccessToken(IDataStore dataStore, string connectionId)
		{
			var secrets = new ClientSecrets
			{
				ClientId = "YOUR_CLIENT_ID.apps.googleusercontent.com",
				ClientSecret = "YOUR_CLIENT_SECRET"
			};
			var scopes = new[] { "https://mail.google.com", "https://www.googleapis.com/auth/userinfo.email" };
			const int timeoutMinutes = 3;
			Task<UserCredential> task = GoogleWebAuthorizationBroker.AuthorizeAsync(
				secrets, scopes, connectionId, CancellationToken.None, dataStore);
			// Blocks for at most three minutes. On timeout the authorization task is abandoned,
			// not cancelled, and a faulted task makes Wait throw an AggregateException.
			if (!task.Wait(new TimeSpan(0, timeoutMinutes, 0)))
			{
				throw new InvalidOperationException("Failed to sign in, timeout reached.");
			}
			UserCredential credential = task.Result;
			// A token restored from the data store may already be expired, so it is refreshed
			// before being returned.
			RefreshToken(credential, false);
			return credential.Token.AccessToken;
		}

		private static void RefreshToken(UserCredential credential, bool force)
		{
			if (force || credential.Token.IsExpired(Google.Apis.Util.SystemClock.Default))
			{
				GoogleApiException exception = null;
				bool success;
				try
				{
					success = credential.RefreshTokenAsync(CancellationToken.None).Result;
				}
				catch (GoogleApiException e)
				{
					success = false;
					exception = e;
				}
				// A false result and a caught GoogleApiException both end here, with the API
				// exception, if any, as the inner exception.
				if (!success)
				{
					throw new InvalidOperationException("Unable to refresh OAuth 2.0 token.", exception);
				}
			}
		}

		public static string GetEmail(string accessToken)
		{
			// Originally, the authorization server indicated the user's e-mail address by means
			// of a "login_hint" query-string argument, but this doesn't work anymore: "the
			// email.send scope does not fetch profile information".
			// See https://developers.google.com/gmail/xoauth2_protocol and https://developers.google.com/accounts/docs/OAuth2Login
			var oauthService = new Oauth2Service(new BaseClientService.Initializer());
			var request = oauthService.Tokeninfo();
			request.AccessToken = accessToken;
			try
			{
				return request.Execute().Email;
			}
			catch (GoogleApiException e)
			{
				throw new InvalidOperationException("Unable to extract email address from access token.", e);
			}
		}

		public static string PrepareInitialResponse(string email, string accessToken)
		{
			return Convert.ToBase64String(Encoding.ASCII.GetBytes(
				$"user={email}\u0001auth=Bearer {accessToken}\u0001\u0001"));
		}
	}
}
