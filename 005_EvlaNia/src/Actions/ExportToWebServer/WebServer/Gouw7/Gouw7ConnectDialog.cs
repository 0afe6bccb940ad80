using DevExpress.XtraEditors;
using RaltaVik;
using EvlaNia.Actions.Validate;

namespace EvlaNia.Actions.ExportToWebServer.WebServer.Gouw7
{
    /// <summary>
    /// Asks for the login used to test the connection when the setup takes user name, password or
    /// client id from document fields.
    /// </summary>
    public class Gouw7ConnectDialog : PlainSetupDialog
    {
        private readonly TextEdit txtUserName, txtPassword, txtClientId;

        public string UserName { get; private set; }
        public string Password { get; private set; }
        public string ClientId { get; private set; }

        public Gouw7ConnectDialog(AppSettings appSettings, string userName, string password, string clientId)
            : base("Server")
        {
            txtUserName = Row("User name:", new TextEdit { Text = userName });
            txtPassword = Row("Password:", new TextEdit { Text = password });
            txtPassword.Properties.PasswordChar = '#';
            txtClientId = Row("Client id:", new TextEdit { Text = clientId });
        }

        protected override void Save()
        {
            UserName = txtUserName.Text.Trim();
            Password = txtPassword.Text.Trim();
            ClientId = txtClientId.Text.Trim();
        }
    }
}
