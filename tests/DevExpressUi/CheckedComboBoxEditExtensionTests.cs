using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RaltaVik.Extensions;
using Xunit;

namespace Tests.DevExpressUi
{
    /// <summary>The designer's option lists (a checked combo box) read and written as bit masks, as the setup dialogs do.</summary>
    public class CheckedComboBoxEditExtensionTests
    {
        static CheckedComboBoxEdit List()
        {
            var list = new CheckedComboBoxEdit();
            list.Properties.Items.AddRange(new[] {
                new CheckedListBoxItem("a", "A", CheckState.Unchecked),
                new CheckedListBoxItem("b", "B", CheckState.Checked),
                new CheckedListBoxItem("c", "C", CheckState.Unchecked) });
            return list;
        }

        [Fact]
        public void CheckList_SetsOneItemPerBit_AndListCheckedReadsThemBack()
        {
            var list = List();
            list.CheckList(5);
            Assert.True(list.ListItemChecked(0));
            Assert.False(list.ListItemChecked(1));
            Assert.True(list.ListItemChecked(2));
            Assert.Equal(5, list.ListChecked());
            Assert.Equal(new[] { "a", "c" }, list.ListCheckedValues());
            Assert.Equal("a, c", list.EditValue);
        }

        [Fact]
        public void CheckListWithOptions_ChecksItemsWhoseOptionBitsAreSet_AndSumsThemBack()
        {
            var list = List();
            int[] options = { 1, 6, 8 };
            list.CheckList(2, options);
            Assert.Equal(new[] { false, true, false }, new[] { list.ListItemChecked(0), list.ListItemChecked(1), list.ListItemChecked(2) });
            list.CheckListItem(2, true);
            Assert.Equal(14, list.ListChecked(options));
        }
    }
}
