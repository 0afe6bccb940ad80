using DevExpress.XtraEditors;

namespace EvlaNia.Actions.Extract.Extract.Text
{
	public partial class ExtractRuleExtractTextSetupDialog : XtraForm
	{
	}
}
