using System;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;

namespace EvlaNia.Actions.Extract.Extract.AzureForm
{
	/// <summary>
	/// The master forms the server keeps for the workflow: rename one, delete one or all.
	/// </summary>
	public class MasterFormsDialog : Form
	{
		private readonly string m_ServerUrl;
		private readonly Guid m_WorkflowId;
		private readonly ListBox lstMasterForms = new ListBox { Dock = DockStyle.Fill };

		public MasterFormsDialog(AppSettings appSettings, string serverUrl, Guid workflowId, string testDirectory)
		{
			m_ServerUrl = serverUrl;
			m_WorkflowId = workflowId;
			Text = "Master Forms";
			Width = 420;
			Height = 360;
			StartPosition = FormStartPosition.CenterParent;
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Right, FlowDirection = FlowDirection.TopDown, Width = 100 };
			foreach (var (text, click) in new (string, Action)[] { ("Rename...", Rename), ("Delete", Delete), ("Delete all", DeleteAll) })
			{
				var button = new Button { Text = text, Width = 92 };
				button.Click += (sender, e) => Run(click);
				buttons.Controls.Add(button);
			}
			var btnClose = new Button { Text = "Close", Width = 92, DialogResult = DialogResult.OK };
			buttons.Controls.Add(btnClose);
			CancelButton = btnClose;
			Controls.Add(lstMasterForms);
			Controls.Add(buttons);
			Load += (sender, e) => Run(() => { });
		}

		/// <summary>Runs the step and lists the master forms again; a failure is shown.</summary>
		private void Run(Action step)
		{
			try
			{
				step();
				lstMasterForms.Items.Clear();
				lstMasterForms.Items.AddRange(EvlaNia.MetaServer.Server.ListMasterForms(m_ServerUrl, m_WorkflowId));
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Text);
			}
		}

		private void Rename()
		{
			if (!(lstMasterForms.SelectedItem is string fileName))
				return;
			using (var dialog = new Form { Text = "Rename " + fileName, Width = 360, Height = 110, StartPosition = FormStartPosition.CenterParent })
			{
				var txtName = new TextBox { Dock = DockStyle.Top, Text = fileName };
				var btnOK = new Button { Dock = DockStyle.Bottom, Text = "OK", DialogResult = DialogResult.OK };
				dialog.Controls.Add(txtName);
				dialog.Controls.Add(btnOK);
				dialog.AcceptButton = btnOK;
				if (DialogResult.OK == dialog.ShowDialog(this) && 0 < txtName.Text.Trim().Length && txtName.Text.Trim() != fileName)
					EvlaNia.MetaServer.Server.RenameMasterForm(m_ServerUrl, m_WorkflowId, fileName, txtName.Text.Trim());
			}
		}

		private void Delete()
		{
			if (lstMasterForms.SelectedItem is string fileName && DialogResult.Yes == MessageBox.Show(this, "Delete the master form " + fileName + "?", Text, MessageBoxButtons.YesNo))
				EvlaNia.MetaServer.Server.DeleteMasterForm(m_ServerUrl, m_WorkflowId, fileName);
		}

		private void DeleteAll()
		{
			if (DialogResult.Yes == MessageBox.Show(this, "Delete all master forms of this workflow?", Text, MessageBoxButtons.YesNo))
				EvlaNia.MetaServer.Server.DeleteMasterForms(m_ServerUrl, m_WorkflowId);
		}
	}

	/// <summary>
	/// The fields of the master form beside the fields read from the test form.
	/// </summary>
	public class MasterFormFieldsDialog : Form
	{
		public MasterFormFieldsDialog(AppSettings appSettings, AzureMasterForm masterForm, MasterFormField[] testFormFields)
		{
			Text = "Master Form Fields - " + masterForm.Name;
			Width = 640;
			Height = 420;
			StartPosition = FormStartPosition.CenterParent;
			var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
			grid.Columns.Add("Name", "Field");
			grid.Columns.Add("AlternateNames", "Alternate names");
			grid.Columns.Add("Value", "Test value");
			grid.Columns.Add("Confidence", "Confidence");
			foreach (var field in masterForm.Fields)
			{
				var test = testFormFields.FirstOrDefault(testField => testField.Name == field.Name);
				grid.Rows.Add(field.Name, string.Join(", ", field.AlternateNames), test?.Value ?? string.Empty, null == test ? string.Empty : test.Confidence.ToString("0.00"));
			}
			var btnClose = new Button { Dock = DockStyle.Bottom, Text = "Close", DialogResult = DialogResult.OK };
			Controls.Add(grid);
			Controls.Add(btnClose);
			CancelButton = btnClose;
		}
	}

	/// <summary>
	/// The other names a master form field may carry on a form, one a line.
	/// </summary>
	public class MasterFormAlternateFieldNamesDialog : Form
	{
		public MasterFormAlternateFieldNamesDialog(AppSettings appSettings, MasterFormField field)
		{
			Text = "Alternate Names - " + field.Name;
			Width = 360;
			Height = 300;
			StartPosition = FormStartPosition.CenterParent;
			var txtNames = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical, Lines = field.AlternateNames };
			var btnOK = new Button { Dock = DockStyle.Bottom, Text = "OK" };
			btnOK.Click += (sender, e) =>
			{
				field.AlternateNames = txtNames.Lines.Select(name => name.Trim()).Where(name => 0 < name.Length).ToArray();
				DialogResult = DialogResult.OK;
			};
			Controls.Add(txtNames);
			Controls.Add(btnOK);
		}
	}
}
