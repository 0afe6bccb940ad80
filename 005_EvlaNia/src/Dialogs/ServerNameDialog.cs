/*
 * Builds a server service address from a host name the user types. The constructor prefills the
 * box with the host of the existing address, and ServerUrl rebuilds the full address from whatever
 * the box holds.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;
using System;
using System.Windows.Forms;


namespace EvlaNia.Dialogs
{
	public partial class ServerNameDialog : DevExpress.XtraEditors.XtraForm
	{
		public string ServerUrl
		{
			get
			{
				return "http://" + txtName.Text + ":8733/DorreNia/MetaServer/Services/";
			}
		}
		private readonly RaltaVik.AppSettings m_AppSettings;
		//=================================================================================
		public ServerNameDialog (RaltaVik.AppSettings appSettings, string serverUrl)
		{
			InitializeComponent();
			this.Opacity = 0;

			m_AppSettings = appSettings;

			try
			{
				// A malformed or null address is ignored, leaving the designer's text in the box.
				this.txtName.Text = (new Uri(serverUrl)).Host;
			}
			catch
			{}
		}
		//-------------------------------------------------------------------------------
		private void ServerNameDialog_Load (object sender, EventArgs e)
		{
			this.AllowResize(m_AppSettings.WindowSettings(this.Name), XtraFormExtension.ResizeMode.WidthOnly, -1, -1, true);
		}
		//-------------------------------------------------------------------------------
		private void btnHelp_Click (object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("https://www.dorrenia.com/metaserver/help/connect-multiple-clients-to-central-metaserver/#02-02");
		}
	}
}
