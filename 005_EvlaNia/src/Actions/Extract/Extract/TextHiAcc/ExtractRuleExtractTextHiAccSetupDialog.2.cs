using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MiroNor;
using EvlaNia.Extract.Preview;
using EvlaNia.Helpers;
using EvlaNia.Procedures.Validate;
using System.Windows.Forms;

namespace EvlaNia.Actions.Extract.Extract.TextHiAcc
{
	public partial class ExtractRuleExtractTextHiAccSetupDialog : XtraForm
	{
	}
}
