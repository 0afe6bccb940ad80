using System;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Actions.Extract
{
	/// <summary>
	/// The plain frame of the small rule setup dialogs: labelled rows, one under the other, and OK
	/// and Cancel. OK runs the dialog's check and save; a failing check keeps the dialog open and
	/// tells why.
	/// </summary>
	public abstract class RuleSetupForm : Form
	{
		private readonly TableLayoutPanel m_Rows = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };

		protected RuleSetupForm(string caption)
		{
			Text = caption;
			Width = 520;
			Height = 420;
			StartPosition = FormStartPosition.CenterParent;
			m_Rows.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			m_Rows.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			var btnOK = new Button { Text = "OK" };
			btnOK.Click += btnOK_Click;
			buttons.Controls.Add(btnCancel);
			buttons.Controls.Add(btnOK);
			Controls.Add(m_Rows);
			Controls.Add(buttons);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		protected T AddRow<T>(string label, T control) where T : Control
		{
			control.Dock = DockStyle.Fill;
			m_Rows.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
			m_Rows.Controls.Add(control);
			return control;
		}

		/// <summary>A drop-down list of the workflow fields with the field of the given id selected.</summary>
		protected ComboBox AddFieldRow(string label, Field[] fields, Guid selectedId)
		{
			var list = AddRow(label, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			list.Items.AddRange(fields);
			list.SelectedItem = fields.FirstOrDefault(field => field.Id == selectedId);
			return list;
		}

		protected static Guid FieldId(ComboBox list) => (list.SelectedItem as Field)?.Id ?? Guid.Empty;

		/// <summary>
		/// Checks the entries and saves them into the rule; returns the message of the first entry
		/// that is wrong (the rule is then left as it was), or null.
		/// </summary>
		protected abstract string Save();

		private void btnOK_Click(object sender, EventArgs e)
		{
			var message = Save();
			if (null != message)
			{
				MessageBox.Show(this, message, Text);
				return;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
