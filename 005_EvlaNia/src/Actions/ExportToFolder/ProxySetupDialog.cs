using System;
using System.Windows.Forms;
using RaltaVik;

namespace EvlaNia.Actions.ExportToFolder
{
    /// <summary>
    /// Edits the proxy of an FTP/SFTP destination in place: its type (from the names the caller
    /// offers for the chosen protocol), host, port, user name and password. Cancel leaves it as it was.
    /// </summary>
    public class ProxySetupDialog : PlainSetupForm
    {
        public ProxySetupDialog(AppSettings appSettings, ProxySettings proxy, string[] proxyTypeNames) : base("Proxy")
        {
            var lstProxyType = Row("Type", List(proxyTypeNames));
            var txtHost = Row("Host", new TextBox { Text = proxy.ProxyHost });
            var txtPort = Row("Port", new NumericUpDown { Minimum = 0, Maximum = 65535, Value = Math.Min(Math.Max(proxy.ProxyPort, 0), 65535) });
            var txtUserName = Row("User name", new TextBox { Text = proxy.ProxyUserName });
            var txtPassword = Row("Password", new TextBox { Text = proxy.ProxyPassword, UseSystemPasswordChar = true });
            lstProxyType.SelectedIndex = proxy.ProxyType < proxyTypeNames.Length ? proxy.ProxyType : -1;
            Buttons(() =>
            {
                proxy.ProxyType = Math.Max(lstProxyType.SelectedIndex, 0);
                proxy.ProxyHost = txtHost.Text.Trim();
                proxy.ProxyPort = (int)txtPort.Value;
                proxy.ProxyUserName = txtUserName.Text.Trim();
                proxy.ProxyPassword = txtPassword.Text;
                return true;
            });
        }
    }
}
