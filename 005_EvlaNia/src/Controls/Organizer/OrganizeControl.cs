/*
 * Shows the pages of one source file as tiles in a grid and lets the user regroup them into
 * documents. Separator rows mark where each document starts. OpenFile fills m_Pages, the list the
 * grid is bound to. Each edit (separate, merge, delete, rotate, drag, cut, copy, paste, clip)
 * changes that list and then calls CleanRenumberList, which restores the list's rules, renumbers
 * the rows and raises FileChanged and DocumentCountChanged. The SeparateDocuments property reads
 * the final grouping back. In classification mode, separator tiles show the classified document
 * type and are coloured by confidence, and IsValid holds the user on the control until
 * low-confidence documents are confirmed. The preview is refreshed through a 200 ms timer, and
 * clipped regions are rendered by the static Clip method, which runs an external process and reads
 * back a results file in the format that Apply writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.WinExplorer;
using DevExpress.XtraGrid.Views.WinExplorer.ViewInfo;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions;
using EvlaNia.Actions.Validate;
using EvlaNia.Actions.Validate.Fields;
using EvlaNia.AzureLib;
using EvlaNia.Controls.Events;
using EvlaNia.Controls.Organizer.Validate;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.MetaServer;
using EvlaNia.PdfLib;
using EvlaNia.Properties;

namespace EvlaNia.Controls.Organizer
{
    public partial class OrganizeControl : XtraUserControl
    {
        /// <summary>
        /// Id of the workflow field that holds the classification result. InitializeFields uses it
        /// to find that field, separators store it, and FieldValues uses it as the key when it
        /// writes a separator's classified value into a document's field dictionary.
        /// </summary>
        public Guid ClassifyFieldId = Guid.Empty;
        /// <summary>
        /// Id given to the extra "documents corrected" field that InitializeFields passes to the
        /// classify panel next to the classification field.
        /// </summary>
        public Guid ClassifyTrainFieldId = new Guid("{A9C893B7-81A6-4948-B048-CE9F8E7EEABB}");
        /// <summary>
        /// A separator whose confidence is at or below this value, and which has no corrected
        /// value, counts as low: IsValid stops on it, SetClassifier always accepts a new value for
        /// it, and its tile is not drawn green.
        /// </summary>
        public int ClassifyLowLevel = 50;
        /// <summary>
        /// Second threshold for separator tiles: confidence above this but at or below
        /// ClassifyLowLevel picks brush 2, and at or below this picks brush 3.
        /// </summary>
        public int ClassifyVeryLowLevel = 30;
        /// <summary>
        /// Tile fill brushes, indexed by the brushIndex that winExplorerView_GetThumbnailImage
        /// computes. For example, confidence 40 with no corrected value is not above 50 but is
        /// above 30, so it gets index 2.
        /// </summary>
        public Brush[] m_Brushes = { new SolidBrush(Color.FromArgb(255, 0, 107, 189)), new SolidBrush(Color.FromArgb(255, 33, 115, 66)), new SolidBrush(Color.FromArgb(255, 255, 128, 23)), new SolidBrush(Color.FromArgb(255, 243, 22, 20)) };
        /// <summary>
        /// Font for the classified value printed on separator tiles.
        /// </summary>
        public Font m_Font = new Font("Arial", 18, FontStyle.Regular);

        /// <summary>
        /// Disposes the designer's component container, which holds the timers, tooltip controller,
        /// bar manager and popup menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                components?.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent must run first because every later line uses the designer's
        /// controls. The control stays disabled until OpenFile has loaded a file.
        /// </summary>
        public OrganizeControl()
        {
            InitializeComponent();
            LookAndFeel.StyleChanged += new EventHandler(lookAndFeel_StyleChanged);
            m_Browser = new FileBrowser("Admin");
            m_Thumbnails = new Pdf(1);
            // The grid is bound once to the readonly m_Pages list. Every edit changes this same
            // list in place and then calls RefreshData, so the binding never has to be replaced.
            lstPages.DataSource = m_Pages;
            m_GridScroller = new GridScroller(winExplorerView);
            Enabled = false;

            SelectView(WinExplorerViewStyle.Large);
            // The tile picture, caption and description come from the Image, Label and ToolTip
            // columns, which are looked up by name. The tooltip handler reads the description
            // column to build its text.
            winExplorerView.ColumnSet.LargeImageColumn = winExplorerView.Columns["Image"];
            winExplorerView.ColumnSet.TextColumn = winExplorerView.Columns["Label"];
            winExplorerView.ColumnSet.DescriptionColumn = winExplorerView.Columns["ToolTip"];

            panelClassify.DocumentChanged += field_DocumentChanged;
            panelClassify.CheckChanged += field_CheckChanged;

            // Applies the background colours once at startup. After that they change only on a
            // skin change or when Skipped is set.
            lookAndFeel_StyleChanged(null, null);
        }

        /// <summary>
        /// Raised with 1-based counts. OpenFile raises it once per document as it adds them,
        /// DeletePages raises it with 0 when no rows remain, and CleanRenumberList raises it with
        /// the final total.
        /// </summary>
        private void OnDocumentCountChanged(int documentCount)
        {
            if (DocumentCountChanged != null)
                DocumentCountChanged(this, new DocumentCountChangedEventArgs(documentCount));
        }

        /// <summary>
        /// Raised by CleanRenumberList and RefreshPages, so every structural or rotation edit
        /// reports a change.
        /// </summary>
        private void OnFileChanged()
        {
            FileChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Reloads the current file and discards the user's edits. With all false it rebuilds from
        /// m_SeparateDocuments, which OpenFile set and no edit here changes, so the grouping goes
        /// back to what it was when the file was opened. With all true it passes an empty
        /// SeparateDocuments that keeps only the email flag, which OpenFile treats as one unsplit
        /// document when its Documents list is empty.
        /// </summary>
        public void Undo(bool all)
        {
            this.popupMenuRightClick.HidePopup();
            string fileName = m_Browser.FileName;
            // The current settings are copied into locals and handed back to OpenFile, which
            // reassigns every one of them from its arguments.
            string thumbnailsFileName = m_ThumbnailsFileName;
            string tempDirectory = m_TempDirectory;
            string importDirectory = m_ImportDirectory;
            string subDirectory = m_SubDirectory;
            string originalFileName = m_OriginalFileName;
            string originalExtension = m_OriginalExtension;
            Field[] workflowFields = m_WorkflowFields;
            IDictionary<Guid, FieldValue> documentFieldValues = m_DocumentFieldValues;
            SeparateDocuments separateDocuments = !all ? m_SeparateDocuments : new SeparateDocuments()
            {
                IsEmailAttachments = m_SeparateDocuments.IsEmailAttachments
            };
            // This passes the stored PDF format on. InitializeFields leaves that argument at its
            // default, so there the format is Unknown.
            ImageFileFormat.Format documentFileFormat = this.m_DocumentFileFormat;
            ImageFileFormat.PdfFormat documentPdfFormat = this.m_DocumentPdfFormat;

            this.OpenFile(fileName, thumbnailsFileName, tempDirectory, importDirectory, subDirectory, originalFileName, originalExtension, workflowFields, documentFieldValues, separateDocuments, documentFileFormat, documentPdfFormat);
        }

        /// <summary>
        /// Dictionary shared with the classify panel. InitializeFields replaces it, and Close(true)
        /// hands it to the panel's ClearFields.
        /// </summary>
        private IDictionary<Guid, object> m_Share = new Dictionary<Guid, object>();

        /// <summary>
        /// Sets up validation and classification, then opens the file. Classify must be set before
        /// this call, because the classify panel is only initialised when Classify is true and a
        /// lookup is given. The given documentTypes are kept unless the lookup returns at least one
        /// entry.
        /// </summary>
        public void InitializeFields(string fileName, string thumbnailsFileName, string tempDirectory, string importDirectory, string subDirectory, string originalFileName, string originalExtension, Field[] workflowFields, IDictionary<Guid, object> share, AppSettings appSettings, ServerInfo serverInfo, Guid workflowId, IDictionary<Guid, FieldValue> documentFieldValues, IValidateField[] validateFields, SeparateDocuments separateDocuments, ImageFileFormat.Format documentFileFormat, ClassifyLookup classifyLookup, string[] documentTypes)
        {
            this.m_Share = share;
            // Any validate fields switch IsValid into confirm mode, in which the panel decides
            // whether the entered values still need confirming.
            this.m_Confirm = validateFields.Length != 0;

            // Classification.
            Field classifyAction = null;
            if (this.Classify)
            {
                classifyAction = workflowFields.FirstOrDefault(field => field.Id == this.ClassifyFieldId);
                if (classifyLookup != null)
                {
                    // May throw for an unknown lookup mode or when the lookup database cannot be
                    // read, which stops InitializeFields before the file is opened.
                    string[] lookupDocumentTypes = this.DocumentTypes(serverInfo.Url, classifyLookup);
                    if (lookupDocumentTypes.Length != 0)
                        documentTypes = lookupDocumentTypes;
                    // When no workflow field has ClassifyFieldId, a placeholder field labelled
                    // "Unknown" is passed so the panel still has a classification field to show.
                    this.panelClassify.InitializeFields(share, appSettings, serverInfo, workflowId, documentTypes, classifyAction ?? new Field()
                    {
                        FieldLabel = "Unknown"
                    }, new Field()
                    {
                        FieldLabel = Resources.Text_Classify_DocumentsCorrected,
                        Id = this.ClassifyTrainFieldId
                    }, 10, this.m_Confirm);
                }
            }

            this.OpenFile(fileName, thumbnailsFileName, tempDirectory, importDirectory, subDirectory, originalFileName, originalExtension, workflowFields, documentFieldValues, separateDocuments, documentFileFormat);
        }

        /// <summary>
        /// Reads the list of document types from a lookup table. Mode 0 connects through the Azure
        /// settings and uses the first mapped field of the default table. Mode 1 opens the named
        /// MetaServer database and uses the first query field of its first table. In both modes
        /// empty values are dropped, so column values "Invoice", "", "Receipt" give ["Invoice",
        /// "Receipt"]. An empty array comes back when mode 0 has no mapped fields or mode 1 has no
        /// database name. Any other mode throws.
        /// </summary>
        private string[] DocumentTypes(string serverUrl, ClassifyLookup classifyLookup)
        {
            switch (classifyLookup.Mode)
            {
                case 0:
                    AzureResourceSettings azureResourceSettings = AzureResourceSettings.ResourceSettings(classifyLookup.ServerSettings.AzureResource);
                    IDbConnector dbConnector = new RaltaVik.Database.Azure.AzureDb().Connect(null, azureResourceSettings.ServerEndpoint, azureResourceSettings.Proxy, azureResourceSettings.ApiVersion, "", azureResourceSettings.ServerKey, classifyLookup.ServerSettings.ReadModel, azureResourceSettings.GetResultDelaySeconds);
                    DbTableName dbTableName = new DbTableName();
                    List<DbField> list = new List<DbField>(dbConnector.GetMapFields(dbTableName));
                    if (list.Count > 0)
                        return dbConnector.FindAll(dbTableName, new DbField[1]
                        {
              list[0]
                        }, true, 0).Lines.Where(line => !string.IsNullOrEmpty(line[0])).Select(line => line[0]).ToArray<string>();
                    break;
                case 1:
                    if (!string.IsNullOrEmpty(classifyLookup.DbName))
                    {
                        IDbConnector dbConnector1 = new RaltaVik.Database.MetaServer.MetaServerDb().Connect(null, serverUrl, null, classifyLookup.DbName, null, null, null, 0);
                        DbTableName[] tables = dbConnector1.GetTables(false);
                        // Requires the database to expose at least one table and, in the first
                        // table, at least one query field.
                        DbField[] queryFields = dbConnector1.GetQueryFields(tables[0]);
                        return dbConnector1.FindAll(tables[0], new[] { queryFields[0], }, true, 0).Lines.Where(line => !string.IsNullOrEmpty(line[0])).Select(line => line[0]).ToArray<string>();
                    }
                    break;
                default:
                    throw new Exception($"Unexpected classify mode: {classifyLookup.Mode}");
            }
            return new string[0];
        }

        /// <summary>
        /// Forwarded to the classify panel; nothing is stored here.
        /// </summary>
        public bool CompactView
        {
            set
            {
                this.panelClassify.CompactView = value;
            }
        }

        public int FontSize
        {
            set
            {
                panelClassify.FontSize = value;
            }
        }

        /// <summary>
        /// Clears the grid and rebuilds m_Pages from the file. Without a stored grouping it adds
        /// one separator followed by a row for every page. Otherwise each stored document adds a
        /// separator followed by its page or clip rows. For example, documents with pages [0,1] and
        /// [2] produce rows S, p0, p1, S, p2. At the end the first row is focused and the training
        /// list and preview are refreshed.
        /// </summary>
        public void OpenFile(string fileName, string thumbnailsFileName, string tempDirectory, string importDirectory, string subDirectory, string originalFileName, string originalExtension, Field[] workflowFields, IDictionary<Guid, FieldValue> documentFieldValues, SeparateDocuments separateDocuments, ImageFileFormat.Format documentFileFormat = ImageFileFormat.Format.Unknown, ImageFileFormat.PdfFormat documentPdfFormat = ImageFileFormat.PdfFormat.Unknown)
        {
            // Close(false) keeps the classify panel's values and only empties the grid, preview
            // and open files.
            Close(false);
            m_Browser.OpenFile(fileName);
            m_ThumbnailsFileName = thumbnailsFileName;
            m_Thumbnails.OpenDocument(thumbnailsFileName, (string[])null);
            m_TempDirectory = tempDirectory;
            m_ImportDirectory = importDirectory;
            m_SubDirectory = subDirectory;
            m_OriginalFileName = originalFileName;
            m_OriginalExtension = originalExtension;
            // The size of the source file is formatted once and copied into every separator this
            // control creates.
            m_FormattedFileSize = RaltaVik.Utilities.FormatSize(new FileInfo(fileName).Length);
            m_WorkflowFields = workflowFields;
            m_DocumentFieldValues = documentFieldValues;
            // Both fields refer to the same object. FieldValues and the SeparateDocuments getter
            // read the original documents' field values and email body pages from
            // m_OriginalSeparateDocuments.
            m_OriginalSeparateDocuments = m_SeparateDocuments = separateDocuments ?? new SeparateDocuments();
            m_DocumentFileFormat = documentFileFormat;
            m_DocumentPdfFormat = documentPdfFormat;
            m_ClipboardCopy = false;
            m_Clipboard.Clear();
            m_ClipboardTarget = -1;
            // Makes the next IsValid call return false once, even when every document is
            // confident.
            m_ClassifyConfirmRequired = true;

            // A null grouping or one with no documents is treated as a single unsplit document.
            if (separateDocuments == null || separateDocuments.Documents.Length == 0)
            {
                m_Pages.Add(new OrganizePage(m_ImportDirectory, m_SubDirectory, m_OriginalFileName, m_OriginalExtension, m_FormattedFileSize, m_Browser.PageCount, 0, -1, -1, "", "", m_DocumentFileFormat, m_DocumentPdfFormat, -1, 0, workflowFields, documentFieldValues, ClassifyFieldId, "", false));
                for (int pageIndex = 0; pageIndex < m_Browser.PageCount; pageIndex++)
                {
                    m_Pages.Add(new OrganizePage(m_ImportDirectory, m_SubDirectory, m_OriginalFileName, m_OriginalExtension, m_FormattedFileSize, m_Browser.PageCount, 0, pageIndex, -1, "", "", ImageFileFormat.Format.Unknown, ImageFileFormat.PdfFormat.Unknown, -1, 0, null, null, Guid.Empty, "", false));
                }
                OnDocumentCountChanged(1);
            }

            else
            {
                for (int separateDocumentIndex = 0; separateDocumentIndex < separateDocuments.Documents.Length; separateDocumentIndex++)
                {
                    SeparateDocument separateDocument = separateDocuments.Documents[separateDocumentIndex];
                    // Email attachments all share the file's field values; otherwise each stored
                    // document brings its own dictionary.
                    IDictionary<Guid, FieldValue> documentFieldValues2 = separateDocuments.IsEmailAttachments ? documentFieldValues : separateDocument.FieldValues;
                    // The stored "{ Email Body }" marker is shown as a readable label. The
                    // SeparateDocuments getter puts the marker back for documents made only of
                    // body pages.
                    string documentName = "{ Email Body }" == separateDocument.Name ?
                        DiskDocument.DocTypeLabel(DiskDocument.DocumentType.Body) : separateDocument.Name;
                    m_Pages.Add(new OrganizePage(m_ImportDirectory, m_SubDirectory, m_OriginalFileName, m_OriginalExtension, m_FormattedFileSize, m_Browser.PageCount, separateDocumentIndex, -1, separateDocument.AttachmentIndex, documentName, separateDocument.Extension,
                        separateDocument.FileFormat, separateDocument.PdfFormat, -1, 0, workflowFields, documentFieldValues2,
                        ClassifyFieldId, separateDocument.ClassifyCorrectedValue, separateDocument.ClassifyTrain));
                    for (int j = 0; j < separateDocument.PageIndexes.Length; ++j)
                    {
                        // A positive clip width marks a clipped region; such a row gets a
                        // thumbnail rendered from the clip rectangle. ClipsCm and ClipRotations
                        // must have at least as many entries as PageIndexes.
                        if (separateDocument.ClipsCm[j].Width > 0f)
                        {
                            int pageIndex = separateDocument.PageIndexes[j];
                            Image clipImage = this.ClipThumbnail(pageIndex, separateDocument.ClipRotations[j], separateDocument.ClipsCm[j]);
                            m_Pages.Add(new OrganizePage(pageIndex, 0, "")
                            {
                                ClipImage = clipImage,
                                ClipCm = separateDocument.ClipsCm[j],
                                ClipRotation = separateDocument.ClipRotations[j]
                            });
                        }
                        else
                        {
                            // Rotations may be shorter than PageIndexes; missing entries default
                            // to 0.
                            m_Pages.Add(new OrganizePage(m_ImportDirectory, m_SubDirectory, m_OriginalFileName, m_OriginalExtension, m_FormattedFileSize, m_Browser.PageCount, separateDocumentIndex, j, -1, documentName, string.Empty, ImageFileFormat.Format.Unknown, ImageFileFormat.PdfFormat.Unknown, separateDocument.PageIndexes[j], j < separateDocument.Rotations.Length ? separateDocument.Rotations[j] : 0, null, null, Guid.Empty, "", false));
                        }
                    }
                    // Raised after each document, so listeners see the counts 1, 2, ... up to the
                    // number of documents.
                    this.OnDocumentCountChanged(1 + separateDocumentIndex);
                }
            }

            winExplorerView.RefreshData();
            Enabled = true;
            if (0 < m_Pages.Count)
            {
                // The first separator's name, extension and formats are kept so that
                // CleanRenumberList can recreate a leading separator with them when an edit leaves
                // a page at the top.
                m_FirstName = m_Pages[0].Name;
                m_FirstExtension = m_Pages[0].Extension;
                m_FirstFileFormat = m_Pages[0].FileFormat;
                m_FirstPdfFormat = m_Pages[0].PdfFormat;

                winExplorerView.FocusedRowHandle = 0;
                winExplorerView.SetSelectionStart(0);
                RefreshTrain();
                RefreshPreview();
            }
        }

        /// <summary>
        /// Disables the control, disposes every row, clears the preview and closes both PDF
        /// handles. Pages are disposed before the list is cleared so that no row is dropped without
        /// being released.
        /// </summary>
        public void Close(bool clearFields = true)
        {
            Enabled = false;
            if (clearFields)
                panelClassify.ClearFields(m_Share);
            foreach (OrganizePage page in m_Pages)
                page.Dispose();
            imgPreview.ClearPage();
            imgPreview.Refresh();
            m_Pages.Clear();
            m_Browser.Close();
            m_Thumbnails.Close();
            lstPages.Refresh();
        }

        /// <summary>
        /// The style is only written when it differs, which avoids setting the view again to the
        /// same value.
        /// </summary>
        public void SelectView(WinExplorerViewStyle view)
        {
            if (view != View)
                View = view;
        }

        /// <summary>
        /// Shows the hovered tile's description text as its tooltip, using the row handle as the
        /// tooltip object. Nothing is shown when the pointer is not over an item or no description
        /// column is set.
        /// </summary>
        private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            WinExplorerView view = ((sender as ToolTipController).SelectedControl as GridControl)?.GetViewAt(e.ControlMousePosition) as WinExplorerView;
            if (view?.ColumnSet.DescriptionColumn != null)
            {
                WinExplorerViewHitInfo hitInfo = view.CalcHitInfo(e.ControlMousePosition);
                if (hitInfo.InItem)
                {
                    string cellDisplayText = view.GetRowCellDisplayText(hitInfo.RowHandle, view.ColumnSet.DescriptionColumn);
                    e.Info = new ToolTipControlInfo(hitInfo.RowHandle, cellDisplayText);
                }
            }
        }

        /// <summary>
        /// The parameters are optional so that IsValid can call this directly after it moves the
        /// focus in code.
        /// </summary>
        private void winExplorerView_FocusedRowChanged(object sender = null, FocusedRowChangedEventArgs e = null)
        {
            RefreshPreview();
        }

        /// <summary>
        /// Restarting the timer coalesces quick focus changes. Preview runs once, 200 ms after the
        /// last request.
        /// </summary>
        private void RefreshPreview()
        {
            timerPreview.Stop();
            timerPreview.Start();
        }

        private void timerPreview_Tick(object sender, EventArgs e)
        {
            timerPreview.Stop();
            Preview();
        }

        /// <summary>
        /// Renders the focused row. In classification mode it first walks back to the row's
        /// separator and tells the classify panel which document and value are current. A separator
        /// has no page image, so the row after it is shown instead. Clip rows are rendered through
        /// the external Clip process; plain pages come from the open file browser at their current
        /// rotation.
        /// </summary>
        private void Preview()
        {
            int rowHandle = winExplorerView.FocusedRowHandle;
            int previewIndex = rowHandle;
            OrganizePage page = (OrganizePage)winExplorerView.GetRow(rowHandle);

            if (Classify && page != null)
            {
                for (int i = rowHandle; 0 <= i; i--)
                {
                    OrganizePage separatorPage = (OrganizePage)winExplorerView.GetRow(i);
                    if (separatorPage != null && separatorPage.IsSeparator)
                    {
                        // A separator tagged for a different classification field ends the search
                        // without updating the panel.
                        if (ClassifyFieldId != separatorPage.ClassifyFieldId)
                            break;
                        // A user-corrected value takes priority over the classifier's value.
                        string value = string.IsNullOrEmpty(separatorPage.ClassifyCorrectedValue) ? separatorPage.ClassifyFieldValue.Value.Text(" ", "", " ", true) : separatorPage.ClassifyCorrectedValue;
                        this.panelClassify.SetDocument(page.DocumentIndex, value);
                        break;
                    }
                }
            }

            // Runs after the panel update, so classification stays in sync even while the preview
            // pane is hidden.
            if (!this.ShowPreview)
            {
                imgPreview.ClearPage();
                return;
            }

            if (page == null || page.IsSeparator)
            {
                page = (OrganizePage)winExplorerView.GetRow(++previewIndex);
            }

            if (page == null)
            {
                imgPreview.ClearPage();
                return;
            }

            if (page.IsClip)
            {
                // A clip cannot be clipped again, so clipping is turned off for clip rows and
                // restored from m_AllowClipping for plain pages.
                imgPreview.AllowClipping = false;
                // Blocks the UI thread until the external process exits.
                Image image = Clip(m_TempDirectory, m_Browser.FileName, page.PageIndex, page.ClipRotation, page.ClipCm);
                Page patgePage = new Page(page.PageIndex, page.PageRotation, "C" + m_Browser.FileName + page.PageIndex + page.PageRotation, new SdkBitmap((Bitmap)image, false));
                imgPreview.SetPage(patgePage);
                return;
            }

            imgPreview.AllowClipping = m_AllowClipping;
            this.imgPreview.SetPage(m_Browser, page.PageIndex, (ImageSelection)null, page.PageRotation, 100);
        }

        /// <summary>
        /// The classify panel switched to another document. If the focused row already belongs to
        /// that document nothing happens; otherwise the focus moves to that document's separator.
        /// The loop uses list indexes as row handles, which holds because the grid shows m_Pages in
        /// order.
        /// </summary>
        private void field_DocumentChanged(object sender, EventArgs e)
        {
            if (e is EvlaNia.Actions.Validate.Fields.DocumentChangedEventArgs  changedEventArgs)
            {
                int rowHandle = this.winExplorerView.FocusedRowHandle;
                OrganizePage page = (OrganizePage)this.winExplorerView.GetRow(rowHandle);
                if (page != null && page.DocumentIndex == changedEventArgs.DocumentIndex)
                    return;
                for (int index = 0; index < this.m_Pages.Count; ++index)
                {
                    OrganizePage row = (OrganizePage)this.winExplorerView.GetRow(index);
                    if (row != null && row.IsSeparator && changedEventArgs.DocumentIndex == row.DocumentIndex)
                    {
                        this.winExplorerView.FocusedRowHandle = index;
                        this.RefreshPreview();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the panel's training checkbox onto the matching separator and redraws the tiles
        /// so the check mark appears or disappears.
        /// </summary>
        private void field_CheckChanged(object sender, EventArgs e)
        {
            if (e is EvlaNia.Actions.Validate.Fields.CheckChangedEventArgs checkChangedEventArgs)
            {
                for (int index = 0; index < this.m_Pages.Count; ++index)
                {
                    OrganizePage row = (OrganizePage)this.winExplorerView.GetRow(index);
                    if (row != null && row.IsSeparator && checkChangedEventArgs.DocumentIndex == row.DocumentIndex)
                    {
                        row.ClassifyTrain = checkChangedEventArgs.Checked;
                        this.RefreshPages();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// In classification mode, IsValid(true) skips saving the panel's values but still moves
        /// the focus to the first low-confidence separator before the panel gets focus.
        /// </summary>
        internal void InitialFocus()
        {
            if (Classify)
            {
                IsValid(true);
                this.panelClassify.Focus(0);
            }
            else
                this.lstPages.Focus();
        }

        /// <summary>
        /// Ctrl and Shift state is passed to the preview editor, which uses it while the user
        /// selects or clips.
        /// </summary>
        public void CtrlDown()
        {
            imgPreview.CtrlDown();
        }

        public void ShiftDown()
        {
            imgPreview.ShiftDown();
        }

        public void CtrlUp()
        {
            imgPreview.CtrlUp();
        }

        public void ShiftUp()
        {
            imgPreview.ShiftUp();
        }

        /// <summary>
        /// Records where a left-button press hit an item, for MouseMove to start a drag. This only
        /// happens when there is more than one row. Pressing an unselected item without modifier
        /// keys clears the selection, so the drag starts from that item alone. Pressing an already
        /// selected item keeps the whole selection so it can be dragged together.
        /// </summary>
        private void winExplorerView_MouseDown(object sender, MouseEventArgs e)
        {
            if (ReadOnly)
                return;
            if (sender is WinExplorerView view)
            {
                WinExplorerViewHitInfo hitInfo = view.CalcHitInfo(e.Location);
                if (MouseButtons.Left == e.Button)
                {
                    m_DownHitInfo = 1 < m_Pages.Count && MouseButtons.Left == e.Button && hitInfo.InItem ? hitInfo : null;
                    if (m_DownHitInfo != null)
                    {
                        bool comp = false;
                        foreach (int selectedRow in winExplorerView.GetSelectedRows())
                        {
                            if (hitInfo.RowHandle == selectedRow)
                            {
                                comp = true;
                                break;
                            }
                        }
                        if (!comp && ModifierKeys == Keys.None)
                        {
                            winExplorerView.ClearSelection();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A right click opens the context menu set up for the insertion point under the pointer.
        /// Paste is offered only between tiles and Cut and Copy only on a tile. Copy, cut and
        /// delete need a selection, and paste needs a filled clipboard. The training buttons appear
        /// only for selected separators in the matching state.
        /// </summary>
        private void winExplorerView_MouseUp(object sender, MouseEventArgs e)
        {
            if (ReadOnly || m_Pages.Count == 0)
                return;
            if (sender is WinExplorerView view && MouseButtons.Right == e.Button)
            {
                var targetItemInfo = GetDragTargetItemInfo(view, e.Location);
                if (targetItemInfo != null)
                {
                    // Kept as the paste target. PageIndex here is a row insertion index, not a
                    // page number of the file.
                    this.m_ClipboardTarget = targetItemInfo.PageIndex;

                    bool inItem = view.CalcHitInfo(e.Location).InItem;
                    this.popPaste.Visibility = inItem ? BarItemVisibility.Never : BarItemVisibility.Always;
                    this.popCut.Visibility = popCopy.Visibility = inItem ? BarItemVisibility.Always : BarItemVisibility.Never;
                    this.popPaste.Enabled = 0 < this.m_Clipboard.Count;
                    this.popCopy.Enabled = this.popCut.Enabled = this.popDelete.Enabled = view.GetSelectedRows().Length != 0;

                    bool moveTrainButton = false, removeTrainButton = false;
                    if (Classify)
                    {
                        foreach (int i in winExplorerView.GetSelectedRows())
                        {
                            OrganizePage page = m_Pages[i];

                            if (page.IsSeparator)
                            {
                                if (page.ClassifyTrain)
                                    removeTrainButton = true;
                                else
                                    moveTrainButton = true;
                                
                                // Once both training buttons are needed, the remaining selected
                                // rows cannot change the result.
                                if (moveTrainButton && removeTrainButton)
                                    break;
                            }
                        }
                    }
                    btnTrainAdd.Visibility = moveTrainButton ? BarItemVisibility.Always : BarItemVisibility.Never;
                    btnTrainRemove.Visibility = removeTrainButton ? BarItemVisibility.Always : BarItemVisibility.Never;

                    this.popupMenuRightClick.ShowPopup(this.PointToScreen(e.Location));
                }
            }
        }

        /// <summary>
        /// Resets the target, so a later keyboard paste falls back to the row after the focus.
        /// </summary>
        private void popupMenuRightClick_CloseUp(object sender, EventArgs e)
        {
            m_ClipboardTarget = -1;
        }

        /// <summary>
        /// Starts the drag once the pointer leaves the system drag rectangle centred on the press
        /// point. The first selected row's thumbnail is painted next to the cursor while dragging.
        /// DoDragDrop blocks until the drop or cancel, after which the press record is cleared.
        /// </summary>
        private void winExplorerView_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender is WinExplorerView view && MouseButtons.Left == e.Button && m_DownHitInfo != null)
            {
                if (0 < view.SelectedRowsCount)
                {
                    Size dragSize = SystemInformation.DragSize;
                    // With a 4x4 drag size and a press at (100,50), the rectangle spans (98,48) to
                    // (102,52); moving to (103,50) starts the drag.
                    Rectangle dragRect = new Rectangle(new Point(m_DownHitInfo.HitPoint.X - dragSize.Width / 2, m_DownHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);
                    if (!dragRect.Contains(e.Location))
                    {
                        if (0 <= m_DownHitInfo.ItemInfo.Row.RowHandle)
                        {
                            if (m_Pages.Count > m_DownHitInfo.ItemInfo.Row.RowHandle)
                            {
                                this.winExplorerView.SelectRow(m_DownHitInfo.RowHandle);
                                m_DownThumbnail = m_Pages[view.GetSelectedRows()[0]].Image;
                                ((WinExplorerViewInfo)view.GetViewInfo()).PressedInfo = null;
                                view.GridControl.DoDragDrop(m_DownHitInfo, DragDropEffects.All);
                                m_DownHitInfo = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only data carrying a WinExplorerViewHitInfo, which MouseMove puts there, is handled. For
        /// that data the insertion marker is recalculated under the pointer and the grid repainted.
        /// With no target the effect becomes None and the marker is cleared.
        /// </summary>
        private void lstPages_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(WinExplorerViewHitInfo)) && e.Data.GetData(typeof(WinExplorerViewHitInfo)) is WinExplorerViewHitInfo)
            {
                GridControl lstPages = sender as GridControl;
                WinExplorerView view = lstPages.MainView as WinExplorerView;
                m_DragItemInfo = GetDragTargetItemInfo(view, lstPages.PointToClient(new Point(e.X, e.Y)));

                if (m_DragItemInfo != null)
                    e.Effect = DragDropEffects.Move;
                else
                {
                    e.Effect = DragDropEffects.None;
                    m_DragItemInfo = null;
                }
                lstPages.Invalidate();
            }
        }

        /// <summary>
        /// Maps a point to an insertion index and marker position. Each visible tile owns the band
        /// from the previous tile's midpoint to its own midpoint, and a point there inserts before
        /// that tile. Space to the right of a row's last tile inserts before the next row's first
        /// tile, and space after the last visible tile inserts after it. At least two visible tiles
        /// are needed; otherwise null comes back. The marker starts an eighth of the tile height
        /// down and is three quarters of it tall.
        /// </summary>
        private DragItemInfo GetDragTargetItemInfo(WinExplorerView view, Point point)
        {
            int left = 0;
            WinExplorerViewInfo viewInfo = view.GetViewInfo() as WinExplorerViewInfo;
            if (viewInfo != null && 2 <= viewInfo.VisibleItems.Count)
            {
                WinExplorerItemViewInfo leftViewInfo = null;
                foreach (WinExplorerItemViewInfo viewItemInfo in viewInfo.VisibleItems)
                {
                    if (leftViewInfo == null)
                    {
                        // The first tile of a row gets a band that reaches into the left margin.
                        // For a tile at Left 10 and Width 100, left = -5 - 50 = -55 and the band
                        // runs from x = -55 to 60.
                        left = -viewItemInfo.Bounds.Left / 2 - viewItemInfo.Bounds.Width / 2;
                    }
                    else if (leftViewInfo.Bounds.Top != viewItemInfo.Bounds.Top)
                    {
                        // The 10000 px width covers everything right of the previous row's last
                        // midpoint. A point there inserts before this tile, and the marker is
                        // drawn at the right edge of the previous tile.
                        Rectangle lastRow = new Rectangle(left, leftViewInfo.Bounds.Top, 10000, leftViewInfo.Bounds.Height);
                        if (lastRow.Contains(point))
                        {
                            return new DragItemInfo(viewItemInfo.Row.RowHandle, leftViewInfo.Bounds.Right - 3, leftViewInfo.Bounds.Top + leftViewInfo.Bounds.Height / 8, leftViewInfo.Bounds.Height / 4 * 3);
                        }
                        left = -viewItemInfo.Bounds.Left / 2 - viewItemInfo.Bounds.Width / 2;
                    }
                    int right = viewItemInfo.Bounds.Left + viewItemInfo.Bounds.Width / 2;
                    Rectangle leftCellRect = new Rectangle(left, viewItemInfo.Bounds.Top, right - left, viewItemInfo.Bounds.Height);
                    if (leftCellRect.Contains(point))
                    {
                        // Spacing between the first two tiles, used to put the marker in the
                        // middle of the gap. With spacing 110 and width 100, the marker sits 5 px
                        // left of the tile; a tile that starts a row gets its marker 3 px right of
                        // its left edge.
                        int condensedCellsPos = viewInfo.VisibleItems[1].Bounds.Left - viewInfo.VisibleItems[0].Bounds.Left;
                        return new DragItemInfo(viewItemInfo.Row.RowHandle, viewItemInfo.Bounds.Left - (null != leftViewInfo && leftViewInfo.Bounds.Top == viewItemInfo.Bounds.Top ? (condensedCellsPos - viewItemInfo.Bounds.Width) / 2 : -3), viewItemInfo.Bounds.Top + viewItemInfo.Bounds.Height / 8, viewItemInfo.Bounds.Height / 4 * 3);
                    }
                    left = right;
                    leftViewInfo = viewItemInfo;
                }
                int left2 = left;
                Rectangle last = new Rectangle(left2, leftViewInfo.Bounds.Top, 10000, leftViewInfo.Bounds.Height);
                if (last.Contains(point))
                {
                    // RowHandle + 1 makes the drop append after the last visible tile.
                    return new DragItemInfo(leftViewInfo.Row.RowHandle + 1, leftViewInfo.Bounds.Right + -3, leftViewInfo.Bounds.Top + leftViewInfo.Bounds.Height / 8, leftViewInfo.Bounds.Height / 4 * 3);
                }
            }
            return null;
        }

        /// <summary>
        /// Nothing happens when the last DragOver found no target.
        /// </summary>
        private void lstPages_DragDrop(object sender, DragEventArgs e)
        {
            if (m_DragItemInfo == null)
                return;
            this.Drag(m_DragItemInfo.PageIndex, winExplorerView.GetSelectedRows());
        }

        /// <summary>
        /// Rebuilds the list as: unselected rows before the target, then the moved or copied rows,
        /// then unselected rows from the target on. When copying, every original is kept and fresh
        /// copies are inserted. For example, rows 0 to 5 with {1,2} moved to target 5 give
        /// [0,3,4,1,2,5]. CleanRenumberList then repairs the separators, and the moved block is
        /// focused and reselected.
        /// </summary>
        private void Drag(int targetIndex, IEnumerable<int> selectedPageIndexes, bool copy = false)
        {
            DragStop();

            // The first selected row is remembered by reference because renumbering may insert or
            // remove separators and shift its index.
            OrganizePage firstPage = m_Pages[selectedPageIndexes.First()];
            List<OrganizePage> movePages = new List<OrganizePage>();

            for (int i = 0; i < targetIndex; i++)
            {
                if (copy || !selectedPageIndexes.Contains(i))
                    movePages.Add(m_Pages[i]);
            }

            // For a copy, the focus goes to the first inserted copy. For a move, -1 means the row
            // is looked up after renumbering.
            int targetFocus = copy ? movePages.Count : -1;
            if (copy)
            {
                foreach (int selectedIndex in selectedPageIndexes)
                {
                    OrganizePage selectedPage = m_Pages[selectedIndex];
                    // Copies are new objects. A plain page keeps its page index, rotation and
                    // tooltip. A clip gets a freshly rendered thumbnail. A separator keeps its
                    // metadata and flags and takes its field values from FieldValues.
                    movePages.Add(!selectedPage.IsSeparator ? (!selectedPage.IsClip ?
                        new OrganizePage(selectedPage.PageIndex, selectedPage.PageRotation, selectedPage.ToolTip) :
                        new OrganizePage(selectedPage.PageIndex, 0, "")
                        {
                            ClipImage = ClipThumbnail(selectedPage.PageIndex, selectedPage.ClipRotation, selectedPage.ClipCm),
                            ClipCm = selectedPage.ClipCm,
                            ClipRotation = selectedPage.ClipRotation,
                        }) : new OrganizePage(m_ImportDirectory, m_SubDirectory, m_OriginalFileName, m_OriginalExtension, m_FormattedFileSize, m_Browser.PageCount, selectedPage.SeparatorDocumentIndex, -1, selectedPage.AttachmentIndex, selectedPage.Name, selectedPage.Extension, selectedPage.FileFormat, selectedPage.PdfFormat, -1, 0, m_WorkflowFields, this.FieldValues(selectedPage, selectedPage.SeparatorDocumentIndex), ClassifyFieldId, selectedPage.ClassifyCorrectedValue, selectedPage.ClassifyTrain));
                }
            }
            else
                movePages.AddRange(selectedPageIndexes.Select(selectedIndex => m_Pages[selectedIndex]));

            for (int i = targetIndex; i < m_Pages.Count; i++)
            {
                if (copy || !selectedPageIndexes.Contains(i))
                    movePages.Add(m_Pages[i]);
            }

            m_Pages.Clear();
            m_Pages.AddRange(movePages);

            CleanRenumberList();

            winExplorerView.ClearSelection();
            if (-1 == targetFocus)
            {
                // Searches from row 0 for the first moved row. If it is not found before the last
                // row, the focus ends on the last row.
                while (++targetFocus < m_Pages.Count - 1)
                {
                    if (firstPage == m_Pages[targetFocus])
                        break;
                }
            }
            winExplorerView.FocusedRowHandle = targetFocus;
            RefreshPreview();
            // Selects as many consecutive rows from the focus as there were selected indexes.
            for (int i = 0; i < selectedPageIndexes.Count(); i++)
            {
                winExplorerView.SelectRow(i + targetFocus);
            }
            // Stored clipboard indexes no longer point at the same rows after a reorder.
            m_Clipboard.Clear();

            this.RefreshTrain();
        }

        /// <summary>
        /// Restores the list's rules after any edit: it starts with a separator, does not end with
        /// one, and never has two separators in a row. Document numbers count up from 0 and page
        /// numbers restart at 0 after each separator. For example, [S, S', p, p, S'', p] becomes
        /// [S', p, p, S'', p], with S' as document 0 holding pages 0 and 1 and S'' as document 1
        /// holding page 0.
        /// </summary>
        private void CleanRenumberList()
        {
            OnFileChanged();

            // FileChanged has already been raised; an empty list has nothing to renumber and does
            // not raise a document count here.
            if (m_Pages.Count == 0)
                return;

            // pageIndex starts at 0, not -1, so the leading separator is not mistaken for a second
            // separator in a row.
            int separatorDocumentIndex = -1;
            int pageIndex = 0;

            // A page at the top gets a new leading separator built from the first document's
            // remembered name, extension and formats.
            if (!m_Pages[0].IsSeparator)
                m_Pages.Insert(0, new OrganizePage(m_ImportDirectory, m_SubDirectory, m_OriginalFileName, m_OriginalExtension, m_FormattedFileSize, m_Browser.PageCount, -1, -1, -1, m_FirstName, m_FirstExtension, m_FirstFileFormat, m_FirstPdfFormat, -1, 0, m_WorkflowFields, m_DocumentFieldValues, ClassifyFieldId, "", false));

            // Trailing separators would be empty documents and are removed. A list of separators
            // only ends up empty.
            while (m_Pages.Count > 0 && m_Pages[m_Pages.Count - 1].IsSeparator)
                m_Pages.RemoveAt(m_Pages.Count - 1);

            for (int index = 0; index < m_Pages.Count; )
            {
                OrganizePage page = m_Pages[index];
                if (page.IsSeparator)
                {
                    // pageIndex is -1 only right after a separator. The earlier separator is
                    // removed and the current one, now at index - 1, takes its document number;
                    // the index is not advanced because the next row has shifted into this
                    // position.
                    if (-1 == pageIndex)
                    {
                        m_Pages.RemoveAt(index - 1);
                        m_Pages[index - 1].Renumber(separatorDocumentIndex, -1);
                    }
                    else
                    {
                        page.Renumber(++separatorDocumentIndex, -1);
                        pageIndex = -1;
                        index++;
                    }
                }
                else
                {
                    page.Renumber(separatorDocumentIndex, ++pageIndex);
                    index++;
                }
            }

            // separatorDocumentIndex is the last document number, so the count is one more; an
            // empty list gives 0.
            OnDocumentCountChanged(1 + separatorDocumentIndex);
            winExplorerView.RefreshData();
        }

        /// <summary>
        /// Cancelling the drag, or dropping where no target was found, clears the drag state; a
        /// drop on a target is cleaned up by Drag.
        /// </summary>
        private void lstPages_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (DragAction.Cancel == e.Action || (DragAction.Drop == e.Action && m_DragItemInfo == null))
                DragStop();
        }

        /// <summary>
        /// Clears the marker and ghost thumbnail, stops auto-scrolling and repaints to remove them
        /// from the grid.
        /// </summary>
        private void DragStop()
        {
            m_GridScroller.Stop();
            m_DragItemInfo = null;
            m_DownThumbnail = null;
            lstPages.Invalidate();
        }

        /// <summary>
        /// Outside a valid target the marker is removed and the grid auto-scrolls when needed. Over
        /// a target the default drag cursor is replaced by the arrow, because the ghost thumbnail
        /// already shows what is moving.
        /// </summary>
        private void lstPages_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            if (DragDropEffects.Move != e.Effect)
            {
                m_DragItemInfo = null;
                m_GridScroller.ScrollIfNeeded();
            }
            else
            {
                e.UseDefaultCursors = false;
                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Draws the 4 px insertion line and the dragged thumbnail 10 px right of and 25 px below
        /// the cursor.
        /// </summary>
        private void lstPages_Paint(object sender, PaintEventArgs e)
        {
            if (m_DragItemInfo != null)
                using (Pen drawPen = new Pen(Color.FromArgb(255, 0, 106, 184), 4.0f))
                    e.Graphics.DrawLine(drawPen, m_DragItemInfo.Left, m_DragItemInfo.Top, m_DragItemInfo.Left, m_DragItemInfo.Top + m_DragItemInfo.Height);
            if (m_DownThumbnail != null)
            {
                Point drawPosition = lstPages.PointToClient(Cursor.Position);
                drawPosition.Offset(10, 25);
                e.Graphics.DrawImage(m_DownThumbnail, new Rectangle(drawPosition, m_DownThumbnail.Size), new Rectangle(Point.Empty, m_DownThumbnail.Size), GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// Starts a new document at each selected row except row 0, which is always the leading
        /// separator. The selection is walked from its end so that inserts do not shift the indexes
        /// still to be handled. Each new separator copies the attachment index, name, extension and
        /// formats of the nearest separator above it, so both parts keep the source document's
        /// identity. For example, selecting p2 in [S, p0, p1, p2] gives [S, p0, p1, S', p2].
        /// </summary>
        public void Separate()
        {
            if (ReadOnly)
                return;

            this.popupMenuRightClick.HidePopup();
            int[] selectedRows = winExplorerView.GetSelectedRows();
            int selectedRow = -1;
            int rowCount = selectedRows.Length;
            while (0 <= --rowCount)
            {
                int index = selectedRows[rowCount];
                if (0 < index)
                {
                    selectedRow = index;
                    int attachmentIndex = -1;
                    string name = string.Empty;
                    string extension = string.Empty;
                    ImageFileFormat.Format pdfExtension = ImageFileFormat.Format.Unknown;
                    ImageFileFormat.PdfFormat pdfFormat = ImageFileFormat.PdfFormat.Unknown;

                    for (int i = index - 1; 0 <= i; i--)
                    {
                        if (m_Pages[i].IsSeparator)
                        {
                            attachmentIndex = m_Pages[i].AttachmentIndex;
                            name = m_Pages[i].Name;
                            extension = m_Pages[i].Extension;
                            pdfExtension = m_Pages[i].FileFormat;
                            pdfFormat = m_Pages[i].PdfFormat;
                            break;
                        }
                    }

                    m_Pages.Insert(index, new OrganizePage(m_ImportDirectory, m_SubDirectory, m_OriginalFileName, m_OriginalExtension, m_FormattedFileSize, m_Browser.PageCount, -1, -1, attachmentIndex, name, extension, pdfExtension, pdfFormat, -1, 0, m_WorkflowFields, m_DocumentFieldValues, ClassifyFieldId, "", false));
                    RefreshPreview();
                    m_Clipboard.Clear();
                }
            }

            // Selecting a separator inserts another one next to it, and CleanRenumberList
            // collapses that pair. The focus then goes to the last index handled, clamped to the
            // list length.
            if (-1 != selectedRow)
            {
                winExplorerView.ClearSelection();
                CleanRenumberList();
                if (0 < selectedRow)
                {
                    selectedRow = Math.Min(m_Pages.Count - 1, selectedRow);
                    winExplorerView.FocusedRowHandle = selectedRow;
                    winExplorerView.ClearSelection();
                    winExplorerView.SelectRow(selectedRow);
                }
                winExplorerView.SetSelectionStart(selectedRow);
            }
        }

        /// <summary>
        /// Removes every selected separator except the first selected row, which joins the
        /// documents that follow into the preceding one. When nothing qualifies, the list is left
        /// untouched.
        /// </summary>
        public void Merge()
        {
            if (ReadOnly)
                return;

            this.popupMenuRightClick.HidePopup();

            List<int> separatorIndexes = new List<int>();

            foreach (int index in winExplorerView.GetSelectedRows().Skip<int>(1))
            {
                if (m_Pages[index].IsSeparator)
                    separatorIndexes.Add(index);
            }

            if (0 < separatorIndexes.Count)
                DeletePages(separatorIndexes.ToArray());
        }

        /// <summary>
        /// Rotates each selected page or clip. A plain page turns its rotation and its thumbnail is
        /// regenerated. A clip's rectangle is mapped into the rotated page's coordinates and its
        /// thumbnail is re-rendered. Separators are skipped, and the tiles are refreshed only when
        /// something turned.
        /// </summary>
        public void Rotate(int rotation)
        {
            if (ReadOnly)
                return;

            this.popupMenuRightClick.HidePopup();

            bool rotated = false;
            foreach (int rowIndex in winExplorerView.GetSelectedRows())
            {
                OrganizePage page = m_Pages[rowIndex];
                if (!page.IsSeparator)
                {
                    rotated = true;
                    if (!page.IsClip)
                    {
                        page.Rotate(rotation);
                        page.Image = this.Thumbnail(page.PageIndex, page.PageRotation);
                    }
                    else
                    {
                        SizeF pageSize = m_Browser.PageSizeCm(page.PageIndex);
                        // The page size is swapped when the clip is currently at 90 or 270
                        // degrees, so that it matches the orientation the clip rectangle is
                        // measured in.
                        if (90 == page.ClipRotation || 270 == page.ClipRotation)
                            pageSize = new SizeF(pageSize.Height, pageSize.Width);

                        // For example, 270 + 180 = 450 is stored as 90.
                        page.ClipRotation = (page.ClipRotation += rotation) % 360;

                        RectangleF clipCm = page.ClipCm;
                        // For a 90 degree turn on a 21 x 29.7 cm page, clip (2,3,5,4) has Bottom 7
                        // and becomes (22.7, 2, 4, 5). 180 mirrors the clip on both axes, and 270
                        // is the inverse of 90.
                        page.ClipCm = 90 == rotation ?
                            new RectangleF(pageSize.Height - clipCm.Bottom, clipCm.X, clipCm.Height, clipCm.Width) : 180 == rotation ?
                            new RectangleF(pageSize.Width - clipCm.Right, pageSize.Height - clipCm.Bottom, clipCm.Width, clipCm.Height) : 270 == rotation ?
                            new RectangleF(clipCm.Y, pageSize.Width - clipCm.Right, clipCm.Height, clipCm.Width) : page.ClipCm;
                        page.ClipImage = this.ClipThumbnail(page.PageIndex, page.ClipRotation, page.ClipCm);
                    }
                }
            }
            if (rotated)
                RefreshPages();
        }

        /// <summary>
        /// Drops the cached thumbnails and pending image loads so GetThumbnailImage runs again,
        /// then relayouts, refreshes the preview, reports the change and empties the clipboard,
        /// whose indexes may now be stale.
        /// </summary>
        private void RefreshPages()
        {
            this.winExplorerView.ResetThumbnailCache();
            this.winExplorerView.ClearImageLoader();
            this.winExplorerView.LayoutChanged();
            this.RefreshPreview();
            this.OnFileChanged();
            m_Clipboard.Clear();
        }

        /// <summary>
        /// Cutting only records the selected indexes; the rows move when Paste calls Drag.
        /// </summary>
        public void CutPages()
        {
            if (ReadOnly)
                return;
            this.popupMenuRightClick.HidePopup();
            this.CutPages(this.winExplorerView.GetSelectedRows());
        }

        /// <summary>
        /// m_ClipboardCopy false tells Paste to move the rows instead of duplicating them.
        /// </summary>
        private void CutPages(int[] selectedPageIndexes)
        {
            m_ClipboardCopy = false;
            this.m_Clipboard = selectedPageIndexes.ToList<int>();
        }

        public void CopyPages()
        {
            if (ReadOnly)
                return;
            this.popupMenuRightClick.HidePopup();
            this.CopyPages(this.winExplorerView.GetSelectedRows());
        }

        /// <summary>
        /// m_ClipboardCopy true tells Paste to insert copies and keep the originals.
        /// </summary>
        private void CopyPages(int[] selectedPageIndexes)
        {
            m_ClipboardCopy = true;
            this.m_Clipboard = selectedPageIndexes.ToList<int>();
        }

        public void PastePages()
        {
            if (ReadOnly || this.m_Clipboard.Count == 0)
                return;
            this.popupMenuRightClick.HidePopup();
            this.Paste();
        }

        /// <summary>
        /// Inserts at the right-clicked gap or, without one, after the focused row. After a copy
        /// the clipboard is refilled from the current selection, which Drag set to the pasted
        /// copies, so pasting again duplicates those copies. After a cut it is emptied.
        /// </summary>
        private void Paste()
        {
            if (-1 == m_ClipboardTarget)
                m_ClipboardTarget = 1 + this.winExplorerView.FocusedRowHandle;
            if (-1 != m_ClipboardTarget && 0 < this.m_Clipboard.Count)
                this.Drag(m_ClipboardTarget, m_Clipboard, m_ClipboardCopy);
            if (m_ClipboardCopy)
                this.CopyPages();
            else
                this.m_Clipboard.Clear();
            m_ClipboardTarget = -1;
        }

        public void DeletePages()
        {
            if (ReadOnly)
                return;
            this.popupMenuRightClick.HidePopup();
            this.DeletePages(this.winExplorerView.GetSelectedRows());
        }

        /// <summary>
        /// Removes rows from the end of the index array toward its start, so earlier indexes stay
        /// valid while later rows are removed. The focus moves to the last index removed, clamped
        /// to the remaining rows.
        /// </summary>
        private void DeletePages(int[] selectedPageIndexes)
        {
            int selectedIndex = -1;
            int rowCount = selectedPageIndexes.Length;

            while (0 <= --rowCount)
            {
                int index = selectedPageIndexes[rowCount];
                selectedIndex = index;
                m_Pages.RemoveAt(index);
            }

            m_Clipboard.Clear();

            // CleanRenumberList returns before raising a count when the list is empty, so the zero
            // count is raised here.
            if (this.m_Pages.Count == 0)
                this.OnDocumentCountChanged(0);

            if (-1 != selectedIndex)
            {
                this.winExplorerView.ClearSelection();
                this.CleanRenumberList();
                selectedIndex = Math.Min(this.m_Pages.Count - 1, selectedIndex);
                this.winExplorerView.FocusedRowHandle = selectedIndex;
                this.winExplorerView.SetSelectionStart(selectedIndex);
                this.winExplorerView.ClearSelection();
                this.winExplorerView.SelectRow(selectedIndex);
                this.RefreshPreview();
            }
        }

        /// <summary>
        /// Selection changes obey ReadOnly like the editing commands.
        /// </summary>
        public void SelectAll()
        {
            if (ReadOnly)
                return;
            this.popupMenuRightClick.HidePopup();
            this.winExplorerView.SelectAll();
        }

        public void SelectNone()
        {
            if (ReadOnly)
                return;
            this.popupMenuRightClick.HidePopup();
            this.winExplorerView.ClearSelection();
        }

        private void popCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.CutPages();
        }

        private void popCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.CopyPages();
        }

        private void popPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PastePages();
        }

        private void popSeparate_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Separate();
        }

        private void popMerge_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Merge();
        }

        private void popDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.DeletePages();
        }

        private void popRotate270_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Rotate(270);
        }

        private void popRotate90_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Rotate(90);
        }

        private void popRotate180_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Rotate(180);
        }

        private void popSelectAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SelectAll();
        }

        private void popSelectNone_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SelectNone();
        }

        /// <summary>
        /// Hides the three rotate items when the focused row is a separator, since separators
        /// cannot be rotated.
        /// </summary>
        private void popupMenuRightClick_BeforePopup(object sender, CancelEventArgs e)
        {
            if (ReadOnly)
                return;

            int rowHandle = winExplorerView.FocusedRowHandle;
            OrganizePage page = m_Pages[rowHandle];

            this.popRotate90.Visibility = (this.popRotate180.Visibility = (this.popRotate270.Visibility = page.IsSeparator ? BarItemVisibility.Never : BarItemVisibility.Always));
        }

        /// <summary>
        /// The timer defers PageDoubleClick until after the grid has finished its own double-click
        /// handling.
        /// </summary>
        private void winExplorerView_ItemDoubleClick(object sender, WinExplorerViewItemDoubleClickEventArgs e)
        {
            timerDoubleClick.Start();
        }

        /// <summary>
        /// Stopping on the first tick makes the timer fire once; its interval was not set, so it
        /// keeps the WinForms default.
        /// </summary>
        private void timerDoubleClick_Tick(object sender, EventArgs e)
        {
            timerDoubleClick.Stop();
            PageDoubleClick?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// The grid's empty space, the splitter and the preview all share one background: the
        /// skipped colour while Skipped is set, otherwise the back colour of a new skinned
        /// XtraForm.
        /// </summary>
        private void lookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            winExplorerView.Appearance.EmptySpace.BackColor = splitOrganize.BackColor = imgPreview.BackColor = m_Skipped ? SkippedColor : new XtraForm().BackColor;
        }

        public event System.EventHandler PageDoubleClick;
        public event System.EventHandler FileChanged;
        public event OrganizeControl.DocumentCountChangedEventHandler DocumentCountChanged;

        private void splitOrganize_SplitterMoved(object sender, EventArgs e)
        {
            SplitterOrganizeMoved?.Invoke(sender, e);
        }
        public event System.EventHandler SplitterOrganizeMoved;

        private void splitValidation_SplitterMoved(object sender, EventArgs e)
        {
            SplitterValidateMoved?.Invoke(sender, e);
        }
        public event System.EventHandler SplitterValidateMoved;

        public WinExplorerViewStyle View
        {
            get
            {
                return this.winExplorerView.OptionsView.Style;
            }
            set
            {
                this.winExplorerView.OptionsView.Style = value;
            }
        }

        public EditMode EditMode
        {
            set
            {
                this.imgPreview.EditMode = value;
            }
        }

        public SelectMode SelectMode
        {
            set
            {
                this.imgPreview.SelectMode = value;
            }
        }

        /// <summary>
        /// The value is kept because Preview turns clipping off for clip rows and restores it from
        /// m_AllowClipping for plain pages.
        /// </summary>
        public bool AllowClipping
        {
            set
            {
                this.m_AllowClipping = this.imgPreview.AllowClipping = value;
            }
        }

        /// <summary>
        /// Turning classification on or off also shows or hides the validation panel.
        /// </summary>
        public bool Classify
        {
            get
            {
                return m_Classify;
            }
            set
            {
                m_Classify = ShowValidation = value;
            }
        }

        public bool ShowValidation
        {
            get
            {
                return splitValidation.PanelVisibility == SplitPanelVisibility.Both;
            }
            set
            {
                splitValidation.PanelVisibility = value ? SplitPanelVisibility.Both : SplitPanelVisibility.Panel1;
            }
        }

        /// <summary>
        /// Setting this re-runs Preview at once, so the pane is cleared or filled as soon as it
        /// changes.
        /// </summary>
        public bool ShowPreview
        {
            get
            {
                return splitOrganize.PanelVisibility == SplitPanelVisibility.Both;
            }
            set
            {
                this.popupMenuRightClick.HidePopup();
                splitOrganize.PanelVisibility = value ? SplitPanelVisibility.Both : SplitPanelVisibility.Panel1;
                Preview();
            }
        }

        /// <summary>
        /// Read-only is stored as single selection in the grid. Every editing and selection command
        /// checks it before acting.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get
            {
                return !winExplorerView.OptionsSelection.MultiSelect;
            }
            set
            {
                winExplorerView.OptionsSelection.MultiSelect = !value;
            }
        }

        public int SplitterOrganizePosition
        {
            get
            {
                return splitOrganize.SplitterPosition;
            }
            set
            {
                splitOrganize.SplitterPosition = value;
            }
        }

        public int SplitterValidationPosition
        {
            get
            {
                return splitValidation.SplitterPosition;
            }
            set
            {
                splitValidation.SplitterPosition = value;
            }
        }

        /// <summary>
        /// Counts page and clip rows and skips separators.
        /// </summary>
        public int PageCount
        {
            get
            {
                return m_Pages.Count(page => !page.IsSeparator);
            }
        }

        private string m_ThumbnailsFileName = string.Empty;
        private string m_TempDirectory = string.Empty;
        private string m_ImportDirectory = string.Empty;
        private string m_SubDirectory = string.Empty;
        private string m_OriginalFileName = string.Empty;
        private string m_OriginalExtension = string.Empty;
        private string m_FormattedFileSize = string.Empty;
        /// <summary>
        /// Opens the source file for page count, page images and the preview.
        /// </summary>
        private readonly FileBrowser m_Browser;
        /// <summary>
        /// Separate PDF opened from the thumbnails file; it renders the tile images.
        /// </summary>
        private readonly Pdf m_Thumbnails;
        private Field[] m_WorkflowFields;
        public ImageFileFormat.Format m_DocumentFileFormat;
        public ImageFileFormat.PdfFormat m_DocumentPdfFormat;
        /// <summary>
        /// Rows in grid order: each separator is followed by its document's page and clip rows. A
        /// list index is the same number as the grid's row handle.
        /// </summary>
        private readonly List<OrganizePage> m_Pages = new List<OrganizePage>();
        private string m_FirstName = string.Empty;
        private string m_FirstExtension = string.Empty;
        readonly private GridScroller m_GridScroller;

        private ImageFileFormat.Format m_FirstFileFormat;
        private ImageFileFormat.PdfFormat m_FirstPdfFormat;
        IDictionary<Guid, FieldValue> m_DocumentFieldValues = new Dictionary<Guid, FieldValue>();
        /// <summary>
        /// The grouping OpenFile received, kept for its per-document field values and for finding
        /// the email body pages.
        /// </summary>
        SeparateDocuments m_OriginalSeparateDocuments = new SeparateDocuments();
        SeparateDocuments m_SeparateDocuments = new SeparateDocuments();

        /// <summary>
        /// Row indexes recorded by cut or copy; any reorder or refresh empties it.
        /// </summary>
        List<int> m_Clipboard = new List<int>();
        bool m_ClipboardCopy;
        /// <summary>
        /// Insertion index taken from a right click; -1 means none.
        /// </summary>
        int m_ClipboardTarget = -1;
        bool m_AllowClipping;

        /// <summary>
        /// When true, a confirmed clip is placed in a new document of its own instead of at the end
        /// of the current one.
        /// </summary>
        public bool ClipIsDocument;

        private bool m_Confirm;
        private bool m_Classify;
        /// <summary>
        /// Forces IsValid to return false once more; OpenFile sets it, and SetClassifier sets it
        /// when a corrected value changes.
        /// </summary>
        private bool m_ClassifyConfirmRequired;
        private bool m_Skipped;
        /// <summary>
        /// SkippedColor multiplies the form brightness by 3 and caps the index at 2. Brightness 0.2
        /// gives 0, 0.5 gives 1, and 0.9 gives 2.7, which becomes 2.
        /// </summary>
        private readonly Color[] m_SkippedColors = { Color.FromArgb(200, 84, 0), Color.FromArgb(227, 157, 80), Color.FromArgb(255, 231, 190) };
        /// <summary>
        /// The skipped colour that suits the skin: the dark one on a dark form, the light one on a light form.
        /// </summary>
        private Color SkippedColor => m_SkippedColors[Math.Min(2, (int)(new XtraForm().BackColor.GetBrightness() * 3))];

        #region Drag/Drop

        /// <summary>
        /// Hit info of the left press that may start a drag; cleared once the drag has run.
        /// </summary>
        private WinExplorerViewHitInfo m_DownHitInfo;
        /// <summary>
        /// Thumbnail painted next to the cursor during a drag; null when no drag is running.
        /// </summary>
        private Image m_DownThumbnail;
        /// <summary>
        /// Current insertion target and marker; null when the pointer is not over a valid drop
        /// position.
        /// </summary>
        private DragItemInfo m_DragItemInfo;

        #endregion

        /// <summary>
        /// Returns false to keep the user on this control. In classification mode it first finds
        /// the separator of the focused document, or row 0 if none is above it. Unless init is set,
        /// it saves the panel's values to that separator; in confirm mode an unconfirmed value
        /// returns false. Next it moves the focus to the first separator that has no correction and
        /// confidence at or below ClassifyLowLevel, and returns false. Last, it returns false once
        /// while m_ClassifyConfirmRequired is set. Without classification it always returns true.
        /// </summary>
        public bool IsValid(bool init = false)
        {
            if (Classify && 0 < m_Pages.Count)
            {
                // Find the separator of the focused document.
                OrganizePage separatorPage = m_Pages[0];
                for (int index = winExplorerView.FocusedRowHandle; 0 < index; index--)
                {
                    if (m_Pages[index].IsSeparator)
                    {
                        separatorPage = m_Pages[index];
                        break;
                    }
                }

                // Save edited classification values.
                if (!init)
                {
                    IDictionary<Guid, FieldValue> mappedValues = new Dictionary<Guid, FieldValue>();
                    // In confirm mode, values that still need confirming are stored and the check
                    // stops there; otherwise the values are always stored and the checks go on.
                    if (m_Confirm)
                    {
                        if (panelClassify.ConfirmRequired(mappedValues))
                        {
                            SetClassifier(separatorPage, mappedValues);
                            return false;
                        }
                    }
                    else
                    {
                        panelClassify.ConfirmRequired(mappedValues);
                        SetClassifier(separatorPage, mappedValues);
                    }
                }

                // Check for separators that need to be confirmed due to low confidence.
                for (int index = 0; index < m_Pages.Count; index++)
                {
                    OrganizePage page = m_Pages[index];
                    if (page.IsSeparator && string.IsNullOrEmpty(page.ClassifyCorrectedValue) && page.ClassifyFieldValue.ConfidenceLevel() <= ClassifyLowLevel)
                    {
                        if (winExplorerView.FocusedRowHandle != index)
                        {
                            winExplorerView.FocusedRowHandle = index;
                            winExplorerView_FocusedRowChanged();
                        }
                        return false;
                    }
                }

                if (m_ClassifyConfirmRequired)
                {
                    m_ClassifyConfirmRequired = false;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Stores the panel's classification value on a separator when the map holds one. The value
        /// is applied when its text differs, ignoring case, from the classified value, or when the
        /// classifier's confidence is low. A changed corrected value makes IsValid return false
        /// once more. The tiles and the training list are then refreshed.
        /// </summary>
        private void SetClassifier(OrganizePage separatorPage, IDictionary<Guid, FieldValue> mappedValues)
        {
            if (mappedValues.TryGetValue(this.ClassifyFieldId, out var fieldValue))
            {
                string value = fieldValue.Value.Text(" ", "", " ", true);
                if (string.Compare(value, separatorPage.ClassifyFieldValue.Value.Text(" ", "", " ", true), StringComparison.CurrentCultureIgnoreCase) != 0 || separatorPage.ClassifyFieldValue.ConfidenceLevel() <= this.ClassifyLowLevel)
                {
                    this.m_ClassifyConfirmRequired = separatorPage.ClassifyCorrectedValue != value;
                    separatorPage.SetClassifiedValue(value);
                    this.RefreshPages();
                    this.RefreshTrain();
                }
            }
        }

        /// <summary>
        /// The classify panel gets the whole row list to rebuild its training state from the
        /// separators.
        /// </summary>
        private void RefreshTrain()
        {
            if (Classify)
            {
                panelClassify.RefreshTrain(m_Pages);
            }
        }

        /// <summary>
        /// Return documents and document ranges of document pages rearranged by the user,
        /// and document fields entered by user
        /// </summary>
        public SeparateDocuments SeparateDocuments
        {
            // Walks the rows in order: each separator starts a new document and each page or clip
            // row adds its page index, rotation, clip rotation and clip rectangle. A document is
            // only emitted when it has at least one page, so separators with no pages produce
            // nothing. For email files, any document whose pages all came from the original email
            // body gets the body marker name back; for example, with body pages [0,1], pages [1]
            // is renamed and pages [1,2] is not.
            get
            {
                List<SeparateDocument> separateDocuments = new List<SeparateDocument>();
                int attachmentIndex = -1;
                string name = string.Empty;
                string extension = string.Empty;
                ImageFileFormat.Format fileFormat = ImageFileFormat.Format.Unknown;
                ImageFileFormat.PdfFormat pdfFormat = ImageFileFormat.PdfFormat.Unknown;

                List<int> pageIndexes = new List<int>();
                List<int> pageRotations = new List<int>();
                List<int> clipRotations = new List<int>();
                List<RectangleF> clipsCm = new List<RectangleF>();

                int separatorDocumentIndex = -1;
                OrganizePage separatorPage = null;
                foreach (OrganizePage page in m_Pages)
                {
                    if (page.IsSeparator)
                    {
                        if (0 < pageIndexes.Count)
                            separateDocuments.Add(Document(separatorPage, separatorDocumentIndex, attachmentIndex, name, extension, fileFormat, pdfFormat, pageIndexes.ToArray(), pageRotations.ToArray(), clipRotations.ToArray(), clipsCm.ToArray()));

                        separatorPage = page;
                        separatorDocumentIndex = page.SeparatorDocumentIndex;
                        attachmentIndex = page.AttachmentIndex;
                        name = page.Name;
                        extension = page.Extension;
                        fileFormat = page.FileFormat;
                        pdfFormat = page.PdfFormat;
                        pageIndexes = new List<int>();
                        pageRotations = new List<int>();
                        clipRotations = new List<int>();
                        clipsCm = new List<RectangleF>();
                    }
                    else
                    {
                        pageIndexes.Add(page.PageIndex);
                        pageRotations.Add(page.PageRotation);
                        clipRotations.Add(page.ClipRotation);
                        clipsCm.Add(page.ClipCm);
                    }
                }
                if (0 < pageIndexes.Count)
                    separateDocuments.Add(Document(separatorPage, separatorDocumentIndex, attachmentIndex, name, extension, fileFormat, pdfFormat, pageIndexes.ToArray(), pageRotations.ToArray(), clipRotations.ToArray(), clipsCm.ToArray()));

                if (m_OriginalSeparateDocuments.IsEmailAttachments)
                {
                    int[] bodyPageIndexes = { };
                    foreach (SeparateDocument separateDocument in m_OriginalSeparateDocuments.Documents)
                    {
                        if ("{ Email Body }" == separateDocument.Name)
                        {
                            bodyPageIndexes = separateDocument.PageIndexes;
                            break;
                        }
                    }
                    foreach (SeparateDocument separateDocument in separateDocuments)
                    {
                        bool rename = true;
                        foreach (int pageIndex in separateDocument.PageIndexes)
                        {
                            if (!bodyPageIndexes.Contains(pageIndex))
                            {
                                rename = false;
                                break;
                            }

                        }
                        if (rename)
                            separateDocument.Name = "{ Email Body }";
                    }
                }

                // The original grouping and the classification field Id are passed along with the
                // rebuilt document list.
                return new SeparateDocuments(m_OriginalSeparateDocuments, ClassifyFieldId, separateDocuments.ToArray());
            }
        }

        /// <summary>
        /// Builds one output document from a separator's metadata and the collected arrays. Its
        /// field values come from FieldValues, and its corrected value and training flag from the
        /// separator.
        /// </summary>
        private SeparateDocument Document(OrganizePage separatorPage, int separatorDocumentIndex, int attachmentIndex, string name, string extension, ImageFileFormat.Format fileFormat, ImageFileFormat.PdfFormat pdfFormat, int[] pageIndexes, int[] pageRotations, int[] clipRotations, RectangleF[] clipsCm)
        {
            return new SeparateDocument()
            {
                AttachmentIndex = attachmentIndex,
                Name = name,
                Extension = extension,
                FileFormat = fileFormat,
                PdfFormat = pdfFormat,
                PageIndexes = pageIndexes,
                Rotations = pageRotations,
                FieldValues = this.FieldValues(separatorPage, separatorDocumentIndex),
                ClassifyCorrectedValue = separatorPage.ClassifyCorrectedValue,
                ClassifyTrain = separatorPage.ClassifyTrain,
                ClipRotations = clipRotations,
                ClipsCm = clipsCm,
            };
        }

        /// <summary>
        /// When the file was not split, or the separator has document index -1, this returns a new
        /// copy of the file's field values with the separator's classified value added. Otherwise
        /// it writes the classified value into that original document's own dictionary and returns
        /// that same dictionary, so the original is changed too.
        /// </summary>
        private IDictionary<Guid, FieldValue> FieldValues(OrganizePage separatorPage, int separatorDocumentIndex)
        {
            if (m_OriginalSeparateDocuments.Documents.Length == 0 || -1 == separatorDocumentIndex)
            {
                IDictionary<Guid, FieldValue> fieldValues = new Dictionary<Guid, FieldValue>(m_DocumentFieldValues);
                fieldValues[ClassifyFieldId] = separatorPage.ClassifyFieldValue;
                return fieldValues;
            }
            else
            {
                m_OriginalSeparateDocuments.Documents[separatorDocumentIndex].FieldValues[ClassifyFieldId] = separatorPage.ClassifyFieldValue;
                return m_OriginalSeparateDocuments.Documents[separatorDocumentIndex].FieldValues;
            }
        }

        /// <summary>
        /// Changing the flag re-applies the background colours straight away.
        /// </summary>
        public bool Skipped
        {
            set
            {
                m_Skipped = value;
                lookAndFeel_StyleChanged(null, null);
            }
        }

        public delegate void DocumentCountChangedEventHandler(object sender, DocumentCountChangedEventArgs e);

        /// <summary>
        /// Lets Thumbnail call itself again on the UI thread through Invoke.
        /// </summary>
        public delegate Image GetThumbnail(int pageIndex, int pageRotation);

        /// <summary>
        /// Supplies tile images. With AsyncLoad on, this may run off the UI thread. In
        /// classification mode a separator gets a 256 x 256 card: a dark border, a soft shadow, a
        /// confidence-coloured face, the value in white and a check mark when it is marked for
        /// training. Without classification a separator keeps its existing image. A page that still
        /// has the default image is rendered once and cached on the row.
        /// </summary>
        private void winExplorerView_GetThumbnailImage(object sender, ThumbnailImageEventArgs e)
        {
            OrganizePage page = (OrganizePage)winExplorerView.GetRow(e.DataSourceIndex);
            if (page.IsSeparator)
            {
                if (Classify)
                {
                    Bitmap bitmap = new Bitmap(256, 256, PixelFormat.Format32bppRgb);
                    bitmap.MakeTransparent();
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    {
                        graphics.FillRectangle(new SolidBrush(Color.FromArgb(255, 0, 0, 0)), new Rectangle(4, 0, 248, 253));
                        graphics.FillRectangle(new SolidBrush(Color.FromArgb(64, 0, 0, 0)), new Rectangle(8, 4, 247, 252));
                        // A corrected value, or confidence above 50, gives green (index 1); above
                        // 30 gives index 2; anything lower gives index 3.
                        int brushIndex = !string.IsNullOrEmpty(page.ClassifyCorrectedValue) ? 1 : page.ClassifyFieldValue.ConfidenceLevel() > ClassifyLowLevel ? 1 : page.ClassifyFieldValue.ConfidenceLevel() > ClassifyVeryLowLevel ? 2 : 3;
                        graphics.FillRectangle(m_Brushes[brushIndex], new Rectangle(5, 1, 246, 251));
                        string value = string.IsNullOrEmpty(page.ClassifyCorrectedValue) ? page.ClassifyFieldValue.Value.Text(" ", "", " ", true) : page.ClassifyCorrectedValue;
                        graphics.DrawString(value, m_Font, Brushes.White, new RectangleF(new PointF(6f, 1f), new SizeF(244f, 254f)), new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Near });
                        if (page.ClassifyTrain)
                        {
                            Pen checkPen = new Pen(Color.White, 10f) { StartCap = LineCap.Round, EndCap = LineCap.Round };
                            graphics.DrawLine(checkPen, new Point(204, 223), new Point(217, 236));
                            graphics.DrawLine(checkPen, new Point(216, 236), new Point(236, 216));
                        }
                    }
                    page.Image = bitmap;
                }
            }
            else if (OrganizePage.DefaultImage == page.Image)
            {
                page.Image = Thumbnail(page.PageIndex, page.PageRotation);
            }
            e.ThumbnailImage = page.Image;
        }

        /// <summary>
        /// Thumbnail rendering runs on the UI thread; calls from another thread are marshalled
        /// there with Invoke.
        /// </summary>
        private Image Thumbnail(int pageIndex, int pageRotation)
        {
            if (InvokeRequired)
                return (Image)Invoke(new GetThumbnail(Thumbnail), pageIndex, pageRotation);
            return m_Thumbnails.GetThumbnail(pageIndex, pageRotation, true);
        }

        /// <summary>
        /// Adds a clip of the page being previewed. A focused separator means its following row, as
        /// in Preview. The clip goes at the end of that page's document. With ClipIsDocument it
        /// goes instead into a new document before the next plain page. For example, with focus on
        /// p0 in [S0, p0, p1, S1, p2], the plain mode inserts at 3 and gives [S0, p0, p1, C, S1,
        /// p2]. The document mode steps back to 3 and gives [S0, p0, p1, Snew, C, S1, p2].
        /// </summary>
        private void imgPreview_ClipConfirmed(object sender, ClipConfirmedEventArgs e)
        {
            int focusIndex = this.winExplorerView.FocusedRowHandle;
            OrganizePage row = (OrganizePage)this.winExplorerView.GetRow(focusIndex);
            if (row == null || row.IsSeparator)
                row = (OrganizePage)this.winExplorerView.GetRow(++focusIndex);
            if (row != null)
            {
                int i = focusIndex + 1;
                // Moves i to the next separator after the source row, or to the end of the list.
                for (; i < this.m_Pages.Count && !this.m_Pages[i].IsSeparator; ++i)
                {
                }
                if (this.ClipIsDocument)
                {
                    // Moves past following separators and clips; stepping back one keeps the
                    // insertion before the next plain page's separator or clip.
                    for (; i < this.m_Pages.Count && (this.m_Pages[i].IsSeparator || this.m_Pages[i].IsClip); ++i)
                    {
                    }
                    if (i < this.m_Pages.Count)
                        --i;
                }
                this.Append(focusIndex, i, e.ClipCm);
            }
        }

        /// <summary>
        /// Inserts the clip row at targetIndex, after a new separator when ClipIsDocument is set,
        /// then renumbers. The new separator copies its metadata from the nearest separator above
        /// the insertion point. Errors are shown in a message box instead of being rethrown.
        /// </summary>
        private void Append(int sourceIndex, int targetIndex, RectangleF clipCm)
        {
            try
            {
                if (this.ClipIsDocument)
                {
                    int attachmentIndex = -1;
                    string name = string.Empty;
                    string extension = string.Empty;
                    ImageFileFormat.Format fileFormat = ImageFileFormat.Format.Unknown;
                    ImageFileFormat.PdfFormat pdfFormat = ImageFileFormat.PdfFormat.Unknown;
                    int index = targetIndex;
                    while (0 <= --index)
                    {
                        if (m_Pages[index].IsSeparator)
                        {
                            attachmentIndex = m_Pages[index].AttachmentIndex;
                            name = m_Pages[index].Name;
                            extension = m_Pages[index].Extension;
                            fileFormat = m_Pages[index].FileFormat;
                            pdfFormat = m_Pages[index].PdfFormat;
                            break;
                        }
                    }
                    m_Pages.Insert(targetIndex, new OrganizePage(m_ImportDirectory, m_SubDirectory, m_OriginalFileName, m_OriginalExtension, m_FormattedFileSize, m_Browser.PageCount, -1, -1, attachmentIndex, name, extension, fileFormat, pdfFormat, -1, 0, m_WorkflowFields, m_DocumentFieldValues, ClassifyFieldId, "", false));
                    ++targetIndex;
                }
                OrganizePage page = this.m_Pages[sourceIndex];
                Image image = this.ClipThumbnail(page.PageIndex, page.PageRotation, clipCm);
                // The clip rectangle is measured on the page as shown, so its rotation is the
                // page's current rotation.
                this.m_Pages.Insert(targetIndex, new OrganizePage(page.PageIndex, 0, "ToolTip " + page.ToolTip)
                {
                    ClipImage = image,
                    ClipCm = clipCm,
                    ClipRotation = page.PageRotation
                });
                this.CleanRenumberList();
            }
            catch (Exception ex)
            {
                RalritorMessageBox.Show(ex, "Clip");
            }
        }

        /// <summary>
        /// Renders a clip in an external process. It writes a request file with the "Clip" tag,
        /// version 1, the PDF name, page, rotation, rectangle, thumbnail flag and an output name.
        /// It deletes any old results file and runs MS_Organize.exe, blocking until it exits. A
        /// non-zero exit is turned into an exception built from the results file. Otherwise the
        /// results must say "Processed" with version 1, and the image at the returned path is
        /// loaded.
        /// </summary>
        public static Image Clip(string documentActionTempDirectory, string pdfFileName, int pageIndex, int clipRotation, RectangleF clipCm, bool thumbnail = false)
        {
            string clipFileName1 = Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize");
            string clipFileName2 = Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
            using (TextSerializer textSerializer = new TextSerializer(clipFileName1))
            {
                textSerializer.Write("Clip");
                textSerializer.Write(1);
                textSerializer.Write(pdfFileName);
                textSerializer.Write(pageIndex);
                textSerializer.Write(clipRotation);
                textSerializer.Write(clipCm);
                textSerializer.Write(thumbnail);
                textSerializer.Write(Path.ChangeExtension(pdfFileName, ".Clip.pdf"));
            }
            // Deleting the old results first means a stale file cannot be read as this run's
            // output.
            RaltaVik.Utilities.DeleteFile(clipFileName2);
            string tempPath = Path.GetTempPath().Trim('\\');
            string specialName = MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
            // The working directory is passed relative to its root, with the root marked by the
            // leading digit: for temp path "C:\Temp" and directory "C:\Temp\Job", the argument is
            // "1\Job". Directories outside the temp path are taken as lying under the module data
            // directory and get the prefix "0".
            string arguments = documentActionTempDirectory.StartsWith(tempPath) ? "1" + documentActionTempDirectory.Substring(tempPath.Length) : "0" + documentActionTempDirectory.Substring(specialName.Length);
            using (Process process = new Process()
            {
                StartInfo = {
                  FileName = "MS_Organize.exe",
                  Arguments = arguments,
                  WindowStyle = ProcessWindowStyle.Normal,
                  UseShellExecute = false
                }
            })
            {
                process.Start();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw ExternalExeException.Deserialize("Clip", process.StartInfo.FileName, "", process.ExitCode, clipFileName2);
            }
            string path;
            using (TextDeserializer textDeserializer = new TextDeserializer(clipFileName2))
            {
                string status = textDeserializer.ReadString();
                int version = textDeserializer.ReadInt32();
                if ("Processed" != status || 1 != version)
                    throw new DeserializeException("Clip", status, version);
                path = textDeserializer.ReadString();
            }
            return Image.FromFile(path);
        }

        /// <summary>
        /// Handles a request from Clip: for version 1 it reads the fields in the order Clip wrote
        /// them after its version, renders the clip, and writes a results file with "Processed",
        /// version 1 and the image path, which is the format Clip reads back. Any other version
        /// throws.
        /// </summary>
        public static void Apply(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            if (version == 1)
            {
                string clipFileName;
                OrganizeControl.Apply(documentActionTempDirectory, reader.ReadString(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadRectangleF(), reader.ReadBoolean(), out clipFileName);
                using (TextSerializer textSerializer = new TextSerializer(Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize")))
                {
                    textSerializer.Write("Processed");
                    textSerializer.Write(1);
                    textSerializer.Write(clipFileName);
                }
            }
            else
                throw new DeserializeException("ApplySeparation", label, version);
        }

        /// <summary>
        /// Renders the page at its own image resolution, or 300 dpi when that cannot be found,
        /// turned by clipRotation. In thumbnail mode it saves a framed preview; otherwise it cuts
        /// out the clip rectangle at full resolution and saves it as PNG.
        /// </summary>
        public static void Apply(string documentActionTempDirectory, string pdfFileName, int pageIndex, int clipRotation, RectangleF clipCm, bool thumbnail, out string clipFileName)
        {
            using (Pdf pdf = new Pdf(2))
            {
                pdf.OpenDocument(pdfFileName, (string[])null);
                Size size;
                bool hasMixedImages;
                int dpi = pdf.ImageDpi(pageIndex, out size, out hasMixedImages);
                if (0 >= dpi)
                    dpi = 300;
                using (SdkBitmap sdkBitmap = pdf.Image(pageIndex, dpi, true, clipRotation, false))
                {
                    if (thumbnail)
                    {
                        clipFileName = SaveThumbnail(documentActionTempDirectory, sdkBitmap, clipCm);
                        return;
                    }
                    Rectangle rectanglePx = clipCm.CmToPx(sdkBitmap.Dpi);
                    using (Bitmap snippet = sdkBitmap.Bitmap.Snippet(rectanglePx))
                    {
                        clipFileName = Save(documentActionTempDirectory, snippet);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Scales the clip so that its longer side is at most 251 px, never enlarging it. It draws
        /// the clip inside a 1 px border with a translucent shadow offset 3 px, on a bitmap 5 px
        /// larger each way. For example, 1000 x 500 px scales by 0.251 to 251 x 125 on a 256 x 130
        /// bitmap, while 200 x 100 stays at 200 x 100 on 205 x 105.
        /// </summary>
        private static string SaveThumbnail(string documentActionTempDirectory, SdkBitmap image, RectangleF clipCm)
        {
            Rectangle rectanglePx = clipCm.CmToPx(image.Dpi);
            int maxSide = Math.Max(rectanglePx.Width, rectanglePx.Height);
            double scale = 251.0 / maxSide;
            double limitedScale = Math.Min(scale, 1.0);
            Size size = new Size((int)(rectanglePx.Width * limitedScale), (int)(rectanglePx.Height * limitedScale));
            using (Bitmap bitmap = new Bitmap(size.Width + 5, size.Height + 5, PixelFormat.Format32bppRgb))
            {
                bitmap.MakeTransparent();
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(50, Color.Black)))
                        graphics.FillRectangle(brush, new Rectangle(new Point(3, 3), new Size(size.Width + 2, size.Height + 2)));
                    using (Pen pen = new Pen(Color.FromArgb(130, Color.Black), 1f))
                        graphics.DrawRectangle(pen, new Rectangle(new Point(0, 0), new Size(size.Width + 1, size.Height + 1)));
                    using (Bitmap snippet = image.Bitmap.Snippet(rectanglePx))
                        graphics.DrawImage(snippet, new Rectangle(new Point(1, 1), size), new Rectangle(Point.Empty, snippet.Size), GraphicsUnit.Pixel);
                }
                return Save(documentActionTempDirectory, bitmap);
            }
        }

        /// <summary>
        /// Picks the first free numbered name, so with 0.png and 1.png already present the bitmap
        /// is saved as 2.png.
        /// </summary>
        private static string Save(string documentActionTempDirectory, Bitmap bitmap)
        {
            int index = 0;
            string filename;
            do
            {
                filename = Path.Combine(documentActionTempDirectory, string.Format("{0}.png", index));
                ++index;
            }
            while (File.Exists(filename));
            bitmap.Save(filename, ImageFormat.Png);
            return filename;
        }

        /// <summary>
        /// Builds the same framed thumbnail as SaveThumbnail, but in this process and from the open
        /// source file, and returns the bitmap. The caller owns it. A forced garbage collection
        /// runs afterwards, even on failure, to release the large page bitmap.
        /// </summary>
        private Image ClipThumbnail(int pageIndex, int pageRotation, RectangleF clipCm)
        {
            try
            {
                using (Pdf pdf = new Pdf(2))
                {
                    pdf.OpenDocument(m_Browser.FileName, (string[])null);
                    Size size;
                    bool hasMixedImages;
                    int dpi = pdf.ImageDpi(pageIndex, out size, out hasMixedImages);
                    if (0 >= dpi)
                        dpi = 300;
                    using(SdkBitmap sdkBitmap = pdf.Image(pageIndex, dpi, false, pageRotation, false))
                    {
                        Rectangle rectanglePx = clipCm.CmToPx(sdkBitmap.Dpi);
                        int maxSide = Math.Max(rectanglePx.Width, rectanglePx.Height);
                        double scale = 251.0 / maxSide;
                        double limitedScale = Math.Min(scale, 1.0);
                        Size size1 = new Size((int)(rectanglePx.Width * limitedScale), (int)(rectanglePx.Height * limitedScale));
                        Bitmap bitmap = new Bitmap(size1.Width + 5, size1.Height + 5, PixelFormat.Format32bppRgb);
                        bitmap.MakeTransparent();
                        using (Graphics graphics = Graphics.FromImage(bitmap))
                        {
                            using (SolidBrush brush = new SolidBrush(Color.FromArgb(50, Color.Black)))
                                graphics.FillRectangle(brush, new Rectangle(new Point(3, 3), new Size(size1.Width + 2, size1.Height + 2)));
                            using (Pen pen = new Pen(Color.FromArgb(130, Color.Black), 1f))
                                graphics.DrawRectangle(pen, new Rectangle(new Point(0, 0), new Size(size1.Width + 1, size1.Height + 1)));
                            using (Bitmap snippet = sdkBitmap.Bitmap.Snippet(rectanglePx))
                                graphics.DrawImage(snippet, new Rectangle(new Point(1, 1), size1), new Rectangle(Point.Empty, snippet.Size), GraphicsUnit.Pixel);
                        }
                        return bitmap;
                    }
                }
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Separator cards carry text, so in classification mode they are scaled with
        /// higher-quality interpolation than page thumbnails.
        /// </summary>
        private void winExplorerView_CustomDrawItem(object sender, WinExplorerViewCustomDrawItemEventArgs e)
        {
            OrganizePage row = (OrganizePage)this.winExplorerView.GetRow(e.RowHandle);
            e.Graphics.InterpolationMode = this.Classify && row != null && row.IsSeparator ? InterpolationMode.HighQualityBilinear : InterpolationMode.Bilinear;
        }

        /// <summary>
        /// Marks every selected row for training. The menu only shows this button when the
        /// selection contains a separator that is not yet marked. The tiles and the panel's
        /// training list are then refreshed.
        /// </summary>
        private void btnTrainAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Classify)
            {
                foreach (int i in winExplorerView.GetSelectedRows())
                {
                    OrganizePage page = m_Pages[i];

                    page.ClassifyTrain = true;
                }
                this.RefreshPages();
                this.RefreshTrain();
            }
        }

        /// <summary>
        /// Clears the training flag on every selected row, then redraws the tiles and refreshes the
        /// classify panel's training list.
        /// </summary>
        private void btnTrainRemove_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Classify)
            {
                foreach (int i in winExplorerView.GetSelectedRows())
                {
                    OrganizePage page = m_Pages[i];

                    page.ClassifyTrain = false;
                }
                this.RefreshPages();
                this.RefreshTrain();
            }
        }

    }
}
