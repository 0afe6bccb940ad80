using System;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using RaltaVik;
using RaltaVik.Extensions;

using EvlaNia.Text;
using EvlaNia.MetaServer;

namespace EvlaNia.Dialogs
{
    public partial class ProcessedValueDialog : XtraForm
    {
        private readonly AppSettings m_AppSettings; // Application settings.
        private readonly Block m_Block; // text block edited.
        private readonly bool m_ShowInfo; // Show info?
        private readonly string m_CsvFileName; // csv file - value as create csv.

        /// <summary>
        /// Constructor with processed value.
        /// </summary>
        /// <param name="appSettings">Application settings.</param>
        /// <param name="tempDirectory">Directory for the temporary csv file.</param>
        /// <param name="fieldName">Field name title.</param>
        /// <param name="fieldValue">Value to show.</param>
        /// <param name="showInfo">Show info?</param>
        public ProcessedValueDialog(AppSettings appSettings, String tempDirectory, String fieldName, Block fieldValue, Boolean showInfo = false)
        {
            InitializeComponent();
            Opacity = 0; // set opacity to zero, it will be set to 1 (visible) after window resize!

            if (!String.IsNullOrEmpty(fieldName))
                Text += " - " + fieldName;

            m_AppSettings = appSettings;
            m_Block = fieldValue;
            m_ShowInfo = showInfo;
            // Every load of this dialog writes to this same file name in the temporary directory.
            m_CsvFileName = Path.Combine(tempDirectory, "Temp.csv");

            // Creates the data columns once from the value, before the form is shown.
            LoadCsv(true);
        }

        /// <summary>
        /// Load the dialog.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void ProcessedValueDialog_Load(Object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, -1, 750, true);

            // Set the value box.
            txtValue.Size = new System.Drawing.Size(lblBorder.Width - 2, lblBorder.Height - 2);
            // The value box takes the find box colours because these same colours are passed into
            // the RTF built by Block.Rtf.
            txtValue.BackColor = txtFind.BackColor;
            txtValue.ForeColor = txtFind.ForeColor;
            txtValue.Font = txtFind.Font;

            txtLineCount.BackColor = txtFind.BackColor;
            txtLineCount.ForeColor = txtFind.ForeColor;
            txtLineCount.Text = m_Block.LineCount.ToString();

            // The table sits exactly over the value box, and only one of the two is visible at a
            // time.
            lstTable.Location = txtValue.Location;
            lstTable.Size = txtValue.Size;

            // Checking chkInfo raises CheckedChanged, which already calls RefreshText. The else
            // branch avoids refreshing twice.
            if (m_ShowInfo)
                chkInfo.Checked = true;
            else
                RefreshText();
        }

        /// <summary>
        /// Find value.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void txtFind_EditValueChanged(Object sender, EventArgs e)
        {
            RefreshText();
        }

        /// <summary>
        /// Case of find.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void radCase_SelectedIndexChanged(Object sender, EventArgs e)
        {
            RefreshText();
        }

        /// <summary>
        /// Show info.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void chkInfo_CheckedChanged(Object sender, EventArgs e)
        {
            RefreshText();
        }

        /// <summary>
        /// Refresh the text to fimd word.
        /// </summary>
        private void RefreshText()
        {
            if (chkTableView.Checked)
            {
                LoadCsv();
            }
            else
            {
                Int32 found;
                // The radio index is cast to Block.Case, so the order of the radCase items must
                // match the order of that enum.
                txtValue.Rtf = m_Block.Rtf(txtFind.Text, out found, (Block.Case)radCase.SelectedIndex, chkInfo.Checked, txtValue.ForeColor, txtValue.BackColor);
                // An empty search clears the count. Zero matches uses its own message, and exactly
                // one uses the singular text.
                txtOccurence.Text = String.IsNullOrEmpty(txtFind.Text) ? String.Empty : found == 0 ? Properties.Resources.Message_NoMatch : String.Format(1 == found ? Properties.Resources.Message_Match : Properties.Resources.Message_Matches, found);
            }
        }

        /// <summary>
        /// Set the row text (just a row counter).
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void lstTable_GetNodeDisplayValue(Object sender, GetNodeDisplayValueEventArgs e)
        {
            if (e.Column.VisibleIndex == 0)
            {
                // The visible index is 0-based, so the first row shows 1.
                int number = e.Column.TreeList.GetVisibleIndexByNode(e.Node) + 1;
                e.Value = Convert.ToString(number);
            }
        }

        /// <summary>
        /// Check the table or text view.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void chkTableView_CheckedChanged(Object sender, EventArgs e)
        {
            // Rows are cleared on every switch, and in text view the table stays empty.
            lstTable.Nodes.Clear();

            // Set the info display option.
            chkInfo.Enabled = !chkTableView.Checked;

            // The text box and the table are switched together so that exactly one is visible and
            // enabled.
            txtValue.Enabled = txtValue.Visible = !chkTableView.Checked;
            lstTable.Enabled = lstTable.Visible = chkTableView.Checked;

            if (chkTableView.Checked)
                LoadCsv();
            else
                RefreshText();
        }

        /// <summary>
        /// Read the file as csv data / value delimited.
        /// </summary>
        private void LoadCsv(Boolean createTable = false)
        {
            try
            {
                lstTable.Nodes.Clear();
                String temp = m_Block.Text("\r\n", "", " ", true);
                String delimiter;

                // The case choice is applied to the table text as well. Index 1 is uppercase, 2 is
                // lowercase, and any other index leaves the text unchanged.
                switch (radCase.SelectedIndex)
                {
                    case 1: // uppercase
                        temp = temp.ToUpper();
                        break;

                    case 2: // lowercase
                        temp = temp.ToLower();
                        break;

                    default: // ignore
                        break;
                }

                // Default delimiter.
                delimiter = ",";

                // Create a regex pattern to find all text within double quotes
                Regex regex = new Regex("\"([^\"]*)\"");
                // Quoted text is removed first so that a ',' or ';' inside quotes does not decide
                // the delimiter. For example, "a;b",c leaves ,c and the delimiter stays ','.
                String tempClearQuotes = regex.Replace(temp, "");

                // check if ';' is not encapsulated and if it is found before the ','
                Int32 semicolonPos = tempClearQuotes.IndexOf(';');

                if (-1 != semicolonPos)
                {
                    // If the comma not found or found after the position of semicolon
                    Int32 commaPos = tempClearQuotes.IndexOf(',');

                    // A ';' outside quotes wins only when it comes before the first such ','. For
                    // example, x;y,z gives ';', while x,y;z keeps ','.
                    if (-1 == commaPos || semicolonPos < commaPos)
                        delimiter = ";";
                }

                // Write file.
                File.WriteAllText(m_CsvFileName, "1" + delimiter + "2\r\n");
                File.AppendAllText(m_CsvFileName, temp);

                // load file name.
                CsvDatabase csvDB = new CsvDatabase(m_CsvFileName);

                foreach (String[] row in csvDB.FindAll().Lines)
                {
                    TreeListNode newNode = lstTable.AppendNode(null, -1);

                    for (Int32 index = 0; index < row.Length; index++)
                    {
                        // Column 0 is the row-number column, so field i goes into column i + 1.
                        // Columns are only created on the constructor call. Later loads reuse the
                        // columns made then.
                        if (createTable && (index + 1) >= lstTable.Columns.Count)
                        {
                            // Add a new column.
                            TreeListColumn column = new TreeListColumn();
                            column.OptionsColumn.AllowMove = false;
                            column.OptionsColumn.AllowSort = false;
                            column.OptionsColumn.AllowEdit = false;
                            column.OptionsFilter.AllowFilter = false;
                            column.Visible = true;

                            lstTable.Columns.Add(column);
                        }

                        newNode[index + 1] = row[index];
                    }
                }

                // On the constructor call the form is not shown yet, so the refresh and best-fit
                // are left to later loads.
                if (!createTable)
                {
                    Update();
                    lstTable.BestFitColumns();
                }
            }
            catch
            {
                // Reading error, disable see as table.
                chkTableView.Enabled = false;
            }
        }
    }
}
