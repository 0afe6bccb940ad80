using DevExpress.XtraEditors;

namespace EvlaNia.Actions.Extract.Extract.Azure
{
	/// <summary>
	/// 	Dialog class for setting properties in ExtractRuleExtractAzure.
	/// </summary>
	public partial class ExtractRuleExtractAzureSetupDialog : XtraForm
	{
	}
}
