/*
 * Lists the database names reported by the meta server at the given server's URL and lets the user
 * pick one. Both OK and a double-click go through CheckSettings, which sets DatabaseName only
 * after a valid selection; otherwise a message appears and the dialog stays open.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

using RaltaVik;
using RaltaVik.Extensions;

using EvlaNia.MetaServer;

using MSMetaServerDb = RaltaVik.Database.MetaServer.MetaServerDb;

namespace EvlaNia.Dialogs
{
	public partial class DatabaseSelectDialog : XtraForm
	{
		readonly AppSettings m_AppSettings;
		public string DatabaseName { get; private set; }

		public DatabaseSelectDialog(AppSettings appSettings, ServerInfo serverInfo)
		{
			InitializeComponent();
			Opacity = 0.0;
			m_AppSettings = appSettings;

			// The names are fetched synchronously in the constructor, so the wait cursor covers
			// the server call; each name becomes a top-level node (parent -1).
			using (new RaltaVik.WaitCursor(this))
			{
				var msdb = new MSMetaServerDb();
				var metaDatabaseNames = msdb.GetDatabaseNames(serverInfo.Url, true);
				foreach (var metaDatabaseName in metaDatabaseNames)
				{
					lstDatabase.AppendNode(new object[] { metaDatabaseName }, -1);
				}
			}
		}

		private void DatabaseSelectDialog_Load(object sender, System.EventArgs e)
		{
			this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, -1, 750, true);
		}

		private void lstDatabase_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnOK.PerformClick();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// btnOK has no DialogResult of its own here, so the dialog closes only when the OK
			// assignment below is reached.
			DialogResult = DialogResult.None;
			try
			{
				CheckSettings();
				DialogResult = DialogResult.OK;
			}
			catch (System.Exception exception)
			{
				XtraMessageBox.Show(this, exception.Message, Text);
			}
		}

		private void CheckSettings()
		{
			if (null == lstDatabase.FocusedNode)
			{
				throw new System.Exception("Please select a database.");
			}
			// Column 0 holds the name; a non-string or empty value counts as no selection.
			var databaseName = lstDatabase.FocusedNode[0] as string;
			if (string.IsNullOrEmpty(databaseName))
			{
				throw new System.Exception("Please select a database.");
			}
			DatabaseName = databaseName;
		}
	}
}
