using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace EvlaNia.Actions.Validate
{
    /// <summary>
    /// Common ground of the plain setup dialogs of the validate, separate and distribute actions:
    /// one labelled row per setting and OK/Cancel. OK calls Save, which writes the controls back
    /// into the settings; an exception from Save is shown and keeps the dialog open.
    /// </summary>
    public abstract class PlainSetupDialog : XtraForm
    {
        private readonly TableLayoutPanel m_Rows = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };

        protected PlainSetupDialog(string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            m_Rows.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            m_Rows.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 320));

            var btnOK = new SimpleButton { Text = "OK" };
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnOK.Click += (sender, e) =>
            {
                try
                {
                    Save();
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(this, ex.Message, Text);
                }
            };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOK });
            Controls.Add(m_Rows);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Writes the controls into the settings; throws with a message for the user when a
        /// value is missing or wrong.
        /// </summary>
        protected abstract void Save();

        protected T Row<T>(string label, T control) where T : Control
        {
            control.Dock = DockStyle.Fill;
            m_Rows.Controls.Add(new LabelControl { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            m_Rows.Controls.Add(control);
            return control;
        }

        protected ComboBoxEdit Choice(string label, object[] items, int selectedIndex)
        {
            var list = new ComboBoxEdit();
            list.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            list.Properties.Items.AddRange(items);
            list.SelectedIndex = selectedIndex < items.Length ? selectedIndex : -1;
            return Row(label, list);
        }

        /// <summary>
        /// A list of the workflow fields with the field of the given id selected.
        /// </summary>
        protected ComboBoxEdit FieldChoice(string label, Field[] fields, Guid selectedId)
        {
            fields = fields ?? new Field[0];
            return Choice(label, fields.Cast<object>().ToArray(), Array.FindIndex(fields, field => field.Id == selectedId));
        }

        /// <summary>
        /// A list of the fields that also takes a typed value: the calculate settings keep a field
        /// as its id in braces and anything else as the text typed.
        /// </summary>
        protected ComboBoxEdit FieldOrValue(string label, Field[] fields, string value)
        {
            var list = Choice(label, (fields ?? new Field[0]).Cast<object>().ToArray(), -1);
            list.Properties.TextEditStyle = TextEditStyles.Standard;
            var field = value.StartsWith("{") ? (fields ?? new Field[0]).FirstOrDefault(f => f.Id.ToString("B").Equals(value, StringComparison.OrdinalIgnoreCase)) : null;
            if (null != field)
                list.SelectedItem = field;
            else
                list.Text = value;
            return list;
        }

        protected static string FieldOrValue(ComboBoxEdit list)
        {
            return list.SelectedItem is Field field && field.FieldLabel == list.Text ? field.Id.ToString("B") : list.Text;
        }

        protected static Guid FieldId(ComboBoxEdit list)
        {
            return list.SelectedItem is Field field ? field.Id : Guid.Empty;
        }

        protected static Guid RequiredFieldId(ComboBoxEdit list)
        {
            if (!(list.SelectedItem is Field field))
            {
                list.Focus();
                throw new Exception("Please select a field.");
            }
            return field.Id;
        }
    }
}
