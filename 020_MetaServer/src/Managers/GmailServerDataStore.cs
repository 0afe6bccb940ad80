/*
 * Implements the Google API data store on top of the Gmail manager's token files. GetAsync reads
 * the JSON stored for a key and deserializes it to T. StoreAsync serializes the value, asks
 * Google's tokeninfo service for the email address that owns its access token, and saves the JSON
 * under that email rather than under the given key. Clearing and deleting do nothing. A
 * GmailManager must already exist, or Instance throws on read or store.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Google;
using Google.Apis.Oauth2.v2;
using Google.Apis.Services;
using Google.Apis.Util.Store;

using Newtonsoft.Json.Linq;

using MetaServer.Managers;

using Newtonsoft.Json;

namespace MetaServer.Managers
{
    public class GmailServerDataStore : IDataStore
    {
        public Task ClearAsync()
        {
            return Task.Delay(0);
        }

        public Task DeleteAsync<T>(string key)
        {
            return Task.Delay(0);
        }

        public Task<T> GetAsync<T>(string key)
        {
            TaskCompletionSource<T> tcs = new TaskCompletionSource<T>();

            // A null key becomes the empty string, giving the file name "User_.CBMSTokens".
            key = key ?? string.Empty;
            byte[] bytes = GmailManager.Instance.UserInfo(key);

            // An empty result from UserInfo, meaning no readable file, yields default(T) instead
            // of a deserialized object.
            tcs.SetResult(bytes.Length > 0 ? JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(bytes)) : default(T));

            return tcs.Task;
        }

        public Task StoreAsync<T>(string key, T value)
        {
            string tokens = JsonConvert.SerializeObject(value);
            Dictionary<string, string> dict = JsonConvert.DeserializeObject<Dictionary<string, string>>(tokens);
            // The serialized token may name the access token either "AccessToken" or
            // "access_token", and the first name is tried first.
            string accessToken = dict.ContainsKey("AccessToken") ? dict["AccessToken"] : dict["access_token"];
            string email = GetEmail(accessToken);
            // The message is the email address, a \x01 separator, and then the JSON, which is the
            // layout SaveUserInfo splits apart.
            GmailManager.Instance.SaveUserInfo(Encoding.UTF8.GetBytes(string.Format("{0}{1}{2}", email, '\x01', tokens)));

            return Task.Delay(0);
        }

        private static string GetEmail(string accessToken)
        {
            try
            {
                Oauth2Service service = new Oauth2Service(new BaseClientService.Initializer{});
                Oauth2Service.TokeninfoRequest infoRequest = service.Tokeninfo();
                infoRequest.AccessToken = accessToken;
                return infoRequest.Execute().Email;
            }
            catch (GoogleApiException ex)
            {
                throw new System.InvalidOperationException("Unable to extract email address from access token.", ex);
            }
        }
    }
}
