/*
 * Setup dialog for an Azure extraction rule, where the user edits the rule's settings against
 * sample files from a test directory. The constructor stores the rule and its context in read-only
 * fields, fills the resource and field lists, loads the rule into the controls with Display, and
 * opens the most recent test directory so a file gets selected. Changing the selection on the page
 * viewer stores the rectangle in centimetres and calls AutoTest. Save writes the controls back
 * into a rule object, and its image selection comes from the toggle buttons through the
 * SelectionType, Alignment and ImageSelection properties. Splitter positions are restored on load
 * and saved while closing.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using RaltaVik;
using RaltaVik.Extensions;

using EvlaNia.Actions.Extract.Extract.AzureForm;
using EvlaNia.AzureLib;
using EvlaNia.Controls;
using EvlaNia.Dialogs;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.Extract.Extract.Azure
{
    public partial class ExtractRuleExtractAzureSetupDialog : XtraForm
    {
        #region Parameter Member Variables
        /// <summary>
        /// Gives the module label for the file browser, the "SharedSetup" window settings and the
        /// per-workflow test folder.
        /// </summary>
        private readonly AppSettings                   m_AppSettings;

        /// <summary>
        /// The rule being edited; the constructor uses its Label for the caption and passes it to
        /// Display.
        /// </summary>
        private readonly ExtractRuleExtractAzure       m_Settings;
        private readonly ServerInfo                    m_ServerInfo;
        /// <summary>
        /// Local time taken when the dialog was constructed.
        /// </summary>
        private readonly DateTime                      m_SetupStart;
        private readonly Guid                          m_WorkflowId;
        private readonly string[]                      m_Passwords;
        private readonly int                           m_FitTypes;
        private readonly string                        m_PageSize;
        private readonly int                           m_JpegQuality;
        private readonly Field[]                       m_Fields;
        private readonly bool                          m_Extract;
        /// <summary>
        /// Test folder settings for this workflow. Entry 0 of Directories is the starting and
        /// browse directory, and File holds the file that SelectDirectory tries to select again.
        /// </summary>
        private readonly TestFolderSettings            m_TestFolder;
        /// <summary>
        /// Built as the rule number, a space, the rule label and " - Setup"; SelectDirectory adds
        /// the directory to it for the title.
        /// </summary>
        private readonly string                        m_Caption;
        #endregion

        #region Variable Member Variables
        /// <summary>
        /// Starts at -1, the same value the constructor's pageIndex parameter uses for "no page".
        /// </summary>
        private int                                    m_PageIndex = -1;
        private readonly FileBrowser                   m_Browser;
        /// <summary>
        /// Current selection in centimetres, taken from the viewer on every rectangle change or
        /// from the saved selection in Display; ImageSelection packs it for Save.
        /// </summary>
        private          RectangleF                    m_SelectionCm;
        /// <summary>
        /// Set only from a saved image selection in Display, so it keeps its default value when the
        /// rule has none.
        /// </summary>
        private          SizeF                         m_ImageSizeCm;
        public ExtractAzureSetupSettings               m_ExtractAzureSettings;
        /// <summary>
        /// Starts as a new default object and is replaced in Display only when the rule has an
        /// image selection; Save assigns it to the rule.
        /// </summary>
        public ApplyConditionSettings                  m_ApplyCondition = new ApplyConditionSettings();
        /// <summary>
        /// Same pattern as m_ApplyCondition: it is a default until Display copies the rule's
        /// drop-out settings, and Save stores it back with the checkbox state.
        /// </summary>
        public ExtractRuleAzureDropoutSettings         m_DropOut = new ExtractRuleAzureDropoutSettings();
        #endregion

        #region Constructors / Destructor
        /// <summary>
        /// The extract flag picks the extract or the separate layout, and a pageIndex of -1 skips
        /// the initial SetPage call. The directory is selected before SetPage, so a file is already
        /// chosen when the page is set.
        /// </summary>
        public ExtractRuleExtractAzureSetupDialog( AppSettings appSettings, ExtractRuleExtractAzure settings, string ruleNumber, ServerInfo serverInfo, Guid workflowId, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, bool extract, int pageIndex )
        {
            // Designer controls must exist before any of them are configured below.
            InitializeComponent();

            // The form starts fully transparent.
            Opacity = 0;

            m_Caption     = ruleNumber + " " + settings.Label + " - Setup";

            m_AppSettings = appSettings;
            m_Settings    = settings;
            m_ServerInfo  = serverInfo;
            m_SetupStart  = DateTime.Now;
            m_WorkflowId  = workflowId;
            m_Passwords   = passwords;
            m_FitTypes    = fitTypes;
            m_PageSize    = pageSize;
            m_JpegQuality = jpegQuality;
            m_Fields      = fields;
            m_Extract     = extract;
            m_Browser     = new FileBrowser( m_AppSettings.ModuleLabel );
            m_TestFolder  = appSettings.TestFolder( workflowId );

            // In extract mode only the extract tooltip is enabled. Otherwise the separate tooltip
            // is enabled, the pages panel is hidden and the separate panel takes its location.
            if ( extract )
            {
                tipConvertToSearchableExtract.Enabled = tipConvertToSearchableExtract.Visible = true;
            }
            else
            {
                tipConvertToSearchableSeparate.Enabled = tipConvertToSearchableSeparate.Visible = true;

                panelPages.Enabled = panelPages.Visible = false;
                panelSeparate.Location = panelPages.Location;    // move up
            }

            // Lets the form's KeyDown and KeyUp handlers see Ctrl and Shift before the focused
            // control does, so the viewer always learns the modifier state.
            KeyPreview = true;

            // The button's recent list is filled from the stored directories; SelectDirectory
            // refreshes it again with the chosen directory.
            Mru.Initialize( btnDirectory, m_TestFolder.Directories );

            imgPage.ToolType         = ToolType.SelectSetup;
            // Removed again in FormClosing.
            imgPage.RectangleChanged += new SelectionEventHandler( imgPage_RectangleChanged );

            // The Field objects themselves are the items, so Display selects one by id and Save
            // casts SelectedItem back to Field.
            lstField.Properties.Items.AddRange( fields );

            // Initialize the server settings

            ExtractAzureFormSetupDialog.ListResources( m_ServerInfo.Url, lstResource, AzureResourceSettings.AzureResourceType.Vision );

            // Initialize the form settings

            Display( m_Settings );

            // Initialize the file or directory

            SelectDirectory( m_TestFolder.Directories[ 0 ] );

            // Initialize the value display controls

            txtValue.BackColor = lstFile.BackColor;
            // The value box copies the file list's colours and font.
            txtValue.ForeColor = lstFile.ForeColor;
            txtValue.Font      = lstFile.Font;

            // The directory selection above has already picked a file when this requested page is
            // set.
            if ( -1 != pageIndex )
            {
                SetPage( pageIndex, false );
            }
        }
        #endregion

        #region Form Events
        /// <summary>
        /// Each group is sized to its split panel, and grpResult is made 4 pixels narrower than its
        /// panel. The splitter positions are read first, with the current positions as defaults,
        /// and applied after AllowResize has sized the form.
        /// </summary>
        private void ExtractRuleExtractAzureSetupDialog_Load( object sender, EventArgs e )
        {
            // Adjust the groups to the panel widths

            grpViewer.Size = new System.Drawing.Size( splitSettings.Panel1.Width, grpViewer.Height );
            grpSettings.Size = new System.Drawing.Size(splitSettings.Panel2.Width, grpSettings.Height );
            grpResult.Size   = new System.Drawing.Size( splitResult.Panel2.Width - 4, grpResult.Height );

            // Adjust the form size

            WindowSettings windowSettings = m_AppSettings.WindowSettings( "SharedSetup" );

            int splitterResult   = windowSettings.ReadInt32( "SplitterResult",   splitResult.SplitterPosition );
            int splitterSettings = windowSettings.ReadInt32( "SplitterSettings", splitSettings.SplitterPosition );

            this.AllowResize( m_AppSettings.WindowSettings( "SharedSetup" ), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800, false );

            splitResult.SplitterPosition   = splitterResult;
            splitSettings.SplitterPosition = splitterSettings;
        }

        /// <summary>
        /// The handler is removed before the viewer is cleared, so a rectangle change can't start
        /// AutoTest while closing. After that the window settings are saved and the viewer and
        /// browser are released.
        /// </summary>
        private void ExtractRuleExtractAzureSetupDialog_FormClosing( object sender, FormClosingEventArgs e )
        {
            imgPage.RectangleChanged -= new SelectionEventHandler( imgPage_RectangleChanged );

            SaveWindowSettings();
            imgPage.Clear();
            m_Browser.Close();
        }

        /// <summary>
        /// Escape is always consumed. While the viewer holds mouse capture, the first Escape only
        /// releases the capture and the next one closes the form. Every other key goes to the base
        /// handler.
        /// </summary>
        protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
        {
            if ( keyData == Keys.Escape )
            {
                if ( imgPage.Capture )
                {
                    imgPage.Capture = false;
                }
                else
                {
                    Close();
                }

                return true;
            }

            return base.ProcessCmdKey( ref msg, keyData );
        }

        /// <summary>
        /// Forwards Ctrl and Shift presses to the viewer, paired with the release calls in KeyUp,
        /// so the viewer can change its selection behaviour while a modifier is held.
        /// </summary>
        private void ExtractRuleExtractAzureSetupDialog_KeyDown( object sender, KeyEventArgs e )
        {
            if ( e.KeyCode == Keys.ControlKey )
            {
                imgPage.CtrlDown();
            }
            else if ( e.KeyCode == Keys.ShiftKey )
            {
                imgPage.ShiftDown();
            }
        }

        private void ExtractRuleExtractAzureSetupDialog_KeyUp( object sender, KeyEventArgs e )
        {
            if ( e.KeyCode == Keys.ControlKey )
            {
                imgPage.CtrlUp();
            }
            else if ( e.KeyCode == Keys.ShiftKey )
            {
                imgPage.ShiftUp();
            }
        }
        #endregion

        #region Control Events
        /// <summary>
        /// Ignored while the viewer is disabled. When the viewer has switched to Lasso but the
        /// toggle buttons show another type, the Lasso button is clicked so SelectionType agrees
        /// with the viewer.
        /// </summary>
        private void imgPage_RectangleChanged( object sender, EventArgs e )
        {
            if ( imgPage.Enabled )
            {
                if ( ( SelectionType != imgPage.SelectionTyp ) && EvlaNia.Controls.SelectionType.Lasso == imgPage.SelectionTyp )
                {
                    btnSelectionTypeLasso.PerformClick();
                }

                m_SelectionCm = imgPage.SelectionCm;

                AutoTest( 500 );
            }
        }

        #region Display Control Events
        /// <summary>
        /// Browsing starts at the most recent directory; an empty or null result leaves the dialog
        /// unchanged.
        /// </summary>
        private void btnDirectory_Click( object sender, EventArgs e )
        {
            SelectDirectory( Utilities.BrowseForDirectory( m_TestFolder.Directories[ 0 ], "" ) );
        }

        /// <summary>
        /// Null or empty input returns at once, so the title, recent list and file list stay as
        /// they were. A directory that doesn't exist, or has no files, clears the stored file,
        /// disables navigation and clears the page.
        /// </summary>
        private void SelectDirectory( string directory )
        {
            if ( string.IsNullOrEmpty( directory ) )
            {
                return;
            }

            Text = string.Format( String.IsNullOrEmpty( directory ) ? "{0}" : "{0} - {1}", m_Caption, directory );

            // The chosen directory is stored in the test folder's recent list, which is also saved
            // for this workflow.
            m_TestFolder.Directories = Mru.Refresh( btnDirectory, m_TestFolder.Directories, directory );

            // Paints the new title before the file listing starts.
            Update();

            lstFile.Properties.Items.Clear();

            bool notFound = true;

            if ( Directory.Exists( directory ) )
            {
                // The last argument is the directory length plus one for the path separator.
                Utilities.ListFiles( lstFile, 0, directory, directory.Length + 1 );

                if ( 0 < lstFile.Properties.Items.Count )
                {
                    NumberedFileName matchFile        = null;
                    int              firstFileIndex   = -1;

                    string priorFile = m_TestFolder.File;
                    // Any listed file counts as found, even when the previously chosen file is not
                    // among them.
                    notFound = false;
                    lstFile.SelectedIndex = -1;

                    // search for folder of files for specfic file

                    for ( int index = 0; index < lstFile.Properties.Items.Count; index++ )
                    {
                        // Items are compared to the stored file by full name, ignoring case, and
                        // the loop stops at the first match. Until then it records the first item
                        // whose FileName has no backslash, a file directly in the directory.
                        NumberedFileName number = (NumberedFileName)lstFile.Properties.Items[ index ];

                        if ( 0 == string.Compare( number.FullFileName, priorFile, StringComparison.CurrentCultureIgnoreCase ) )
                        {
                            matchFile = number;
                            break;
                        }

                        // save the first file in the list
                        if ( ( -1 == number.FileName.IndexOf( '\\' ) ) && ( -1 == firstFileIndex ) )
                        {
                            firstFileIndex = index;
                        }
                    }

                    if ( matchFile == null )
                    {
                        // With no match, the first top-level file is chosen; for example, with
                        // items "sub\a.pdf" and "b.pdf" index 1 is selected. When every item is in
                        // a subfolder, index 0 is used.
                        lstFile.SelectedIndex = ( 0 <= firstFileIndex ) ? firstFileIndex : 0;
                    }
                    else
                    {
                        lstFile.SelectedItem = matchFile;
                    }
                }
            }

            // Reached when the directory is missing or lists no files.
            if ( notFound )
            {
                m_TestFolder.File = string.Empty;
                lstFile.SelectedIndex = -1;
                btnDocumentNext.Enabled = btnDocumentPrevious.Enabled = btnDocumentFirst.Enabled =
                btnDocumentLast.Enabled = btnDocumentGoTo.Enabled = false;
                grpDocument.Text = "Document";
                ClearPage();
                m_Browser.Close();
            }
        }

        private void btnDocumentFirst_Click( object sender, EventArgs e )
        {
            SetDocument( 0 );
        }

        private void btnDocumentPrevious_Click( object sender, EventArgs e )
        {
            SetDocument( lstFile.SelectedIndex - 1 );
        }

        private void btnDocumentNext_Click( object sender, EventArgs e )
        {
            SetDocument( lstFile.SelectedIndex + 1 );
        }

        private void btnDocumentLast_Click( object sender, EventArgs e )
        {
            SetDocument( lstFile.Properties.Items.Count - 1 );
        }

        private void btnDocumentGoTo_Click( object sender, EventArgs e )
        {
            GotoDocument();
        }

        /// <summary>
        /// Indexes outside 0 to Count-1 are ignored; for example, Previous on the first file passes
        /// -1 and nothing changes.
        /// </summary>
        private void SetDocument( int documentIndex )
        {
            if ( ( 0 <= documentIndex ) && ( documentIndex < lstFile.Properties.Items.Count ) )
            {
                lstFile.SelectedIndex = documentIndex;
            }
        }
        #endregion
        #endregion

        #region Private Methods
        /// <summary>
        /// The resource, description and field are always loaded. Every other control is loaded
        /// only when the rule has an image selection; otherwise those controls keep their designer
        /// state and m_ApplyCondition and m_DropOut stay as defaults.
        /// </summary>
        private void Display( ExtractRuleExtractAzure settings )
        {
            m_ExtractAzureSettings = settings.ExtractAzureSetupSettings;

            AzureFormConnectSettings serverSettings = m_ExtractAzureSettings.ServerSettings;
            lstResource.SelectTypeId( serverSettings.AzureResource );

            txtDescription.Text = settings.Description;

            lstField.SelectTypeId( settings.FieldId );

            ImageSelection imageSelection = settings.ImageSelection;

            if ( imageSelection != null )
            {
                // Buttons are clicked rather than set so their Down state matches the saved type;
                // any type not listed falls back to Lasso.
                switch ( imageSelection.SelectionType )
                {
                    case ( ( SelectionType.Page )   ): btnSelectionTypePage.PerformClick();   break;
                    case ( ( SelectionType.Top )    ): btnSelectionTypeTop.PerformClick();    break;
                    case ( ( SelectionType.Bottom ) ): btnSelectionTypeBottom.PerformClick(); break;
                    default:                           btnSelectionTypeLasso.PerformClick();  break;
                }

                // Any alignment not listed falls back to the top-left button.
                switch ( imageSelection.Alignment )
                {
                    case ContentAlignment.TopRight :    btnLassoTopRight.PerformClick();    break;
                    case ContentAlignment.BottomLeft :  btnLassoBottomLeft.PerformClick();  break;
                    case ContentAlignment.BottomRight : btnLassoBottomRight.PerformClick(); break;
                    default:                            btnLassoTopLeft.PerformClick();     break;
                }

                m_SelectionCm = imageSelection.SelectionCm.DeepCopy();
                m_ImageSizeCm = imageSelection.ImageSizeCm.DeepCopy();

                m_ApplyCondition = settings.ApplyCondition.DeepCopy();
                // The enum value is used directly as the list index, so the order of the list
                // items must match the enum; Save casts the index back. ReadTextType and
                // FontMatching below work the same way.
                lstCondition.SelectedIndex = (int)m_ApplyCondition.Condition;

                txtPages.Text = settings.PageList.Trim();

                chkDeskew.Checked         = settings.Deskew;
                chkAutoRotate.Checked     = settings.AutoRotate;

                m_DropOut                 = m_ExtractAzureSettings.DropOut.DeepCopy();

                chkColorDropout.Checked   = m_ExtractAzureSettings.DropOut.Enabled;
                lstReadTextType.SelectedIndex = (int)m_ExtractAzureSettings.ReadTextType;
                txtConfidence.Value           = m_ExtractAzureSettings.ConfidenceLevel;
                // Booleans map to list index 0 for false and 1 for true; Save treats any nonzero
                // index as true.
                lstFontSize.SelectedIndex     = m_ExtractAzureSettings.FontSize ? 1 : 0;
                txtFontSizeLow.Value          = m_ExtractAzureSettings.FontSizeMinimum;
                txtFontSizeHigh.Value         = m_ExtractAzureSettings.FontSizeMaximum;
                lstBetweenKeep.SelectedIndex  = (int)m_ExtractAzureSettings.FontMatching;
                // Float values are converted to decimal for the spin editors, and Save converts
                // them back with Convert.ToSingle.
                txtTextSpaceLength.Value      = Convert.ToDecimal( m_ExtractAzureSettings.TextSpaceLength );
                lstTabs.SelectedIndex         = m_ExtractAzureSettings.RemoveTabs ? 1 : 0;
                txtTabLength.Value            = Convert.ToDecimal( m_ExtractAzureSettings.TabLength );
                lstLineSeparation.SelectedIndex = m_ExtractAzureSettings.LineSeparateExact ? 1 : 0;

                chkOcrTextPdf.Checked         = m_ExtractAzureSettings.OcrTextPdf;
                chkUseTextLayer.Checked       = m_ExtractAzureSettings.UseTextLayer;

                chkOverwrite.Checked          = settings.Overwrite;
                chkClearIfBlank.Checked       = settings.ClearIfBlank;
                chkConvertToSearchable.Checked = settings.ConvertToSearchable;
            }
        }

        /// <summary>
        /// Writes every control back, whether or not Display loaded it. A missing resource or field
        /// selection is saved as Guid.Empty.
        /// </summary>
        private void Save( ExtractRuleExtractAzure settings )
        {
            settings.Description           = txtDescription.Text.Trim();

            // The setup settings are assigned to the rule first, and the lines below then set
            // their resource and other values.
            settings.ExtractAzureSetupSettings = m_ExtractAzureSettings;
            m_ExtractAzureSettings.ServerSettings.AzureResource = ((EvlaNia.MetaServer.AzureResource)lstResource.SelectedItem)?.Id ?? Guid.Empty;
            settings.FieldId               = ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty;
            // Built from the toggle buttons and the stored centimetre values at the time of
            // saving.
            settings.ImageSelection        = ImageSelection;
            settings.ApplyCondition        = m_ApplyCondition;
            m_ApplyCondition.Condition     = (ApplyConditionSettings.ApplyCondition)lstCondition.SelectedIndex;

            // The page text is stored through NumberList.Normalize instead of as it was typed.
            settings.PageList              = NumberList.Normalize( txtPages.Text );

            settings.Deskew                = chkDeskew.Checked;
            settings.AutoRotate            = chkAutoRotate.Checked;

            // The drop-out object is attached first, and then its Enabled flag is set from the
            // checkbox.
            m_ExtractAzureSettings.DropOut = m_DropOut;
            m_ExtractAzureSettings.DropOut.Enabled = chkColorDropout.Checked;
            m_ExtractAzureSettings.ReadTextType   = (ExtractAzureSetupSettings.TextType)lstReadTextType.SelectedIndex;
            m_ExtractAzureSettings.ConfidenceLevel = (int)txtConfidence.Value;
            m_ExtractAzureSettings.FontSize        = ( 0 != lstFontSize.SelectedIndex );
            m_ExtractAzureSettings.FontSizeMinimum = (int)txtFontSizeLow.Value;
            m_ExtractAzureSettings.FontSizeMaximum = (int)txtFontSizeHigh.Value;
            m_ExtractAzureSettings.FontMatching    = (ExtractAzureSetupSettings.Matching)lstBetweenKeep.SelectedIndex;
            m_ExtractAzureSettings.TextSpaceLength = Convert.ToSingle( txtTextSpaceLength.Value );
            m_ExtractAzureSettings.RemoveTabs      = ( 0 != lstTabs.SelectedIndex );
            m_ExtractAzureSettings.TabLength       = Convert.ToSingle( txtTabLength.Value );
            m_ExtractAzureSettings.LineSeparateExact = ( 0 != lstLineSeparation.SelectedIndex );
            m_ExtractAzureSettings.OcrTextPdf      = chkOcrTextPdf.Checked;
            m_ExtractAzureSettings.UseTextLayer    = chkUseTextLayer.Checked;
            settings.Overwrite             = chkOverwrite.Checked;
            settings.ClearIfBlank          = chkClearIfBlank.Checked;
            settings.ConvertToSearchable   = chkConvertToSearchable.Checked;
        }
        #endregion

        #region Private Properties
        /// <summary>
        /// Buttons are checked in the order Page, Top, Bottom, and the first one down wins; with
        /// none down the result is Lasso.
        /// </summary>
        private SelectionType SelectionType
        {
            get
            {
                if ( btnSelectionTypePage.Down )   return SelectionType.Page;
                if ( btnSelectionTypeTop.Down )    return SelectionType.Top;
                if ( btnSelectionTypeBottom.Down ) return SelectionType.Bottom;

                return SelectionType.Lasso;
            }
        }

        /// <summary>
        /// Returns the first lasso corner button that is down, checked from top right through
        /// bottom right, and top left otherwise.
        /// </summary>
        private ContentAlignment Alignment
        {
            get
            {
                if ( btnLassoTopRight.Down )    return ContentAlignment.TopRight;
                if ( btnLassoBottomLeft.Down )  return ContentAlignment.BottomLeft;
                if ( btnLassoBottomRight.Down ) return ContentAlignment.BottomRight;

                return ContentAlignment.TopLeft;
            }
        }

        /// <summary>
        /// A new ImageSelection is built on each read from the current type, rectangle, alignment
        /// and image size, with false as its first argument.
        /// </summary>
        private ImageSelection ImageSelection
        {
            get { return new ImageSelection( false, SelectionType, m_SelectionCm, Alignment, m_ImageSizeCm ); }
        }
        #endregion
    }
}
