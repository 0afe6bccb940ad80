using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

namespace EvlaNia.Actions.Extract.Extract.Mark
{
    public partial class ExtractRuleExtractMarkSetupDialog : XtraForm
    {
        /// <summary>Marks found checked on the page stand out in bold in the result list.</summary>
        private void lstValues_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node[colChecked] is bool isChecked && isChecked)
            {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
            }
        }
    }
}
