/*
 * Shows a file in a read-only OrganizeControl inside a dialog, together with the workflow fields,
 * field values, separation settings and optional classification thresholds passed to the
 * constructor. Load restores the splitter positions, the preview toggle and the thumbnail size
 * from this window's saved settings, then starts timerLoad. The timer tick does the heavy
 * InitializeFields call and shows the page count. The organized-document count arrives through the
 * panel's DocumentCountChanged event. Splitter moves and closing the form write the same four
 * settings back and serialize AppSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.WinExplorer;
using RaltaVik.Extensions;
using EvlaNia.Actions.Validate.Fields;
using EvlaNia.Controls;
using EvlaNia.Controls.Organizer;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Properties;

namespace EvlaNia.Actions.Separate
{
    public class OrganizerPreviewDialog : XtraForm
    {
        private readonly RaltaVik.AppSettings m_AppSettings;
        private readonly ServerInfo m_ServerInfo;
        private readonly string m_TempDirectory;
        private readonly string m_FileName;
        private readonly Field[] m_WorkflowFields;
        private readonly IDictionary<Guid, FieldValue> m_DocumentFieldValues;
        private readonly SeparateDocuments m_SeparateDocuments;
        /// <summary>
        /// Never null after construction, because a null documentTypes argument becomes an empty
        /// array.
        /// </summary>
        private readonly string[] m_DocumentTypes;

        public OrganizerPreviewDialog(RaltaVik.AppSettings appSettings, ServerInfo serverInfo, string tempDirectory, string fileName,
                                         Field[] workflowFields, IDictionary<Guid, FieldValue> documentFieldValues, SeparateDocuments separateDocuments,
                                         bool classify = false, Guid classifyFieldId = default(Guid), int classifyLowLevel = 50, int classifyVeryLowLevel = 10,
                                         string[] documentTypes = null)
        {
            InitializeComponent();
            Opacity = 0;

            m_AppSettings = appSettings;
            m_ServerInfo = serverInfo;
            m_TempDirectory = tempDirectory;
            m_FileName = fileName;
            m_WorkflowFields = workflowFields;
            m_DocumentFieldValues = documentFieldValues;
            m_SeparateDocuments = separateDocuments;
            // Lets the form see Ctrl and Shift before the focused child control does, so the
            // KeyDown and KeyUp handlers can forward them to the panel.
            KeyPreview = true;

            // Classification thresholds default to 50 and 10 and are handed to the panel
            // unchanged.
            panelOrganize.Classify = classify;
            panelOrganize.ClassifyFieldId = classifyFieldId;
            panelOrganize.ClassifyLowLevel = classifyLowLevel;
            panelOrganize.ClassifyVeryLowLevel = classifyVeryLowLevel;
            m_DocumentTypes = documentTypes ?? new string[0];

            panelOrganize.PageDoubleClick += panelOrganize_PageDoubleClick;
            panelOrganize.DocumentCountChanged += panelOrganize_DocumentCountChanged;
            panelOrganize.SplitterOrganizeMoved += panelOrganize_SplitterOrganizeMoved;
            panelOrganize.SplitterValidateMoved += panelOrganize_SplitterValidateMoved;
        }

        private void panelOrganize_DocumentCountChanged(object sender, DocumentCountChangedEventArgs e)
        {
            txtOrganizedCount.Caption = Convert.ToString(e.DocumentCount);
        }

        private void panelOrganize_SplitterOrganizeMoved(object sender, EventArgs e)
        {
            SaveWindowSettings();
        }

        private void panelOrganize_SplitterValidateMoved(object sender, EventArgs e)
        {
            SaveWindowSettings();
        }

        private void OrganizerPreviewDialog_Load(object sender, EventArgs e)
        {
            var windowSettings = m_AppSettings.WindowSettings(Name);
            var splitterOrganizePreview = windowSettings.ReadInt32("SplitterOrganizePreview", 600);
            var splitterValidation = windowSettings.ReadInt32("SplitterValidation", 300);
            // The designer sets ShowPreview to true and leaves btnShowPreview unchecked. If the
            // saved value is false, assigning false to Checked raises no CheckedChanged event, so
            // the panel is switched off here explicitly to match the button.
            panelOrganize.ShowPreview = false;
            btnShowPreview.Checked = windowSettings.ReadBoolean("ShowPreview", false);
            // Values outside 0 to 2 throw from the array index in the View setter. The default 1
            // selects the Large style.
            View = windowSettings.ReadInt32("View", 1);
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 1000, 750, true);
            panelOrganize.SplitterOrganizePosition = splitterOrganizePreview;
            panelOrganize.SplitterValidationPosition = splitterValidation;
            Update();
            // Defers InitializeFields until after Load returns. Update() has already painted the
            // restored layout by then.
            timerLoad.Start();
        }

        private void timerLoad_Tick(object sender, EventArgs e)
        {
            // Stopped first so the initialization runs only once.
            timerLoad.Stop();
            panelOrganize.InitializeFields(m_FileName, m_FileName, m_TempDirectory, "", "",
                                           "", "", m_WorkflowFields, null, m_AppSettings, m_ServerInfo, Guid.Empty,
                                           m_DocumentFieldValues, new IValidateField[0], m_SeparateDocuments, ImageFileFormat.Format.PdfImage, null,
                                           m_DocumentTypes);
            // Read after InitializeFields, because the panel's page count is only filled by that
            // call.
            txtPageCount.Caption = Convert.ToString(panelOrganize.PageCount);
        }

        private void OrganizerPreviewDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsubscribed before closing the panel, so that splitter moves during Close(true) do
            // not trigger further saves.
            panelOrganize.SplitterOrganizeMoved -= panelOrganize_SplitterOrganizeMoved;
            panelOrganize.SplitterValidateMoved -= panelOrganize_SplitterValidateMoved;
            SaveWindowSettings();
            panelOrganize.Close(true);
        }

        private void panelOrganize_PageDoubleClick(object sender, EventArgs e)
        {
            // Toggles the button rather than the panel. The button's CheckedChanged handler then
            // updates panelOrganize.ShowPreview, which keeps both in step.
            btnShowPreview.Checked = !btnShowPreview.Checked;
        }

        private void OrganizerPreviewDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.ControlKey == e.KeyCode)
            {
                panelOrganize.CtrlDown();
            }
            else if (Keys.ShiftKey == e.KeyCode)
            {
                panelOrganize.ShiftDown();
            }
        }

        private void OrganizerPreviewDialog_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.ControlKey == e.KeyCode)
            {
                panelOrganize.CtrlUp();
            }
            else if (Keys.ShiftKey == e.KeyCode)
            {
                panelOrganize.ShiftUp();
            }
        }

        /// <summary>
        /// Acts only when the button becomes checked. The three buttons share GroupIndex 0, so the
        /// button losing its check also raises CheckedChanged, and that event is ignored.
        /// </summary>
        private void btnOrgViewExtraLarge_CheckedChanged(object sender, EventArgs e)
        {
            if (btnOrgViewExtraLarge.Checked)
            {
                View = 0;
            }
        }

        private void btnOrgViewLarge_CheckedChanged(object sender, EventArgs e)
        {
            if (btnOrgViewLarge.Checked)
            {
                View = 1;
            }
        }

        private void btnOrgViewMedium_CheckedChanged(object sender, EventArgs e)
        {
            if (btnOrgViewMedium.Checked)
            {
                View = 2;
            }
        }

        /// <summary>
        /// The getter is derived from whichever thumbnail button is checked and falls back to 2
        /// when neither of the first two is. The setter maps the index to a view style and checks
        /// the button whose Tag matches. For example, 1 gives WinExplorerViewStyle.Large and Tag
        /// "1", which is btnOrgViewLarge.
        /// </summary>
        public int View
        {
            private get
            {
                if (btnOrgViewExtraLarge.Checked)
                {
                    return 0;
                }
                if (btnOrgViewLarge.Checked)
                {
                    return 1;
                }
                return 2;
            }

            set
            {
                panelOrganize.View = new[] { WinExplorerViewStyle.ExtraLarge, WinExplorerViewStyle.Large, WinExplorerViewStyle.Medium }[value];
                // When this is called from a button's own handler, that button is already checked,
                // so setting Checked again raises no new event.
                CheckButton(new[] { btnOrgViewExtraLarge, btnOrgViewLarge, btnOrgViewMedium }, Convert.ToString(value));
            }
        }

        /// <summary>
        /// Checks the first button whose Tag equals selected. If no Tag matches, every button in
        /// the array is unchecked.
        /// </summary>
        private static void CheckButton(CheckButton[] buttons, string selected)
        {
            var found = false;
            foreach (var button in buttons)
            {
                if (selected == button.Tag as string)
                {
                    button.Checked = true;
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                foreach (var button in buttons)
                {
                    // The button is taken out of its group while it is unchecked and then put
                    // back, so the group's exclusive-check handling does not act on the uncheck.
                    var groupIndex = button.GroupIndex;
                    button.GroupIndex = -1;
                    button.Checked = false;
                    button.GroupIndex = groupIndex;
                }
            }
        }

        private void btnShowPreview_CheckedChanged(object sender, EventArgs e)
        {
            panelOrganize.ShowPreview = btnShowPreview.Checked;
        }

        /// <summary>
        /// Writes the keys that Load reads, then persists the whole AppSettings object. Runs on
        /// every splitter move and on close.
        /// </summary>
        private void SaveWindowSettings()
        {
            var windowSettings = m_AppSettings.WindowSettings(Name);
            windowSettings.Write("SplitterOrganizePreview", panelOrganize.SplitterOrganizePosition);
            windowSettings.Write("SplitterValidation", panelOrganize.SplitterValidationPosition);
            windowSettings.Write("ShowPreview", panelOrganize.ShowPreview);
            windowSettings.Write("View", View);
            m_AppSettings.Serialize();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private Controls.Organizer.OrganizeControl panelOrganize;
        private SimpleButton btnCancel;
        private IContainer components;
        private LabelControl grpThumbnails;
        private VerticalLine verticalLine2;
        private CheckButton btnOrgViewMedium;
        private CheckButton btnShowPreview;
        private CheckButton btnOrgViewLarge;
        private Controls.CbGroupControl.CbGroupControl grpViewer;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private PanelControl panelControl2;
        private BarStaticItem lblOrganizedCount;
        private BarStaticItem txtOrganizedCount;
        private BarStaticItem lblPageCount;
        private BarStaticItem txtPageCount;
        private CheckButton btnOrgViewExtraLarge;
        /// <summary>
        /// Its Tick event starts the deferred load of the panel.
        /// </summary>
        private Timer timerLoad;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.grpThumbnails = new DevExpress.XtraEditors.LabelControl();
            this.btnOrgViewMedium = new DevExpress.XtraEditors.CheckButton();
            this.btnShowPreview = new DevExpress.XtraEditors.CheckButton();
            this.btnOrgViewLarge = new DevExpress.XtraEditors.CheckButton();
            this.verticalLine2 = new EvlaNia.Controls.VerticalLine();
            this.grpViewer = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.panelOrganize = new EvlaNia.Controls.Organizer.OrganizeControl();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.lblOrganizedCount = new DevExpress.XtraBars.BarStaticItem();
            this.txtOrganizedCount = new DevExpress.XtraBars.BarStaticItem();
            this.lblPageCount = new DevExpress.XtraBars.BarStaticItem();
            this.txtPageCount = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnOrgViewExtraLarge = new DevExpress.XtraEditors.CheckButton();
            this.timerLoad = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grpViewer)).BeginInit();
            this.grpViewer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(647, 411);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Close";
            // 
            // grpThumbnails
            // 
            this.grpThumbnails.Appearance.Options.UseTextOptions = true;
            this.grpThumbnails.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpThumbnails.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.grpThumbnails.Location = new System.Drawing.Point(3, 80);
            this.grpThumbnails.Name = "grpThumbnails";
            this.grpThumbnails.Size = new System.Drawing.Size(116, 13);
            this.grpThumbnails.TabIndex = 0;
            this.grpThumbnails.Text = "Thumbnails";
            // 
            // btnOrgViewMedium
            // 
            this.btnOrgViewMedium.AllowFocus = false;
            this.btnOrgViewMedium.Appearance.Options.UseTextOptions = true;
            this.btnOrgViewMedium.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnOrgViewMedium.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnOrgViewMedium.GroupIndex = 0;
            this.btnOrgViewMedium.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgViewSmall_16;
            this.btnOrgViewMedium.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnOrgViewMedium.Location = new System.Drawing.Point(3, 53);
            this.btnOrgViewMedium.Name = "btnOrgViewMedium";
            this.btnOrgViewMedium.Size = new System.Drawing.Size(65, 24);
            this.btnOrgViewMedium.TabIndex = 3;
            this.btnOrgViewMedium.TabStop = false;
            this.btnOrgViewMedium.Tag = "2";
            this.btnOrgViewMedium.Text = "Small";
            this.btnOrgViewMedium.CheckedChanged += new System.EventHandler(this.btnOrgViewMedium_CheckedChanged);
            // 
            // btnShowPreview
            // 
            this.btnShowPreview.AllowFocus = false;
            this.btnShowPreview.Appearance.Options.UseTextOptions = true;
            this.btnShowPreview.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnShowPreview.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnShowPreview.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgPreview_32;
            this.btnShowPreview.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnShowPreview.Location = new System.Drawing.Point(69, 3);
            this.btnShowPreview.Name = "btnShowPreview";
            this.btnShowPreview.Size = new System.Drawing.Size(50, 74);
            this.btnShowPreview.TabIndex = 4;
            this.btnShowPreview.TabStop = false;
            this.btnShowPreview.Text = "Preview Page";
            this.btnShowPreview.CheckedChanged += new System.EventHandler(this.btnShowPreview_CheckedChanged);
            // 
            // btnOrgViewLarge
            // 
            this.btnOrgViewLarge.AllowFocus = false;
            this.btnOrgViewLarge.Appearance.Options.UseTextOptions = true;
            this.btnOrgViewLarge.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnOrgViewLarge.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnOrgViewLarge.Checked = true;
            this.btnOrgViewLarge.GroupIndex = 0;
            this.btnOrgViewLarge.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgViewMedium_16;
            this.btnOrgViewLarge.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnOrgViewLarge.Location = new System.Drawing.Point(3, 28);
            this.btnOrgViewLarge.Name = "btnOrgViewLarge";
            this.btnOrgViewLarge.Size = new System.Drawing.Size(65, 24);
            this.btnOrgViewLarge.TabIndex = 2;
            this.btnOrgViewLarge.Tag = "1";
            this.btnOrgViewLarge.Text = "Medium";
            this.btnOrgViewLarge.CheckedChanged += new System.EventHandler(this.btnOrgViewLarge_CheckedChanged);
            // 
            // verticalLine2
            // 
            this.verticalLine2.Location = new System.Drawing.Point(120, 6);
            this.verticalLine2.Name = "verticalLine2";
            this.verticalLine2.Size = new System.Drawing.Size(7, 85);
            this.verticalLine2.TabIndex = 5;
            // 
            // grpViewer
            // 
            this.grpViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpViewer.Controls.Add(this.panelOrganize);
            this.grpViewer.Location = new System.Drawing.Point(-1, 88);
            this.grpViewer.Name = "grpViewer";
            this.grpViewer.Size = new System.Drawing.Size(736, 311);
            this.grpViewer.TabIndex = 6;
            // 
            // panelOrganize
            // 
            this.panelOrganize.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOrganize.Location = new System.Drawing.Point(1, 11);
            this.panelOrganize.Name = "panelOrganize";
            this.panelOrganize.ReadOnly = true;
            this.panelOrganize.ShowPreview = true;
            this.panelOrganize.Size = new System.Drawing.Size(734, 299);
            this.panelOrganize.SplitterValidationPosition = 600;
            this.panelOrganize.TabIndex = 0;
            this.panelOrganize.View = DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Large;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.ribbonControl1.SearchEditItem,
            this.lblOrganizedCount,
            this.txtOrganizedCount,
            this.lblPageCount,
            this.txtPageCount});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 5;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Size = new System.Drawing.Size(734, 47);
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            this.ribbonControl1.Visible = false;
            // 
            // lblOrganizedCount
            // 
            this.lblOrganizedCount.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.lblOrganizedCount.Caption = "Organized:";
            this.lblOrganizedCount.Id = 1;
            this.lblOrganizedCount.Name = "lblOrganizedCount";
            // 
            // txtOrganizedCount
            // 
            this.txtOrganizedCount.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.txtOrganizedCount.Id = 2;
            this.txtOrganizedCount.Name = "txtOrganizedCount";
            // 
            // lblPageCount
            // 
            this.lblPageCount.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.lblPageCount.Caption = "Pages:";
            this.lblPageCount.Id = 3;
            this.lblPageCount.Name = "lblPageCount";
            // 
            // txtPageCount
            // 
            this.txtPageCount.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.txtPageCount.Id = 4;
            this.txtPageCount.Name = "txtPageCount";
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.ItemLinks.Add(this.lblOrganizedCount);
            this.ribbonStatusBar1.ItemLinks.Add(this.txtOrganizedCount);
            this.ribbonStatusBar1.ItemLinks.Add(this.lblPageCount, true);
            this.ribbonStatusBar1.ItemLinks.Add(this.txtPageCount);
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 493);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(734, 28);
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.btnOrgViewExtraLarge);
            this.panelControl2.Controls.Add(this.grpThumbnails);
            this.panelControl2.Controls.Add(this.btnShowPreview);
            this.panelControl2.Controls.Add(this.verticalLine2);
            this.panelControl2.Controls.Add(this.btnCancel);
            this.panelControl2.Controls.Add(this.btnOrgViewLarge);
            this.panelControl2.Controls.Add(this.btnOrgViewMedium);
            this.panelControl2.Controls.Add(this.grpViewer);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 47);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(734, 446);
            this.panelControl2.TabIndex = 4;
            // 
            // btnOrgViewExtraLarge
            // 
            this.btnOrgViewExtraLarge.AllowFocus = false;
            this.btnOrgViewExtraLarge.Appearance.Options.UseTextOptions = true;
            this.btnOrgViewExtraLarge.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnOrgViewExtraLarge.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnOrgViewExtraLarge.GroupIndex = 0;
            this.btnOrgViewExtraLarge.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgViewLarge_16;
            this.btnOrgViewExtraLarge.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnOrgViewExtraLarge.Location = new System.Drawing.Point(3, 3);
            this.btnOrgViewExtraLarge.Name = "btnOrgViewExtraLarge";
            this.btnOrgViewExtraLarge.Size = new System.Drawing.Size(65, 24);
            this.btnOrgViewExtraLarge.TabIndex = 1;
            this.btnOrgViewExtraLarge.TabStop = false;
            this.btnOrgViewExtraLarge.Tag = "0";
            this.btnOrgViewExtraLarge.Text = "Large";
            this.btnOrgViewExtraLarge.CheckedChanged += new System.EventHandler(this.btnOrgViewExtraLarge_CheckedChanged);
            // 
            // timerLoad
            // 
            this.timerLoad.Tick += new System.EventHandler(this.timerLoad_Tick);
            // 
            // OrganizerPreviewDialog
            // 
            this.AcceptButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(734, 521);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl1);
            this.IconOptions.ShowIcon = false;
            this.MinimizeBox = false;
            this.Name = "OrganizerPreviewDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Organizer Preview";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OrganizerPreviewDialog_FormClosed);
            this.Load += new System.EventHandler(this.OrganizerPreviewDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrganizerPreviewDialog_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OrganizerPreviewDialog_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.grpViewer)).EndInit();
            this.grpViewer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
