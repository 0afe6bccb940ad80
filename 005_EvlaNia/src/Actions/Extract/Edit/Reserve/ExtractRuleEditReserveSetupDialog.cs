using System.Windows.Forms;
using RaltaVik;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.Extract.Edit.Reserve
{
	/// <summary>
	/// Setup of the reserve rule: whether the document is reserved for a user or a group, and the
	/// name (a formula over the document) it is reserved for; a group can be picked from the list.
	/// </summary>
	public class ExtractRuleEditReserveSetupDialog : RuleSetupForm
	{
		private readonly ExtractRuleEditReserve m_Settings;
		private readonly TextBox txtDescription;
		private readonly ComboBox lstReserveMode;
		private readonly TextBox txtReservedName;

		public ExtractRuleEditReserveSetupDialog(AppSettings appSettings, ExtractRuleEditReserve settings, string ruleNumber, ServerInfo serverInfo, string[] groupNames, Field[] fields)
			: base(ruleNumber + " " + settings.Label + " - Setup")
		{
			m_Settings = settings;
			txtDescription = AddRow("Description", new TextBox { Text = settings.Description });
			lstReserveMode = AddRow("Reserve for", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			lstReserveMode.Items.AddRange(new object[] { "User", "Group", "Group with user" });
			lstReserveMode.SelectedIndex = settings.ReserveMode;
			txtReservedName = AddRow("Name", new TextBox { Multiline = true, Height = 60, Lines = settings.ReservedName });
			var btnGroup = AddRow("", new Button { Text = "Select group..." });
			btnGroup.Click += (sender, e) =>
			{
				// without the server's groups the directory groups are offered
				using (var dialog = new GroupSelectDialog(appSettings, null == groupNames, groupNames ?? new string[0]))
					if (DialogResult.OK == dialog.ShowDialog(this) && !string.IsNullOrEmpty(dialog.GroupName))
						txtReservedName.Text = dialog.GroupName;
			};
		}

		protected override string Save()
		{
			if (0 == txtReservedName.Text.Trim().Length) return "Please enter the name to reserve the document for.";
			m_Settings.Description = txtDescription.Text.Trim();
			m_Settings.ReserveMode = lstReserveMode.SelectedIndex;
			m_Settings.ReservedName = txtReservedName.Lines;
			return null;
		}
	}
}
