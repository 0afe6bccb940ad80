/*
 * Declares the two modes that tell the separate-document setup dialog what caused a rule page
 * refresh: a rule change or a document change.
 */
using System.Windows.Forms;
using EvlaNia.Environment;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using RaltaVik;
using DevExpress.XtraEditors.Controls;
using EvlaNia;
using EvlaNia.AzureLib;
using EvlaNia.Actions.Extract.Extract.AzureForm;
using EvlaNia.Actions.Extract;
using EvlaNia.Text;
using Newtonsoft.Json.Linq;

namespace EvlaNia.Actions.Separate
{
    public partial class SeparateDocumentSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        enum SetRulePageMode { RuleChanged, DocumentChanged }
    }
}
