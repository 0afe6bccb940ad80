using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EvlaNia.Actions.Extract.Extract.Mark
{
    public partial class ExtractRuleExtractMarkSetupDialog : XtraForm
    {
    }
}
