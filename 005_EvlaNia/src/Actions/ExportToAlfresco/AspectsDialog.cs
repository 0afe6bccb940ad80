using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.Actions.Validate;

namespace EvlaNia.Actions.ExportToAlfresco
{
    /// <summary>
    /// Chooses the aspects added to exported documents from those the connected repository offers.
    /// AspectIds holds the chosen ids after OK.
    /// </summary>
    public class AspectsDialog : PlainSetupDialog
    {
        private readonly CheckedListBox lstAspects = new CheckedListBox { CheckOnClick = true, Height = 240 };

        public string[] AspectIds { get; private set; }

        public AspectsDialog(AppSettings appSettings, AlfrescoConnector connector, string[] aspectIds) : base("Aspects")
        {
            AspectIds = aspectIds;
            foreach (Aspect aspect in connector.GetAspects())
                lstAspects.Items.Add(aspect, aspectIds.Contains(aspect.Id));
            Row("Aspects", lstAspects);
        }

        protected override void Save()
        {
            AspectIds = lstAspects.CheckedItems.Cast<Aspect>().Select(aspect => aspect.Id).ToArray();
        }
    }
}
