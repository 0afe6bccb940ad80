using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Utils;
using EvlaNia.Actions.Compare;
using EvlaNia.Actions.Extract;
using EvlaNia.Actions.Extract.Select.Clipboard;
using EvlaNia.Actions.Separate;
using EvlaNia.Actions.Separate.TextPatterns;
using EvlaNia.Evaluate.NumClass;
using EvlaNia.Utils;
using System.Windows.Forms;

namespace EvlaNia.Actions.Extract
{
  public partial class ExtractSetupDialog : XtraForm
  {
    /// <summary>
    /// Selects why the rule page is being refreshed: the rule itself changed, or the shown document
    /// changed.
    /// </summary>
    private enum SetRulePageMode
    {
      RuleChanged,
      DocumentChanged,
    }
  }
}
