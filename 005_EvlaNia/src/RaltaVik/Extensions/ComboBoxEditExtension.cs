/*
 * Selects the first combo box item whose ObjectTypeId equals a GUID, or whose text matches a
 * string ignoring case, and clears the selection when nothing matches; in the GUID form, an item
 * that is not an IObjectTypeId makes the cast throw when it is reached.
 */
using DevExpress.XtraEditors;
using System.Linq;

namespace RaltaVik.Extensions
{
    public static class ComboBoxEditExtension
    {
        public static void SelectTypeId(this ComboBoxEdit list, System.Guid itemId)
        {
            foreach (var field in list.Properties.Items.Cast<IObjectTypeId>().Where(field => field.ObjectTypeId.Equals(itemId)))
            {
                list.SelectedItem = field;
                return;
            }

            list.SelectedItem = null;
        }

        public static void SelectString(this ComboBoxEdit list, string value)
        {
            foreach (var item in list.Properties.Items.Cast<object>().Where(item => string.Compare(item.ToString(), value, System.StringComparison.CurrentCultureIgnoreCase) == 0))
            {
                list.SelectedItem = item;
                return;
            }

            list.SelectedItem = null;
        }
    }
}
