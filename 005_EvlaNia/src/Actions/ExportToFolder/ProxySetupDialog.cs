using System;
using DevExpress.XtraEditors;
using RaltaVik;
using EvlaNia.Actions.Validate;

namespace EvlaNia.Actions.ExportToFolder
{
    /// <summary>
    /// Edits the proxy of an FTP/SFTP destination in place: its type (from the names the caller
    /// offers for the chosen protocol), host, port, user name and password. Cancel leaves it as it was.
    /// </summary>
    public class ProxySetupDialog : PlainSetupDialog
    {
        private readonly ProxySettings m_Proxy;
        private readonly ComboBoxEdit lstProxyType;
        private readonly TextEdit txtHost, txtUserName, txtPassword;
        private readonly SpinEdit txtPort;

        public ProxySetupDialog(AppSettings appSettings, ProxySettings proxy, string[] proxyTypeNames) : base("Proxy - Setup")
        {
            m_Proxy = proxy;
            lstProxyType = Choice("Type", proxyTypeNames, proxy.ProxyType);
            txtHost = Row("Host", new TextEdit { Text = proxy.ProxyHost });
            txtPort = Row("Port", new SpinEdit { Value = proxy.ProxyPort });
            txtUserName = Row("User name", new TextEdit { Text = proxy.ProxyUserName });
            txtPassword = Row("Password", new TextEdit { Text = proxy.ProxyPassword });
            txtPassword.Properties.PasswordChar = '*';
        }

        protected override void Save()
        {
            m_Proxy.ProxyType = Math.Max(lstProxyType.SelectedIndex, 0);
            m_Proxy.ProxyHost = txtHost.Text.Trim();
            m_Proxy.ProxyPort = (int)txtPort.Value;
            m_Proxy.ProxyUserName = txtUserName.Text.Trim();
            m_Proxy.ProxyPassword = txtPassword.Text;
        }
    }
}
