/*
 * Dialog for setting up an export to a workflow: the user picks a target workflow on the server
 * and enters an expression for each of that workflow's fields. Loading is deferred: the Load
 * handler starts a timer, and its tick lists the enabled workflows, fills the combo and calls
 * Display, whose selection triggers lstWorkflow_SelectedIndexChanged. That handler downloads the
 * chosen workflow's definition, builds one mapping row per field and restores saved values from
 * m_FieldMapping. On OK, Save turns the rows back into m_FieldMapping-style entries through
 * m_Menu.Normalize. Expressions typed or picked from the popup menu are checked live by
 * ShowPreview against an evaluator built in the constructor.
 */
using DevExpress.XtraBars;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.Controls;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using EvlaNia.Actions.ImportFromWorkflow;
namespace EvlaNia.Actions.ExportToWorkflow
{
    public class ExportToWorkflowSetupDialog : XtraForm
    {
        #region Private Fields

        /// <summary>
        /// Supplies the window settings passed to AllowResize and the module label used to build
        /// the temporary download path.
        /// </summary>
        private readonly RaltaVik.AppSettings m_AppSettings;
        private readonly ExportToWorkflowSettings m_Settings;
        private readonly ServerInfo m_ServerInfo;
        /// <summary>
        /// Reference time for the preview document, which is dated ten minutes before this moment.
        /// </summary>
        private readonly DateTime m_SetupStart;
        private readonly Guid m_WorkflowId;
        private readonly Color m_ValidForeColor;
        /// <summary>
        /// Shared by the popup-menu builder, Localize/Normalize conversions and the live expression
        /// check, so all three see the same evaluator.
        /// </summary>
        private readonly EvaluateMenu m_Menu = new EvaluateMenu();
        private PopupMenu m_PopupMenu;
        private DXSubMenuItem m_PopupMenuRightClick;
        /// <summary>
        /// The editor whose combo button opened the popup menu; ApplyMenuOption writes the chosen
        /// option into it.
        /// </summary>
        private ButtonEdit m_Field;

        /// <summary>
        /// Saved mapping keyed by field Id string, each value an array from m_Menu.Normalize.
        /// Display replaces it and UpdateFieldMapping reads it to refill the rows.
        /// </summary>
        public IDictionary<string, string[]> m_FieldMapping = new Dictionary<string, string[]>();

        #endregion

        #region Constructor

        public ExportToWorkflowSetupDialog(RaltaVik.AppSettings appSettings, ExportToWorkflowSettings settings, string actionNumber, ServerInfo serverInfo, Guid workflowId, string workflowName, Field[] fields)
        {
            InitializeComponent();
            Opacity = 0;

            this.Text = actionNumber + " " + settings.Label + " - Setup";

            m_AppSettings = appSettings;
            m_Settings = settings;
            m_ServerInfo = serverInfo;
            m_WorkflowId = workflowId;

            m_SetupStart = DateTime.Now;

            // Evaluates a preview document built from the given fields with a fixed page setup,
            // then hands the evaluator to m_Menu before any value can be edited.
            EvaluateDocument evaluator = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
            evaluator.Evaluate(
                m_ServerInfo,
                WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), fields),
                null,
                new SeparatePageInfo { PageIndex = 4, PageSizeCm = new SizeF(21f, 29.7f) });
            m_Menu.Evaluator = evaluator;

            // Captured before any validation turns the editor red, so ShowPreview can restore the
            // original colour.
            m_ValidForeColor = txtValue.Appearance.ForeColor;
        }

        #endregion

        #region Dialog

        private void Display(ExportToWorkflowSettings settings)
        {
            txtDescription.Text = settings.Description;
            // Must be assigned before the workflow is selected, because the selection change
            // rebuilds the rows from m_FieldMapping.
            m_FieldMapping = settings.FieldMapping;
            lstWorkflow.SelectTypeId(settings.WorkflowId);
        }

        private void Save(ExportToWorkflowSettings settings)
        {
            settings.Description = txtDescription.Text;

            // With no selection the id and name are cleared rather than left at their previous
            // values.
            DisplayWorkflow workflow = (DisplayWorkflow)lstWorkflow.SelectedItem;
            if (workflow == null)
            {
                settings.WorkflowId = Guid.Empty;
                settings.WorkflowName = string.Empty;
            }
            else
            {
                settings.WorkflowId = workflow.WorkflowId;
                settings.WorkflowName = workflow.Name;
            }

            settings.FieldMapping = FieldMapping;
        }

        /// <summary>
        /// Rows with an empty value are skipped, so only mapped fields are stored. For a field with
        /// Id g and text "x", the result holds g.ToString() → m_Menu.Normalize("x"). Two rows with
        /// the same field Id make Add throw.
        /// </summary>
        private IDictionary<string, string[]> FieldMapping
        {
            get
            {
                Dictionary<string, string[]> map = new Dictionary<string, string[]>();
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in lstMapping.Nodes)
                {
                    Guid fieldId = ((Field)node.GetValue(colField)).Id;
                    string value = (string)node.GetValue(colValue);
                    if (string.IsNullOrEmpty(value) == false)
                    {
                        string[] menu = m_Menu.Normalize(value);
                        map.Add(fieldId.ToString(), menu);
                    }
                }
                return map;
            }
        }

        #endregion

        #region Events

        #region General

        private void ExportToWorkflowSetupDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name));
            timerLoad.Start();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Keeps the dialog open unless every step succeeds; any exception from the check or
            // the save is shown and the user can correct it.
            DialogResult = DialogResult.None;

            try
            {
                CheckSettings();
                Save(m_Settings);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        private void CheckSettings()
        {
            DisplayWorkflow workflow = (DisplayWorkflow)lstWorkflow.SelectedItem;
            if (workflow == null)
            {
                throw new Exception("Please select a workflow.");
            }
        }

        #endregion

        #region Copy-Paste

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            mnuPaste.Enabled = ClipBoard.FromClipboard<ExportToWorkflowSettings>() != null;
        }

        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Saving into a deep copy puts the current on-screen edits on the clipboard without
            // changing m_Settings.
            ExportToWorkflowSettings settings = m_Settings.DeepCopy();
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

        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportToWorkflowSettings settings = ClipBoard.FromClipboard<ExportToWorkflowSettings>();
            if (settings != null)
            {
                // Reuses the normal display path, so the pasted workflow selection drives the
                // mapping rows just as on load.
                Display(settings);
            }
        }

        #endregion

        #region Extra buttons

        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.helpdesk.example/metaserver/help/export/030-040");
        }

        #endregion

        #region Field mapping

        private void timerLoad_Tick(object sender, EventArgs e)
        {
            // Stopped on the first tick so the server query runs once.
            timerLoad.Stop();

            List<EvlaNia.WorkflowService.RemoteWorkflow> workflows = new List<EvlaNia.WorkflowService.RemoteWorkflow>();
            foreach (Guid workflowId in EvlaNia.MetaServer.Server.ListWorkflowIds(m_ServerInfo.Url))
            {
                EvlaNia.WorkflowService.RemoteWorkflow workflow = EvlaNia.MetaServer.Server.WorkflowHeader(m_ServerInfo.Url, workflowId);
                if (workflow.Enabled == false)
                {
                    continue;
                }
                // A workflow is added only when no kept entry shares its name (case-insensitive)
                // or its Id, so the first one listed wins: with A "Orders", then B "orders", only
                // A is kept.
                if (workflows.All(wf => string.Compare(wf.Name, workflow.Name, StringComparison.CurrentCultureIgnoreCase) != 0 && !wf.Id.Equals(workflow.Id)))
                {
                    workflows.Add(workflow);
                }
            }

            lstWorkflow.Properties.Items.Clear();
            foreach (var workflow in workflows.OrderBy(wf => wf.Name))
            {
                lstWorkflow.Properties.Items.Add(new DisplayWorkflow(workflow));
            }

            // Selecting the saved workflow here raises SelectedIndexChanged, which downloads the
            // definition and fills the mapping rows.
            Display(m_Settings);
        }

        private void lstWorkflow_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Rows are cleared first so fields of a previously selected workflow never remain.
                lstMapping.Nodes.Clear();

                if (lstWorkflow.SelectedItem == null)
                {
                    lstMapping.Enabled = false;
                }
                else
                {
                    DisplayWorkflow workflow = (DisplayWorkflow)lstWorkflow.SelectedItem;
                    // A fixed file in the module's temporary directory; it is deleted before the
                    // download and again in the finally block, which also runs after the early
                    // return.
                    string exportedWorkflowFile = Path.Combine(EvlaNia.Environment.MsEnvironment.GetSpecialName(EvlaNia.Environment.MsEnvironment.SpecialName.ModuleTempDirectory, "MS_" + m_AppSettings.ModuleLabel), "Workflow.CBEvlaNia");
                    try
                    {
                        RaltaVik.Utilities.DeleteFile(exportedWorkflowFile);
                        EvlaNia.MetaServer.Server.DownloadWorkflowDefinition(m_ServerInfo.Url, workflow.WorkflowId, exportedWorkflowFile);
                        WorkflowDefinition workflowDefinition = TextDeserializer.FromFile<WorkflowDefinition>(exportedWorkflowFile);

                        UpdateFieldMapping(workflowDefinition.Fields);

                        foreach (IActionSettings action in workflowDefinition.Actions)
                        {
                            // Only a workflow with an Import from Workflow action can receive
                            // exported values. Otherwise the selection is cleared and the thrown
                            // message reaches the inner catch, which disables the mapping list.
                            if ((action is ImportFromWorkflowSettings) == true)
                            {
                                lstMapping.Enabled = true;
                                return;
                            }
                        }

                        lstWorkflow.SelectedItem = null;
                        throw new Exception("Unable to export to workflow '" + workflowDefinition.Name + "'.\r\n\r\nIt does not provide any 'Import from Workflow' action.");
                    }
                    catch (Exception ex)
                    {
                        lstMapping.Enabled = false;
                        XtraMessageBox.Show(ex.Message, Text);
                    }
                    finally
                    {
                        RaltaVik.Utilities.DeleteFile(exportedWorkflowFile);
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// Rows are appended as root nodes holding the Field object and an empty value. Each saved
        /// entry then fills the row whose field Id string matches; entries for fields the workflow
        /// no longer has are ignored.
        /// </summary>
        private void UpdateFieldMapping(Field[] fields)
        {
            foreach (Field field in fields)
            {
                lstMapping.AppendNode(new object[] { field, "" }, -1);
            }

            foreach (KeyValuePair<string, string[]> map in m_FieldMapping)
            {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in lstMapping.Nodes)
                {
                    if (map.Key.Equals(((Field)node.GetValue(colField)).Id.ToString()))
                    {
                        // Converts the stored normalized form back into the text shown for
                        // editing.
                        node[colValue] = m_Menu.Localize(map.Value, false);
                        break;
                    }
                }
            }
        }

        #endregion

        #region Field Field mapping evaluation

        private void txtValue_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the first editor button (the combo button) opens the menu; it is rebuilt on
            // each click and shown just below that button.
            if (e.Button.Index == 0)
            {
                CreatePopupMenu();
                if (this.m_PopupMenu != null)
                {
                    m_Field = (ButtonEdit)sender;
                    Rectangle r = ((DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo)m_Field.GetViewInfo()).RightButtons[0].Bounds;
                    m_PopupMenu.ShowPopup(m_Field.PointToScreen(new Point(r.X, r.Bottom)));
                }
            }
        }

        private void CreatePopupMenu()
        {
            // Builds the menu for plain-text syntax with an empty list passed as the last
            // argument, then rewrites the item captions.
            m_PopupMenu = m_Menu.CreatePopupMenu(barManagerPopupMenu, menu_Click, menu_RightClick, out m_PopupMenuRightClick, EvaluateText.SyntaxType.Text, new List<string[]>());
            this.FilterSyntaxMenu();
        }

        public void menu_Click(object sender, ItemClickEventArgs e)
        {
            this.ApplyMenuOption((EvaluateOption)e.Item.Tag);
        }

        public void menu_RightClick(object sender, EventArgs e)
        {
            this.ApplyMenuOption((EvaluateOption)(sender as DXMenuItem)?.Tag);
        }

        private void ApplyMenuOption(EvaluateOption option)
        {
            // Without a ValueName the option's Parameters are used as they are. Otherwise a
            // three-element array is localized whose middle entry is Tag alone or
            // "Tag,Parameters", e.g. Tag "Date" and Parameters "yyyy" give "Date,yyyy".
            string localized = string.IsNullOrEmpty(option.ValueName) ? option.Parameters : m_Menu.Localize(new string[] { "", string.Format((string.IsNullOrEmpty(option.Parameters) ? "{0}" : "{0},{1}"), option.Tag, option.Parameters), "" }, false);
            if (string.IsNullOrEmpty(localized))
            {
                // An empty result clears the whole field; a non-empty one replaces only the
                // selection, inserting at the caret when nothing is selected.
                m_Field.Text = string.Empty;
            }
            else
            {
                m_Field.SelectedText = new Block(localized, null).Text(EvaluateText.SyntaxType.Text, "", "", "");
            }
        }

        private void FilterSyntaxMenu()
        {
            if (this.m_PopupMenu != null)
            {
                // Only button links directly on the popup menu have their captions converted to
                // plain-text syntax.
                foreach (object link in m_PopupMenu.ItemLinks)
                {
                    if (link is BarButtonItemLink barButtonItemLink)
                    {
                        barButtonItemLink.Caption = new Block(barButtonItemLink.Caption, null).Text(EvaluateText.SyntaxType.Text, "", "", "");
                    }
                }
            }
        }


        private void txtValue_EditValueChanged(object sender, EventArgs e)
        {
            ShowPreview(sender);
        }

        public void ShowPreview(object sender)
        {
            ButtonEdit ctrl = (ButtonEdit)sender;
            try
            {
                string text = new Block(ctrl.Text, null).Text(EvaluateText.SyntaxType.Text, "", "", "");
                // Assigning Text raises EditValueChanged again and re-enters this method; writing
                // only when the converted text differs from the trimmed input ends that repeat
                // once the text stops changing.
                if (string.Compare(text, ctrl.Text.Trim(), StringComparison.CurrentCulture) != 0)
                {
                    ctrl.Text = text;
                }

                // Any exception from evaluation marks the value red; success restores the colour
                // captured in the constructor.
                m_Menu.Evaluate(ctrl.Text);

                ctrl.Properties.Appearance.ForeColor = this.m_ValidForeColor;
            }
            catch
            {
                ctrl.Properties.Appearance.ForeColor = Color.Red;
            }
        }
        #endregion

        #endregion

        #region Generated-Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The mapping tree has a read-only Field column and an editable Value column using
        /// txtValue. The tree starts disabled until a suitable workflow is selected, and timerLoad
        /// keeps the default Windows Forms interval of 100 ms.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject appearance3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject appearance4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject appearance5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject appearance6 = new DevExpress.Utils.SerializableAppearanceObject();
            tipDescription = new DevExpress.XtraEditors.PictureEdit();
            toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(components);
            txtDescription = new DevExpress.XtraEditors.TextEdit();
            lblDescription = new DevExpress.XtraEditors.LabelControl();
            lblWorkflow = new DevExpress.XtraEditors.LabelControl();
            lstWorkflow = new DevExpress.XtraEditors.ComboBoxEdit();
            btnSettings = new DevExpress.XtraEditors.DropDownButton();
            popupMenuSettings = new DevExpress.XtraBars.PopupMenu(components);
            mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            barManagerPopupMenu = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            btnOK = new DevExpress.XtraEditors.SimpleButton();
            btnHelp = new DevExpress.XtraEditors.SimpleButton();
            lstMapping = new DevExpress.XtraTreeList.TreeList();
            colField = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            txtValue = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            timerLoad = new Timer(components);
            toolTipController = new DevExpress.Utils.ToolTipController(components);
            ((ISupportInitialize)(tipDescription.Properties)).BeginInit();
            ((ISupportInitialize)(txtDescription.Properties)).BeginInit();
            ((ISupportInitialize)(lstWorkflow.Properties)).BeginInit();
            ((ISupportInitialize)(popupMenuSettings)).BeginInit();
            ((ISupportInitialize)(barManagerPopupMenu)).BeginInit();
            ((ISupportInitialize)(lstMapping)).BeginInit();
            ((ISupportInitialize)(txtValue)).BeginInit();
            SuspendLayout();
            // 
            // tipDescription
            // 
            tipDescription.Cursor = Cursors.Default;
            tipDescription.EditValue = EvlaNia.Properties.Resources.Info;
            tipDescription.Location = new Point(97, 10);
            tipDescription.Name = "tipDescription";
            tipDescription.Properties.AllowFocused = false;
            tipDescription.Properties.Appearance.BackColor = Color.Transparent;
            tipDescription.Properties.Appearance.Options.UseBackColor = true;
            tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tipDescription.Size = new Size(24, 24);
            toolTipItem1.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip1.Items.Add(toolTipItem1);
            tipDescription.SuperTip = superToolTip1;
            tipDescription.TabIndex = 1;
            tipDescription.ToolTipController = toolTipController;
            // 
            // toolTipControllerPopupMenu
            // 
            toolTipControllerPopupMenu.AutoPopDelay = 20000;
            // 
            // txtDescription
            // 
            txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtDescription.Location = new Point(127, 12);
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new Size(395, 20);
            txtDescription.TabIndex = 2;
            // 
            // lblDescription
            // 
            lblDescription.Location = new Point(12, 15);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(57, 13);
            lblDescription.TabIndex = 0;
            lblDescription.Text = "Description:";
            // 
            // lblWorkflow
            // 
            lblWorkflow.Location = new Point(12, 41);
            lblWorkflow.Name = "lblWorkflow";
            lblWorkflow.Size = new Size(49, 13);
            lblWorkflow.TabIndex = 3;
            lblWorkflow.Text = "Workflow:";
            // 
            // lstWorkflow
            // 
            lstWorkflow.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lstWorkflow.Location = new Point(127, 38);
            lstWorkflow.Name = "lstWorkflow";
            lstWorkflow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down) });
            lstWorkflow.Properties.DropDownRows = 15;
            lstWorkflow.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            lstWorkflow.Size = new Size(395, 20);
            lstWorkflow.TabIndex = 4;
            lstWorkflow.SelectedIndexChanged += lstWorkflow_SelectedIndexChanged;
            // 
            // btnSettings
            // 
            btnSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            btnSettings.DropDownControl = popupMenuSettings;
            btnSettings.Location = new Point(12, 362);
            btnSettings.Name = "btnSettings";
            btnSettings.Size = new Size(75, 23);
            btnSettings.TabIndex = 7;
            btnSettings.Text = "Settings";
            // 
            // popupMenuSettings
            // 
            popupMenuSettings.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(mnuCopy), new LinkPersistInfo(mnuPaste) });
            popupMenuSettings.Manager = barManagerPopupMenu;
            popupMenuSettings.Name = "popupMenuSettings";
            popupMenuSettings.BeforePopup += popupMenuSettings_BeforePopup;
            // 
            // mnuCopy
            // 
            mnuCopy.Caption = "Copy";
            mnuCopy.Id = 0;
            mnuCopy.Name = "mnuCopy";
            mnuCopy.ItemClick += mnuCopy_ItemClick;
            // 
            // mnuPaste
            // 
            mnuPaste.Caption = "Paste";
            mnuPaste.Id = 1;
            mnuPaste.Name = "mnuPaste";
            mnuPaste.ItemClick += mnuPaste_ItemClick;
            // 
            // barManagerPopupMenu
            // 
            barManagerPopupMenu.DockControls.Add(barDockControlTop);
            barManagerPopupMenu.DockControls.Add(barDockControlBottom);
            barManagerPopupMenu.DockControls.Add(barDockControlLeft);
            barManagerPopupMenu.DockControls.Add(barDockControlRight);
            barManagerPopupMenu.Form = this;
            barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] { mnuCopy, mnuPaste });
            barManagerPopupMenu.MaxItemId = 2;
            barManagerPopupMenu.ToolTipController = toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManagerPopupMenu;
            barDockControlTop.Size = new Size(534, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 397);
            barDockControlBottom.Manager = barManagerPopupMenu;
            barDockControlBottom.Size = new Size(534, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Manager = barManagerPopupMenu;
            barDockControlLeft.Size = new Size(0, 397);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(534, 0);
            barDockControlRight.Manager = barManagerPopupMenu;
            barDockControlRight.Size = new Size(0, 397);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(447, 362);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 10;
            btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new Point(358, 362);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 9;
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            // 
            // btnHelp
            // 
            btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnHelp.Location = new Point(269, 362);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new Size(75, 23);
            btnHelp.TabIndex = 8;
            btnHelp.Text = "Help";
            btnHelp.Click += btnHelp_Click;
            // 
            // lstMapping
            // 
            lstMapping.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstMapping.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { colField, colValue });
            lstMapping.Cursor = Cursors.Default;
            lstMapping.Enabled = false;
            lstMapping.Location = new Point(127, 64);
            lstMapping.Name = "lstMapping";
            lstMapping.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            lstMapping.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            lstMapping.OptionsFind.AllowIncrementalSearch = true;
            lstMapping.OptionsMenu.EnableColumnMenu = false;
            lstMapping.OptionsNavigation.UseTabKey = false;
            lstMapping.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
            lstMapping.OptionsView.ShowIndicator = false;
            lstMapping.OptionsView.ShowRoot = false;
            lstMapping.RepositoryItems.AddRange(new RepositoryItem[] { txtValue });
            lstMapping.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            lstMapping.Size = new Size(395, 286);
            lstMapping.TabIndex = 6;
            // 
            // colField
            // 
            colField.Caption = "Field";
            colField.FieldName = "Field";
            colField.Name = "colField";
            colField.OptionsColumn.AllowEdit = false;
            colField.OptionsColumn.AllowFocus = false;
            colField.OptionsColumn.AllowMove = false;
            colField.OptionsColumn.AllowSort = false;
            colField.OptionsFilter.AllowFilter = false;
            colField.Visible = true;
            colField.VisibleIndex = 0;
            // 
            // colValue
            // 
            colValue.Caption = "Value";
            colValue.ColumnEdit = txtValue;
            colValue.FieldName = "Value";
            colValue.Name = "colValue";
            colValue.OptionsColumn.AllowMove = false;
            colValue.OptionsColumn.AllowSort = false;
            colValue.OptionsFilter.AllowFilter = false;
            colValue.Visible = true;
            colValue.VisibleIndex = 1;
            // 
            // txtValue
            // 
            txtValue.AutoHeight = false;
            txtValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(Keys.None), appearance3, appearance4, appearance5, appearance6, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            txtValue.Name = "txtValue";
            txtValue.ButtonClick += txtValue_ButtonClick;
            txtValue.EditValueChanged += txtValue_EditValueChanged;
            // 
            // labelControl1
            // 
            labelControl1.Location = new Point(12, 67);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(69, 13);
            labelControl1.TabIndex = 5;
            labelControl1.Text = "Field mapping:";
            // 
            // timerLoad
            // 
            timerLoad.Tick += timerLoad_Tick;
            // 
            // toolTipController
            // 
            toolTipController.AutoPopDelay = 20000;
            toolTipController.KeepWhileHovered = true;
            // 
            // ExportToWorkflowSetupDialog
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(534, 397);
            Controls.Add(labelControl1);
            Controls.Add(lstMapping);
            Controls.Add(tipDescription);
            Controls.Add(txtDescription);
            Controls.Add(lblDescription);
            Controls.Add(lblWorkflow);
            Controls.Add(lstWorkflow);
            Controls.Add(btnSettings);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(btnHelp);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ExportToWorkflowSetupDialog";
            ShowInTaskbar = false;
            Text = "Export to Workfow - Setup";
            Load += ExportToWorkflowSetupDialog_Load;
            ((ISupportInitialize)(tipDescription.Properties)).EndInit();
            ((ISupportInitialize)(txtDescription.Properties)).EndInit();
            ((ISupportInitialize)(lstWorkflow.Properties)).EndInit();
            ((ISupportInitialize)(popupMenuSettings)).EndInit();
            ((ISupportInitialize)(barManagerPopupMenu)).EndInit();
            ((ISupportInitialize)(lstMapping)).EndInit();
            ((ISupportInitialize)(txtValue)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion


        private PictureEdit tipDescription;
        private ToolTipController toolTipControllerPopupMenu;
        private TextEdit txtDescription;
        private LabelControl lblDescription;
        private LabelControl lblWorkflow;
        /// <summary>
        /// Items are DisplayWorkflow objects, and the text editor is disabled, so only listed
        /// workflows can be chosen.
        /// </summary>
        private ComboBoxEdit lstWorkflow;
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
        private SimpleButton btnHelp;
        /// <summary>
        /// Each root node holds a Field in colField and expression text in colValue; FieldMapping
        /// and UpdateFieldMapping read and write these two columns.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList lstMapping;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colField;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colValue;
        private RepositoryItemButtonEdit txtValue;
        private LabelControl labelControl1;
        private Timer timerLoad;
        private DevExpress.Utils.ToolTipController toolTipController;
        private IContainer components;
    }
}
