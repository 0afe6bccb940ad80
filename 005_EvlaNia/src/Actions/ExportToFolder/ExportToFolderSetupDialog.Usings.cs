using DevExpress.XtraEditors;


namespace EvlaNia.Actions.ExportToFolder {
public partial class ExportToFolderSetupDialog : XtraForm {
}

}
