using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;
using EvlaNia.Actions.Validate;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToRestApi.Dialogs
{
    /// <summary>
    /// Edits the REST API's OAuth2 settings in place (provider, addresses, client, scope and extra
    /// parameters, one "name=value" a line) and signs in: the tokens of a completed sign-in are
    /// kept on the server under the export's instance id, and the outcome is kept in Result.
    /// </summary>
    public class OAuth2Dialog : PlainSetupDialog
    {
        private readonly OAuth2Settings m_Settings;
        private readonly TextEdit txtProvider, txtAuthorizationUrl, txtTokenUrl, txtClientId, txtClientSecret, txtRedirectUrl, txtScope;
        private readonly MemoEdit txtParameters;

        public OAuth2Dialog(AppSettings appSettings, ServerInfo serverInfo, Guid instanceId, OAuth2Settings settings) : base("OAuth2 - Setup")
        {
            m_Settings = settings;
            txtProvider = Row("Provider", new TextEdit { Text = settings.Provider });
            txtAuthorizationUrl = Row("Authorization URL", new TextEdit { Text = settings.AuthorizationUrl });
            txtTokenUrl = Row("Token URL", new TextEdit { Text = settings.TokenUrl });
            txtClientId = Row("Client id", new TextEdit { Text = settings.ClientId });
            txtClientSecret = Row("Client secret", new TextEdit { Text = settings.ClientSecret });
            txtClientSecret.Properties.PasswordChar = '*';
            txtRedirectUrl = Row("Redirect URL", new TextEdit { Text = settings.RedirectUrl });
            txtScope = Row("Scope", new TextEdit { Text = settings.Scope });
            txtParameters = Row("Parameters", new MemoEdit { Height = 80, Text = string.Join("\r\n", settings.Parameters.Select(kvp => kvp.Key + "=" + kvp.Value)) });
            var lblResult = Row("Result", new LabelControl { Text = settings.Result });
            Row("", new SimpleButton { Text = "Login..." }).Click += (sender, e) =>
            {
                Save();
                var user = new RestUser();
                using (var dialog = new LoginDialog(settings, user))
                {
                    if (DialogResult.OK == dialog.ShowDialog(this))
                        Server.SaveUserInfo(serverInfo.Url, "RestApi", instanceId.ToString(), user.ToBytes(), 0);
                    settings.Result = lblResult.Text = dialog.Response;
                }
            };
        }

        protected override void Save()
        {
            m_Settings.Provider = txtProvider.Text.Trim();
            m_Settings.AuthorizationUrl = txtAuthorizationUrl.Text.Trim();
            m_Settings.TokenUrl = txtTokenUrl.Text.Trim();
            m_Settings.ClientId = txtClientId.Text.Trim();
            m_Settings.ClientSecret = txtClientSecret.Text;
            m_Settings.RedirectUrl = txtRedirectUrl.Text.Trim();
            m_Settings.Scope = txtScope.Text.Trim();
            m_Settings.Parameters = txtParameters.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries).Where(line => line.Contains("="))
                .Select(line => line.Split(new[] { '=' }, 2)).GroupBy(pair => pair[0].Trim())
                .ToDictionary(group => group.Key, group => group.Last()[1].Trim());
        }
    }
}
