using System;
using System.Windows.Forms;

namespace EvlaNia.Actions.ExportToFolder
{
    /// <summary>
    /// The frame of the export setup screens that have no designed form: a dialog with one labelled
    /// row per setting and OK/Cancel. OK closes only when the check given to Buttons passes; it
    /// reports its own error.
    /// </summary>
    public class PlainSetupForm : Form
    {
        private readonly TableLayoutPanel m_Rows = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };

        protected PlainSetupForm(string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(m_Rows);
        }

        protected T Row<T>(string label, T control) where T : Control
        {
            m_Rows.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            if (control.Width < 360) control.Width = 360;
            m_Rows.Controls.Add(control);
            return control;
        }

        protected static ComboBox List(params object[] items)
        {
            var list = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            list.Items.AddRange(items);
            return list;
        }

        protected void Buttons(Func<bool> save)
        {
            var ok = new Button { Text = "OK" };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.Click += (sender, e) =>
            {
                try
                {
                    if (save()) DialogResult = DialogResult.OK;
                }
                catch (Exception exception)
                {
                    MessageBox.Show(this, exception.Message, Text);
                }
            };
            var panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Anchor = AnchorStyles.Right };
            panel.Controls.Add(cancel);
            panel.Controls.Add(ok);
            m_Rows.Controls.Add(new Label());
            m_Rows.Controls.Add(panel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
