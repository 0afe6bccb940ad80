using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EvlaNia.Controls
{
    /// <summary>
    /// A list of words, one a line, under its caption (shown with ShowColumns). Empty lines are
    /// dropped from Value unless AllowEmptyString is set.
    /// </summary>
    public class StringList : XtraUserControl
    {
        private readonly LabelControl lblCaption;
        private readonly MemoEdit txtValue;

        public StringList()
        {
            txtValue = new MemoEdit { Name = "txtValue", Dock = DockStyle.Fill };
            lblCaption = new LabelControl { Name = "lblCaption", Dock = DockStyle.Top, Text = "Value" };
            Controls.Add(txtValue);
            Controls.Add(lblCaption);
            Name = "StringList";
            Size = new System.Drawing.Size(200, 140);
        }

        [DefaultValue("Value")]
        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        [DefaultValue(true)]
        public bool ShowColumns
        {
            get { return lblCaption.Visible; }
            set { lblCaption.Visible = value; }
        }

        public bool AllowEmptyString { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string[] Value
        {
            get
            {
                string[] lines = txtValue.Lines;
                // The last line break leaves no word behind it.
                if (lines.Length > 0 && lines[lines.Length - 1].Length == 0)
                    lines = lines.Take(lines.Length - 1).ToArray();
                return AllowEmptyString ? lines : lines.Where(line => line.Length != 0).ToArray();
            }
            set
            {
                txtValue.Lines = value ?? new string[0];
            }
        }
    }
}
