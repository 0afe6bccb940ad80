using System;
using System.Text;
using System.Threading.Tasks;
using Google.Apis.Oauth2.v2;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using Newtonsoft.Json;

namespace EvlaNia.Gmail
{
	/// <summary>
	/// Class that stores the OAuth2 tokens in Meta Server.
	/// </summary>
	public class GmailDataStore : IDataStore
	{
		/// <summary>
		/// Every read and write goes to this server under the "Gmail" category.
		/// </summary>
		private readonly string m_ServerUrl;

		public GmailDataStore(string serverUrl)
		{
			m_ServerUrl = serverUrl;
		}

		public Task ClearAsync()
		{
			// Clearing and deleting do nothing, so tokens stay on the server.
			return Task.Delay(0);
		}

		public Task DeleteAsync<T>(string key)
		{
			return Task.Delay(0);
		}

		public Task<T> GetAsync<T>(string key)
		{
			var taskCompletionSource = new TaskCompletionSource<T>();
			// A null key is sent as an empty string.
			key = key ?? string.Empty;
			byte[] info = MetaServer.Server.UserInfo(m_ServerUrl, "Gmail", key, 0);
			// An empty reply means nothing is stored, and default(T) makes the library start a
			// fresh sign-in.
			taskCompletionSource.SetResult(0 != info.Length
				? JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(info))
				: default(T));
			return taskCompletionSource.Task;
		}

		public Task StoreAsync<T>(string key, T value)
		{
			string accessTokenJson = JsonConvert.SerializeObject(value);
			var accessTokenDictionary = JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string, string>>(accessTokenJson);
			// Accepts either the property name or the OAuth wire name for the access token. It
			// throws KeyNotFoundException if neither is present.
			string accessToken = accessTokenDictionary.ContainsKey("AccessToken")
				? accessTokenDictionary["AccessToken"]
				: accessTokenDictionary["access_token"];
			string email = GetEmail(accessToken);
			MetaServer.Server.SaveUserInfo(m_ServerUrl, "Gmail", "", Encoding.UTF8.GetBytes($"{email}\u0001{accessTokenJson}"), 0);
			return Task.Delay(0);
		}

		private static string GetEmail(string accessToken)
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
			catch (Google.GoogleApiException e)
			{
				throw new InvalidOperationException("Unable to extract email address from access token.", e);
			}
		}
	}
}
