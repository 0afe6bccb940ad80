/*
 * Edits a black-and-white conversion rule in a modal form and previews its result on sample
 * documents. Display copies a settings object into the controls, and Save copies them back. OK
 * validates and saves into the caller's object, while Test and Copy save into separate objects, so
 * the caller's settings change only on OK. Choosing a folder fills the file list; choosing a file
 * opens it in m_Browser and shows the first page named by the page-list text. When Auto Test is
 * on, each page change schedules a timer-driven test run, and the splitter position is stored in
 * the application settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using EvlaNia.Actions.Extract.Extract;
using EvlaNia.Dialogs;
using EvlaNia.MetaServer;
using EvlaNia.Environment;
using EvlaNia.TifLib;
using EvlaNia.Controls;
using EvlaNia.PdfLib;

namespace EvlaNia.Actions.ConvertToBw
{
	public class ConvertToBwSetupDialog : XtraForm
	{
		readonly AppSettings m_AppSettings;
		readonly ConvertToBwSettings m_Settings;

		readonly ServerInfo m_ServerInfo;
		readonly DateTime m_SetupStart;
		readonly string[] m_Passwords;
		readonly int m_FitTypes;
		readonly string m_PageSize;
		readonly int m_JpegQuality;
		readonly Field[] m_Fields;

		readonly TestFolderSettings m_TestFolder;
		readonly string m_Caption;
		readonly FileBrowser m_Browser;

		/// <summary>
		/// Zero-based index of the shown page, or -1 when none is shown; SetPage compares against
		/// it to skip reloading the same page.
		/// </summary>
		int m_PageIndex = -1;
		/// <summary>
		/// Working copy of the apply condition; ApplyConditionSetupDialog edits this object in
		/// place, and Save hands it to the settings.
		/// </summary>
		public ApplyConditionSettings m_ApplyCondition = new ApplyConditionSettings();
		/// <summary>
		/// The list controls are set by casting enum values to indexes, so the item order in each
		/// list must match its enum order.
		/// </summary>
		void Display( ConvertToBwSettings settings )
		{
			txtDescription.Text = settings.Description;

			// A deep copy, so editing the condition does not alter the displayed settings object
			// until Save.
			m_ApplyCondition = settings.ApplyCondition.DeepCopy();
			lstCondition.SelectedIndex = (int) m_ApplyCondition.Condition;

			txtPages.Text = settings.PageList.Trim( );
			txtBrightness.Value = settings.Brightness;
			lstDropOut.SelectedIndex = (int) settings.DropOut;
			lstThickeningHor.SelectedIndex = settings.ThickeningHorizontal;
			lstThickeningVer.SelectedIndex = settings.ThickeningVertical;
			chkConvertText.Checked = settings.ConvertText;
			chkNotBelow.Checked = settings.NotBelow;
			txtNotBelowDpi.Value = settings.NotBelowDpi;
		}

		void Save( ConvertToBwSettings settings )
		{
			settings.Description = txtDescription.Text.Trim();
			// The settings now share m_ApplyCondition, so setting Condition on the next line also
			// reaches settings.ApplyCondition.
			settings.ApplyCondition = m_ApplyCondition;
			m_ApplyCondition.Condition = (ApplyConditionSettings.ApplyCondition) lstCondition.SelectedIndex;
			settings.PageList = NumberList.Normalize( txtPages.Text );
			settings.Brightness = (int) txtBrightness.Value;
			settings.DropOut = (BitmapExt.ColorDropOut) lstDropOut.SelectedIndex;
			settings.ThickeningHorizontal = lstThickeningHor.SelectedIndex;
			settings.ThickeningVertical = lstThickeningVer.SelectedIndex;
			settings.ConvertText = chkConvertText.Checked;
			settings.NotBelow = chkNotBelow.Checked;
			settings.NotBelowDpi = Convert.ToInt32( txtNotBelowDpi.Value );
		}

		/// <param name="serverInfo">The MetaServer to access, or null to disable MetaServer functionality.</param>
		/// <param name="settings">The settings to display, and to edit.</param>
		public ConvertToBwSetupDialog( AppSettings appSettings, ConvertToBwSettings settings, string actionNumber, ServerInfo serverInfo, Guid workflowId, string[ ] passwords, int fitTypes, string pageSize, int jpegQuality, Field[ ] fields )
		{
			InitializeComponent();

			Opacity = 0;

			// Stretches the file list and the description box to the right edge of the left panel.
			lstFile.Width = txtDescription.Width = splitSettings.Panel1.Width - lstFile.Left;
			m_Caption = actionNumber + " " + settings.Label + " - Setup";
			m_AppSettings = appSettings;
			m_Settings = settings;
			m_ServerInfo = serverInfo;
			// Passed on to ApplyConditionSetupDialog when the condition is edited.
			m_SetupStart = DateTime.Now;
			m_Passwords = passwords;
			m_FitTypes = fitTypes;
			m_PageSize = pageSize;
			m_JpegQuality = jpegQuality;
			m_Fields = fields;
			m_Browser = new FileBrowser( m_AppSettings.ModuleLabel );
			m_TestFolder = appSettings.TestFolder( workflowId );

			KeyPreview = true;

			Mru.Initialize( btnDirectory, m_TestFolder.Directories );

			// Must run before SelectDirectory: selecting a file calls SetRulePage, which reads
			// txtPages, so the rule's page list has to be in place first.
			Display( m_Settings );

			SelectDirectory( m_TestFolder.Directories[ 0 ] );
		}

		/// <summary>
		/// Sets the initial target control size to maximum allowed.
		/// </summary>
		void ConvertToBwSetupDialog_Load( object sender, EventArgs e )
		{
			grpViewer.Width = splitSettings.Panel1.Width;

			// Read before AllowResize: resizing raises Layout, whose handler writes the current
			// splitter position back and would overwrite the stored value.
			int sizeY = m_AppSettings.WindowSettings( "SharedDualViewSetup" ).ReadInt32( "SplitterSettings", splitSettings.SplitterPosition );
			
			// window size must not violate size constraints
			this.AllowResize( m_AppSettings.WindowSettings( "SharedDualViewSetup" ), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800, true );
			
			// splitter position must be set after window size
			splitSettings.SplitterPosition = sizeY;
		}

		void ConvertToBwSetupDialog_FormClosing( object sender, FormClosingEventArgs e )
		{
			// Releases the page image and the browser's open document.
			imgPage.Clear();
			m_Browser.Close();
		}

		protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
		{
			if ( Keys.Escape == keyData )
			{
				// A first Escape ends a mouse capture in the viewer, and a second one closes the
				// form; returning true stops further key handling.
				if ( imgPage.Capture )
					imgPage.Capture = false;
				else
					Close();
				return true;
			}
			else
				return base.ProcessCmdKey( ref msg, keyData );
		}

		/// <summary>
		/// KeyPreview lets the form see keys first and pass the Ctrl and Shift state to the viewer;
		/// Ctrl is handled and returns before the Shift check.
		/// </summary>
		void ConvertToBwSetupDialog_KeyDown( object sender, KeyEventArgs e )
		{
			if ( Keys.ControlKey == e.KeyCode )
			{
				imgPage.CtrlDown();
				return;
			}

			if ( Keys.ShiftKey == e.KeyCode )
				imgPage.ShiftDown();
		}

		void ConvertToBwSetupDialog_KeyUp( object sender, KeyEventArgs e )
		{
			if ( Keys.ControlKey == e.KeyCode )
			{
				imgPage.CtrlUp();
				return;
			}

			if ( Keys.ShiftKey == e.KeyCode )
				imgPage.ShiftUp();
		}

		void btnDirectory_Click( object sender, EventArgs e )
		{
			SelectDirectory( Utilities.BrowseForDirectory( m_TestFolder.Directories[ 0 ], "" ) );
		}

		void SelectDirectory( string directory )
		{
			// An empty value, for example from a cancelled browse, leaves everything unchanged.
			if ( string.IsNullOrEmpty( directory ) )
				return;

			Text = string.Format( string.IsNullOrEmpty( directory ) ? "{0}" : "{0} - {1}", m_Caption, directory );

			// The result is stored back, so browsing and GotoDocument use Directories[0] as the
			// current folder.
			m_TestFolder.Directories = Mru.Refresh( btnDirectory, m_TestFolder.Directories, directory );

			// Repaints the new title before the file listing, which may take a while.
			Update();

			lstFile.Properties.Items.Clear();

			var recreateFile = true;

			if ( Directory.Exists( directory ) )
			{
				// The last argument is the folder length plus one for the separator, so for
				// "C:\Test" it is 8.
				Utilities.ListFiles( lstFile, 0, directory, directory.Length + 1 );
				if ( 0 < lstFile.Properties.Items.Count )
				{
					NumberedFileName savedFile = null;
					var firstOther = -1;
					var saved = m_TestFolder.File;
					recreateFile = false;

					lstFile.SelectedIndex = -1;
					// Looks for the previously used file (case-insensitive full path) while
					// remembering the first entry with no backslash in its listed name.
					for ( var i = 0; i < lstFile.Properties.Items.Count; i++ )
					{
						var file = (NumberedFileName) lstFile.Properties.Items[ i ];
						if ( string.Compare( file.FullFileName, saved, StringComparison.CurrentCultureIgnoreCase ) == 0 )
						{
							savedFile = file;
							break;
						}

						if ( -1 == file.FileName.IndexOf( '\\' ) && -1 == firstOther )
							firstOther = i;
					}

					// Fallback order: the saved file, then the first such entry, then index 0. For
					// example, with "sub\a.pdf" and "b.pdf" and no match, "b.pdf" is chosen.
					if ( null == savedFile )
						lstFile.SelectedIndex = ( 0 <= firstOther ) ? firstOther : 0;
					else
						lstFile.SelectedItem = savedFile;
				}
			}

			// A missing or empty folder clears the remembered file, the navigation buttons, the
			// page view and the open document.
			if ( recreateFile )
			{
				m_TestFolder.File = string.Empty;
				lstFile.SelectedIndex = -1;
				btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = btnDocumentNext.Enabled = btnDocumentLast.Enabled = btnDocumentGoTo.Enabled = false;
				grpDocument.Text = "Document";
				ClearPage();
				m_Browser.Close();
			}
		}

		void btnDocumentFirst_Click( object sender, EventArgs e )
		{
			SetDocument( 0 );
		}

		void btnDocumentPrevious_Click( object sender, EventArgs e )
		{
			SetDocument( lstFile.SelectedIndex - 1 );
		}

		void btnDocumentNext_Click( object sender, EventArgs e )
		{
			SetDocument( lstFile.SelectedIndex + 1 );
		}

		void btnDocumentLast_Click( object sender, EventArgs e )
		{
			SetDocument( lstFile.Properties.Items.Count - 1 );
		}

		void btnDocumentGoTo_Click( object sender, EventArgs e )
		{
			GotoDocument();
		}

		/// <summary>
		/// Out-of-range indexes are ignored, so Previous on the first document or Next on the last
		/// does nothing.
		/// </summary>
		void SetDocument( int documentIndex )
		{
			if ( 0 <= documentIndex && documentIndex < lstFile.Properties.Items.Count )
				lstFile.SelectedIndex = documentIndex;
		}

		void ClearPage()
		{
			m_PageIndex = -1;
			btnPageFirst.Enabled = btnPagePrevious.Enabled = btnPageNext.Enabled = btnPageLast.Enabled = btnPageGoTo.Enabled = false;
			grpPage.Text = "Page";

			imgPage.ClearPage();
		}

		void SetPage( int pageIndex )
		{
			if ( m_PageIndex != pageIndex )
			{
				if ( 0 == m_Browser.PageCount )
					ClearPage();
				else
				{
					// Clamps to the valid range: with 5 pages, 7 becomes 4 and -1 becomes 0.
					pageIndex = Math.Max( Math.Min( pageIndex, m_Browser.PageCount - 1 ), 0 );
					// Checked again after clamping, so Next on the last page does not reload it.
					if ( m_PageIndex != pageIndex )
					{
						m_PageIndex = pageIndex;
						btnPageFirst.Enabled = btnPagePrevious.Enabled = ( 0 < m_PageIndex );
						btnPageNext.Enabled = btnPageLast.Enabled = ( m_Browser.PageCount > m_PageIndex + 1 );
						btnPageGoTo.Enabled = ( 1 < m_Browser.PageCount );
						grpPage.Text = string.Format( "Page {0} / {1}", 1 + m_PageIndex, m_Browser.PageCount );
						grpPage.Update();

						imgPage.SetPage( m_Browser, m_PageIndex, null, 0, 300 );
						// Clears the earlier test preview and results, because they belonged to
						// the previous page.
						imgPage.ClearPreview();
						txtImageCoversPage.Text = "";
						txtBW.Text = "";
						txtConverted.Text = "";
					}
				}

				// Runs for any requested change, even when clamping kept the same page.
				AutoTest( 500 );
			}
		}

		void btnPageFirst_Click( object sender, EventArgs e )
		{
			SetPage( 0 );
		}

		void btnPagePrevious_Click( object sender, EventArgs e )
		{
			SetPage( m_PageIndex - 1 );
		}

		void btnPageNext_Click( object sender, EventArgs e )
		{
			SetPage( m_PageIndex + 1 );
		}

		void btnPageLast_Click( object sender, EventArgs e )
		{
			SetPage( m_Browser.PageCount - 1 );
		}

		void btnPageGoTo_Click( object sender, EventArgs e )
		{
			using ( var dlg = new PageGoToDialog( m_AppSettings, m_Browser.PageCount ) { PageNumber = m_PageIndex + 1 } )
			{
				if ( DialogResult.OK == dlg.ShowDialog() )
					SetPage( dlg.PageNumber - 1 );
			}
		}

		void lstFile_SelectedIndexChanged( object sender, EventArgs e )
		{
			lstFile.Update();
			if ( null == lstFile.SelectedItem )
				return;

			var fileName = ( (NumberedFileName) lstFile.SelectedItem ).FullFileName;

			grpDocument.Text = string.Format( "Document {0} / {1}", 1 + lstFile.SelectedIndex, lstFile.Properties.Items.Count );

			// Reopening is skipped when the browser already holds this file (case-insensitive).
			if ( string.Compare( fileName, m_Browser.FileName, StringComparison.CurrentCultureIgnoreCase ) != 0 )
			{
				m_TestFolder.File = fileName;
				btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = 0 < lstFile.SelectedIndex;
				btnDocumentNext.Enabled = btnDocumentLast.Enabled = ( lstFile.Properties.Items.Count > lstFile.SelectedIndex + 1 );
				btnDocumentGoTo.Enabled = ( 1 < lstFile.Properties.Items.Count );

				try { m_Browser.OpenFile( m_TestFolder.File, m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality ); }
				catch ( Exception exception )
				{
					var msg = exception.Message;
					if ( exception is PdfLib.Exceptions.InvalidPasswordException )
						msg = msg + "\r\n\r\nTo use this PDF, enter its password in the Import Action(s) of this workflow.";

					XtraMessageBox.Show( this, msg, Text );
				}

				// Reset so SetPage treats whatever index comes next as a change.
				m_PageIndex = -1;
				SetRulePage();
			}
		}

		void btnOK_Click( object sender, EventArgs e )
		{
			// None keeps the form open if validation or saving throws; only success sets OK, which
			// closes it.
			DialogResult = DialogResult.None;
			try
			{
				CheckSettings();
				Save( m_Settings );
				DialogResult = DialogResult.OK;
			}
			catch ( Exception exception ) { XtraMessageBox.Show( this, exception.Message, Text ); }
		}

		void CheckSettings()
		{
			if ( !string.IsNullOrEmpty( txtPages.Text.Trim() ) )
			{
				// Focus moves first, so a Validate exception leaves the caret in the bad field; an
				// empty page list is not validated.
				txtPages.Focus();
				NumberList.Validate( txtPages.Text.Trim() );
			}
		}
		void lstFile_Properties_ButtonClick( object sender, ButtonPressedEventArgs e )
		{
			if ( 1 == e.Button.Index )
				GotoDocument();
		}

		void GotoDocument()
		{
			if ( 0 < lstFile.Properties.Items.Count && -1 != lstFile.SelectedIndex )
			{
				using ( var dlg = new DocumentGoToDialog( m_AppSettings, m_TestFolder.Directories[ 0 ], ( (NumberedFileName) lstFile.SelectedItem ).FileName ) )
				{
					if ( DialogResult.OK == dlg.ShowDialog() )
					{
						foreach ( NumberedFileName file in lstFile.Properties.Items )
							if ( 0 == string.Compare( Path.Combine( m_TestFolder.Directories[ 0 ], dlg.FileName ), file.FullFileName, StringComparison.CurrentCultureIgnoreCase ) )
							{
								lstFile.SelectedItem = file;
								return;
							}
					}
				}
			}
		}

		void btnTest_Click( object sender, EventArgs e )
		{
			// While Auto Test is on, the button shows its caption, and a click switches it off
			// instead of testing.
			if ( chkAutoTest.Checked )
				chkAutoTest.Checked = false;
			else
				Test();
		}

		void chkAutoTest_CheckedChanged( object sender, ItemClickEventArgs e )
		{
			// Tag holds the button's plain caption so it can be restored.
			btnTest.Text = chkAutoTest.Checked ? chkAutoTest.Caption : btnTest.Tag as string;
			AutoTest();
		}

		void AutoTest( int delayMilliseconds = 0 )
		{
			if ( chkAutoTest.Checked )
			{
				// Restarting drops any pending tick, so quick page changes lead to a single run.
				timerAutoTest.Stop();
				// A Windows Forms Timer needs an interval of at least 1 ms, so 0 or less becomes
				// 1.
				timerAutoTest.Interval = ( 0 >= delayMilliseconds ) ? 1 : delayMilliseconds;
				timerAutoTest.Start();
			}
		}

		void timerAutoTest_Tick( object sender, EventArgs e )
		{
			// Stopped first so the timer fires only once per scheduling.
			timerAutoTest.Stop();
			Test();
		}

		void Test()
		{
			try
			{
				using ( new WaitCursor( this ) )
				{
					try
					{
						btnTest.Enabled = false;
						Update();

						var dt = DateTime.Now;
						var actionStart = dt.ToString( "yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture );
						// A timestamp down to fractions of a second gives each run its own folder,
						// which the finally block deletes.
						var tempDir = Path.Combine( MsEnvironment.GetSpecialName( MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel ), dt.ToString( "yyyy-MM-dd HH-mm-ss-fffff", CultureInfo.InvariantCulture ) );
						Utilities.CreateDirectory( tempDir );
						try
						{
							var pdfTempFile = m_Browser.PdfTempFile(tempDir, true);
							var settings = new ConvertToBwSettings();
							Save(settings);
							// Only the shown page is tested, as a 1-based number; for example,
							// index 2 gives "3".
							settings.PageList = Convert.ToString(m_PageIndex + 1); // test selected page
							imgPage.ClearPreview();

							TextSerializer.Serialize(new Dictionary<Guid, byte[]>(), settings);

							settings.Apply(tempDir, actionStart, pdfTempFile, true, null);

							// Apply names its output files after the 0-based page index, for
							// example BW_2 for the third page.
							var info = TextDeserializer.FromFile<ConvertToBwInfo>
								(Path.Combine(tempDir, string.Format("BW_{0}.CBMSBwInfo", m_PageIndex)));

							if (info.ImageCoversPage)
							{
								txtImageCoversPage.Text = "Yes";
								// The B&W field is filled only when the image covers the page and
								// is left blank otherwise.
								txtBW.Text = info.IsBw ? "Yes" : "No";
							}
							else
							{
								txtImageCoversPage.Text = "No";
								txtBW.Text = "";
							}

							txtConverted.Text = info.IsConverted ? "Yes" : "No";

							var fileName = Path.Combine(tempDir, string.Format("BW_{0}.tif", m_PageIndex));
							if (File.Exists(fileName))
							{
								var tif = new Tiff(fileName);
								// The bitmap is disposed only when SetPreview throws.
								try { imgPage.SetPreview(new SdkBitmap(tif.Bitmap, true), ColorMode.Bw); }
								catch { tif.DisposeBitmap(); }
							}
						}
						finally { Utilities.DeleteDirectory(tempDir); }
					}
					finally { btnTest.Enabled = true; }
				}
			}
			catch ( Exception exception ) { XtraMessageBox.Show( this, exception.Message, Text ); }
		}

		void popupMenuSettings_BeforePopup( object sender, CancelEventArgs e )
		{
			// Paste is enabled only when the clipboard holds settings of this type.
			mnuPaste.Enabled = ( null != ClipBoard.FromClipboard<ConvertToBwSettings>() );
		}

		void mnuCopy_ItemClick( object sender, ItemClickEventArgs e )
		{
			// Starting from a copy of m_Settings keeps any values not shown in the dialog and
			// leaves m_Settings unchanged.
			var temp = m_Settings.DeepCopy();
			try
			{
				Save( temp );
				temp.ToClipboard();
			}
			catch { XtraMessageBox.Show( this, "Unable to copy to clipboard.", Text ); }
		}

		void mnuPaste_ItemClick( object sender, ItemClickEventArgs e )
		{
			ConvertToBwSettings temp = ClipBoard.FromClipboard<ConvertToBwSettings>();
			if ( null != temp )
				Display( temp );
		}

		void lstMru_MouseClick( object sender, MouseEventArgs e )
		{
			lstMruContainer.HidePopup();
			Update();
			// MRU entries are tab-separated, and the directory is the second part; with no
			// selection, null reaches SelectDirectory, which ignores it.
			SelectDirectory( ( lstMru.SelectedItem as string )?.Split( '\t' )[ 1 ] );
		}

		void txtPages_EditValueChanged(object sender, EventArgs e)
		{
			// Restarting the 500 ms timer on every edit makes the page follow the text only after
			// typing pauses.
			timerPageChanged.Stop();
			timerPageChanged.Start();
		}

		void timerPageChanged_Tick(object sender, EventArgs e)
		{
			timerPageChanged.Stop();
			SetRulePage();
		}

		void SetRulePage()
		{
			// The first entry of the evaluated list is shown; any exception, such as from invalid
			// or empty input, falls back to index 0.
			try { SetPage(NumberList.Evaluate(NumberList.Normalize(txtPages.Text), m_Browser.PageCount)[0]); }
			catch { SetPage(0); }
		}

		/// <summary>
		/// Turns on edit button of the lstCondition if condition is not "Always"
		/// </summary>
		void lstCondition_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 is "Always", which has no field or value to edit.
			lstCondition.Properties.Buttons[ 1 ].Enabled = ( lstCondition.SelectedIndex != 0 );
		}

		void lstCondition_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if ( 1 == e.Button.Index )
			{
				// The Substring turns "If field value is equal to" into "is equal to"; the dialog
				// edits m_ApplyCondition directly, and its result is not checked.
				using ( var dlg = new ApplyConditionSetupDialog( m_AppSettings, m_ApplyCondition, lstCondition.Text.Substring( "If field value ".Length ), m_ServerInfo, m_SetupStart, m_Fields ) )
					dlg.ShowDialog();
			}
		}

		void chkNotBelow_CheckedChanged( object sender, EventArgs e )
		{
			// The DPI box, limited to 50 to 600 in the designer, is editable only when the option
			// is checked.
			txtNotBelowDpi.Enabled = chkNotBelow.Checked;
		}

		void splitSettings_SplitterMoved( object sender, EventArgs e )
		{
			SaveWindowSettings();
		}

		void ConvertToBwSetupDialog_Layout( object sender, LayoutEventArgs e )
		{
			// m_Caption is still empty while InitializeComponent lays out the form, so nothing is
			// saved during construction.
			if ( !string.IsNullOrEmpty( m_Caption ) )
				SaveWindowSettings();
		}

		private void SaveWindowSettings()
		{
			// Uses the same key that the Load handler reads, and serializes the whole application
			// settings on each call.
			m_AppSettings.WindowSettings( "SharedDualViewSetup" ).Write( "SplitterSettings", splitSettings.SplitterPosition );
			m_AppSettings.Serialize();
		}

		void btnHelp_Click( object sender, EventArgs e )
		{
			Process.Start( "https://www.dorrenia.com/metaserver/help/convert/160-010/" );
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject25 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject26 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject27 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject28 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject29 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject30 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject31 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject32 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem23 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem24 = new DevExpress.Utils.ToolTipItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertToBwSetupDialog));
			this.btnDirectory = new DevExpress.XtraEditors.DropDownButton();
			this.lstMruContainer = new DevExpress.XtraBars.PopupControlContainer(this.components);
			this.lstMru = new DevExpress.XtraEditors.ListBoxControl();
			this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
			this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
			this.chkAutoTest = new DevExpress.XtraBars.BarCheckItem();
			this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
			this.btnDocumentFirst = new DevExpress.XtraEditors.SimpleButton();
			this.btnDocumentLast = new DevExpress.XtraEditors.SimpleButton();
			this.btnDocumentGoTo = new DevExpress.XtraEditors.SimpleButton();
			this.lstFile = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblFile = new DevExpress.XtraEditors.LabelControl();
			this.grpSettings = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
			this.txtPages = new DevExpress.XtraEditors.TextEdit();
			this.lblNotBelowUnit = new DevExpress.XtraEditors.LabelControl();
			this.lblPages = new DevExpress.XtraEditors.LabelControl();
			this.txtNotBelowDpi = new DevExpress.XtraEditors.SpinEdit();
			this.lblThickening = new DevExpress.XtraEditors.LabelControl();
			this.chkConvertText = new DevExpress.XtraEditors.CheckEdit();
			this.chkNotBelow = new DevExpress.XtraEditors.CheckEdit();
			this.lblBrightness = new DevExpress.XtraEditors.PictureEdit();
			this.lblCondition = new DevExpress.XtraEditors.LabelControl();
			this.txtBrightness = new DevExpress.XtraEditors.SpinEdit();
			this.lblThickeningHor = new DevExpress.XtraEditors.PictureEdit();
			this.lblThickeningVer = new DevExpress.XtraEditors.PictureEdit();
			this.lstThickeningHor = new DevExpress.XtraEditors.ComboBoxEdit();
			this.tipThickening = new DevExpress.XtraEditors.PictureEdit();
			this.tipPages = new DevExpress.XtraEditors.PictureEdit();
			this.lstDropOut = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lstThickeningVer = new DevExpress.XtraEditors.ComboBoxEdit();
			this.tipCondition = new DevExpress.XtraEditors.PictureEdit();
			this.lstCondition = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblDropOut = new DevExpress.XtraEditors.LabelControl();
			this.horizontalLine1 = new EvlaNia.Controls.HorizontalLine();
			this.timerPageChanged = new System.Windows.Forms.Timer(this.components);
			this.grpResult = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
			this.lblImageCoversPage = new DevExpress.XtraEditors.LabelControl();
			this.lblConverted = new DevExpress.XtraEditors.LabelControl();
			this.txtConverted = new DevExpress.XtraEditors.TextEdit();
			this.lblOriginal = new DevExpress.XtraEditors.LabelControl();
			this.lblBW = new DevExpress.XtraEditors.LabelControl();
			this.txtImageCoversPage = new DevExpress.XtraEditors.TextEdit();
			this.txtBW = new DevExpress.XtraEditors.TextEdit();
			this.horizontalLine2 = new EvlaNia.Controls.HorizontalLine();
			this.verticalLine3 = new EvlaNia.Controls.VerticalLine();
			this.grpTest = new DevExpress.XtraEditors.LabelControl();
			this.btnTest = new DevExpress.XtraEditors.DropDownButton();
			this.popupMenuTest = new DevExpress.XtraBars.PopupMenu(this.components);
			this.verticalLine4 = new EvlaNia.Controls.VerticalLine();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.timerAutoTest = new System.Windows.Forms.Timer(this.components);
			this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
			this.grpPage = new DevExpress.XtraEditors.LabelControl();
			this.btnPageGoTo = new DevExpress.XtraEditors.SimpleButton();
			this.btnPageLast = new DevExpress.XtraEditors.SimpleButton();
			this.btnPageNext = new DevExpress.XtraEditors.SimpleButton();
			this.btnPagePrevious = new DevExpress.XtraEditors.SimpleButton();
			this.btnDocumentPrevious = new DevExpress.XtraEditors.SimpleButton();
			this.btnDocumentNext = new DevExpress.XtraEditors.SimpleButton();
			this.btnPageFirst = new DevExpress.XtraEditors.SimpleButton();
			this.grpDocument = new DevExpress.XtraEditors.LabelControl();
			this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
			this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
			this.verticalLine2 = new EvlaNia.Controls.VerticalLine();
			this.verticalLine1 = new EvlaNia.Controls.VerticalLine();
			this.splitResult = new DevExpress.XtraEditors.SplitContainerControl();
			this.splitSettings = new DevExpress.XtraEditors.SplitContainerControl();
			this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
			this.grpViewer = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
			this.imgPage = new EvlaNia.Controls.ImageEditor();
			this.txtDescription = new DevExpress.XtraEditors.TextEdit();
			this.lblDescription = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).BeginInit();
			this.lstMruContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstMru)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpSettings)).BeginInit();
			this.grpSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPages.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNotBelowDpi.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkConvertText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkNotBelow.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBrightness.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBrightness.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblThickeningHor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblThickeningVer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstThickeningHor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipThickening.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipPages.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDropOut.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstThickeningVer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipCondition.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstCondition.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpResult)).BeginInit();
			this.grpResult.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtConverted.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImageCoversPage.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBW.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuTest)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitResult)).BeginInit();
			this.splitResult.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitSettings)).BeginInit();
			this.splitSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpViewer)).BeginInit();
			this.grpViewer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// btnDirectory
			// 
			this.btnDirectory.AllowFocus = false;
			this.btnDirectory.Appearance.Options.UseTextOptions = true;
			this.btnDirectory.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.btnDirectory.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDirectory.DropDownControl = this.lstMruContainer;
			this.btnDirectory.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocOpen_32;
			this.btnDirectory.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDirectory.Location = new System.Drawing.Point(3, 3);
			this.btnDirectory.MenuManager = this.barManagerPopupMenu;
			this.btnDirectory.Name = "btnDirectory";
			this.btnDirectory.Size = new System.Drawing.Size(83, 74);
			this.btnDirectory.TabIndex = 1;
			this.btnDirectory.TabStop = false;
			this.btnDirectory.Text = "Test Folder";
			this.btnDirectory.Click += new System.EventHandler(this.btnDirectory_Click);
			// 
			// lstMruContainer
			// 
			this.lstMruContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lstMruContainer.Controls.Add(this.lstMru);
			this.lstMruContainer.Location = new System.Drawing.Point(22, 69);
			this.lstMruContainer.Manager = this.barManagerPopupMenu;
			this.lstMruContainer.Name = "lstMruContainer";
			this.lstMruContainer.Size = new System.Drawing.Size(65, 14);
			this.lstMruContainer.TabIndex = 2;
			this.lstMruContainer.Visible = false;
			// 
			// lstMru
			// 
			this.lstMru.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lstMru.Cursor = System.Windows.Forms.Cursors.Default;
			this.lstMru.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstMru.HotTrackItems = true;
			this.lstMru.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
			this.lstMru.Items.AddRange(new object[] {
            "MRU"});
			this.lstMru.Location = new System.Drawing.Point(0, 0);
			this.lstMru.Name = "lstMru";
			this.lstMru.ShowFocusRect = false;
			this.lstMru.Size = new System.Drawing.Size(65, 14);
			this.lstMru.TabIndex = 0;
			this.lstMru.TabStop = false;
			this.lstMru.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstMru_MouseClick);
			// 
			// barManagerPopupMenu
			// 
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlTop);
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlBottom);
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlLeft);
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlRight);
			this.barManagerPopupMenu.Form = this;
			this.barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuCopy,
            this.mnuPaste,
            this.chkAutoTest});
			this.barManagerPopupMenu.MaxItemId = 11;
			this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManagerPopupMenu;
			this.barDockControlTop.Size = new System.Drawing.Size(861, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 541);
			this.barDockControlBottom.Manager = this.barManagerPopupMenu;
			this.barDockControlBottom.Size = new System.Drawing.Size(861, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManagerPopupMenu;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 541);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(861, 0);
			this.barDockControlRight.Manager = this.barManagerPopupMenu;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 541);
			// 
			// mnuCopy
			// 
			this.mnuCopy.Caption = "Copy";
			this.mnuCopy.Id = 0;
			this.mnuCopy.Name = "mnuCopy";
			this.mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopy_ItemClick);
			// 
			// mnuPaste
			// 
			this.mnuPaste.Caption = "Paste";
			this.mnuPaste.Id = 1;
			this.mnuPaste.Name = "mnuPaste";
			this.mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPaste_ItemClick);
			// 
			// chkAutoTest
			// 
			this.chkAutoTest.Caption = "Auto Test";
			this.chkAutoTest.Id = 10;
			this.chkAutoTest.Name = "chkAutoTest";
			this.chkAutoTest.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkAutoTest_CheckedChanged);
			// 
			// toolTipControllerPopupMenu
			// 
			this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
			// 
			// btnDocumentFirst
			// 
			this.btnDocumentFirst.AllowFocus = false;
			this.btnDocumentFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDocumentFirst.Enabled = false;
			this.btnDocumentFirst.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocFirst_32;
			this.btnDocumentFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDocumentFirst.Location = new System.Drawing.Point(87, 3);
			this.btnDocumentFirst.Name = "btnDocumentFirst";
			this.btnDocumentFirst.Size = new System.Drawing.Size(44, 74);
			this.btnDocumentFirst.TabIndex = 2;
			this.btnDocumentFirst.TabStop = false;
			this.btnDocumentFirst.Text = "First";
			this.btnDocumentFirst.Click += new System.EventHandler(this.btnDocumentFirst_Click);
			// 
			// btnDocumentLast
			// 
			this.btnDocumentLast.AllowFocus = false;
			this.btnDocumentLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDocumentLast.Enabled = false;
			this.btnDocumentLast.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocLast_32;
			this.btnDocumentLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDocumentLast.Location = new System.Drawing.Point(231, 3);
			this.btnDocumentLast.Name = "btnDocumentLast";
			this.btnDocumentLast.Size = new System.Drawing.Size(44, 74);
			this.btnDocumentLast.TabIndex = 5;
			this.btnDocumentLast.TabStop = false;
			this.btnDocumentLast.Text = "Last";
			this.btnDocumentLast.Click += new System.EventHandler(this.btnDocumentLast_Click);
			// 
			// btnDocumentGoTo
			// 
			this.btnDocumentGoTo.AllowFocus = false;
			this.btnDocumentGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDocumentGoTo.Enabled = false;
			this.btnDocumentGoTo.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocGoTo_32;
			this.btnDocumentGoTo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDocumentGoTo.Location = new System.Drawing.Point(276, 3);
			this.btnDocumentGoTo.Name = "btnDocumentGoTo";
			this.btnDocumentGoTo.Size = new System.Drawing.Size(44, 74);
			toolTipItem18.Text = "Select file";
			superToolTip13.Items.Add(toolTipItem18);
			this.btnDocumentGoTo.SuperTip = superToolTip13;
			this.btnDocumentGoTo.TabIndex = 6;
			this.btnDocumentGoTo.TabStop = false;
			this.btnDocumentGoTo.Text = "Go To";
			this.btnDocumentGoTo.Click += new System.EventHandler(this.btnDocumentGoTo_Click);
			// 
			// lstFile
			// 
			this.lstFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstFile.Location = new System.Drawing.Point(105, 98);
			this.lstFile.Name = "lstFile";
			toolTipItem19.Text = "Select file (Go To Document)";
			superToolTip14.Items.Add(toolTipItem19);
			this.lstFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject25, serializableAppearanceObject26, serializableAppearanceObject27, serializableAppearanceObject28, "", null, superToolTip14, DevExpress.Utils.ToolTipAnchor.Default)});
			this.lstFile.Properties.DropDownRows = 30;
			this.lstFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstFile.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstFile_Properties_ButtonClick);
			this.lstFile.Size = new System.Drawing.Size(463, 20);
			this.lstFile.TabIndex = 16;
			this.lstFile.SelectedIndexChanged += new System.EventHandler(this.lstFile_SelectedIndexChanged);
			// 
			// lblFile
			// 
			this.lblFile.Location = new System.Drawing.Point(7, 101);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(20, 13);
			this.lblFile.TabIndex = 15;
			this.lblFile.Text = "File:";
			// 
			// grpSettings
			// 
			this.grpSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpSettings.Controls.Add(this.txtPages);
			this.grpSettings.Controls.Add(this.lblNotBelowUnit);
			this.grpSettings.Controls.Add(this.lblPages);
			this.grpSettings.Controls.Add(this.txtNotBelowDpi);
			this.grpSettings.Controls.Add(this.lblThickening);
			this.grpSettings.Controls.Add(this.chkConvertText);
			this.grpSettings.Controls.Add(this.chkNotBelow);
			this.grpSettings.Controls.Add(this.lblBrightness);
			this.grpSettings.Controls.Add(this.lblCondition);
			this.grpSettings.Controls.Add(this.txtBrightness);
			this.grpSettings.Controls.Add(this.lblThickeningHor);
			this.grpSettings.Controls.Add(this.lblThickeningVer);
			this.grpSettings.Controls.Add(this.lstThickeningHor);
			this.grpSettings.Controls.Add(this.tipThickening);
			this.grpSettings.Controls.Add(this.tipPages);
			this.grpSettings.Controls.Add(this.lstDropOut);
			this.grpSettings.Controls.Add(this.lstThickeningVer);
			this.grpSettings.Controls.Add(this.tipCondition);
			this.grpSettings.Controls.Add(this.lstCondition);
			this.grpSettings.Controls.Add(this.lblDropOut);
			this.grpSettings.Controls.Add(this.horizontalLine1);
			this.grpSettings.Location = new System.Drawing.Point(0, 92);
			this.grpSettings.Name = "grpSettings";
			this.grpSettings.Size = new System.Drawing.Size(276, 210);
			this.grpSettings.TabIndex = 4;
			this.grpSettings.Text = "Settings";
			// 
			// txtPages
			// 
			this.txtPages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPages.Location = new System.Drawing.Point(104, 45);
			this.txtPages.Name = "txtPages";
			this.txtPages.Size = new System.Drawing.Size(165, 20);
			this.txtPages.TabIndex = 6;
			this.txtPages.EditValueChanged += new System.EventHandler(this.txtPages_EditValueChanged);
			// 
			// lblNotBelowUnit
			// 
			this.lblNotBelowUnit.Location = new System.Drawing.Point(229, 183);
			this.lblNotBelowUnit.Name = "lblNotBelowUnit";
			this.lblNotBelowUnit.Size = new System.Drawing.Size(14, 13);
			this.lblNotBelowUnit.TabIndex = 22;
			this.lblNotBelowUnit.Text = "dpi";
			// 
			// lblPages
			// 
			this.lblPages.Location = new System.Drawing.Point(10, 48);
			this.lblPages.Name = "lblPages";
			this.lblPages.Size = new System.Drawing.Size(41, 13);
			this.lblPages.TabIndex = 4;
			this.lblPages.Text = "Page(s):";
			// 
			// txtNotBelowDpi
			// 
			this.txtNotBelowDpi.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.txtNotBelowDpi.Enabled = false;
			this.txtNotBelowDpi.Location = new System.Drawing.Point(177, 180);
			this.txtNotBelowDpi.Name = "txtNotBelowDpi";
			this.txtNotBelowDpi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtNotBelowDpi.Properties.Mask.EditMask = "##0";
			this.txtNotBelowDpi.Properties.MaxValue = new decimal(new int[] {
            600,
            0,
            0,
            0});
			this.txtNotBelowDpi.Properties.MinValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.txtNotBelowDpi.Size = new System.Drawing.Size(46, 20);
			this.txtNotBelowDpi.TabIndex = 21;
			// 
			// lblThickening
			// 
			this.lblThickening.Location = new System.Drawing.Point(10, 131);
			this.lblThickening.Name = "lblThickening";
			this.lblThickening.Size = new System.Drawing.Size(54, 13);
			this.lblThickening.TabIndex = 12;
			this.lblThickening.Text = "Thickening:";
			// 
			// chkConvertText
			// 
			this.chkConvertText.Location = new System.Drawing.Point(9, 154);
			this.chkConvertText.Name = "chkConvertText";
			this.chkConvertText.Properties.Caption = "Also convert text based PDF pages";
			this.chkConvertText.Size = new System.Drawing.Size(237, 19);
			this.chkConvertText.TabIndex = 19;
			// 
			// chkNotBelow
			// 
			this.chkNotBelow.Location = new System.Drawing.Point(9, 180);
			this.chkNotBelow.Name = "chkNotBelow";
			this.chkNotBelow.Properties.Caption = "Do not convert pages below";
			this.chkNotBelow.Size = new System.Drawing.Size(170, 19);
			this.chkNotBelow.TabIndex = 20;
			this.chkNotBelow.CheckedChanged += new System.EventHandler(this.chkNotBelow_CheckedChanged);
			// 
			// lblBrightness
			// 
			this.lblBrightness.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblBrightness.EditValue = global::EvlaNia.Properties.Resources.Brightness_16;
			this.lblBrightness.Location = new System.Drawing.Point(7, 74);
			this.lblBrightness.Name = "lblBrightness";
			this.lblBrightness.Properties.AllowFocused = false;
			this.lblBrightness.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.lblBrightness.Properties.Appearance.Options.UseBackColor = true;
			this.lblBrightness.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lblBrightness.Size = new System.Drawing.Size(24, 24);
			this.lblBrightness.TabIndex = 8;
			this.lblBrightness.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lblCondition
			// 
			this.lblCondition.Location = new System.Drawing.Point(10, 23);
			this.lblCondition.Name = "lblCondition";
			this.lblCondition.Size = new System.Drawing.Size(31, 13);
			this.lblCondition.TabIndex = 0;
			this.lblCondition.Text = "Apply:";
			// 
			// txtBrightness
			// 
			this.txtBrightness.EditValue = new decimal(new int[] {
            128,
            0,
            0,
            0});
			this.txtBrightness.Location = new System.Drawing.Point(104, 76);
			this.txtBrightness.Name = "txtBrightness";
			this.txtBrightness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtBrightness.Properties.Mask.EditMask = "##0";
			this.txtBrightness.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.txtBrightness.Size = new System.Drawing.Size(75, 20);
			this.txtBrightness.TabIndex = 9;
			// 
			// lblThickeningHor
			// 
			this.lblThickeningHor.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblThickeningHor.EditValue = global::EvlaNia.Properties.Resources.ThickeningHorizontal_16;
			this.lblThickeningHor.Location = new System.Drawing.Point(101, 126);
			this.lblThickeningHor.Name = "lblThickeningHor";
			this.lblThickeningHor.Properties.AllowFocused = false;
			this.lblThickeningHor.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.lblThickeningHor.Properties.Appearance.Options.UseBackColor = true;
			this.lblThickeningHor.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lblThickeningHor.Size = new System.Drawing.Size(24, 24);
			this.lblThickeningHor.TabIndex = 15;
			this.lblThickeningHor.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lblThickeningVer
			// 
			this.lblThickeningVer.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblThickeningVer.EditValue = global::EvlaNia.Properties.Resources.ThickeningVertical_16;
			this.lblThickeningVer.Location = new System.Drawing.Point(196, 126);
			this.lblThickeningVer.Name = "lblThickeningVer";
			this.lblThickeningVer.Properties.AllowFocused = false;
			this.lblThickeningVer.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.lblThickeningVer.Properties.Appearance.Options.UseBackColor = true;
			this.lblThickeningVer.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lblThickeningVer.Size = new System.Drawing.Size(24, 24);
			this.lblThickeningVer.TabIndex = 17;
			this.lblThickeningVer.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lstThickeningHor
			// 
			this.lstThickeningHor.EditValue = "0";
			this.lstThickeningHor.Location = new System.Drawing.Point(139, 128);
			this.lstThickeningHor.Name = "lstThickeningHor";
			this.lstThickeningHor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstThickeningHor.Properties.DropDownRows = 15;
			this.lstThickeningHor.Properties.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
			this.lstThickeningHor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstThickeningHor.Size = new System.Drawing.Size(40, 20);
			this.lstThickeningHor.TabIndex = 16;
			// 
			// tipThickening
			// 
			this.tipThickening.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipThickening.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipThickening.Location = new System.Drawing.Point(75, 126);
			this.tipThickening.Name = "tipThickening";
			this.tipThickening.Properties.AllowFocused = false;
			this.tipThickening.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipThickening.Properties.Appearance.Options.UseBackColor = true;
			this.tipThickening.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipThickening.Size = new System.Drawing.Size(24, 24);
			toolTipItem20.Text = resources.GetString("toolTipItem3.Text");
			toolTipTitleItem3.Appearance.Image = global::EvlaNia.Properties.Resources.Thickening;
			toolTipTitleItem3.Appearance.Options.UseImage = true;
			toolTipTitleItem3.ImageOptions.Image = global::EvlaNia.Properties.Resources.Thickening;
			superToolTip15.Items.Add(toolTipItem20);
			superToolTip15.Items.Add(toolTipTitleItem3);
			this.tipThickening.SuperTip = superToolTip15;
			this.tipThickening.TabIndex = 13;
			this.tipThickening.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// tipPages
			// 
			this.tipPages.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipPages.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipPages.Location = new System.Drawing.Point(75, 43);
			this.tipPages.Name = "tipPages";
			this.tipPages.Properties.AllowFocused = false;
			this.tipPages.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipPages.Properties.Appearance.Options.UseBackColor = true;
			this.tipPages.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipPages.Size = new System.Drawing.Size(24, 24);
			toolTipItem21.Text = resources.GetString("toolTipItem4.Text");
			superToolTip16.Items.Add(toolTipItem21);
			this.tipPages.SuperTip = superToolTip16;
			this.tipPages.TabIndex = 5;
			this.tipPages.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lstDropOut
			// 
			this.lstDropOut.EditValue = "None";
			this.lstDropOut.Location = new System.Drawing.Point(104, 102);
			this.lstDropOut.Name = "lstDropOut";
			this.lstDropOut.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstDropOut.Properties.DropDownRows = 15;
			this.lstDropOut.Properties.Items.AddRange(new object[] {
            "None",
            "Red",
            "Green",
            "Blue"});
			this.lstDropOut.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstDropOut.Size = new System.Drawing.Size(75, 20);
			this.lstDropOut.TabIndex = 11;
			// 
			// lstThickeningVer
			// 
			this.lstThickeningVer.EditValue = "0";
			this.lstThickeningVer.Location = new System.Drawing.Point(229, 128);
			this.lstThickeningVer.Name = "lstThickeningVer";
			this.lstThickeningVer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstThickeningVer.Properties.DropDownRows = 15;
			this.lstThickeningVer.Properties.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
			this.lstThickeningVer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstThickeningVer.Size = new System.Drawing.Size(40, 20);
			this.lstThickeningVer.TabIndex = 18;
			// 
			// tipCondition
			// 
			this.tipCondition.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipCondition.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipCondition.Location = new System.Drawing.Point(75, 18);
			this.tipCondition.Name = "tipCondition";
			this.tipCondition.Properties.AllowFocused = false;
			this.tipCondition.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipCondition.Properties.Appearance.Options.UseBackColor = true;
			this.tipCondition.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipCondition.Size = new System.Drawing.Size(24, 24);
			toolTipItem22.Text = "Only convert if the condition applies. ";
			superToolTip17.Items.Add(toolTipItem22);
			this.tipCondition.SuperTip = superToolTip17;
			this.tipCondition.TabIndex = 1;
			this.tipCondition.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// lstCondition
			// 
			this.lstCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstCondition.Location = new System.Drawing.Point(104, 20);
			this.lstCondition.Name = "lstCondition";
			toolTipItem23.Text = "Select a field and a value";
			superToolTip18.Items.Add(toolTipItem23);
			this.lstCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject29, serializableAppearanceObject30, serializableAppearanceObject31, serializableAppearanceObject32, "", null, superToolTip18, DevExpress.Utils.ToolTipAnchor.Default)});
			this.lstCondition.Properties.DropDownRows = 30;
			this.lstCondition.Properties.Items.AddRange(new object[] {
            "Always",
            "If field value is blank",
            "If field value is not blank",
            "If field value is equal to",
            "If field value is not equal to",
            "If field value is greater than",
            "If field value is greater than or equal to",
            "If field value is less than",
            "If field value is less than or equal to"});
			this.lstCondition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstCondition.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lstCondition_Properties_ButtonClick);
			this.lstCondition.Size = new System.Drawing.Size(165, 20);
			this.lstCondition.TabIndex = 2;
			this.lstCondition.SelectedIndexChanged += new System.EventHandler(this.lstCondition_SelectedIndexChanged);
			// 
			// lblDropOut
			// 
			this.lblDropOut.Location = new System.Drawing.Point(10, 105);
			this.lblDropOut.Name = "lblDropOut";
			this.lblDropOut.Size = new System.Drawing.Size(46, 13);
			this.lblDropOut.TabIndex = 10;
			this.lblDropOut.Text = "Drop out:";
			// 
			// horizontalLine1
			// 
			this.horizontalLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.horizontalLine1.Location = new System.Drawing.Point(1, 65);
			this.horizontalLine1.Name = "horizontalLine1";
			this.horizontalLine1.Size = new System.Drawing.Size(274, 10);
			this.horizontalLine1.TabIndex = 7;
			// 
			// timerPageChanged
			// 
			this.timerPageChanged.Interval = 500;
			this.timerPageChanged.Tick += new System.EventHandler(this.timerPageChanged_Tick);
			// 
			// grpResult
			// 
			this.grpResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpResult.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.grpResult.Appearance.Options.UseBackColor = true;
			this.grpResult.Controls.Add(this.lblImageCoversPage);
			this.grpResult.Controls.Add(this.lblConverted);
			this.grpResult.Controls.Add(this.txtConverted);
			this.grpResult.Controls.Add(this.lblOriginal);
			this.grpResult.Controls.Add(this.lblBW);
			this.grpResult.Controls.Add(this.txtImageCoversPage);
			this.grpResult.Controls.Add(this.txtBW);
			this.grpResult.Controls.Add(this.horizontalLine2);
			this.grpResult.Location = new System.Drawing.Point(0, 300);
			this.grpResult.Name = "grpResult";
			this.grpResult.Size = new System.Drawing.Size(276, 195);
			this.grpResult.TabIndex = 5;
			this.grpResult.Text = "Result";
			// 
			// lblImageCoversPage
			// 
			this.lblImageCoversPage.Location = new System.Drawing.Point(30, 49);
			this.lblImageCoversPage.Name = "lblImageCoversPage";
			this.lblImageCoversPage.Size = new System.Drawing.Size(116, 13);
			this.lblImageCoversPage.TabIndex = 1;
			this.lblImageCoversPage.Text = "Contains scanned page:";
			// 
			// lblConverted
			// 
			this.lblConverted.Location = new System.Drawing.Point(9, 101);
			this.lblConverted.Name = "lblConverted";
			this.lblConverted.Size = new System.Drawing.Size(90, 13);
			this.lblConverted.TabIndex = 5;
			this.lblConverted.Text = "Page is converted:";
			// 
			// txtConverted
			// 
			this.txtConverted.Location = new System.Drawing.Point(177, 98);
			this.txtConverted.Name = "txtConverted";
			this.txtConverted.Properties.ReadOnly = true;
			this.txtConverted.Size = new System.Drawing.Size(40, 20);
			this.txtConverted.TabIndex = 6;
			// 
			// lblOriginal
			// 
			this.lblOriginal.Location = new System.Drawing.Point(9, 23);
			this.lblOriginal.Name = "lblOriginal";
			this.lblOriginal.Size = new System.Drawing.Size(40, 13);
			this.lblOriginal.TabIndex = 0;
			this.lblOriginal.Text = "Original:";
			// 
			// lblBW
			// 
			this.lblBW.Location = new System.Drawing.Point(30, 75);
			this.lblBW.Name = "lblBW";
			this.lblBW.Size = new System.Drawing.Size(70, 13);
			this.lblBW.TabIndex = 3;
			this.lblBW.Text = "Image is B&&W:";
			// 
			// txtImageCoversPage
			// 
			this.txtImageCoversPage.Location = new System.Drawing.Point(177, 46);
			this.txtImageCoversPage.Name = "txtImageCoversPage";
			this.txtImageCoversPage.Properties.ReadOnly = true;
			this.txtImageCoversPage.Size = new System.Drawing.Size(40, 20);
			this.txtImageCoversPage.TabIndex = 2;
			// 
			// txtBW
			// 
			this.txtBW.Location = new System.Drawing.Point(177, 72);
			this.txtBW.Name = "txtBW";
			this.txtBW.Properties.ReadOnly = true;
			this.txtBW.Size = new System.Drawing.Size(40, 20);
			this.txtBW.TabIndex = 4;
			// 
			// horizontalLine2
			// 
			this.horizontalLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.horizontalLine2.Location = new System.Drawing.Point(1, 122);
			this.horizontalLine2.Name = "horizontalLine2";
			this.horizontalLine2.Size = new System.Drawing.Size(274, 10);
			this.horizontalLine2.TabIndex = 7;
			// 
			// verticalLine3
			// 
			this.verticalLine3.Location = new System.Drawing.Point(-3, 6);
			this.verticalLine3.Name = "verticalLine3";
			this.verticalLine3.Size = new System.Drawing.Size(7, 85);
			this.verticalLine3.TabIndex = 0;
			this.verticalLine3.TabStop = false;
			// 
			// grpTest
			// 
			this.grpTest.Appearance.Options.UseTextOptions = true;
			this.grpTest.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.grpTest.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.grpTest.Location = new System.Drawing.Point(5, 80);
			this.grpTest.Name = "grpTest";
			this.grpTest.Size = new System.Drawing.Size(75, 13);
			this.grpTest.TabIndex = 1;
			this.grpTest.Text = "Test";
			// 
			// btnTest
			// 
			this.btnTest.AllowFocus = false;
			this.btnTest.Appearance.Options.UseTextOptions = true;
			this.btnTest.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.btnTest.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnTest.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.SplitButton;
			this.btnTest.DropDownControl = this.popupMenuTest;
			this.btnTest.ImageOptions.Image = global::EvlaNia.Properties.Resources.Test_32;
			this.btnTest.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnTest.Location = new System.Drawing.Point(5, 3);
			this.btnTest.MenuManager = this.barManagerPopupMenu;
			this.btnTest.Name = "btnTest";
			this.btnTest.Size = new System.Drawing.Size(76, 74);
			this.btnTest.TabIndex = 2;
			this.btnTest.TabStop = false;
			this.btnTest.Tag = "Test";
			this.btnTest.Text = "Test";
			this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
			// 
			// popupMenuTest
			// 
			this.popupMenuTest.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.chkAutoTest)});
			this.popupMenuTest.Manager = this.barManagerPopupMenu;
			this.popupMenuTest.Name = "popupMenuTest";
			// 
			// verticalLine4
			// 
			this.verticalLine4.Location = new System.Drawing.Point(81, 6);
			this.verticalLine4.Name = "verticalLine4";
			this.verticalLine4.Size = new System.Drawing.Size(7, 85);
			this.verticalLine4.TabIndex = 3;
			this.verticalLine4.TabStop = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(774, 506);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(685, 506);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// timerAutoTest
			// 
			this.timerAutoTest.Tick += new System.EventHandler(this.timerAutoTest_Tick);
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.Location = new System.Drawing.Point(596, 506);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 7;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// grpPage
			// 
			this.grpPage.Appearance.Options.UseTextOptions = true;
			this.grpPage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.grpPage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.grpPage.Location = new System.Drawing.Point(329, 80);
			this.grpPage.Name = "grpPage";
			this.grpPage.Size = new System.Drawing.Size(233, 13);
			this.grpPage.TabIndex = 8;
			this.grpPage.Text = "Page";
			// 
			// btnPageGoTo
			// 
			this.btnPageGoTo.AllowFocus = false;
			this.btnPageGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnPageGoTo.Enabled = false;
			this.btnPageGoTo.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageGoTo_32;
			this.btnPageGoTo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnPageGoTo.Location = new System.Drawing.Point(518, 3);
			this.btnPageGoTo.Name = "btnPageGoTo";
			this.btnPageGoTo.Size = new System.Drawing.Size(44, 74);
			this.btnPageGoTo.TabIndex = 13;
			this.btnPageGoTo.TabStop = false;
			this.btnPageGoTo.Text = "Go To";
			this.btnPageGoTo.Click += new System.EventHandler(this.btnPageGoTo_Click);
			// 
			// btnPageLast
			// 
			this.btnPageLast.AllowFocus = false;
			this.btnPageLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnPageLast.Enabled = false;
			this.btnPageLast.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageLast_32;
			this.btnPageLast.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnPageLast.Location = new System.Drawing.Point(473, 3);
			this.btnPageLast.Name = "btnPageLast";
			this.btnPageLast.Size = new System.Drawing.Size(44, 74);
			this.btnPageLast.TabIndex = 12;
			this.btnPageLast.TabStop = false;
			this.btnPageLast.Text = "Last";
			this.btnPageLast.Click += new System.EventHandler(this.btnPageLast_Click);
			// 
			// btnPageNext
			// 
			this.btnPageNext.AllowFocus = false;
			this.btnPageNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnPageNext.Enabled = false;
			this.btnPageNext.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageNext_32;
			this.btnPageNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnPageNext.Location = new System.Drawing.Point(428, 3);
			this.btnPageNext.Name = "btnPageNext";
			this.btnPageNext.Size = new System.Drawing.Size(44, 74);
			this.btnPageNext.TabIndex = 11;
			this.btnPageNext.TabStop = false;
			this.btnPageNext.Text = "Next";
			this.btnPageNext.Click += new System.EventHandler(this.btnPageNext_Click);
			// 
			// btnPagePrevious
			// 
			this.btnPagePrevious.AllowFocus = false;
			this.btnPagePrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnPagePrevious.Enabled = false;
			this.btnPagePrevious.ImageOptions.Image = global::EvlaNia.Properties.Resources.PagePrevious_32;
			this.btnPagePrevious.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnPagePrevious.Location = new System.Drawing.Point(374, 3);
			this.btnPagePrevious.Name = "btnPagePrevious";
			this.btnPagePrevious.Size = new System.Drawing.Size(53, 74);
			this.btnPagePrevious.TabIndex = 10;
			this.btnPagePrevious.TabStop = false;
			this.btnPagePrevious.Text = "Previous";
			this.btnPagePrevious.Click += new System.EventHandler(this.btnPagePrevious_Click);
			// 
			// btnDocumentPrevious
			// 
			this.btnDocumentPrevious.AllowFocus = false;
			this.btnDocumentPrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDocumentPrevious.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocPrevious_32;
			this.btnDocumentPrevious.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDocumentPrevious.Location = new System.Drawing.Point(132, 3);
			this.btnDocumentPrevious.Name = "btnDocumentPrevious";
			this.btnDocumentPrevious.Size = new System.Drawing.Size(53, 74);
			this.btnDocumentPrevious.TabIndex = 3;
			this.btnDocumentPrevious.TabStop = false;
			this.btnDocumentPrevious.Text = "Previous";
			this.btnDocumentPrevious.Click += new System.EventHandler(this.btnDocumentPrevious_Click);
			// 
			// btnDocumentNext
			// 
			this.btnDocumentNext.AllowFocus = false;
			this.btnDocumentNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDocumentNext.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocNext_32;
			this.btnDocumentNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnDocumentNext.Location = new System.Drawing.Point(186, 3);
			this.btnDocumentNext.Name = "btnDocumentNext";
			this.btnDocumentNext.Size = new System.Drawing.Size(44, 74);
			this.btnDocumentNext.TabIndex = 4;
			this.btnDocumentNext.TabStop = false;
			this.btnDocumentNext.Text = "Next";
			this.btnDocumentNext.Click += new System.EventHandler(this.btnDocumentNext_Click);
			// 
			// btnPageFirst
			// 
			this.btnPageFirst.AllowFocus = false;
			this.btnPageFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnPageFirst.Enabled = false;
			this.btnPageFirst.ImageOptions.Image = global::EvlaNia.Properties.Resources.PageFirst_32;
			this.btnPageFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnPageFirst.Location = new System.Drawing.Point(329, 3);
			this.btnPageFirst.Name = "btnPageFirst";
			this.btnPageFirst.Size = new System.Drawing.Size(44, 74);
			this.btnPageFirst.TabIndex = 9;
			this.btnPageFirst.TabStop = false;
			this.btnPageFirst.Text = "First";
			this.btnPageFirst.Click += new System.EventHandler(this.btnPageFirst_Click);
			// 
			// grpDocument
			// 
			this.grpDocument.Appearance.Options.UseTextOptions = true;
			this.grpDocument.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.grpDocument.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.grpDocument.Location = new System.Drawing.Point(3, 80);
			this.grpDocument.Name = "grpDocument";
			this.grpDocument.Size = new System.Drawing.Size(317, 13);
			this.grpDocument.TabIndex = 0;
			this.grpDocument.Text = "Document";
			// 
			// btnSettings
			// 
			this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
			this.btnSettings.DropDownControl = this.popupMenuSettings;
			this.btnSettings.Location = new System.Drawing.Point(12, 506);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size(75, 23);
			this.btnSettings.TabIndex = 6;
			this.btnSettings.Text = "Settings";
			// 
			// popupMenuSettings
			// 
			this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)});
			this.popupMenuSettings.Manager = this.barManagerPopupMenu;
			this.popupMenuSettings.Name = "popupMenuSettings";
			this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSettings_BeforePopup);
			// 
			// verticalLine2
			// 
			this.verticalLine2.Location = new System.Drawing.Point(563, 6);
			this.verticalLine2.Name = "verticalLine2";
			this.verticalLine2.Size = new System.Drawing.Size(7, 85);
			this.verticalLine2.TabIndex = 14;
			this.verticalLine2.TabStop = false;
			// 
			// verticalLine1
			// 
			this.verticalLine1.Location = new System.Drawing.Point(321, 6);
			this.verticalLine1.Name = "verticalLine1";
			this.verticalLine1.Size = new System.Drawing.Size(7, 85);
			this.verticalLine1.TabIndex = 7;
			this.verticalLine1.TabStop = false;
			// 
			// splitResult
			// 
			this.splitResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitResult.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
			this.splitResult.Location = new System.Drawing.Point(0, 0);
			this.splitResult.Name = "splitResult";
			// 
			// splitResult.Panel1
			// 
			this.splitResult.Panel1.Controls.Add(this.splitSettings);
			this.splitResult.Panel1.Text = "Panel1";
			// 
			// splitResult.Panel2
			// 
			this.splitResult.Panel2.Text = "Panel2";
			this.splitResult.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
			this.splitResult.Size = new System.Drawing.Size(861, 495);
			this.splitResult.SplitterPosition = 696;
			this.splitResult.TabIndex = 5;
			this.splitResult.Text = "splitResult";
			// 
			// splitSettings
			// 
			this.splitSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitSettings.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
			this.splitSettings.Location = new System.Drawing.Point(0, 0);
			this.splitSettings.Name = "splitSettings";
			// 
			// splitSettings.Panel1
			// 
			this.splitSettings.Panel1.Controls.Add(this.tipDescription);
			this.splitSettings.Panel1.Controls.Add(this.grpViewer);
			this.splitSettings.Panel1.Controls.Add(this.txtDescription);
			this.splitSettings.Panel1.Controls.Add(this.lblDescription);
			this.splitSettings.Panel1.Controls.Add(this.lstMruContainer);
			this.splitSettings.Panel1.Controls.Add(this.btnDirectory);
			this.splitSettings.Panel1.Controls.Add(this.grpPage);
			this.splitSettings.Panel1.Controls.Add(this.verticalLine2);
			this.splitSettings.Panel1.Controls.Add(this.btnDocumentFirst);
			this.splitSettings.Panel1.Controls.Add(this.btnPageGoTo);
			this.splitSettings.Panel1.Controls.Add(this.btnDocumentLast);
			this.splitSettings.Panel1.Controls.Add(this.btnDocumentPrevious);
			this.splitSettings.Panel1.Controls.Add(this.btnPageLast);
			this.splitSettings.Panel1.Controls.Add(this.btnDocumentNext);
			this.splitSettings.Panel1.Controls.Add(this.btnPageNext);
			this.splitSettings.Panel1.Controls.Add(this.btnDocumentGoTo);
			this.splitSettings.Panel1.Controls.Add(this.lstFile);
			this.splitSettings.Panel1.Controls.Add(this.verticalLine1);
			this.splitSettings.Panel1.Controls.Add(this.btnPagePrevious);
			this.splitSettings.Panel1.Controls.Add(this.btnPageFirst);
			this.splitSettings.Panel1.Controls.Add(this.grpDocument);
			this.splitSettings.Panel1.Controls.Add(this.lblFile);
			this.splitSettings.Panel1.Text = "Panel1";
			// 
			// splitSettings.Panel2
			// 
			this.splitSettings.Panel2.Controls.Add(this.grpSettings);
			this.splitSettings.Panel2.Controls.Add(this.grpResult);
			this.splitSettings.Panel2.Controls.Add(this.verticalLine3);
			this.splitSettings.Panel2.Controls.Add(this.grpTest);
			this.splitSettings.Panel2.Controls.Add(this.btnTest);
			this.splitSettings.Panel2.Controls.Add(this.verticalLine4);
			this.splitSettings.Panel2.Text = "Panel2";
			this.splitSettings.Size = new System.Drawing.Size(860, 495);
			this.splitSettings.SplitterPosition = 280;
			this.splitSettings.TabIndex = 0;
			this.splitSettings.Text = "splitSettings";
			this.splitSettings.SplitterMoved += new System.EventHandler(this.splitSettings_SplitterMoved);
			// 
			// tipDescription
			// 
			this.tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
			this.tipDescription.Location = new System.Drawing.Point(75, 122);
			this.tipDescription.Name = "tipDescription";
			this.tipDescription.Properties.AllowFocused = false;
			this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
			this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipDescription.Size = new System.Drawing.Size(24, 24);
			toolTipItem24.Text = "Describe the purpose of the rule here (optional). ";
			superToolTip19.Items.Add(toolTipItem24);
			this.tipDescription.SuperTip = superToolTip19;
			this.tipDescription.TabIndex = 18;
			this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// grpViewer
			// 
			this.grpViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpViewer.Controls.Add(this.imgPage);
			this.grpViewer.Location = new System.Drawing.Point(-1, 144);
			this.grpViewer.Name = "grpViewer";
			this.grpViewer.Size = new System.Drawing.Size(569, 351);
			this.grpViewer.TabIndex = 20;
			// 
			// imgPage
			// 
			this.imgPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.imgPage.EditMode = EvlaNia.Controls.EditMode.View;
			this.imgPage.Location = new System.Drawing.Point(1, 11);
			this.imgPage.Name = "imgPage";
			this.imgPage.SelectionCm = ((System.Drawing.RectangleF)(resources.GetObject("imgPage.SelectionCm")));
			this.imgPage.SelectionTyp = EvlaNia.Controls.SelectionType.Lasso;
			this.imgPage.ShowPreview = true;
			this.imgPage.Size = new System.Drawing.Size(567, 339);
			this.imgPage.TabIndex = 0;
			this.imgPage.TabStop = false;
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtDescription.Location = new System.Drawing.Point(105, 124);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(463, 20);
			this.txtDescription.TabIndex = 19;
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(7, 127);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(57, 13);
			this.lblDescription.TabIndex = 17;
			this.lblDescription.Text = "Description:";
			// 
			// ConvertToBwSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(861, 541);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnSettings);
			this.Controls.Add(this.splitResult);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.IconOptions.ShowIcon = false;
			this.MinimizeBox = false;
			this.Name = "ConvertToBwSetupDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Convert to Black and White - Setup";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConvertToBwSetupDialog_FormClosing);
			this.Load += new System.EventHandler(this.ConvertToBwSetupDialog_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConvertToBwSetupDialog_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ConvertToBwSetupDialog_KeyUp);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ConvertToBwSetupDialog_Layout);
			((System.ComponentModel.ISupportInitialize)(this.lstMruContainer)).EndInit();
			this.lstMruContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lstMru)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFile.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpSettings)).EndInit();
			this.grpSettings.ResumeLayout(false);
			this.grpSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPages.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNotBelowDpi.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkConvertText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkNotBelow.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBrightness.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBrightness.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblThickeningHor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblThickeningVer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstThickeningHor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipThickening.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipPages.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDropOut.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstThickeningVer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipCondition.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstCondition.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpResult)).EndInit();
			this.grpResult.ResumeLayout(false);
			this.grpResult.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtConverted.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImageCoversPage.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBW.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuTest)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitResult)).EndInit();
			this.splitResult.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitSettings)).EndInit();
			this.splitSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpViewer)).EndInit();
			this.grpViewer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private IContainer components;
		private DropDownButton btnDirectory;
		private PopupControlContainer lstMruContainer;
		private ListBoxControl lstMru;
		private BarManager barManagerPopupMenu;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private SimpleButton btnCancel;
		private SimpleButton btnOK;
		private SimpleButton btnHelp;
		private DropDownButton btnSettings;
		private PopupMenu popupMenuSettings;
		private BarButtonItem mnuCopy;
		private BarButtonItem mnuPaste;
		private SplitContainerControl splitResult;
		private SplitContainerControl splitSettings;
		private Controls.CbGroupControl.CbGroupControl grpViewer;
		private ImageEditor imgPage;
		private LabelControl grpPage;
		private VerticalLine verticalLine2;
		private SimpleButton btnDocumentFirst;
		private SimpleButton btnPageGoTo;
		private SimpleButton btnDocumentLast;
		private SimpleButton btnDocumentPrevious;
		private SimpleButton btnPageLast;
		private SimpleButton btnDocumentNext;
		private SimpleButton btnPageNext;
		private SimpleButton btnDocumentGoTo;
		private ComboBoxEdit lstFile;
		private VerticalLine verticalLine1;
		private SimpleButton btnPagePrevious;
		private SimpleButton btnPageFirst;
		private LabelControl grpDocument;
		private LabelControl lblFile;
		private Controls.CbGroupControl.CbGroupControl grpSettings;
		private TextEdit txtPages;
		private LabelControl lblNotBelowUnit;
		private LabelControl lblPages;
		private SpinEdit txtNotBelowDpi;
		private LabelControl lblThickening;
		private CheckEdit chkConvertText;
		private CheckEdit chkNotBelow;
		private PictureEdit lblBrightness;
		private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
		private LabelControl lblCondition;
		private SpinEdit txtBrightness;
		private PictureEdit lblThickeningHor;
		private PictureEdit lblThickeningVer;
		private ComboBoxEdit lstThickeningHor;
		private PictureEdit tipThickening;
		private PictureEdit tipPages;
		private ComboBoxEdit lstDropOut;
		private ComboBoxEdit lstThickeningVer;
		private PictureEdit tipCondition;
		private ComboBoxEdit lstCondition;
		private LabelControl lblDropOut;
		private Controls.CbGroupControl.CbGroupControl grpResult;
		private LabelControl lblImageCoversPage;
		private LabelControl lblConverted;
		private TextEdit txtConverted;
		private LabelControl lblOriginal;
		private LabelControl lblBW;
		private TextEdit txtImageCoversPage;
		private TextEdit txtBW;
		private VerticalLine verticalLine3;
		private LabelControl grpTest;
		private DropDownButton btnTest;
		private PopupMenu popupMenuTest;
		private BarCheckItem chkAutoTest;
		private VerticalLine verticalLine4;
		/// <summary>
		/// timerPageChanged gets its 500 ms interval in the designer; timerAutoTest has none there,
		/// because AutoTest sets it before each start.
		/// </summary>
		private Timer timerPageChanged;
		private Timer timerAutoTest;
		private PictureEdit tipDescription;
		private TextEdit txtDescription;
		private LabelControl lblDescription;
		private HorizontalLine horizontalLine1;
		private HorizontalLine horizontalLine2;
	}
}
