namespace EvlaNia.Actions.ImportEmail
{
    public partial class ImportEmailSetupDialog : DevExpress.XtraEditors.XtraForm
    {
    }
}
