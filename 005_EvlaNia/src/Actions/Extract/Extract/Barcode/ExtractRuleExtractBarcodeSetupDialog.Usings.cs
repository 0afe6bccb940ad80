using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using RaltaVik;
using RaltaVik.Database;
using EvlaNia.Activation;
using EvlaNia.Controls;
using EvlaNia.DebugInfo;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.Extract.Extract.Barcode
{
  public partial class ExtractRuleExtractBarcodeSetupDialog : DevExpress.XtraEditors.XtraForm
  {
  }
}
