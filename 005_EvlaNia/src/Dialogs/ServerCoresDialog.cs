/*
 * Lets the user choose, per server action, how many queues or cores the server uses, reading
 * current values and limits from a freshly fetched server info dictionary and writing changes
 * back. Eleven label/combo pairs are matched by index to four parallel arrays (labels, value keys,
 * limit keys, defaults), so all of them must keep the same length and order. OK checks the
 * pages-in-parallel pair, then sends each chosen value to the server and mirrors it locally. The
 * two menu items only change the combos, and nothing is saved until OK.
 */
using System;

namespace EvlaNia.Dialogs
{
	// ServerCoresDialog
	/// <summary> Server cores settings </summary>
	public class ServerCoresDialog : DevExpress.XtraEditors.XtraForm
	{
		//
		// constructor / destructor
		//

		#region constructor & destructor

		/// <summary>
		/// Constructor
		/// </summary>
		public	ServerCoresDialog ( RaltaVik.AppSettings appSettings, EvlaNia.MetaServer.ServerInfo serverInfo) 
		{
			Opacity = 0;
			m_AppSettings = appSettings;
			// Only the passed object's Url is used; the info dictionary comes from a new server
			// query.
			m_ServerInfo = EvlaNia.MetaServer.Server.ServerInfo (serverInfo.Url);
			InitializeComponent ();

			// save copies of the combo controls in an array
			DevExpress.XtraEditors.LabelControl[] labelControls = new DevExpress.XtraEditors.LabelControl[]{lbl1, lbl2, lbl3, lblPagesInParallel, lbl4, lbl5, lbl6, lbl7, lbl8, lbl9, lbl10};
			// Index j here matches index j in labelControls and in every m_Action array. The
			// pages-in-parallel combo is at index 3, right after the searchable PDF combo at index
			// 2, and btnOK_Click relies on that neighbour through i-1.
			m_ActionCountControls = new DevExpress.XtraEditors.ComboBoxEdit[] {lst1, lst2, lst3, lstPagesInParallel, lst4, lst5, lst6, lst7, lst8, lst9, lst10 };

			// set the labels and combo values
			for (int j=0; j<labelControls.Length; j++)
			{
				// first set the label
				if (labelControls[j] != null) labelControls[j].Text = m_ActionLabels[j] + ":";

				// set the number of maximum cores allowed
				int maxCores = Convert.ToInt32 (m_ServerInfo.Info[m_ActionMaxCores[j]]);

				// the extra cores can be 1 less if there is a dialog open
				if (m_ActionMaxCores[j] == "SI.ExtraCoresCount")
				{
					// Entries limited by SI.ExtraCoresCount get one more choice than reported,
					// capped at 20: a reported 5 gives choices 1..6, and a reported 25 gives
					// 1..20.
					maxCores = Math.Min(maxCores+1, 20);
				}
				else if (m_ActionMaxCores[j] == "SI.MaxSearchablePagesInParallel")
				{
					// The server's value under this key is ignored as a limit, so the list always
					// offers 1..32.
					maxCores = 32;
				}
				// A limit of zero or less adds no items, leaving an empty list.
				for (int i=1;i<=maxCores;i++ ) 
				{
					m_ActionCountControls[j].Properties.Items.Add(Convert.ToString(i));
				}
				// The current server value is shown even if it falls outside the generated
				// choices.
				m_ActionCountControls[j].EditValue = m_ServerInfo.Info[m_ActionCores[j]];
			}		
		}
		#endregion

		//
		// private data
		//

		private readonly RaltaVik.AppSettings		m_AppSettings;
		private readonly EvlaNia.MetaServer.ServerInfo m_ServerInfo;
		private readonly DevExpress.XtraEditors.ComboBoxEdit[] m_ActionCountControls;


 		//
		// buttons
		//

		/// <summary> Load the dialog </summary>
		private void	ServerCoresDialog_Load(object sender, System.EventArgs e)
		{
			// Window settings are looked up by the form's Name.
			RaltaVik.Extensions.XtraFormExtension.AllowResize (this, m_AppSettings.WindowSettings (Name), RaltaVik.Extensions.XtraFormExtension.ResizeMode.None, -1, -1, true);
		}

		/// <summary> Validates and saves the server cores settings. </summary>
		private void	btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// special validation for SearchablePages
				for (int i=0; i<m_ActionMaxCores.Length; i++)
				{
					// Only the pages-in-parallel entry is checked, against the combo before it.
					// For example, 4 queues times 8 pages is 32 and passes; 4 times 9 is 36 and
					// throws, so the message box appears, nothing is saved and the dialog stays
					// open.
					if (m_ActionMaxCores[i] == "SI.MaxSearchablePagesInParallel")
					{
						int queues = Convert.ToInt32 (m_ActionCountControls[i-1].EditValue);
						int threads = Convert.ToInt32 (m_ActionCountControls[i].EditValue);
						if (queues * threads <= 32) break;
						throw new Exception ("The conversion cores multiplied by the number of pages converted in parallel should not exceed 32.");
					}
				}

				// first save the server settings
				for (int i=0; i<m_ActionDefaults.Length; i++)
				{
					// The 'as string' cast gives null for any non-string value, so that entry is
					// skipped rather than saved.
					string val = m_ActionCountControls[i].EditValue as string;
					if (!string.IsNullOrEmpty (val))
					{
						string key = m_ActionCores[i];
						// The server is written before the local dictionary. If a call throws
						// partway through, the earlier entries are already saved on the server and
						// the dialog stays open.
						MetaServer.Server.SetServerInfo (m_ServerInfo.Url, key, val);
						m_ServerInfo.Info[key] = val;
					}
				}

				// Reached only when every write succeeded; setting DialogResult closes the modal
				// dialog.
				DialogResult = System.Windows.Forms.DialogResult.OK;
			}
			catch (Exception exc)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show (this, exc.Message, Text);
			}
		}

		/// <summary> Help button </summary>
		private void	btnHelp_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start ("https://www.vendor.example/metaserver/help/server");
		}

		/// <summary> set all actions to 1 </summary>
		private void	mnuAllTo1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			foreach (DevExpress.XtraEditors.ComboBoxEdit actionControl in m_ActionCountControls)
			{
				actionControl.EditValue = "1"; // max sure it's a string
			}
		}

		/// <summary> restore the default cores of all actions </summary>
		private void	mnuDefaults_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// The loop runs once per default, and there are eleven, the same as the combos. The
			// defaults are assigned without checking that they appear in each list.
			for (int i=0; i<m_ActionDefaults.Length; i++)
			{
				m_ActionCountControls[i].EditValue = m_ActionDefaults[i];
			}
		}

		/// <summary> Launch the link </summary>
		private void hyperlink_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
		{
			// The clicked link from the hyperlink label's text is passed straight to the shell.
			System.Diagnostics.Process.Start (e.Link);
		}

		// Dispose
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if ( components != null )	{ components.Dispose(); }
			}
			base.Dispose(disposing);
		}


		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerCoresDialog));
			this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
			this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
			this.mnuAllTo1 = new DevExpress.XtraBars.BarButtonItem();
			this.mnuDefaults = new DevExpress.XtraBars.BarButtonItem();
			this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
			this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
			this.lst1 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbl1 = new DevExpress.XtraEditors.LabelControl();
			this.lst2 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbl2 = new DevExpress.XtraEditors.LabelControl();
			this.lst3 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbl3 = new DevExpress.XtraEditors.LabelControl();
			this.lst4 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbl4 = new DevExpress.XtraEditors.LabelControl();
			this.lst5 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbl5 = new DevExpress.XtraEditors.LabelControl();
			this.lst6 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbl6 = new DevExpress.XtraEditors.LabelControl();
			this.lst7 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbl7 = new DevExpress.XtraEditors.LabelControl();
			this.lst8 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbl8 = new DevExpress.XtraEditors.LabelControl();
			this.lst9 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbl9 = new DevExpress.XtraEditors.LabelControl();
			this.lst10 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbl10 = new DevExpress.XtraEditors.LabelControl();
			this.hyperlink = new DevExpress.XtraEditors.HyperlinkLabelControl();
			this.lblPagesInParallel2 = new DevExpress.XtraEditors.LabelControl();
			this.tipPagesInParallel = new DevExpress.XtraEditors.PictureEdit();
			this.lstPagesInParallel = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblPagesInParallel = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lst1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lst2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lst3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lst4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lst5.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lst6.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lst7.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lst8.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lst9.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lst10.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipPagesInParallel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstPagesInParallel.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.Location = new System.Drawing.Point(101, 454);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 25;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(279, 454);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 27;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(190, 454);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 26;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnSettings
			// 
			this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
			this.btnSettings.DropDownControl = this.popupMenuSettings;
			this.btnSettings.Location = new System.Drawing.Point(12, 454);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size(75, 23);
			this.btnSettings.TabIndex = 24;
			this.btnSettings.Text = "Settings";
			// 
			// popupMenuSettings
			// 
			this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAllTo1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDefaults)});
			this.popupMenuSettings.Manager = this.barManagerPopupMenu;
			this.popupMenuSettings.Name = "popupMenuSettings";
			// 
			// mnuAllTo1
			// 
			this.mnuAllTo1.Caption = "Set all cores to 1";
			this.mnuAllTo1.Id = 0;
			this.mnuAllTo1.Name = "mnuAllTo1";
			toolTipItem1.Text = "This ensures that documents are processed in the order they are imported.";
			superToolTip1.Items.Add(toolTipItem1);
			this.mnuAllTo1.SuperTip = superToolTip1;
			this.mnuAllTo1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuAllTo1_ItemClick);
			// 
			// mnuDefaults
			// 
			this.mnuDefaults.Caption = "Restore defaults";
			this.mnuDefaults.Id = 2;
			this.mnuDefaults.Name = "mnuDefaults";
			this.mnuDefaults.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuDefaults_ItemClick);
			// 
			// barManagerPopupMenu
			// 
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlTop);
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlBottom);
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlLeft);
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlRight);
			this.barManagerPopupMenu.Form = this;
			this.barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuAllTo1,
            this.mnuDefaults});
			this.barManagerPopupMenu.MaxItemId = 3;
			this.barManagerPopupMenu.ShowScreenTipsInMenus = true;
			this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManagerPopupMenu;
			this.barDockControlTop.Size = new System.Drawing.Size(366, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 489);
			this.barDockControlBottom.Manager = this.barManagerPopupMenu;
			this.barDockControlBottom.Size = new System.Drawing.Size(366, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManagerPopupMenu;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 489);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(366, 0);
			this.barDockControlRight.Manager = this.barManagerPopupMenu;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 489);
			// 
			// toolTipControllerPopupMenu
			// 
			this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
			this.toolTipControllerPopupMenu.KeepWhileHovered = true;
			this.toolTipControllerPopupMenu.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
			// 
			// toolTipController
			// 
			this.toolTipController.AutoPopDelay = 20000;
			// 
			// lst1
			// 
			this.lst1.Location = new System.Drawing.Point(252, 154);
			this.lst1.Name = "lst1";
			this.lst1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lst1.Properties.DropDownRows = 15;
			this.lst1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lst1.Size = new System.Drawing.Size(55, 20);
			this.lst1.TabIndex = 1;
			// 
			// lbl1
			// 
			this.lbl1.Location = new System.Drawing.Point(60, 157);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(10, 13);
			this.lbl1.TabIndex = 0;
			this.lbl1.Text = "1:";
			this.lbl1.UseMnemonic = false;
			// 
			// lst2
			// 
			this.lst2.Location = new System.Drawing.Point(252, 180);
			this.lst2.Name = "lst2";
			this.lst2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lst2.Properties.DropDownRows = 15;
			this.lst2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lst2.Size = new System.Drawing.Size(55, 20);
			this.lst2.TabIndex = 3;
			// 
			// lbl2
			// 
			this.lbl2.Location = new System.Drawing.Point(60, 183);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size(10, 13);
			this.lbl2.TabIndex = 2;
			this.lbl2.Text = "2:";
			this.lbl2.UseMnemonic = false;
			// 
			// lst3
			// 
			this.lst3.Location = new System.Drawing.Point(252, 206);
			this.lst3.Name = "lst3";
			this.lst3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lst3.Properties.DropDownRows = 15;
			this.lst3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lst3.Size = new System.Drawing.Size(55, 20);
			this.lst3.TabIndex = 5;
			// 
			// lbl3
			// 
			this.lbl3.Location = new System.Drawing.Point(60, 209);
			this.lbl3.Name = "lbl3";
			this.lbl3.Size = new System.Drawing.Size(10, 13);
			this.lbl3.TabIndex = 4;
			this.lbl3.Text = "3:";
			this.lbl3.UseMnemonic = false;
			// 
			// lst4
			// 
			this.lst4.Location = new System.Drawing.Point(252, 258);
			this.lst4.Name = "lst4";
			this.lst4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lst4.Properties.DropDownRows = 15;
			this.lst4.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lst4.Size = new System.Drawing.Size(55, 20);
			this.lst4.TabIndex = 11;
			// 
			// lbl4
			// 
			this.lbl4.Location = new System.Drawing.Point(60, 261);
			this.lbl4.Name = "lbl4";
			this.lbl4.Size = new System.Drawing.Size(10, 13);
			this.lbl4.TabIndex = 10;
			this.lbl4.Text = "5:";
			this.lbl4.UseMnemonic = false;
			// 
			// lst5
			// 
			this.lst5.Location = new System.Drawing.Point(252, 284);
			this.lst5.Name = "lst5";
			this.lst5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lst5.Properties.DropDownRows = 15;
			this.lst5.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lst5.Size = new System.Drawing.Size(55, 20);
			this.lst5.TabIndex = 13;
			// 
			// lbl5
			// 
			this.lbl5.Location = new System.Drawing.Point(60, 287);
			this.lbl5.Name = "lbl5";
			this.lbl5.Size = new System.Drawing.Size(10, 13);
			this.lbl5.TabIndex = 12;
			this.lbl5.Text = "6:";
			this.lbl5.UseMnemonic = false;
			// 
			// lst6
			// 
			this.lst6.Location = new System.Drawing.Point(252, 310);
			this.lst6.Name = "lst6";
			this.lst6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lst6.Properties.DropDownRows = 15;
			this.lst6.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lst6.Size = new System.Drawing.Size(55, 20);
			this.lst6.TabIndex = 15;
			// 
			// lbl6
			// 
			this.lbl6.Location = new System.Drawing.Point(60, 313);
			this.lbl6.Name = "lbl6";
			this.lbl6.Size = new System.Drawing.Size(10, 13);
			this.lbl6.TabIndex = 14;
			this.lbl6.Text = "7:";
			this.lbl6.UseMnemonic = false;
			// 
			// lst7
			// 
			this.lst7.Location = new System.Drawing.Point(252, 336);
			this.lst7.Name = "lst7";
			this.lst7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lst7.Properties.DropDownRows = 15;
			this.lst7.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lst7.Size = new System.Drawing.Size(55, 20);
			this.lst7.TabIndex = 17;
			// 
			// lbl7
			// 
			this.lbl7.Location = new System.Drawing.Point(60, 339);
			this.lbl7.Name = "lbl7";
			this.lbl7.Size = new System.Drawing.Size(10, 13);
			this.lbl7.TabIndex = 16;
			this.lbl7.Text = "8:";
			this.lbl7.UseMnemonic = false;
			// 
			// lst8
			// 
			this.lst8.Location = new System.Drawing.Point(252, 362);
			this.lst8.Name = "lst8";
			this.lst8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lst8.Properties.DropDownRows = 15;
			this.lst8.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lst8.Size = new System.Drawing.Size(55, 20);
			this.lst8.TabIndex = 19;
			// 
			// lbl8
			// 
			this.lbl8.Location = new System.Drawing.Point(60, 365);
			this.lbl8.Name = "lbl8";
			this.lbl8.Size = new System.Drawing.Size(10, 13);
			this.lbl8.TabIndex = 18;
			this.lbl8.Text = "9:";
			this.lbl8.UseMnemonic = false;
			// 
			// lst9
			// 
			this.lst9.Location = new System.Drawing.Point(252, 388);
			this.lst9.Name = "lst9";
			this.lst9.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lst9.Properties.DropDownRows = 15;
			this.lst9.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lst9.Size = new System.Drawing.Size(55, 20);
			this.lst9.TabIndex = 21;
			// 
			// lbl9
			// 
			this.lbl9.Location = new System.Drawing.Point(60, 391);
			this.lbl9.Name = "lbl9";
			this.lbl9.Size = new System.Drawing.Size(16, 13);
			this.lbl9.TabIndex = 20;
			this.lbl9.Text = "10:";
			this.lbl9.UseMnemonic = false;
			// 
			// lst10
			// 
			this.lst10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lst10.Location = new System.Drawing.Point(252, 414);
			this.lst10.Name = "lst10";
			this.lst10.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lst10.Properties.DropDownRows = 15;
			this.lst10.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lst10.Size = new System.Drawing.Size(55, 20);
			this.lst10.TabIndex = 23;
			// 
			// lbl10
			// 
			this.lbl10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbl10.Location = new System.Drawing.Point(60, 417);
			this.lbl10.Name = "lbl10";
			this.lbl10.Size = new System.Drawing.Size(16, 13);
			this.lbl10.TabIndex = 22;
			this.lbl10.Text = "11:";
			this.lbl10.UseMnemonic = false;
			// 
			// hyperlink
			// 
			this.hyperlink.Appearance.Options.UseTextOptions = true;
			this.hyperlink.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.hyperlink.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.hyperlink.Location = new System.Drawing.Point(12, 2);
			this.hyperlink.Name = "hyperlink";
			this.hyperlink.Size = new System.Drawing.Size(342, 145);
			this.hyperlink.TabIndex = 32;
			this.hyperlink.Text = resources.GetString("hyperlink.Text");
			this.hyperlink.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlink_HyperlinkClick);
			// 
			// lblPagesInParallel2
			// 
			this.lblPagesInParallel2.Location = new System.Drawing.Point(236, 237);
			this.lblPagesInParallel2.Name = "lblPagesInParallel2";
			this.lblPagesInParallel2.Size = new System.Drawing.Size(77, 13);
			this.lblPagesInParallel2.TabIndex = 9;
			this.lblPagesInParallel2.Text = "pages in parallel";
			// 
			// tipPagesInParallel
			// 
			this.tipPagesInParallel.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipPagesInParallel.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipPagesInParallel.Location = new System.Drawing.Point(145, 232);
			this.tipPagesInParallel.Name = "tipPagesInParallel";
			this.tipPagesInParallel.Properties.AllowFocused = false;
			this.tipPagesInParallel.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipPagesInParallel.Properties.Appearance.Options.UseBackColor = true;
			this.tipPagesInParallel.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipPagesInParallel.Size = new System.Drawing.Size(24, 24);
			toolTipItem2.Text = resources.GetString("toolTipItem2.Text");
			superToolTip2.Items.Add(toolTipItem2);
			this.tipPagesInParallel.SuperTip = superToolTip2;
			this.tipPagesInParallel.TabIndex = 7;
			this.tipPagesInParallel.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lstPagesInParallel
			// 
			this.lstPagesInParallel.Location = new System.Drawing.Point(175, 234);
			this.lstPagesInParallel.Name = "lstPagesInParallel";
			this.lstPagesInParallel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstPagesInParallel.Properties.DropDownRows = 15;
			this.lstPagesInParallel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstPagesInParallel.Size = new System.Drawing.Size(55, 20);
			this.lstPagesInParallel.TabIndex = 8;
			// 
			// lblPagesInParallel
			// 
			this.lblPagesInParallel.Location = new System.Drawing.Point(90, 237);
			this.lblPagesInParallel.Name = "lblPagesInParallel";
			this.lblPagesInParallel.Size = new System.Drawing.Size(10, 13);
			this.lblPagesInParallel.TabIndex = 6;
			this.lblPagesInParallel.Text = "4:";
			// 
			// ServerCoresDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(366, 489);
			this.Controls.Add(this.lblPagesInParallel2);
			this.Controls.Add(this.tipPagesInParallel);
			this.Controls.Add(this.lstPagesInParallel);
			this.Controls.Add(this.lblPagesInParallel);
			this.Controls.Add(this.hyperlink);
			this.Controls.Add(this.lst10);
			this.Controls.Add(this.lbl10);
			this.Controls.Add(this.lst9);
			this.Controls.Add(this.lbl9);
			this.Controls.Add(this.lst8);
			this.Controls.Add(this.lbl8);
			this.Controls.Add(this.lst7);
			this.Controls.Add(this.lbl7);
			this.Controls.Add(this.lst6);
			this.Controls.Add(this.lbl6);
			this.Controls.Add(this.lst5);
			this.Controls.Add(this.lbl5);
			this.Controls.Add(this.lst4);
			this.Controls.Add(this.lbl4);
			this.Controls.Add(this.lst3);
			this.Controls.Add(this.lbl3);
			this.Controls.Add(this.lst2);
			this.Controls.Add(this.lbl2);
			this.Controls.Add(this.lst1);
			this.Controls.Add(this.lbl1);
			this.Controls.Add(this.btnSettings);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.IconOptions.ShowIcon = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ServerCoresDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Server Cores - Setup";
			this.Load += new System.EventHandler(this.ServerCoresDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lst1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lst2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lst3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lst4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lst5.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lst6.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lst7.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lst8.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lst9.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lst10.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipPagesInParallel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstPagesInParallel.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		//
		// private data
		//

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Label captions in combo order. Each one comes from a new settings instance's Label,
		/// except index 3, which is the fixed text "Convert".
		/// </summary>
		private readonly string[] m_ActionLabels = new string[]{new Actions.ConvertToMultipageTif.ConvertToMultipageTifSettings().Label, new Actions.ConvertToPdfMrc.ConvertToPdfMrcSettings().Label, new Actions.ConvertToSearchablePdf.ConvertToSearchablePdfSetupSettings().Label, "Convert", new Actions.ExportToBox.ExportToBoxSettings().Label, new Actions.Extract.ExtractSettings().Label, new Actions.EditVrs.EditVrsSettings().Label, new Actions.Preprocess.PreprocessSettings().Label, new Actions.EditScalePage.EditScalePageSettings().Label, new Actions.SeparateAndClassify.SeparateAndClassifySettings().Label, new Actions.Separate.SeparateDocumentSettings().Label};
		/// <summary>
		/// Server info keys read for the initial combo values and written back on OK, in combo
		/// order.
		/// </summary>
		private readonly string[] m_ActionCores = new string[]{"SI.MaxTifQueues", "SI.MaxMrcQueues", "SI.MaxSearchablePdfQueues", "SI.MaxSearchablePagesInParallel", "SI.MaxExportToBoxQueues", "SI.MaxExtractQueues", "SI.MaxEditVrsQueues", "SI.MaxPreprocessQueues", "SI.MaxScaleQueues", "SI.MaxSeparateClassifyQueues", "SI.MaxSeparateQueues"};
		/// <summary>
		/// Server info keys giving each combo's upper limit. Three entries share
		/// SI.ExtraCoresCount, and index 3 repeats its value key but is overridden to 32.
		/// </summary>
		private readonly string[] m_ActionMaxCores = new string[]{"SI.ExtraTifCores", "SI.ExtraMrcCores", "SI.ExtraSearchablePdfCores", "SI.MaxSearchablePagesInParallel", "SI.ExtraExportToBoxCores", "SI.ExtraCoresCount", "SI.ExtraEditVrsCores", "SI.ExtraPreprocessCores", "SI.ExtraScaleCores", "SI.ExtraCoresCount", "SI.ExtraCoresCount"};
		/// <summary>
		/// Values applied by the restore defaults menu item, in combo order.
		/// </summary>
		private readonly string[] m_ActionDefaults = new string[]{"4", "1", "1", "1", "1", "1", "1", "4", "4", "1", "1"};
		private DevExpress.XtraEditors.SimpleButton btnHelp;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.DropDownButton btnSettings;
		private DevExpress.XtraBars.PopupMenu popupMenuSettings;
		private DevExpress.XtraBars.BarButtonItem mnuAllTo1;
		private DevExpress.XtraBars.BarManager barManagerPopupMenu;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
		private DevExpress.XtraBars.BarButtonItem mnuDefaults;
		private DevExpress.Utils.ToolTipController toolTipController;
		private DevExpress.XtraEditors.ComboBoxEdit lst10;
		private DevExpress.XtraEditors.LabelControl lbl10;
		private DevExpress.XtraEditors.ComboBoxEdit lst9;
		private DevExpress.XtraEditors.LabelControl lbl9;
		private DevExpress.XtraEditors.ComboBoxEdit lst8;
		private DevExpress.XtraEditors.LabelControl lbl8;
		private DevExpress.XtraEditors.ComboBoxEdit lst7;
		private DevExpress.XtraEditors.LabelControl lbl7;
		private DevExpress.XtraEditors.ComboBoxEdit lst6;
		private DevExpress.XtraEditors.LabelControl lbl6;
		private DevExpress.XtraEditors.ComboBoxEdit lst5;
		private DevExpress.XtraEditors.LabelControl lbl5;
		private DevExpress.XtraEditors.ComboBoxEdit lst4;
		private DevExpress.XtraEditors.LabelControl lbl4;
		private DevExpress.XtraEditors.ComboBoxEdit lst3;
		private DevExpress.XtraEditors.LabelControl lbl3;
		private DevExpress.XtraEditors.ComboBoxEdit lst2;
		private DevExpress.XtraEditors.LabelControl lbl2;
		private DevExpress.XtraEditors.ComboBoxEdit lst1;
		private DevExpress.XtraEditors.LabelControl lbl1;
		private DevExpress.XtraEditors.HyperlinkLabelControl hyperlink;
		private DevExpress.XtraEditors.LabelControl lblPagesInParallel2;
		private DevExpress.XtraEditors.PictureEdit tipPagesInParallel;
		private DevExpress.XtraEditors.ComboBoxEdit lstPagesInParallel;
		private DevExpress.XtraEditors.LabelControl lblPagesInParallel;
	}
}
