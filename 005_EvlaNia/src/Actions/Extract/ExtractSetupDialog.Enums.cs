/*
 * Declares a private two-value enum inside the setup dialog, separating a rule change from a
 * document change.
 */
using DevExpress.XtraEditors;
using RaltaVik;
using EvlaNia.Actions.Extract;
using EvlaNia.Actions.Separate;
using System.Windows.Forms;

namespace EvlaNia.Actions.Extract
{
  public partial class ExtractSetupDialog : XtraForm
  {
    private enum SetRulePageMode
    {
      RuleChanged,
      DocumentChanged,
    }
  }
}
