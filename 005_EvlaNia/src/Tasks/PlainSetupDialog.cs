using System;
using System.Windows.Forms;

namespace EvlaNia.Tasks
{
	/// <summary>
	/// The plain form the task, import and mail setup screens are built on: one labelled control a row,
	/// OK and Cancel. OK runs Saving; an exception it throws is shown and keeps the form open.
	/// </summary>
	public class PlainSetupDialog : Form
	{
		readonly TableLayoutPanel m_Rows = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
		public Action Saving;

		public PlainSetupDialog(string text)
		{
			Text = text;
			Width = 520;
			Height = 360;
			StartPosition = FormStartPosition.CenterParent;
			m_Rows.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			m_Rows.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			var ok = new Button { Text = "OK" };
			ok.Click += (sender, e) =>
			{
				try
				{
					Saving?.Invoke();
					DialogResult = DialogResult.OK;
				}
				catch (Exception exception)
				{
					MessageBox.Show(this, exception.Message, Text);
				}
			};
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.Add(m_Rows);
			Controls.Add(buttons);
		}

		public void AddRow(string label, Control control)
		{
			control.Dock = DockStyle.Fill;
			m_Rows.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
			m_Rows.Controls.Add(control);
		}
	}
}
