/*
 * Maps the checked items of a DevExpress CheckedComboBoxEdit to and from an integer. Either item i
 * stands for bit i, or item i stands for options[i]; in the second form options needs an entry for
 * each item.
 */
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RaltaVik.Extensions
{
    public static class CheckedComboBoxEditExtension
    {
        public static void CheckList(this CheckedComboBoxEdit list, int value)
        {
            for (int i = 0; i < list.Properties.Items.Count; ++i)
            {
                // Bits are taken from the lowest upward: value 5 with three items checks item 0,
                // clears item 1 and checks item 2.
                list.Properties.Items[i].CheckState = (1 == (value % 2)) ? CheckState.Checked : CheckState.Unchecked;
                value /= 2;
            }
        }

        public static void CheckList(this CheckedComboBoxEdit list, int value, int[] options)
        {
            for (int i = 0; i < list.Properties.Items.Count; ++i)
            {
                var item = list.Properties.Items[i];
                // An item is checked when any bit of its option is set in value.
                item.CheckState = (0 == (value & options[i])) ? CheckState.Unchecked : CheckState.Checked;
            }
        }

        public static int ListChecked(this CheckedComboBoxEdit list)
        {
            int value = 0;
            int mask = 1;
            for (int i = 0; i < list.Properties.Items.Count; ++i)
            {
                // Inverse of CheckList: with items 0 and 2 checked the result is 1 + 4 = 5.
                if (CheckState.Checked == list.Properties.Items[i].CheckState) value += mask;
                mask *= 2;
            }
            return value;
        }

        public static string[] ListCheckedValues(this CheckedComboBoxEdit list)
        {
            List<string> values = new List<string>();
            for (int i = 0; i < list.Properties.Items.Count; ++i)
            {
                // "as string" gives null for non-string item values, and those nulls are still
                // added.
                if (CheckState.Checked == list.Properties.Items[i].CheckState) values.Add(list.Properties.Items[i].Value as string);
            }
            return values.ToArray();
        }

        public static int ListChecked(this CheckedComboBoxEdit list, int[] options)
        {
            var value = 0;
            for (int i = 0; i < list.Properties.Items.Count; ++i)
            {
                // Options are added rather than OR'ed, so overlapping options such as 1 and 3,
                // both checked, give 4.
                if (CheckState.Checked == list.Properties.Items[i].CheckState) value += options[i];
            }
            return value;
        }
        public static void CheckListItem(this CheckedComboBoxEdit list, int line, bool value)
        {
            list.Properties.Items[line].CheckState = value ? CheckState.Checked : CheckState.Unchecked;
        }

        public static bool ListItemChecked(this CheckedComboBoxEdit list, int line)
        {
            return CheckState.Checked == list.Properties.Items[line].CheckState;
        }
    }
}
