using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MiroNor;
using System.Windows.Forms;

namespace EvlaNia.Actions.Extract.Extract.TextHiAcc
{
	public partial class ExtractRuleExtractTextHiAccSetupDialog : XtraForm
	{
	}
}
