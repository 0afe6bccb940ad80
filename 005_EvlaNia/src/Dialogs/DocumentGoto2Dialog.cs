/*
 * Asks for a document number from 1 to pageCount; the caller reads it back as an int through
 * DocumentNumber.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.Dialogs
{
	public partial class DocumentGoto2Dialog : XtraForm
	{
		readonly AppSettings m_AppSettings;

		public int DocumentNumber
		{
			get => System.Convert.ToInt32(txtDocumentNumber.Value);
			set => txtDocumentNumber.Value = value;
		}

		public DocumentGoto2Dialog(AppSettings appSettings, int pageCount)
		{
			InitializeComponent();
			Opacity = 0.0;
			m_AppSettings = appSettings;

			//Setup DocumentNumber
			txtDocumentNumber.Properties.MaxValue = pageCount;
			// With no pages, the value is left as the designer set it.
			if (0 < pageCount)
			{
				txtDocumentNumber.Value = 1;
			}
			// The mask allows as many digits as pageCount has; e.g. 250 gives "###".
			txtDocumentNumber.Properties.Mask.EditMask = "#########".Substring(0, System.Convert.ToString(pageCount).Length);

			// Fills the {0} in the label text with the page count.
			lblDocumentNumber.Text = string.Format(lblDocumentNumber.Text, pageCount);
		}

		private void DocumentGoto2Dialog_Load(object sender, System.EventArgs e)
		{
			this.AllowResize(m_AppSettings.WindowSettings(Name));
		}
	}
}
