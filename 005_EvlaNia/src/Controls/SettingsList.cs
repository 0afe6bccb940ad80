using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EvlaNia.Controls
{
    /// <summary>
    /// Named settings, one "name=value" a line; the names offered (SettingNames) are picked from
    /// the list above the lines. Lines without a name are dropped from Value.
    /// </summary>
    public class SettingsList : XtraUserControl
    {
        private readonly ComboBoxEdit lstNames;
        private readonly MemoEdit txtSettings;

        public SettingsList()
        {
            txtSettings = new MemoEdit { Name = "txtSettings", Dock = DockStyle.Fill };
            lstNames = new ComboBoxEdit { Name = "lstNames", Dock = DockStyle.Top };
            lstNames.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            lstNames.SelectedIndexChanged += (sender, e) =>
            {
                if (lstNames.SelectedItem is string name)
                    txtSettings.Lines = txtSettings.Lines.Where(line => line.Length != 0).Concat(new[] { name + "=" }).ToArray();
            };
            Controls.Add(txtSettings);
            Controls.Add(lstNames);
            Name = "SettingsList";
            Size = new System.Drawing.Size(250, 150);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string[] SettingNames
        {
            get { return lstNames.Properties.Items.Cast<string>().ToArray(); }
            set
            {
                lstNames.Properties.Items.Clear();
                lstNames.Properties.Items.AddRange(value ?? new string[0]);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDictionary<string, string> Value
        {
            get
            {
                var settings = new Dictionary<string, string>();
                foreach (string line in txtSettings.Lines)
                {
                    int index = line.IndexOf('=');
                    string name = (index < 0 ? line : line.Substring(0, index)).Trim();
                    if (name.Length != 0)
                        settings[name] = index < 0 ? string.Empty : line.Substring(index + 1).Trim();
                }
                return settings;
            }
            set
            {
                txtSettings.Lines = (value ?? new Dictionary<string, string>()).Select(pair => pair.Key + "=" + pair.Value).ToArray();
            }
        }
    }
}
