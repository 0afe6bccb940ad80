/*
 * Lets the user pick which index field supplies a dynamic content type, and reports the picked
 * field's Id.
 */
using RaltaVik.Extensions;

namespace EvlaNia.Actions.ExportToSharePoint
{
	public partial class ContentTypeDialog : DevExpress.XtraEditors.XtraForm
	{
        /// <summary>
        /// Guid.Empty when nothing is selected or the selected item is not a Field.
        /// </summary>
        public System.Guid ContentTypeFieldId => (lstContentTypeField.SelectedItem as Field)?.Id ?? System.Guid.Empty;

        public ContentTypeDialog(Field[] indexFields, System.Guid contentTypeFieldId)
		{
			InitializeComponent();
            lstContentTypeField.Properties.Items.Add(new Field());
			lstContentTypeField.Properties.Items.AddRange(indexFields);
            lstContentTypeField.SelectTypeId(contentTypeFieldId);
		}
	}
}
