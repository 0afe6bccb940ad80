/*
 * Holds the setup dialog for an e-mail export action. The constructor fills the combo lists, gives
 * each formula editor an evaluator primed with a preview document, and finally calls Display.
 * Display pushes an ExportToEmailSettings object into the controls, plus private fields for values
 * that have no control of their own. Save reads the controls and those fields back into a settings
 * object. Throughout, stored field tags are shown as field labels via Field.TagToLabel and turned
 * back into tags with Field.LabelToTag. The Load handler stacks the three server panels and sizes
 * the editors to their split panels.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Actions.ExportToFolder.Formatter.File;
using EvlaNia.Actions.ExportToFolder.Formatter.File.Custom;
using EvlaNia.Controls;
using EvlaNia.Dialogs;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using EvlaNia.Office;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Actions.ExportToEmail
{
    public partial class ExportToEmailSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Supplies the stored window settings, looked up under the form's Name in the Load
        /// handler.
        /// </summary>
        private readonly RaltaVik.AppSettings m_AppSettings;
        /// <summary>
        /// The settings object passed to the constructor, which loads it into the controls through
        /// Display.
        /// </summary>
        private readonly ExportToEmailSettings m_Settings;
        private readonly ServerInfo m_ServerInfo;
        /// <summary>
        /// Taken when the constructor runs; each preview document is dated ten minutes before this
        /// moment.
        /// </summary>
        private readonly DateTime m_SetupStart;
        private readonly Guid m_WorkflowId;
        /// <summary>
        /// Workflow fields used to fill the combo lists and to convert between stored tags and
        /// shown labels.
        /// </summary>
        private readonly Field[] m_Fields;
        /// <summary>
        /// Created in the constructor from the server info URL.
        /// </summary>
        private readonly EvlaNia.Gmail.GmailDataStore m_GmailDataStore;
        /// <summary>
        /// Its MetaServerUrl is set from the server info URL in the constructor.
        /// </summary>
        private readonly EvlaNia.Office.OfficeManager m_OfficeManager = new EvlaNia.Office.OfficeManager();
        private readonly EvlaNia.Office.OfficeConnector m_OfficeConnector = new EvlaNia.Office.OfficeConnector();

        /// <summary>
        /// Flag values for the lstFileSource items in list order, passed to CheckList and
        /// ListChecked to convert between checked items and the integer FileSource. Each value is a
        /// distinct power of two. In processed-set mode the constructor replaces this array with
        /// FileTypesProcessedPdf.
        /// </summary>
        private int[] FileTypes = new[] { 16, 512, 1024, 2048, 1048576, 2097152, 32, 64, 128, 256, 65536, 4096, 16384, 32768, 4194304, 16777216, 8192, 131072, 262144, 524288 };
        /// <summary>
        /// The one flag value behind the single item "All Processed PDFs of Set".
        /// </summary>
        private readonly int[] FileTypesProcessedPdf = new[] { 524288 };

        /// <summary>
        /// CC entries; a single entry may hold several addresses split by CRLF, and ShowCc flattens
        /// these for display.
        /// </summary>
        private string[] m_Cc;
        /// <summary>
        /// Held without a control of their own; Display fills these HTML fields and Save writes
        /// them back unchanged.
        /// </summary>
        private string[] m_HtmlFileNames;
        private Size m_HtmlThumbnailSize;
        private int m_HtmlThumbnailBorder;
        private Color m_HtmlThumbnailBorderColor;
        private FileSourceLabelsSettings m_FileSourceLabels;
        private Guid m_FileIndexFormat;
        /// <summary>
        /// Formatter settings as byte blobs keyed by Guid, filled by Display and written back by
        /// Save.
        /// </summary>
        private IDictionary<Guid, byte[]> m_FormattersSettings;
        private IDictionary<Guid, byte[]> m_FileFormattersSettings;
        /// <summary>
        /// Formatters offered in lstFIndexFormat; it holds one element, and Display matches its
        /// TypeId against the stored index format.
        /// </summary>
        private readonly ISelectedFileFormatter[] m_FIndexFormatters;
        /// <summary>
        /// Help page address; the constructor switches it when the dialog is in processed-set mode.
        /// </summary>
        private readonly string m_HelpUrl;
        /// <summary>
        /// Holds the password in label form as set by Display; starts empty so it is never null
        /// before Display runs.
        /// </summary>
        private string m_Password = string.Empty;

        private System.ComponentModel.IContainer components;
        private XtraTabControl tabSettings;
        private XtraTabPage pageSend;
        private XtraTabPage pageTextMessage;
        private DropDownButton btnSettings;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private XtraTabPage pageHtmlMessage;
        private XtraTabPage pageAttachments;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpEmail;
        private LabelControl lblSubject;
        private SimpleButton btnTest;
        private LabelControl lblFrom;
        private LabelControl lblDisplayName;
        private LabelControl lblTo;
        private SimpleButton btnEdit;
        private LabelControl lblCc;
        private MemoEdit txtCc;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpServer;
        private ComboBoxEdit lstAuthentication;
        private LabelControl lblAuthentication;
        private LabelControl lblSeconds;
        private LabelControl lblPort;
        private ComboBoxEdit lstSecurity;
        private TextEdit txtPort;
        private LabelControl lblSecurity;
        private TextEdit txtServerUrl;
        private LabelControl lblServerUrl;
        private LabelControl lblTimeout;
        private LabelControl lblUserName;
        private LabelControl lblPassword;
        private SplitContainerControl splitHtmlHeader;
        private FormulaMultiLine txtHtmlHeader;
        private LabelControl lblHtmlHeader;
        private SplitContainerControl splitHtmlFooter;
        private FormulaMultiLine txtHtmlContent;
        private LabelControl lblHtmlContent;
        private FormulaMultiLine txtHtmlFooter;
        private LabelControl lblHtmlFooter;
        private SimpleButton btnTextPreview;
        private SplitContainerControl splitTextHeader;
        private FormulaMultiLine txtTextHeader;
        private LabelControl lblTextHeader;
        private SplitContainerControl splitTextFooter;
        private FormulaMultiLine txtTextContent;
        private LabelControl lblTextContent;
        private FormulaMultiLine txtTextFooter;
        private LabelControl lblTextFooter;
        private SimpleButton btnHtmlPreview;
        private ComboBoxEdit lstTo;
        private CheckEdit chkEnabled;
        private Formula txtSubject;
        private BarManager barManagerPopupMenu;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem mnuCopy;
        private BarButtonItem mnuPaste;
        private ToolTipController toolTipControllerPopupMenu;
        private PopupMenu popupMenuSettings;
        private Formula txtFileFileName;
        private SimpleButton btnFileSourceSetup;
        private LabelControl lblFileSource;
        private LabelControl lblFileFileName;
        private CheckedComboBoxEdit lstFileSource;
        private SpinEdit txtTimeout;
        private CheckEdit chkCreateIndex;
        private Formula txtIndexFileName;
        private LabelControl lblIndexFileName;
        private CheckEdit chkFileExport;
        private PictureEdit tipTo;
        private BarButtonItem mnuCopySmtp;
        private PanelControl panelFileExport;
        private PictureEdit tipDescription;
        private TextEdit txtDescription;
        private LabelControl lblDescription;
        private SimpleButton btnHelp;
        private PictureEdit tipCheckInternet;
        private CheckEdit chkCheckInternet;
        private CheckEdit chkHtmlContentRaw;
        private BarButtonItem btnDocumentThumbnail;
        private BarButtonItem btnImage;
        private PopupMenu popupMenuImage;
        private DropDownButton btnImageMenu;
        private ComboBoxEdit lstPassword;
        private ComboBoxEdit lstUserName;
        private ComboBoxEdit lstFrom;
        private ComboBoxEdit lstDisplayName;
        private CheckEdit chkReadReceipt;
        private ComboBoxEdit lstCcField;
        private PictureEdit pictureEdit1;
        private PictureEdit tipHtmlHeader;
        private PictureEdit tipHtmlContent;
        private PictureEdit tipHtmlFooter;
        private XtraTabPage pageFileIndex;
        private PanelControl panelFIndexFile2;
        private ComboBoxEdit lstFFtpExists;
        private ComboBoxEdit lstFDiskExists;
        private LabelControl lblFExists;
        private CheckEdit chkFCreateIndex;
        private PanelControl panelFIndexFile;
        private ComboBoxEdit lstFIndexFormat;
        private Formula txtFIndexFileName;
        private LabelControl lblFIndexFormat;
        private LabelControl lblFIndexFileName;
        private PanelControl panelFIndexFileFtp;
        private ComboBoxEdit lstFIndexFtpDirectory;
        private LabelControl lblFIndexFtpDirectory;
        private PanelControl panelFIndexFileDisk;
        private ComboBoxEdit lstFIndexDiskDirectory;
        private LabelControl lblFIndexDiskDirectory;
        private LabelControl lblDestination;
        private ComboBoxEdit lstDestination;
        private LabelControl lblServerType;
        private ComboBoxEdit lstServerType;
        private PanelControl panelGmail;
        private PictureEdit btnGmailConnect;
        private LabelControl txtGmailUserName;
        private PanelControl panelSmtp;
        private PanelControl panelOffice;
        private SimpleButton btnOfficeConnect;
        private LabelControl txtOfficeUserName;

        private void ShowCc()
        {
            // Each entry's CRLFs become ", " and trailing commas and spaces are cut, e.g.
            // "a@x\r\nb@y\r\n" gives "a@x, b@y, " and then "a@x, b@y". Entries are then shown one
            // per line. m_Cc must already be set, which Display does first.
            var formattedCc = m_Cc.Select(cc => cc.Replace("\r\n", ", ").TrimEnd(' ', ','));
            txtCc.Text = string.Join("\r\n", formattedCc);
        }

        private void Display(ExportToEmailSettings settings)
        {
            chkEnabled.Checked = settings.Enabled;
            // Server settings go first, so the server-type panels and user-name fields are set
            // before the message fields.
            Display(settings.SmtpServer);
            txtDescription.Text = settings.Description;
            // Stored values are tags; each one is trimmed and shown as its field label so it
            // matches the combo items. Save reverses this with LabelToTag.
            lstFrom.Text = Field.TagToLabel(m_Fields, settings.From.Trim());
            lstDisplayName.Text = Field.TagToLabel(m_Fields, settings.FromName.Trim());
            chkReadReceipt.Checked = settings.ReadReceipt;
            lstTo.Text = Field.TagToLabel(m_Fields, settings.To.Trim());

            lstCcField.SelectTypeId(settings.CcFieldId);
            // CC has no direct control binding; the array is kept in m_Cc and rendered by ShowCc.
            m_Cc = settings.Cc;
            ShowCc();

            txtSubject.Value = settings.Subject;
            txtTextHeader.Value = settings.TextHeader;
            txtTextContent.Value = settings.TextContent;
            txtTextFooter.Value = settings.TextFooter;
            txtHtmlHeader.Value = settings.HtmlHeader;
            txtHtmlContent.Value = settings.HtmlContent;
            chkHtmlContentRaw.Checked = settings.HtmlContentRaw;
            txtHtmlFooter.Value = settings.HtmlFooter;
            m_HtmlFileNames = settings.HtmlFileNames;
            m_HtmlThumbnailSize = settings.HtmlThumbnailSize;
            m_HtmlThumbnailBorder = settings.HtmlThumbnailBorder;
            m_HtmlThumbnailBorderColor = settings.HtmlThumbnailBorderColor;

            m_FileSourceLabels = settings.FileSourceLabels.DeepCopy();
            // Checks the list items whose flags are set in FileSource, using the current FileTypes
            // array, so processed-set mode maps through its single value.
            lstFileSource.CheckList(settings.FileSource, FileTypes);
            // Calls the change handler directly with null sender and args, so its effects run for
            // the loaded value.
            lstFileSource_EditValueChanged(null, null);
            chkFileExport.Checked = settings.FileAttach;
            txtFileFileName.Value = settings.FileFileName;
            chkCreateIndex.Checked = settings.FileAttachIndex;
            m_FileIndexFormat = settings.FileIndexFormat;
            txtIndexFileName.Value = settings.FileIndexFileName;

            m_FormattersSettings = settings.FormattersSettings.DeepCopy();
            m_FileFormattersSettings = settings.FileFormattersSettings.DeepCopy();

            chkFCreateIndex.Checked = settings.FileCreateIndex;
            lstFDiskExists.SelectedIndex = settings.FileDiskExists;
            lstFFtpExists.SelectedIndex = settings.FileFtpExists;

            // Index 0 is the fallback; the loop picks the first formatter whose TypeId matches and
            // stops. With no match, index 0 remains, so Save always finds a selected formatter.
            lstFIndexFormat.SelectedIndex = 0;
            foreach (var formatter in m_FIndexFormatters.Where(formatter => settings.FileFileIndexFormat == formatter.TypeId))
            {
                lstFIndexFormat.SelectedItem = formatter;
                break;
            }

            lstFIndexDiskDirectory.Text = Field.TagToLabel(m_Fields, settings.FileIndexDiskDirectory.Trim());
            lstFIndexFtpDirectory.Text = Field.TagToLabel(m_Fields, settings.FileIndexFtpDirectory.Trim());
            txtFIndexFileName.Value = settings.FileFileIndexFileName;

            // Runs last, after every file-related control holds its loaded value.
            UpdateFileInfo();
        }

        private void Display(SmtpServer settings)
        {
            // Maps the stored server type to a combo index: 0→2, 1→0, 2→1. The ServerType property
            // applies the inverse, so a value round-trips unchanged. A stored value outside 0–2
            // throws IndexOutOfRangeException.
            lstServerType.SelectedIndex = new[] { 2, 0, 1 }[settings.ServerType];
            txtServerUrl.Text = settings.Url.Trim();
            lstSecurity.SelectedIndex = settings.Security;
            txtPort.Text = Convert.ToString(settings.Port);
            lstUserName.Text = Field.TagToLabel(m_Fields, settings.UserName.Trim());
            // The same user name goes to all three user-name displays (SMTP combo, Gmail label,
            // Office label); Save picks one according to ServerType.
            txtGmailUserName.Text = settings.UserName.Trim();
            txtOfficeUserName.Text = settings.UserName.Trim();
            m_Password = Field.TagToLabel(m_Fields, settings.Password.Trim());
            lstPassword.Text = Field.TagToLabel(m_Fields, settings.Password.Trim());
            // The timeout is cast to decimal because the SpinEdit value is decimal; Save converts
            // it back with Convert.ToInt32.
            txtTimeout.Value = (decimal)settings.TimeoutSeconds;
            lstAuthentication.SelectedIndex = settings.Authentication;
            chkCheckInternet.Checked = settings.CheckInternet;
        }

        private int ServerType
        {
            // Inverse of the mapping in Display: index 0→1, 1→2, 2→0. For example, stored type 0
            // shows as index 2, and this returns [1,2,0][2] = 0.
            get { return new[] { 1, 2, 0 }[lstServerType.SelectedIndex]; }
        }

        private void Save(ExportToEmailSettings settings)
        {
            settings.Enabled = chkEnabled.Checked;
            settings.Description = txtDescription.Text.Trim();
            settings.SmtpServer.ServerType = ServerType;
            settings.SmtpServer.Url = txtServerUrl.Text.Trim();
            settings.SmtpServer.Security = lstSecurity.SelectedIndex;
            // A port field that is empty or not a number makes Convert.ToInt32 throw
            // FormatException, so Save fails at this line.
            settings.SmtpServer.Port = Convert.ToInt32(txtPort.Text.Trim());
            // Type 1 takes the user name from the Gmail label and type 2 from the Office label;
            // any other type converts the SMTP combo's label back to a tag.
            if (ServerType == 1)
            {
                settings.SmtpServer.UserName = txtGmailUserName.Text.Trim();
            }
            else if (ServerType == 2)
            {
                settings.SmtpServer.UserName = txtOfficeUserName.Text.Trim();
            }
            else
            {
                settings.SmtpServer.UserName = Field.LabelToTag(m_Fields, lstUserName.Text.Trim());
            }
            settings.SmtpServer.Password = Field.LabelToTag(m_Fields, lstPassword.Text.Trim());
            // Convert.ToInt32 on a decimal rounds to the nearest integer, with halves going to the
            // even value.
            settings.SmtpServer.TimeoutSeconds = Convert.ToInt32(txtTimeout.Value);
            settings.SmtpServer.Authentication = lstAuthentication.SelectedIndex;
            settings.SmtpServer.CheckInternet = chkCheckInternet.Checked;
            settings.From = Field.LabelToTag(m_Fields, lstFrom.Text.Trim());
            settings.FromName = Field.LabelToTag(m_Fields, lstDisplayName.Text.Trim());
            settings.ReadReceipt = chkReadReceipt.Checked;
            settings.To = Field.LabelToTag(m_Fields, lstTo.Text.Trim());
            // No selection stores Guid.Empty; otherwise the Id of the chosen Field is stored,
            // including the blank Field the constructor puts first.
            settings.CcFieldId = ((Field)lstCcField.SelectedItem)?.Id ?? Guid.Empty;
            settings.Cc = m_Cc;
            settings.Subject = txtSubject.Value;
            settings.TextHeader = txtTextHeader.Value;
            settings.TextContent = txtTextContent.Value;
            settings.TextFooter = txtTextFooter.Value;
            settings.HtmlHeader = txtHtmlHeader.Value;
            settings.HtmlContent = txtHtmlContent.Value;
            settings.HtmlContentRaw = chkHtmlContentRaw.Checked;
            settings.HtmlFooter = txtHtmlFooter.Value;
            settings.HtmlFileNames = m_HtmlFileNames;
            settings.HtmlThumbnailSize = m_HtmlThumbnailSize;
            settings.HtmlThumbnailBorder = m_HtmlThumbnailBorder;
            settings.HtmlThumbnailBorderColor = m_HtmlThumbnailBorderColor;
            settings.FileSource = FileSource;
            settings.FileSourceLabels = m_FileSourceLabels;
            settings.FileAttach = chkFileExport.Checked;
            settings.FileFileName = txtFileFileName.Value;
            settings.FileAttachIndex = chkCreateIndex.Checked;
            settings.FileIndexFormat = m_FileIndexFormat;
            settings.FileIndexFileName = txtIndexFileName.Value;
            settings.FormattersSettings = m_FormattersSettings;

            settings.FileCreateIndex = chkFCreateIndex.Checked;
            settings.FileDiskExists = lstFDiskExists.SelectedIndex;
            settings.FileFtpExists = lstFFtpExists.SelectedIndex;
            // A selection always exists here because Display sets index 0 before searching for a
            // match.
            settings.FileFileIndexFormat = ((ISelectedFileFormatter)lstFIndexFormat.SelectedItem).TypeId;
            settings.FileIndexDiskDirectory = Field.LabelToTag(m_Fields, lstFIndexDiskDirectory.Text.Trim());
            settings.FileIndexFtpDirectory = Field.LabelToTag(m_Fields, lstFIndexFtpDirectory.Text.Trim());
            settings.FileFileIndexFileName = txtFIndexFileName.Value;
            settings.FileFormattersSettings = m_FileFormattersSettings;
        }

        private int FileSource
        {
            // Combines the checked items through the current FileTypes array; in processed-set
            // mode only the one processed-PDF flag is available.
            get { return lstFileSource.ListChecked(FileTypes); }
        }

        public ExportToEmailSetupDialog(RaltaVik.AppSettings appSettings, bool processedSet, ExportToEmailSettings settings, string actionNumber, ServerInfo serverInfo, Guid workflowId, Field[] fields, bool trace)
        {
            InitializeComponent();

            // The form starts fully transparent.
            Opacity = 0;

            // Disables the two footer splits' first panels, the ones whose heights the Load
            // handler uses to size the content editors.
            splitTextFooter.Panel1.Enabled = splitHtmlFooter.Panel1.Enabled = false;
            Text = actionNumber + " " + settings.Label + " - Setup";

            m_HelpUrl = "https://help.example/metaserver/help/export/030-010";

            // A normal action hides the file-index page. A processed set keeps it but swaps the
            // file-source list for one item, swaps FileTypes to match, widens the list to the
            // setup button's right edge and hides that button.
            if (!processedSet)
                pageFileIndex.PageVisible = false;
            else
            {
                Text = actionNumber + " Export Processed Set - Setup";
                m_HelpUrl = "https://help.example/metaserver/help/export/030-110";

                lstFileSource.Properties.Items.Clear();
                lstFileSource.Properties.Items.Add(new CheckedListBoxItem(null, "All Processed PDFs of Set"));
                FileTypes = FileTypesProcessedPdf;
                // New width = button Right − list Left, so the list covers the space the hidden
                // button took.
                lstFileSource.Size = new Size(btnFileSourceSetup.Right - lstFileSource.Left, lstFileSource.Height);
                btnFileSourceSetup.Enabled = btnFileSourceSetup.Visible = false;
            }

            m_AppSettings = appSettings;
            m_Settings = settings;
            m_ServerInfo = serverInfo;
            m_WorkflowId = workflowId;
            // Must be set before any evaluator runs, since every preview document is dated
            // relative to it.
            m_SetupStart = DateTime.Now;
            m_Fields = fields;
            m_GmailDataStore = new EvlaNia.Gmail.GmailDataStore(m_ServerInfo.Url);
            m_OfficeManager.MetaServerUrl = m_ServerInfo.Url;

            // A blank Field goes ahead of the real fields as the first CC-field choice.
            lstCcField.Properties.Items.Add(new Field());
            lstCcField.Properties.Items.AddRange(fields);

            // Items are in the order of the stored Authentication index, which Display and Save
            // use as SelectedIndex.
            lstAuthentication.Properties.Items.AddRange(new[] { "Auto", "Plain", "DigestMD5", "CramMD5", "Login", "Ntlm", "GssApi", "OAuth20" });

            var fieldLabels = fields.Select(field => field.FieldLabel).ToArray();

            // These combos list field labels that can be picked directly; Save turns any chosen
            // label back into its tag.
            foreach (var value in new ComboBoxEdit[] { lstUserName, lstPassword, lstFrom, lstDisplayName, lstTo, lstFIndexDiskDirectory, lstFIndexFtpDirectory })
                value.Properties.Items.AddRange(fieldLabels);

            // Each formula editor gets an evaluator and is evaluated once against a preview
            // document built from the fields.
            txtSubject.Evaluator = new EvaluateEmail(null, EvaluateText.SyntaxType.Text);
            ((EvaluateEmail)txtSubject.Evaluator).Evaluate(serverInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), fields));

            txtIndexFileName.Button3_Click += btnIndexFileNameSetup_Click;

            var textHeaderEvaluator = new EvaluateDIndexHeader((string[])null, EvaluateText.SyntaxType.Text);
            // One evaluator instance serves both the text header and text footer editors; the HTML
            // pair below shares another.
            txtTextHeader.Evaluator = txtTextFooter.Evaluator = textHeaderEvaluator;
            textHeaderEvaluator.Evaluate(".TXT", serverInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), fields), 3);

            var htmlHeaderEvaluator = new EvaluateDIndexHeaderWithImage(null, EvaluateText.SyntaxType.Text);
            txtHtmlHeader.Evaluator = txtHtmlFooter.Evaluator = htmlHeaderEvaluator;
            htmlHeaderEvaluator.Evaluate(".HTML", serverInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), fields), 3, null, null);

            // Must exist before Display, which searches this array for the stored index format.
            m_FIndexFormatters = new ISelectedFileFormatter[] { new FormatterFCustomSettings() };

            lstFIndexFormat.Properties.Items.AddRange(m_FIndexFormatters);

            txtTextContent.Evaluator = new EvaluateAIndexContent((string[])null, EvaluateText.SyntaxType.Text);
            ((EvaluateAIndexContent)txtTextContent.Evaluator).Evaluate(".TXT", false, serverInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), fields), (SelectedFile)null);

            txtHtmlContent.Evaluator = new EvaluateAIndexContentWithImage(null, EvaluateText.SyntaxType.Text);
            ((EvaluateAIndexContentWithImage)txtHtmlContent.Evaluator).Evaluate(".TXT", false, serverInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), fields), (SelectedFile)null, (IDictionary<int, IDictionary<string, string>>)null, (IDictionary<int, IDictionary<string, string>>)null);

            txtFileFileName.Evaluator = new EvaluateFileFileNamePreview(txtFileFileName);
            ((EvaluateFileFileNamePreview)txtFileFileName.Evaluator).Evaluate(serverInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), fields), null, 2, "");
            txtIndexFileName.Evaluator = new EvaluateFIndexFileNamePreview(txtIndexFileName);
            ((EvaluateFIndexFileNamePreview)txtIndexFileName.Evaluator).Evaluate(serverInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), fields), null, 2, ".TXT");

            txtFIndexFileName.Evaluator = new EvaluateFIndexFileNamePreview(txtFIndexFileName);
            ((EvaluateFIndexFileNamePreview)txtFIndexFileName.Evaluator).Evaluate(m_ServerInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields), null, 2, ".TXT");

            // Runs last, once every list is filled and every evaluator attached, because Display
            // selects items by text and index in those lists.
            Display(m_Settings);
            // The password combo's first button is shown only if Ctrl and Shift are both held
            // while the dialog is being built.
            lstPassword.Properties.Buttons[0].Visible = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
        }

        private void ExportToEmailSetupDialog_Load(object sender, EventArgs e)
        {
            // All three server panels share one position; they overlap at the spot of panelSmtp.
            panelOffice.Location = panelGmail.Location = panelSmtp.Location;

            // Applies the stored window settings for this form and allows resizing in width and
            // height.
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 1000, 750, true);

            // Content and footer editors take their split panel's height; the HTML content editor
            // is 26 pixels shorter than its panel.
            txtTextContent.Height = splitTextFooter.Panel1.Height;
            txtHtmlContent.Height = splitHtmlFooter.Panel1.Height - 26;
            txtTextFooter.Height = splitTextFooter.Panel2.Height;
            txtHtmlFooter.Height = splitHtmlFooter.Panel2.Height;
        }
    }
}
