using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.Actions.Validate;

namespace EvlaNia.Actions.ExportToEmail
{
    /// <summary>
    /// Edits the fixed CC recipients: one row each, address and name. An entry is kept as the
    /// address and the name on two lines ("a@x\r\nName"), as the email export reads it; rows
    /// without an address are dropped.
    /// </summary>
    public class CcListSetupDialog : PlainSetupDialog
    {
        private readonly DataGridView lstCc = new DataGridView { Height = 200, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private string[] m_Cc = new string[0];

        public CcListSetupDialog(AppSettings appSettings) : base("CC - Setup")
        {
            lstCc.Columns.Add("Address", "Address");
            lstCc.Columns.Add("Name", "Name");
            Row("Recipients", lstCc);
        }

        public string[] Cc
        {
            get { return m_Cc; }
            set
            {
                m_Cc = value ?? new string[0];
                lstCc.Rows.Clear();
                foreach (string entry in m_Cc)
                {
                    string[] addressName = (entry + "\n").Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');
                    lstCc.Rows.Add(addressName[0], addressName[1]);
                }
            }
        }

        protected override void Save()
        {
            m_Cc = lstCc.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow)
                .Select(row => ((string)row.Cells[0].Value ?? "").Trim() + "\r\n" + ((string)row.Cells[1].Value ?? "").Trim())
                .Where(entry => !entry.StartsWith("\r\n")).ToArray();
        }
    }
}
