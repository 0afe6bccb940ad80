/*
 * Asks the user to choose one of two caller-supplied options, preselects the second, and widens
 * the form to fit the longest text.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using RaltaVik;

namespace EvlaNia.Dialogs
{
	public partial class DbMatchSelectDialog : XtraForm
	{
		public int SelectedIndex => lstOptions.SelectedIndex;

		public DbMatchSelectDialog(string[] options)
		{
			InitializeComponent();
			// Needs at least two options; options[0] is changed in the caller's array too.
			options[0] += " " + lstOptions.Properties.Items[0].Description;
			lstOptions.Properties.Items[0].Description = options[0];
			lstOptions.Properties.Items[1].Description = options[1];
			lstOptions.SelectedIndex = 1;

			//AutoWidth
			lblCheckLength.Text = lblQuestion.Text;
			var width = lblCheckLength.Right;
			foreach (var option in options)
			{
				lblCheckLength.Text = option;
				width = Math.Max(width, lblCheckLength.Right);
			}
			// Adds the frame width to the widest label edge; e.g. 250 plus a 16-pixel frame gives
			// 266.
			Width = width + Width - ClientRectangle.Width;
		}
	}
}
