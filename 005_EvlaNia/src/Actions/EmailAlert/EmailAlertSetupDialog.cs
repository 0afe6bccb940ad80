using System;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.MetaServer;
using EvlaNia.Tasks;

namespace EvlaNia.Actions.EmailAlert
{
	/// <summary>Plain setup screen of the email alert: SMTP server, sender, recipients and the subject parts (a line each).</summary>
	public class EmailAlertSetupDialog : PlainSetupDialog
	{
		public EmailAlertSetupDialog(AppSettings appSettings, EmailAlertSettings settings, string actionNumber, ServerInfo serverInfo, Field[] fields)
			: base(actionNumber + " " + settings.Label + " - Setup")
		{
			var enabled = new CheckBox { Text = "Send email alerts", Checked = settings.Enabled };
			var url = new TextBox { Text = settings.SmtpServer.Url };
			var port = new NumericUpDown { Minimum = 1, Maximum = 65535, Value = Math.Max(1, settings.SmtpServer.Port) };
			var security = new NumericUpDown { Minimum = 0, Maximum = 3, Value = Math.Max(0, settings.SmtpServer.Security) };
			var userName = new TextBox { Text = settings.SmtpServer.UserName };
			var password = new TextBox { Text = settings.SmtpServer.Password, UseSystemPasswordChar = true };
			var from = new TextBox { Text = settings.From };
			var fromName = new TextBox { Text = settings.FromName };
			var to = new TextBox { Text = settings.To };
			var subject = new TextBox { Multiline = true, Height = 60, Lines = settings.Subject };
			AddRow("", enabled);
			AddRow("SMTP server:", url);
			AddRow("Port:", port);
			AddRow("Security:", security);
			AddRow("User name:", userName);
			AddRow("Password:", password);
			AddRow("From:", from);
			AddRow("From name:", fromName);
			AddRow("To (separated by ;):", to);
			AddRow("Subject:", subject);
			Saving = () =>
			{
				if (enabled.Checked && (string.IsNullOrWhiteSpace(url.Text) || string.IsNullOrWhiteSpace(to.Text)))
					throw new Exception("Enter the SMTP server and the recipients.");
				settings.Enabled = enabled.Checked;
				settings.SmtpServer.Url = url.Text.Trim();
				settings.SmtpServer.Port = (int)port.Value;
				settings.SmtpServer.Security = (int)security.Value;
				settings.SmtpServer.UserName = userName.Text.Trim();
				settings.SmtpServer.Password = password.Text;
				settings.From = from.Text.Trim();
				settings.FromName = fromName.Text;
				settings.To = to.Text.Trim();
				settings.Subject = subject.Lines.ToArray();
			};
		}
	}
}
