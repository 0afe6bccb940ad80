using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToRestApi.Dialogs
{
    /// <summary>
    /// Edits the REST API's OAuth2 settings in place (provider, addresses, client, scope and extra
    /// parameters, one "name=value" a line) and signs in: the tokens of a completed sign-in are
    /// kept on the server under the export's instance id, and the outcome is kept in Result.
    /// </summary>
    public class OAuth2Dialog : PlainSetupForm
    {
        public OAuth2Dialog(AppSettings appSettings, ServerInfo serverInfo, Guid instanceId, OAuth2Settings settings) : base("OAuth2")
        {
            var txtProvider = Row("Provider", new TextBox { Text = settings.Provider });
            var txtAuthorizationUrl = Row("Authorization URL", new TextBox { Text = settings.AuthorizationUrl });
            var txtTokenUrl = Row("Token URL", new TextBox { Text = settings.TokenUrl });
            var txtClientId = Row("Client id", new TextBox { Text = settings.ClientId });
            var txtClientSecret = Row("Client secret", new TextBox { Text = settings.ClientSecret, UseSystemPasswordChar = true });
            var txtRedirectUrl = Row("Redirect URL", new TextBox { Text = settings.RedirectUrl });
            var txtScope = Row("Scope", new TextBox { Text = settings.Scope });
            var txtParameters = Row("Parameters", new TextBox { Multiline = true, Height = 80, Text = string.Join("\r\n", settings.Parameters.Select(kvp => kvp.Key + "=" + kvp.Value)) });
            var lblResult = Row("Result", new Label { Text = settings.Result, AutoSize = true });

            Func<bool> save = () =>
            {
                settings.Provider = txtProvider.Text.Trim();
                settings.AuthorizationUrl = txtAuthorizationUrl.Text.Trim();
                settings.TokenUrl = txtTokenUrl.Text.Trim();
                settings.ClientId = txtClientId.Text.Trim();
                settings.ClientSecret = txtClientSecret.Text;
                settings.RedirectUrl = txtRedirectUrl.Text.Trim();
                settings.Scope = txtScope.Text.Trim();
                settings.Parameters = txtParameters.Lines.Where(line => line.Contains("="))
                    .Select(line => line.Split(new[] { '=' }, 2)).GroupBy(pair => pair[0].Trim())
                    .ToDictionary(group => group.Key, group => group.Last()[1].Trim());
                return true;
            };
            Row("", new Button { Text = "Login..." }).Click += (sender, e) =>
            {
                save();
                var user = new RestUser();
                using (var dialog = new LoginDialog(settings, user))
                {
                    if (DialogResult.OK == dialog.ShowDialog(this))
                        Server.SaveUserInfo(serverInfo.Url, "RestApi", instanceId.ToString(), user.ToBytes(), 0);
                    settings.Result = lblResult.Text = dialog.Response;
                }
            };
            Buttons(save);
        }
    }
}
