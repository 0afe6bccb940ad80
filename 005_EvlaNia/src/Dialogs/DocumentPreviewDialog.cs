/*
 * Shows a list of server documents one PDF page at a time, with buttons to move between documents
 * and between pages. After the form loads, a timer fires once and loads the current document.
 * Loading locks the document on the server, downloads its PDF to one fixed temp file, opens it in
 * the file browser, shows page one and then unlocks. Document buttons call LoadDocument and page
 * buttons call SetPage, which share DocumentIndex, m_PageIndex and m_FileBrowser. Closing the form
 * clears the page and closes the browser, and DocumentIndex is left pointing at the last document
 * loaded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Actions.Validate;
using EvlaNia.Controls;
using EvlaNia.Environment;
using EvlaNia.Properties;

namespace EvlaNia.Dialogs
{
    public class DocumentPreviewDialog : XtraForm
    {
        private readonly AppSettings m_AppSettings;
        private readonly string m_ServerUrl;
        private readonly WorkflowService.RemoteDocument[] m_Documents;
        private readonly string m_PdfFileName;
        private readonly FileBrowser m_FileBrowser;

        /// <summary>
        /// Holds the page label's designer text, captured before any page is shown, so ClearPage
        /// can restore it.
        /// </summary>
        private readonly string m_PageNoNumberText;
        /// <summary>
        /// Zero-based index of the page on screen, or -1 after ClearPage; SetPage compares against
        /// it to skip redrawing the same page.
        /// </summary>
        private int m_PageIndex;

        /// <summary>
        /// Zero-based and public; LoadDocument updates it, so after the dialog closes the caller
        /// can read which document was last shown.
        /// </summary>
        public int DocumentIndex;

        private IContainer components;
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
        private VerticalLine verticalLine1;
        private SimpleButton btnPagePrevious;
        private SimpleButton btnPageFirst;
        private LabelControl grpDocument;
        private SimpleButton btnCancel;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpViewer;
        private ImageEditor imgPage;
        private Timer timerLoad;
        private SimpleButton btnOK;

        public DocumentPreviewDialog(AppSettings appSettings, string serverUrl, 
            WorkflowService.RemoteDocument[] documents,
            int documentIndex, bool allowOpen = true)
        {
            InitializeComponent();

            Opacity = 0.0;
            // With OK hidden, pressing Enter triggers Cancel instead of the invisible OK button.
            if (!allowOpen)
            {
                btnOK.Visible = false;

                AcceptButton = btnCancel;
            }

            m_AppSettings = appSettings;
            m_ServerUrl = serverUrl;
            m_Documents = documents;

            DocumentIndex = documentIndex;

            // Must run before any SetPage call overwrites grpPage.Text.
            m_PageNoNumberText = grpPage.Text;
            m_FileBrowser = new FileBrowser(m_AppSettings.ModuleLabel);

            // Every preview reuses PreviewDocument.pdf in a Doc subfolder of the module temp
            // directory, so each load overwrites the previous file.
            string docTempDir = System.IO.Path.Combine(
                MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory,
                    "MS_" + m_AppSettings.ModuleLabel), "Doc");
            Utilities.CreateDirectory(docTempDir);
            m_PdfFileName = System.IO.Path.Combine(docTempDir, "PreviewDocument.pdf");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void DocumentPreviewDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800, true);

            // Loading is deferred to the timer so the Load event can return and the form can
            // appear before the lock and download block.
            timerLoad.Start();
        }

        private void btnDocumentFirst_Click(object sender, EventArgs e)
        {
            if (0 < DocumentIndex)
            {
                LoadDocument(0);
            }
        }

        private void btnDocumentPrevious_Click(object sender, EventArgs e)
        {
            if (0 < DocumentIndex)
            {
                LoadDocument(DocumentIndex - 1);
            }
        }

        private void btnDocumentNext_Click(object sender, EventArgs e)
        {
            // With 5 documents the last index is 4, so Next and Last act only while DocumentIndex
            // is below 4.
            if (m_Documents.Length - 1 > DocumentIndex)
            {
                LoadDocument(DocumentIndex + 1);
            }
        }

        private void btnDocumentLast_Click(object sender, EventArgs e)
        {
            if (m_Documents.Length - 1 > DocumentIndex)
            {
                LoadDocument(m_Documents.Length - 1);
            }
        }

        private void btnDocumentGoTo_Click(object sender, EventArgs e)
        {
            if (0 < m_Documents.Length)
            {
                using (var dlg = new DocumentGoto2Dialog(m_AppSettings, m_Documents.Length))
                {
                    // The goto dialog works with one-based numbers: entering 3 there loads index
                    // 2.
                    dlg.DocumentNumber = DocumentIndex + 1;
                    if (DialogResult.OK == dlg.ShowDialog())
                    {
                        LoadDocument(dlg.DocumentNumber - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Setting m_PageIndex to -1 ensures the next SetPage(0) differs from it and redraws.
        /// </summary>
        private void ClearPage()
        {
            m_PageIndex = -1;
            btnPageFirst.Enabled = btnPagePrevious.Enabled = btnPageNext.Enabled = btnPageLast.Enabled = false;
            btnPageGoTo.Enabled = false;
            grpPage.Text = m_PageNoNumberText;

            imgPage.ClearPage();
        }

        /// <summary>
        /// Clamps the request into 0..PageCount-1. For example, with 3 pages a request for 5
        /// becomes 2 and a request for -1 becomes 0. The second comparison skips a redraw when the
        /// clamped value equals the current page, as with Next on the last page. force redraws page
        /// 0 of a freshly opened file even if the index is unchanged. A file with no pages clears
        /// the view.
        /// </summary>
        private void SetPage(int pageIndex, bool force = false)
        {
            if (m_PageIndex != pageIndex || force)
            {
                if (0 != m_FileBrowser.PageCount)
                {
                    pageIndex = Math.Max(Math.Min(pageIndex, m_FileBrowser.PageCount - 1), 0);
                    if (m_PageIndex != pageIndex || force)
                    {
                        m_PageIndex = pageIndex;
                        btnPageFirst.Enabled = btnPagePrevious.Enabled = 0 < m_PageIndex;
                        btnPageNext.Enabled = btnPageLast.Enabled = (m_FileBrowser.PageCount > (m_PageIndex + 1));
                        btnPageGoTo.Enabled = (1 < m_FileBrowser.PageCount);
                        grpPage.Text = String.Format(Resources.Message_PageOf, 1 + m_PageIndex, m_FileBrowser.PageCount);
                        grpPage.Update();

                        imgPage.SetPage(m_FileBrowser, m_PageIndex, new DisplayInfo(), new RectangleF[0]);
                    }
                }
                else
                {
                    ClearPage();
                }
            }
        }

        private void btnPageFirst_Click(object sender, EventArgs e)
        {
            SetPage(0, false);
        }

        private void btnPagePrevious_Click(object sender, EventArgs e)
        {
            // On page 0 this asks for -1, which SetPage clamps back to 0 and ignores.
            SetPage(m_PageIndex - 1, false);
        }

        private void btnPageNext_Click(object sender, EventArgs e)
        {
            SetPage(m_PageIndex + 1, false);
        }

        private void btnPageLast_Click(object sender, EventArgs e)
        {
            SetPage(m_FileBrowser.PageCount - 1, false);
        }

        private void btnPageGoTo_Click(object sender, EventArgs e)
        {
            using (var dlg = new PageGoToDialog(m_AppSettings, m_FileBrowser.PageCount))
            {
                // Converts between one-based numbers in the dialog and the zero-based m_PageIndex.
                dlg.PageNumber = m_PageIndex + 1;
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    SetPage(dlg.PageNumber - 1, false);
                }
            }
        }

        private void timerLoad_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire exactly once.
            timerLoad.Stop();

            LoadDocument(DocumentIndex);
        }

        private void LoadDocument(int documentIndex)
        {
            DocumentIndex = documentIndex;
            // The counter and buttons are updated before the download, so they show the target
            // document even if loading fails.
            grpDocument.Text = String.Format(Resources.Message_DocumentOf, 1 + DocumentIndex, m_Documents.Length);
            grpDocument.Update();

            WorkflowService.RemoteDocument remoteDocument = m_Documents[DocumentIndex];

            btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = (0 < DocumentIndex);
            btnDocumentNext.Enabled = btnDocumentLast.Enabled = (DocumentIndex < m_Documents.Length - 1);
            btnDocumentGoTo.Enabled = (0 < m_Documents.Length);

            try
            {
                using (new WaitCursor(this))
                {
                    var docLocked = false;
                    try
                    {
                        // The browser closes the previous file before the same temp path is
                        // downloaded over.
                        ClearPage();
                        m_FileBrowser.CloseFile();

                        // The document returned by LockDocument replaces the local one and is what
                        // gets passed to UnlockDocument.
                        remoteDocument =
                            MetaServer.Server.LockDocument(m_ServerUrl, remoteDocument,
                                MsEnvironment.UserName);
                        // Set only after the lock succeeds, so the finally block unlocks only
                        // documents this call actually locked.
                        docLocked = true;

                        MetaServer.Server.DownloadPdf(
                            m_ServerUrl, remoteDocument.DocumentId, m_PdfFileName);

                        m_FileBrowser.OpenFile(m_PdfFileName);
                        SetPage(0, true);
                    }
                    catch
                    {
                        // Any failure in lock, download or open is replaced by one generic
                        // message, and the original exception's details are not kept.
                        throw new Exception(Resources.Error_DocumentNotAvailable);
                    }
                    finally
                    {
                        if (docLocked)
                        {
                            MetaServer.Server.UnlockDocument(m_ServerUrl, remoteDocument,
                                MsEnvironment.UserName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown and the dialog stays open, so the user can move to another
                // document.
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// Releases the page image and the file browser when the form closes, whatever DialogResult
        /// was chosen.
        /// </summary>
        private void DocumentPreviewDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            ClearPage();
            m_FileBrowser.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text, positions and sizes come from the form's resource file through ApplyResources.
        /// This method wires each navigation button's Click event, the timer's Tick event, and the
        /// form's Load and FormClosed handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(DocumentPreviewDialog));
            grpPage = new LabelControl();
            btnDocumentFirst = new SimpleButton();
            btnPageGoTo = new SimpleButton();
            btnDocumentLast = new SimpleButton();
            btnDocumentPrevious = new SimpleButton();
            btnPageLast = new SimpleButton();
            btnDocumentNext = new SimpleButton();
            btnPageNext = new SimpleButton();
            btnDocumentGoTo = new SimpleButton();
            btnPagePrevious = new SimpleButton();
            btnPageFirst = new SimpleButton();
            grpDocument = new LabelControl();
            btnCancel = new SimpleButton();
            timerLoad = new Timer(components);
            btnOK = new SimpleButton();
            verticalLine2 = new VerticalLine();
            verticalLine1 = new VerticalLine();
            grpViewer = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            imgPage = new ImageEditor();
            ((ISupportInitialize)grpViewer).BeginInit();
            grpViewer.SuspendLayout();
            SuspendLayout();
            // 
            // grpPage
            // 
            resources.ApplyResources(grpPage, "grpPage");
            grpPage.Appearance.Options.UseTextOptions = true;
            grpPage.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            grpPage.Name = "grpPage";
            // 
            // btnDocumentFirst
            // 
            resources.ApplyResources(btnDocumentFirst, "btnDocumentFirst");
            btnDocumentFirst.AllowFocus = false;
            btnDocumentFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnDocumentFirst.ImageOptions.Image = Resources.DocFirst_32;
            btnDocumentFirst.ImageOptions.Location = ImageLocation.MiddleCenter;
            btnDocumentFirst.Name = "btnDocumentFirst";
            btnDocumentFirst.TabStop = false;
            btnDocumentFirst.Click += new EventHandler(btnDocumentFirst_Click);
            // 
            // btnPageGoTo
            // 
            resources.ApplyResources(btnPageGoTo, "btnPageGoTo");
            btnPageGoTo.AllowFocus = false;
            btnPageGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnPageGoTo.ImageOptions.Image = Resources.PageGoTo_32;
            btnPageGoTo.ImageOptions.Location = ImageLocation.MiddleCenter;
            btnPageGoTo.Name = "btnPageGoTo";
            btnPageGoTo.TabStop = false;
            btnPageGoTo.Click += new EventHandler(btnPageGoTo_Click);
            // 
            // btnDocumentLast
            // 
            resources.ApplyResources(btnDocumentLast, "btnDocumentLast");
            btnDocumentLast.AllowFocus = false;
            btnDocumentLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnDocumentLast.ImageOptions.Image = Resources.DocLast_32;
            btnDocumentLast.ImageOptions.Location = ImageLocation.MiddleCenter;
            btnDocumentLast.Name = "btnDocumentLast";
            btnDocumentLast.TabStop = false;
            btnDocumentLast.Click += new EventHandler(btnDocumentLast_Click);
            // 
            // btnDocumentPrevious
            // 
            resources.ApplyResources(btnDocumentPrevious, "btnDocumentPrevious");
            btnDocumentPrevious.AllowFocus = false;
            btnDocumentPrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnDocumentPrevious.ImageOptions.Image = Resources.DocPrevious_32;
            btnDocumentPrevious.ImageOptions.Location = ImageLocation.MiddleCenter;
            btnDocumentPrevious.Name = "btnDocumentPrevious";
            btnDocumentPrevious.TabStop = false;
            btnDocumentPrevious.Click += new EventHandler(btnDocumentPrevious_Click);
            // 
            // btnPageLast
            // 
            resources.ApplyResources(btnPageLast, "btnPageLast");
            btnPageLast.AllowFocus = false;
            btnPageLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnPageLast.ImageOptions.Image = Resources.PageLast_32;
            btnPageLast.ImageOptions.Location = ImageLocation.MiddleCenter;
            btnPageLast.Name = "btnPageLast";
            btnPageLast.TabStop = false;
            btnPageLast.Click += new EventHandler(btnPageLast_Click);
            // 
            // btnDocumentNext
            // 
            resources.ApplyResources(btnDocumentNext, "btnDocumentNext");
            btnDocumentNext.AllowFocus = false;
            btnDocumentNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnDocumentNext.ImageOptions.Image = Resources.DocNext_32;
            btnDocumentNext.ImageOptions.Location = ImageLocation.MiddleCenter;
            btnDocumentNext.Name = "btnDocumentNext";
            btnDocumentNext.TabStop = false;
            btnDocumentNext.Click += new EventHandler(btnDocumentNext_Click);
            // 
            // btnPageNext
            // 
            resources.ApplyResources(btnPageNext, "btnPageNext");
            btnPageNext.AllowFocus = false;
            btnPageNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnPageNext.ImageOptions.Image = Resources.PageNext_32;
            btnPageNext.ImageOptions.Location = ImageLocation.MiddleCenter;
            btnPageNext.Name = "btnPageNext";
            btnPageNext.TabStop = false;
            btnPageNext.Click += new EventHandler(btnPageNext_Click);
            // 
            // btnDocumentGoTo
            // 
            resources.ApplyResources(btnDocumentGoTo, "btnDocumentGoTo");
            btnDocumentGoTo.AllowFocus = false;
            btnDocumentGoTo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnDocumentGoTo.ImageOptions.Image = Resources.DocGoTo_32;
            btnDocumentGoTo.ImageOptions.Location = ImageLocation.MiddleCenter;
            btnDocumentGoTo.Name = "btnDocumentGoTo";
            btnDocumentGoTo.TabStop = false;
            btnDocumentGoTo.Click += new EventHandler(btnDocumentGoTo_Click);
            // 
            // btnPagePrevious
            // 
            resources.ApplyResources(btnPagePrevious, "btnPagePrevious");
            btnPagePrevious.AllowFocus = false;
            btnPagePrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnPagePrevious.ImageOptions.Image = Resources.PagePrevious_32;
            btnPagePrevious.ImageOptions.Location = ImageLocation.MiddleCenter;
            btnPagePrevious.Name = "btnPagePrevious";
            btnPagePrevious.TabStop = false;
            btnPagePrevious.Click += new EventHandler(btnPagePrevious_Click);
            // 
            // btnPageFirst
            // 
            resources.ApplyResources(btnPageFirst, "btnPageFirst");
            btnPageFirst.AllowFocus = false;
            btnPageFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnPageFirst.ImageOptions.Image = Resources.PageFirst_32;
            btnPageFirst.ImageOptions.Location = ImageLocation.MiddleCenter;
            btnPageFirst.Name = "btnPageFirst";
            btnPageFirst.TabStop = false;
            btnPageFirst.Click += new EventHandler(btnPageFirst_Click);
            // 
            // grpDocument
            // 
            resources.ApplyResources(grpDocument, "grpDocument");
            grpDocument.Appearance.Options.UseTextOptions = true;
            grpDocument.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            grpDocument.Name = "grpDocument";
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            // 
            // timerLoad
            // 
            timerLoad.Tick += new EventHandler(timerLoad_Tick);
            // 
            // btnOK
            // 
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Name = "btnOK";
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // verticalLine2
            // 
            resources.ApplyResources(verticalLine2, "verticalLine2");
            verticalLine2.Name = "verticalLine2";
            verticalLine2.TabStop = false;
            // 
            // verticalLine1
            // 
            resources.ApplyResources(verticalLine1, "verticalLine1");
            verticalLine1.Name = "verticalLine1";
            verticalLine1.TabStop = false;
            // 
            // grpViewer
            // 
            resources.ApplyResources(grpViewer, "grpViewer");
            grpViewer.Controls.Add(imgPage);
            grpViewer.Name = "grpViewer";
            // 
            // imgPage
            // 
            resources.ApplyResources(imgPage, "imgPage");
            imgPage.EditMode = EditMode.View;
            imgPage.Name = "imgPage";
            imgPage.SelectionCm = (RectangleF)resources.GetObject("imgPage.SelectionCm");
            imgPage.SelectionTyp = SelectionType.Lasso;
            imgPage.ShowPreview = false;
            imgPage.TabStop = false;
            // 
            // DocumentPreviewDialog
            // 
            AcceptButton = btnOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Controls.Add(grpPage);
            Controls.Add(verticalLine2);
            Controls.Add(btnDocumentFirst);
            Controls.Add(btnPageGoTo);
            Controls.Add(btnDocumentLast);
            Controls.Add(btnDocumentPrevious);
            Controls.Add(btnPageLast);
            Controls.Add(btnDocumentNext);
            Controls.Add(btnPageNext);
            Controls.Add(btnDocumentGoTo);
            Controls.Add(verticalLine1);
            Controls.Add(btnPagePrevious);
            Controls.Add(btnPageFirst);
            Controls.Add(grpDocument);
            Controls.Add(grpViewer);
            IconOptions.ShowIcon = false;
            MinimizeBox = false;
            Name = "DocumentPreviewDialog";
            ShowInTaskbar = false;
            FormClosed += new FormClosedEventHandler(DocumentPreviewDialog_FormClosed);
            Load += new EventHandler(DocumentPreviewDialog_Load);
            ((ISupportInitialize)grpViewer).EndInit();
            grpViewer.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
