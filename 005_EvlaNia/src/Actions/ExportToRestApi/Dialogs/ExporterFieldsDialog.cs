/*
 * A modal dialog that edits the exporter field list of an ExporterFieldsSettings object and the
 * values of a shared Fields set. The constructor adds one tree row per shared field, then calls
 * Display. Display loads the exporter list without BodyInsert and copies the current field values
 * into the tree. On OK, Save writes the list back with BodyInsert appended. Only for the dialog's
 * own settings object does Save also push the edited tree values into the shared Field objects.
 * Copy and Paste reuse Save and Display, and AppSettings keeps the window size and splitter
 * position.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using MiroNor;
using EvlaNia.Controls;
using EvlaNia.MetaServer;
using RaltaVik.Extensions;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.Collections.Generic;

namespace EvlaNia.Actions.ExportToRestApi.Dialogs
{
    public class ExporterFieldsDialog : XtraForm
    {
        #region Member variables

        private AppSettings m_AppSettings;
        private ExporterFieldsSettings m_Settings;
        private ServerInfo m_ServerInfo;
        private DateTime m_SetupStart;
        private Fields m_Fields;

        private IContainer components;
        private FieldList lstExporterFields;
        private DropDownButton btnSettings;
        private PopupMenu popupMenuSettings;
        private BarButtonItem mnuCopy;
        private BarButtonItem mnuPaste;
        private BarManager barManagerPopupMenu;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private SplitContainerControl splitFields;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpEporterFields;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpWorkflowFields;
        private SimpleButton btnHelp;
        private DevExpress.XtraTreeList.TreeList lstWorkflowFields;
        private TreeListColumn colField;
        private TreeListColumn colValue;

        #endregion

        #region Display

        /// <summary>
        /// Loads settings into the controls without changing it. BodyInsert is filtered out because
        /// Save always appends it, so a Display/Save round trip keeps exactly one copy. Workflow
        /// values always come from m_Fields, never from settings.
        /// </summary>
        void Display(ExporterFieldsSettings settings)
        {
            // Exporter Fields
            lstExporterFields.Fields = settings.ExporterFields.Where(field => field.Id != ExporterFieldsSettings.BodyInsert.Id).ToArray();

            // Workflow fields
            foreach (TreeListNode node in lstWorkflowFields.Nodes)
            {
                // Rows are matched to shared fields by Id. A row whose Id is missing from
                // AllFields keeps its shown value.
                Field field = m_Fields.AllFields.FirstOrDefault(fld => fld.Id == ((Field)node[colField]).Id);

                if (field != null)
                    node[colValue] = field.Value;
            }
        }

        #endregion

        #region Save

        /// <summary>
        /// For example, a list holding A and B is stored as A, B, BodyInsert.
        /// </summary>
        void Save(ExporterFieldsSettings settings)
        {
            // Exporter Fields
            settings.ExporterFields = new List<Field>(lstExporterFields.Fields) { ExporterFieldsSettings.BodyInsert }.ToArray();

            // Workflow fields are written only when the dialog's own settings are saved.
            if (settings != m_Settings)
                return;

            // Workflow fields
            foreach (TreeListNode node in lstWorkflowFields.Nodes)
            {
                // Writes the edited values into the Field objects held by m_Fields, changing them
                // in place.
                Field field = m_Fields.AllFields.FirstOrDefault(fld => fld.Id == ((Field)node[colField]).Id);

                if (field != null)
                    field.Value = node[colValue].ToString();
            }
        }

        #endregion

        #region Constructor

        public ExporterFieldsDialog(AppSettings appSettings, ExporterFieldsSettings settings, ServerInfo serverInfo, Fields fields)
        {
            InitializeComponent();

            Opacity = 0;

            m_AppSettings = appSettings;
            m_Settings = settings;
            m_ServerInfo = serverInfo;
            m_SetupStart = DateTime.Now;
            m_Fields = fields;

            lstExporterFields.PermanentFields = ExporterFieldsSettings.DefaultFields;

            // The Name cell holds the Field object itself, because Display and Save cast it back
            // to Field to read its Id. A parent of -1 adds the row at root level.
            foreach (Field field in fields.AllFields)
                lstWorkflowFields.AppendNode(new object[] { field, field.Value }, -1);

            // Must run after the rows exist, since Display only updates existing rows.
            Display(m_Settings);
        }

        #endregion

        #region Functions

        /// <summary>
        /// Falls back to the current splitter position, 203 from the designer, when nothing is
        /// stored. The value is read before AllowResize and applied after it.
        /// </summary>
        private void ExporterFieldsDialog_Load(object sender, EventArgs e)
        {
            // Get last settings
            int splitterFields = m_AppSettings.WindowSettings(Name).ReadInt32("SplitterFields", splitFields.SplitterPosition);

            // Set last window size and position
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 1000, 800);
            splitFields.SplitterPosition = splitterFields;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Keeps the dialog open if CheckSettings or Save throws. Only a completed Save sets
            // OK, which closes the form.
            DialogResult = DialogResult.None;

            try
            {
                // Check settings
                CheckSettings();

                // Save to settings
                Save(m_Settings);

                DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                // Shows the error and leaves the dialog open with its edits intact.
                XtraMessageBox.Show(this, exception.Message, Text);
            }
        }

        void CheckSettings()
        {
            // Nothing to do here
        }

        private void splitFields_SplitterMoved(object sender, EventArgs e)
        {
            SaveWindowSettings();
        }

        /// <summary>
        /// Writes and serializes all of AppSettings on each splitter move.
        /// </summary>
        void SaveWindowSettings()
        {
            m_AppSettings.WindowSettings(Name).Write("SplitterFields", splitFields.SplitterPosition);
            m_AppSettings.Serialize();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.help-portal.example/metaserver/help/export/030-150");
        }

        #endregion

        #region Menu

        /// <summary>
        /// Paste is enabled only when the clipboard yields an ExporterFieldsSettings. The defaulted
        /// parameters allow calling this without arguments.
        /// </summary>
        private void popupMenuSettings_BeforePopup(object sender = null, System.ComponentModel.CancelEventArgs e = null)
        {
            mnuPaste.Enabled = (ClipBoard.FromClipboard<ExporterFieldsSettings>() != null);
        }

        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A deep copy is saved instead, so Save returns before the workflow step and
            // m_Settings stays unchanged until OK.
            ExporterFieldsSettings settings = m_Settings.DeepCopy();

            try
            {
                Save(settings);

                ClipBoard.ToClipboard(settings);
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        /// <summary>
        /// Paste only changes what is displayed; nothing is stored until OK. The workflow tree is
        /// refreshed from m_Fields, not from the pasted object.
        /// </summary>
        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExporterFieldsSettings settings = ClipBoard.FromClipboard<ExporterFieldsSettings>();

            if (settings != null)
                Display(settings);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the container that owns the popup menu, bar manager and tooltip controller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the exporter list and the workflow tree in the two panels of a vertical split,
        /// with Settings, Help, OK and Cancel along the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            lstExporterFields = new FieldList();
            btnSettings = new DropDownButton();
            popupMenuSettings = new PopupMenu(components);
            mnuCopy = new BarButtonItem();
            mnuPaste = new BarButtonItem();
            barManagerPopupMenu = new BarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(components);
            btnCancel = new SimpleButton();
            btnOK = new SimpleButton();
            grpEporterFields = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            grpWorkflowFields = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            lstWorkflowFields = new DevExpress.XtraTreeList.TreeList();
            colField = new TreeListColumn();
            colValue = new TreeListColumn();
            splitFields = new SplitContainerControl();
            btnHelp = new SimpleButton();
            ((ISupportInitialize)popupMenuSettings).BeginInit();
            ((ISupportInitialize)barManagerPopupMenu).BeginInit();
            ((ISupportInitialize)grpEporterFields).BeginInit();
            grpEporterFields.SuspendLayout();
            ((ISupportInitialize)grpWorkflowFields).BeginInit();
            grpWorkflowFields.SuspendLayout();
            ((ISupportInitialize)lstWorkflowFields).BeginInit();
            ((ISupportInitialize)splitFields).BeginInit();
            ((ISupportInitialize)splitFields.Panel1).BeginInit();
            splitFields.Panel1.SuspendLayout();
            ((ISupportInitialize)splitFields.Panel2).BeginInit();
            splitFields.Panel2.SuspendLayout();
            splitFields.SuspendLayout();
            SuspendLayout();
            // 
            // lstExporterFields
            // 
            lstExporterFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstExporterFields.Caption = "Name";
            lstExporterFields.ColumnShow = false;
            lstExporterFields.ColumnValue = true;
            lstExporterFields.Fields = new Field[0];
            lstExporterFields.HeaderDescription = "Value";
            lstExporterFields.Location = new Point(9, 19);
            lstExporterFields.Name = "lstExporterFields";
            lstExporterFields.Size = new Size(592, 168);
            lstExporterFields.TabIndex = 6;
            // 
            // btnSettings
            // 
            btnSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSettings.DropDownArrowStyle = DropDownArrowStyle.Hide;
            btnSettings.DropDownControl = popupMenuSettings;
            btnSettings.Location = new Point(12, 340);
            btnSettings.Name = "btnSettings";
            btnSettings.Size = new Size(75, 23);
            btnSettings.TabIndex = 1;
            btnSettings.Text = "Settings";
            // 
            // popupMenuSettings
            // 
            popupMenuSettings.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(mnuCopy), new LinkPersistInfo(mnuPaste) });
            popupMenuSettings.Manager = barManagerPopupMenu;
            popupMenuSettings.Name = "popupMenuSettings";
            popupMenuSettings.BeforePopup += new CancelEventHandler(popupMenuSettings_BeforePopup);
            // 
            // mnuCopy
            // 
            mnuCopy.Caption = "Copy";
            mnuCopy.Id = 2;
            mnuCopy.Name = "mnuCopy";
            mnuCopy.ItemClick += new ItemClickEventHandler(mnuCopy_ItemClick);
            // 
            // mnuPaste
            // 
            mnuPaste.Caption = "Paste";
            mnuPaste.Id = 3;
            mnuPaste.Name = "mnuPaste";
            mnuPaste.ItemClick += new ItemClickEventHandler(mnuPaste_ItemClick);
            // 
            // barManagerPopupMenu
            // 
            barManagerPopupMenu.DockControls.Add(barDockControlTop);
            barManagerPopupMenu.DockControls.Add(barDockControlBottom);
            barManagerPopupMenu.DockControls.Add(barDockControlLeft);
            barManagerPopupMenu.DockControls.Add(barDockControlRight);
            barManagerPopupMenu.Form = this;
            barManagerPopupMenu.Items.AddRange(new BarItem[] { mnuCopy, mnuPaste });
            barManagerPopupMenu.MaxItemId = 6;
            barManagerPopupMenu.ToolTipController = toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManagerPopupMenu;
            barDockControlTop.Size = new Size(634, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 375);
            barDockControlBottom.Manager = barManagerPopupMenu;
            barDockControlBottom.Size = new Size(634, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Manager = barManagerPopupMenu;
            barDockControlLeft.Size = new Size(0, 375);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(634, 0);
            barDockControlRight.Manager = barManagerPopupMenu;
            barDockControlRight.Size = new Size(0, 375);
            // 
            // toolTipControllerPopupMenu
            // 
            toolTipControllerPopupMenu.AutoPopDelay = 20000;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(547, 340);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new Point(458, 340);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 3;
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // grpEporterFields
            // 
            grpEporterFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grpEporterFields.Controls.Add(lstExporterFields);
            grpEporterFields.Location = new Point(0, 2);
            grpEporterFields.Name = "grpEporterFields";
            grpEporterFields.Size = new Size(610, 196);
            grpEporterFields.TabIndex = 0;
            grpEporterFields.Text = "Fields";
            // 
            // grpWorkflowFields
            // 
            grpWorkflowFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grpWorkflowFields.Controls.Add(lstWorkflowFields);
            grpWorkflowFields.Location = new Point(0, -3);
            grpWorkflowFields.Name = "grpWorkflowFields";
            grpWorkflowFields.Size = new Size(610, 116);
            grpWorkflowFields.TabIndex = 0;
            grpWorkflowFields.Text = "Workflow Fields";
            // 
            // lstWorkflowFields
            // 
            lstWorkflowFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstWorkflowFields.Columns.AddRange(new TreeListColumn[] { colField, colValue });
            lstWorkflowFields.Location = new Point(9, 19);
            lstWorkflowFields.Name = "lstWorkflowFields";
            lstWorkflowFields.OptionsBehavior.EditingMode = DevExpress.XtraTreeList.TreeListEditingMode.Inplace;
            lstWorkflowFields.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            lstWorkflowFields.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            lstWorkflowFields.OptionsMenu.EnableColumnMenu = false;
            lstWorkflowFields.OptionsNavigation.UseTabKey = false;
            lstWorkflowFields.OptionsSelection.EnableAppearanceFocusedCell = false;
            lstWorkflowFields.OptionsSelection.MultiSelect = true;
            lstWorkflowFields.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
            lstWorkflowFields.OptionsView.ShowIndicator = false;
            lstWorkflowFields.OptionsView.ShowRoot = false;
            lstWorkflowFields.Size = new Size(592, 88);
            lstWorkflowFields.TabIndex = 1;
            // 
            // colField
            // 
            colField.Caption = "Name";
            colField.FieldName = "Name";
            colField.Name = "colField";
            colField.OptionsColumn.AllowMove = false;
            colField.OptionsColumn.AllowSort = false;
            colField.OptionsColumn.ReadOnly = true;
            colField.OptionsFilter.AllowFilter = false;
            colField.Visible = true;
            colField.VisibleIndex = 0;
            colField.Width = 20;
            // 
            // colValue
            // 
            colValue.Caption = "Value";
            colValue.FieldName = "Value";
            colValue.Name = "colValue";
            colValue.OptionsColumn.AllowMove = false;
            colValue.OptionsColumn.AllowSort = false;
            colValue.OptionsFilter.AllowFilter = false;
            colValue.Visible = true;
            colValue.VisibleIndex = 1;
            colValue.Width = 59;
            // 
            // splitFields
            // 
            splitFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitFields.Horizontal = false;
            splitFields.Location = new Point(12, 0);
            splitFields.Name = "splitFields";
            splitFields.Panel1.Controls.Add(grpEporterFields);
            splitFields.Panel1.Text = "Panel1";
            splitFields.Panel2.Controls.Add(grpWorkflowFields);
            splitFields.Panel2.Text = "Panel2";
            splitFields.Size = new Size(610, 328);
            splitFields.SplitterPosition = 203;
            splitFields.TabIndex = 0;
            splitFields.SplitterMoved += new EventHandler(splitFields_SplitterMoved);
            // 
            // btnHelp
            // 
            btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnHelp.Location = new Point(369, 340);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new Size(75, 23);
            btnHelp.TabIndex = 2;
            btnHelp.Text = "Help";
            btnHelp.Visible = false;
            btnHelp.Click += new EventHandler(btnHelp_Click);
            // 
            // ExporterFieldsDialog
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(634, 375);
            Controls.Add(btnHelp);
            Controls.Add(btnSettings);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(splitFields);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ExporterFieldsDialog";
            Opacity = 0d;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Exporter Fields";
            Load += new EventHandler(ExporterFieldsDialog_Load);
            ((ISupportInitialize)popupMenuSettings).EndInit();
            ((ISupportInitialize)barManagerPopupMenu).EndInit();
            ((ISupportInitialize)grpEporterFields).EndInit();
            grpEporterFields.ResumeLayout(false);
            ((ISupportInitialize)grpWorkflowFields).EndInit();
            grpWorkflowFields.ResumeLayout(false);
            ((ISupportInitialize)lstWorkflowFields).EndInit();
            ((ISupportInitialize)splitFields.Panel1).EndInit();
            splitFields.Panel1.ResumeLayout(false);
            ((ISupportInitialize)splitFields.Panel2).EndInit();
            splitFields.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitFields).EndInit();
            splitFields.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
