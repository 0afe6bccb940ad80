/*
 * Edits one ValidateTable in a dialog: its list of field validators and its display, minimum and
 * maximum line counts. Display loads the validators into lstFields, one root node each. The node
 * keeps the IValidateField object itself in colField and display copies of its values in the other
 * columns. The Add menu, Duplicate, Edit, Delete and the move buttons change the nodes and set
 * m_Changed. OK runs CheckSettings and then Save, which writes the nodes back in list order. Index
 * fields already used by another entry are left out of the choices offered to each field's Setup.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Actions.Validate.Fields.Database;
using EvlaNia.Actions.Validate.Fields.Date;
using EvlaNia.Actions.Validate.Fields.Number;
using EvlaNia.Actions.Validate.Fields.Text;
using EvlaNia.MetaServer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Actions.Validate.Fields.Table
{
    /// <summary>
    /// Nodes hold the same IValidateField objects that settings.Fields returned, so the Apply check
    /// box writes Enabled straight onto those objects; Save is where the list order and line counts
    /// are written back.
    /// </summary>
    public class ValidateTableSetupDialog : XtraForm
    {
        #region Constructors and Destructor

        public ValidateTableSetupDialog(AppSettings appSettings,
            ValidateTable settings,
            string ruleNumber,
            ServerInfo serverInfo,
            Guid workflowId,
            TestFolderSettings testFolder,
            string[] passwords,
            int fitTypes,
            string pageSize,
            int jpegQuality,
            Field[] fields,
            Field[] freeFields)
        {
            InitializeComponent();

            // Hide this form while it is sized in the load event.
            this.Opacity = 0;

            m_Changed = false;
            // A rule number "3" gives a caption of "3 ", then the settings' Label, then " -
            // Setup".
            Text = ruleNumber + " " + settings.Label + " - Setup";
            m_AppSettings = appSettings;

            m_ServerInfo = serverInfo;
            m_WorkflowId = workflowId;

            // Preview Environment
            m_Passwords = passwords;
            // These preview values are never read here; they are only passed unchanged to every
            // field's Setup call.
            m_FitTypes = fitTypes;
            m_PageSize = pageSize;
            m_JpegQuality = jpegQuality;

            // Index Fields
            m_Fields = fields;
            m_FreeFields = freeFields;

            m_Settings = settings;
            // Display needs the controls built by InitializeComponent. It adds nodes through
            // AppendNewField, which does not set m_Changed, so a dialog that has only just opened
            // closes without asking to save.
            Display(m_Settings);
        }

        #endregion
        #region Private Constants and Data Members

        private readonly AppSettings m_AppSettings;

        private readonly ValidateTable m_Settings;

        private readonly ServerInfo m_ServerInfo;
        private readonly Guid m_WorkflowId;

        private readonly string[] m_Passwords;
        private readonly Int32 m_FitTypes;
        private readonly string m_PageSize;
        private readonly int m_JpegQuality;

        /// <summary>
        /// This is the full index field list: Setup and Settings receive it, and
        /// FreeValidateIndexFields filters it.
        /// </summary>
        private readonly Field[] m_Fields;
        private readonly Field[] m_FreeFields;

        /// <summary>
        /// Track changes so form can prompt to save when closing.
        /// </summary>
        private bool m_Changed;
        #endregion
        #region Private Methods

        /// <summary>
        /// Paste uses this as well as the constructor, so it first clears every existing node and
        /// then rebuilds the list in the order of settings.Fields.
        /// </summary>
        private void Display(ValidateTable settings)
        {
            lstFields.Nodes.Clear();

            foreach (IValidateField field in settings.Fields)
            {
                AppendNewField(field);
            }
            // The handler is called directly with null arguments so that the button states match
            // the rebuilt list, whatever focus events the appends did or did not raise.
            lstFields_FocusedNodeChanged(null, null);

            txtDisplayLineCount.Value = settings.DisplayLineCount;
            txtMinimumLineCount.Value = settings.MinimumLineCount;
            txtMaximumLineCount.Value = settings.MaximumLineCount;
        }

        /// <summary>
        /// The spin edits return decimals. The designer caps them at 9999, so the int casts cannot
        /// overflow.
        /// </summary>
        private void Save(ValidateTable settings)
        {
            settings.Fields = Fields;

            settings.DisplayLineCount = (int)txtDisplayLineCount.Value;
            settings.MinimumLineCount = (int)txtMinimumLineCount.Value;
            settings.MaximumLineCount = (int)txtMaximumLineCount.Value;
        }

        /// <summary>
        /// Nodes are only ever appended at the root (AppendNode with a null parent), so
        /// AllNodesCount equals Nodes.Count and every index stays inside the array.
        /// </summary>
        private IValidateField[] Fields
        {
            get
            {
                IValidateField[] fields = new IValidateField[lstFields.Nodes.Count];
                for (int index = 0; index < lstFields.AllNodesCount; index++)
                {
                    // The colField cell holds the validator object itself, not text, which is why
                    // the cast works.
                    fields[index] = (IValidateField)lstFields.Nodes[index][colField];
                }
                return fields;
            }
        }
        #endregion
        #region Event Handlers
        #region Form Events

        private void ValidateTableSetupDialog_Load(object sender, EventArgs e)
        {
            // The window's size is kept in the app settings under this form's Name.
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 1000, 750, true);
        }

        private void ValidateTableSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After a successful OK, m_Changed is already false, so this prompt appears only for
            // edits that were never saved. Answering No closes without saving.
            if (m_Changed)
            {
                switch (XtraMessageBox.Show(this, "Do you want to save your changes?", Text, MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Cancel:
                        // Setting Cancel keeps the dialog open with all edits intact.
                        e.Cancel = true;
                        break;

                    case DialogResult.Yes:
                        // Setting DialogResult to OK here tells the caller the settings were saved
                        // even though the form is closing through this event.
                        Save(m_Settings);
                        DialogResult = DialogResult.OK;
                        break;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK has no DialogResult of its own. Resetting to None means a failed check leaves
            // the form open.
            DialogResult = DialogResult.None;

            try
            {
                CheckSettings();

                Save(m_Settings);

                DialogResult = DialogResult.OK;
                // This is cleared before the handler returns, so the close that follows
                // DialogResult = OK does not prompt again in FormClosing.
                m_Changed = false;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// Each check moves focus to the offending control before throwing, and btnOK shows the
        /// message. For example, a minimum of 5 and a maximum of 3 fails, while equal values pass.
        /// </summary>
        private void CheckSettings()
        {
            if (lstFields.AllNodesCount == 0)
            {
                lstFields.Focus();
                throw new Exception("At least one field must be defined.");
            }

            if (txtMinimumLineCount.Value > txtMaximumLineCount.Value)
            {
                txtMinimumLineCount.Focus();
                throw new Exception("The minimum line count may not exceed the maximum line count.");
            }
        }
        #endregion
        #region Add Menu

        /// <summary>
        /// Each Add item creates a blank validator of its type. AddField opens that validator's
        /// Setup, and the validator enters the list only if Setup returns true.
        /// </summary>
        private void btnFieldDatabase_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddField(new ValidateDatabase());
        }

        private void btnFieldDate_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddField(new ValidateDate());
        }

        private void btnFieldNumber_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddField(new ValidateNumber());
        }

        private void btnFieldText_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddField(new ValidateText());
        }
        #endregion
        #region Button Events

        #region Fields

        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is the in-place check editor. Its state is copied onto the focused node's
            // field object.
            if (HasFocusedLine())
            {
                m_Changed = true;
                (lstFields.FocusedNode[colField] as IValidateField).Enabled = ((CheckState.Checked == ((CheckEdit)sender).CheckState) ? true : false);
            }
        }

        /// <summary>
        /// The deep copy leaves the original untouched. Because it goes through AddField without a
        /// current field, its Setup is offered only index fields that no list entry uses, including
        /// the original.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            if (HasFocusedLine())
            {
                IValidateField field = lstFields.FocusedNode[colField] as IValidateField;
                field = field.DeepCopy();
                field.ClearField();
                AddField(field);
            }
        }

        private void btnEditSettings_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The button in the Setup column runs the same path as the Edit button.
            btnEdit.PerformClick();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (HasFocusedLine())
            {
                IValidateField field = lstFields.FocusedNode[colField] as IValidateField;
                // The rule number passed is the row's 1-based visible position, so the third row
                // passes "3". The free fields include this field's own ids, which lets it keep
                // them.
                if ((field != null) && field.Setup(m_AppSettings,
                                              this,
                                              m_ServerInfo,
                                              m_WorkflowId,
                                              m_AppSettings.TestFolder(m_WorkflowId),
                                              m_Passwords,
                                              m_FitTypes,
                                              m_PageSize,
                                              m_JpegQuality,
                                              Convert.ToString(lstFields.GetVisibleIndexByNode(lstFields.FocusedNode) + 1),
                                              m_Fields,
                                              FreeValidateIndexFields(field)))
                {
                    m_Changed = true;
                    // The node's display columns are snapshots, so they are refreshed after a
                    // confirmed Setup.
                    UpdateField(lstFields.FocusedNode, field);
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (HasFocusedLine())
            {
                m_Changed = true;
                lstFields.Nodes.Remove(lstFields.FocusedNode);
                // Removing a node changes which row is focused, so the row is scrolled into view
                // and the button states are refreshed.
                MakeFocusedLineVisible();
            }
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            // The PrevNode check ensures index - 1 is never below 0. For example, a node at 2
            // moves to 1.
            if ((lstFields.FocusedNode != null) && (lstFields.FocusedNode.PrevNode != null))
            {
                m_Changed = true;
                int index = lstFields.Nodes.IndexOf(lstFields.FocusedNode);
                lstFields.SetNodeIndex(lstFields.FocusedNode, index - 1);
                MakeFocusedLineVisible();
            }
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            // The NextNode check ensures index + 1 stays within the root nodes.
            if ((lstFields.FocusedNode != null) && (lstFields.FocusedNode.NextNode != null))
            {
                m_Changed = true;
                int index = lstFields.Nodes.IndexOf(lstFields.FocusedNode);
                lstFields.SetNodeIndex(lstFields.FocusedNode, index + 1);
                MakeFocusedLineVisible();
            }
        }
        #endregion
        #endregion
        #region Field List

        private bool HasFocusedLine()
        {
            // A line counts as focused only if its colField cell holds an object.
            return (lstFields.FocusedNode != null) && (lstFields.FocusedNode[colField] != null);
        }

        private void lstFields_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // Because && short-circuits, FocusedNode is never dereferenced when nothing is
            // focused. The arguments are unused, which lets callers pass null.
            bool focused = HasFocusedLine();
            btnDuplicate.Enabled = focused;
            btnEdit.Enabled = focused;
            btnDelete.Enabled = focused;
            btnMoveUp.Enabled = focused && (lstFields.FocusedNode.PrevNode != null);
            btnMoveDown.Enabled = focused && (lstFields.FocusedNode.NextNode != null);
        }

        private void AddField(IValidateField field)
        {
            // A new field has no row yet, so an empty rule number is passed. It is offered only
            // index fields that no entry already uses.
            if (field.Setup(m_AppSettings,
                            this,
                            m_ServerInfo,
                            m_WorkflowId,
                            m_AppSettings.TestFolder(m_WorkflowId),
                            m_Passwords,
                            m_FitTypes,
                            m_PageSize,
                            m_JpegQuality,
                            string.Empty,
                            m_Fields,
                            FreeValidateIndexFields()))
            {
                InsertNewField(field);
            }
        }

        /// <summary>
        /// Suppose m_Fields is A, B, C, entry X uses A and entry Y uses B. Editing X offers A and
        /// C, and adding a new entry offers only C. When currentField is null, the ?. expression
        /// yields null, which is not == true.
        /// </summary>
        private Field[] FreeValidateIndexFields(IValidateField currentField = null) => (from field in m_Fields
                                                                                             where (currentField?.FieldIds.Contains(field.Id) == true) || !FieldInList(field)
                                                                                             select field).ToArray();

        private bool FieldInList(Field field)
        {
            // Only root nodes are scanned. The member access assumes every node's colField holds
            // an IValidateField.
            foreach (TreeListNode node in lstFields.Nodes)
            {
                if ((node[colField] as IValidateField).FieldIds.Contains(field.Id))
                {
                    return true;
                }
            }

            return false;
        }

        private void InsertNewField(IValidateField newField)
        {
            m_Changed = true;
            // The target index is read before appending, because appending and focusing the new
            // node change FocusedNode. If row 1 is focused, the new field lands at 2; if nothing
            // is focused, it lands at 0.
            int index = (lstFields.FocusedNode == null) ? 0 : lstFields.Nodes.IndexOf(lstFields.FocusedNode) + 1;
            TreeListNode node = AppendNewField(newField);
            lstFields.SetFocusedNode(node);
            lstFields.SetNodeIndex(lstFields.FocusedNode, index);
            MakeFocusedLineVisible();
        }

        private TreeListNode AppendNewField(IValidateField field)
        {
            // The node is created at the root, at the end, and InsertNewField then moves it where
            // it belongs.
            TreeListNode node = lstFields.AppendNode(null, -1);
            UpdateField(node, field);
            return node;
        }

        private void UpdateField(TreeListNode node, IValidateField field)
        {
            node[colEnabled] = field.Enabled;
            node[colDescription] = field.Description;
            node[colType] = field.Label;
            node[colField] = field;
            // Settings receives the full index field list, and its text is shown in the Settings
            // column.
            node[colSettings] = field.Settings(m_Fields);
        }

        private void lstFields_MouseUp(object sender, MouseEventArgs e)
        {
            DevExpress.XtraTreeList.TreeList treeList = (DevExpress.XtraTreeList.TreeList)sender;
            // A right-click is handled only without modifier keys and only in the Regular state,
            // so it does not interfere with editing or dragging.
            if ((e.Button == MouseButtons.Right) &&
                (ModifierKeys == Keys.None) && (treeList.State == DevExpress.XtraTreeList.TreeListState.Regular))
            {
                // Get the current column and node
                var hitInfo = treeList.CalcHitInfo(e.Location);
                if (hitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell)
                {
                    // Select the node under the cursor
                    treeList.FocusedNode = hitInfo.Node;
                }
            }
        }

        private void lstFields_GetNodeDisplayValue(object sender, DevExpress.XtraTreeList.GetNodeDisplayValueEventArgs e)
        {
            // Display current row count in Number column when getting new data
            if (e.Column.VisibleIndex == 0)
            {
                // The column at visible index 0 shows the node's 1-based position, which is
                // computed at draw time. Numbers therefore follow moves and deletes without being
                // stored in the node.
                int rowHandle = e.Column.TreeList.GetVisibleIndexByNode(e.Node) + 1;
                e.Value = Convert.ToString(rowHandle);
            }
        }

        private void MakeFocusedLineVisible()
        {
            // The handler is called directly so that Move Up and Move Down reflect the focused
            // node's new neighbours after a reorder.
            lstFields.MakeNodeVisible(lstFields.FocusedNode);
            lstFields_FocusedNodeChanged(null, null);
        }

        private void lstFields_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DevExpress.XtraTreeList.TreeList treeList = (DevExpress.XtraTreeList.TreeList)sender;
            var hitInfo = treeList.CalcHitInfo(e.Location);
            // A double-click anywhere on a row opens the same Setup as the Edit button.
            if (hitInfo.Node != null)
            {
                btnEdit.PerformClick();
            }
        }
        #endregion
        #region Settings Menu

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is offered only when the clipboard content reads back as a ValidateTable.
            mnuPaste.Enabled = ClipBoard.FromClipboard<ValidateTable>() != null;
        }

        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Saving into a deep copy puts the edits currently on screen on the clipboard without
            // writing them into m_Settings.
            ValidateTable settings = m_Settings.DeepCopy();
            try
            {
                Save(settings);
                ClipBoard.ToClipboard(settings);
            }
            catch
            {
                // Any failure while saving the copy or writing the clipboard ends in this single
                // message.
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            ValidateTable settings = ClipBoard.FromClipboard<ValidateTable>();
            if (settings != null)
            {
                // A pasted table replaces every node and all three line counts.
                Display(settings);
            }
        }

        #endregion
        #endregion

        #region Dispose

        private void ValidateTableSetupDialog_SizeChanged(object sender, EventArgs e) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject();
            btnMoveDown = new SimpleButton();
            btnMoveUp = new SimpleButton();
            btnDelete = new SimpleButton();
            btnEdit = new SimpleButton();
            btnDuplicate = new SimpleButton();
            btnAdd = new DropDownButton();
            popupMenuAdd = new PopupMenu(components);
            btnFieldDatabase = new BarButtonItem();
            btnFieldDate = new BarButtonItem();
            btnFieldNumber = new BarButtonItem();
            btnFieldTable = new BarButtonItem();
            btnFieldText = new BarButtonItem();
            barManagerPopupMenu = new BarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            mnuCopy = new BarButtonItem();
            mnuPaste = new BarButtonItem();
            toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(components);
            lstFields = new DevExpress.XtraTreeList.TreeList();
            colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colEnabled = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            chkEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colField = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colSettings = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colSetup = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            btnEditSettings = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            btnSettings = new DropDownButton();
            popupMenuSettings = new PopupMenu(components);
            btnCancel = new SimpleButton();
            btnOK = new SimpleButton();
            lblMinimumLineCount = new LabelControl();
            txtMaximumLineCount = new DevExpress.XtraEditors.SpinEdit();
            lblMaximumLineCount = new LabelControl();
            txtMinimumLineCount = new DevExpress.XtraEditors.SpinEdit();
            lblLines = new LabelControl();
            txtDisplayLineCount = new DevExpress.XtraEditors.SpinEdit();
            lblDisplayLineCount = new LabelControl();
            ((ISupportInitialize)popupMenuAdd).BeginInit();
            ((ISupportInitialize)barManagerPopupMenu).BeginInit();
            ((ISupportInitialize)lstFields).BeginInit();
            ((ISupportInitialize)chkEnabled).BeginInit();
            ((ISupportInitialize)btnEditSettings).BeginInit();
            ((ISupportInitialize)popupMenuSettings).BeginInit();
            ((ISupportInitialize)txtMaximumLineCount.Properties).BeginInit();
            ((ISupportInitialize)txtMinimumLineCount.Properties).BeginInit();
            ((ISupportInitialize)txtDisplayLineCount.Properties).BeginInit();
            SuspendLayout();
            // 
            // btnMoveDown
            // 
            btnMoveDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnMoveDown.Enabled = false;
            btnMoveDown.Location = new System.Drawing.Point(597, 183);
            btnMoveDown.Name = "btnMoveDown";
            btnMoveDown.Size = new System.Drawing.Size(75, 23);
            btnMoveDown.TabIndex = 12;
            btnMoveDown.Text = "Move Down";
            btnMoveDown.Click += btnMoveDown_Click;
            // 
            // btnMoveUp
            // 
            btnMoveUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnMoveUp.Enabled = false;
            btnMoveUp.Location = new System.Drawing.Point(597, 154);
            btnMoveUp.Name = "btnMoveUp";
            btnMoveUp.Size = new System.Drawing.Size(75, 23);
            btnMoveUp.TabIndex = 11;
            btnMoveUp.Text = "Move Up";
            btnMoveUp.Click += btnMoveUp_Click;
            // 
            // btnDelete
            // 
            btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnDelete.Location = new System.Drawing.Point(597, 241);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(75, 23);
            btnDelete.TabIndex = 13;
            btnDelete.Text = "Delete";
            btnDelete.Click += btnDelete_Click;
            // 
            // btnEdit
            // 
            btnEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnEdit.Enabled = false;
            btnEdit.Location = new System.Drawing.Point(597, 96);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new System.Drawing.Size(75, 23);
            btnEdit.TabIndex = 10;
            btnEdit.Text = "Edit";
            btnEdit.Click += btnEdit_Click;
            // 
            // btnDuplicate
            // 
            btnDuplicate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnDuplicate.Enabled = false;
            btnDuplicate.Location = new System.Drawing.Point(597, 67);
            btnDuplicate.Name = "btnDuplicate";
            btnDuplicate.Size = new System.Drawing.Size(75, 23);
            btnDuplicate.TabIndex = 9;
            btnDuplicate.Text = "Duplicate";
            btnDuplicate.Click += btnDuplicate_Click;
            // 
            // btnAdd
            // 
            btnAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnAdd.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            btnAdd.DropDownControl = popupMenuAdd;
            btnAdd.Location = new System.Drawing.Point(597, 38);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(75, 23);
            btnAdd.TabIndex = 8;
            btnAdd.Text = "Add";
            // 
            // popupMenuAdd
            // 
            popupMenuAdd.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnFieldDatabase), new DevExpress.XtraBars.LinkPersistInfo(btnFieldDate), new DevExpress.XtraBars.LinkPersistInfo(btnFieldNumber), new DevExpress.XtraBars.LinkPersistInfo(btnFieldTable), new DevExpress.XtraBars.LinkPersistInfo(btnFieldText) });
            popupMenuAdd.Manager = barManagerPopupMenu;
            popupMenuAdd.Name = "popupMenuAdd";
            // 
            // btnFieldDatabase
            // 
            btnFieldDatabase.Caption = "Database";
            btnFieldDatabase.Id = 6;
            btnFieldDatabase.Name = "btnFieldDatabase";
            btnFieldDatabase.ItemClick += btnFieldDatabase_ItemClick;
            // 
            // btnFieldDate
            // 
            btnFieldDate.Caption = "Date and Time";
            btnFieldDate.Id = 7;
            btnFieldDate.Name = "btnFieldDate";
            btnFieldDate.ItemClick += btnFieldDate_ItemClick;
            // 
            // btnFieldNumber
            // 
            btnFieldNumber.Caption = "Number";
            btnFieldNumber.Id = 4;
            btnFieldNumber.Name = "btnFieldNumber";
            btnFieldNumber.ItemClick += btnFieldNumber_ItemClick;
            // 
            // btnFieldTable
            // 
            btnFieldTable.Caption = "Table";
            btnFieldTable.Id = 9;
            btnFieldTable.Name = "btnFieldTable";
            btnFieldTable.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnFieldText
            // 
            btnFieldText.Caption = "Text";
            btnFieldText.Id = 5;
            btnFieldText.Name = "btnFieldText";
            btnFieldText.ItemClick += btnFieldText_ItemClick;
            // 
            // barManagerPopupMenu
            // 
            barManagerPopupMenu.DockControls.Add(barDockControlTop);
            barManagerPopupMenu.DockControls.Add(barDockControlBottom);
            barManagerPopupMenu.DockControls.Add(barDockControlLeft);
            barManagerPopupMenu.DockControls.Add(barDockControlRight);
            barManagerPopupMenu.Form = this;
            barManagerPopupMenu.Items.AddRange(new BarItem[] { mnuCopy, mnuPaste, btnFieldNumber, btnFieldText, btnFieldDatabase, btnFieldDate, btnFieldTable });
            barManagerPopupMenu.MaxItemId = 10;
            barManagerPopupMenu.ToolTipController = toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManagerPopupMenu;
            barDockControlTop.Size = new System.Drawing.Size(684, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 411);
            barDockControlBottom.Manager = barManagerPopupMenu;
            barDockControlBottom.Size = new System.Drawing.Size(684, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManagerPopupMenu;
            barDockControlLeft.Size = new System.Drawing.Size(0, 411);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(684, 0);
            barDockControlRight.Manager = barManagerPopupMenu;
            barDockControlRight.Size = new System.Drawing.Size(0, 411);
            // 
            // mnuCopy
            // 
            mnuCopy.Caption = "Copy";
            mnuCopy.Id = 2;
            mnuCopy.Name = "mnuCopy";
            mnuCopy.ItemClick += mnuCopy_ItemClick;
            // 
            // mnuPaste
            // 
            mnuPaste.Caption = "Paste";
            mnuPaste.Id = 3;
            mnuPaste.Name = "mnuPaste";
            mnuPaste.ItemClick += mnuPaste_ItemClick;
            // 
            // toolTipControllerPopupMenu
            // 
            toolTipControllerPopupMenu.AutoPopDelay = 20000;
            // 
            // lstFields
            // 
            lstFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstFields.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { colNumber, colEnabled, colDescription, colField, colType, colSettings, colSetup });
            lstFields.Cursor = Cursors.Default;
            lstFields.Location = new System.Drawing.Point(12, 38);
            lstFields.Name = "lstFields";
            lstFields.OptionsMenu.EnableColumnMenu = false;
            lstFields.OptionsNavigation.UseTabKey = false;
            lstFields.OptionsSelection.EnableAppearanceFocusedCell = false;
            lstFields.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            lstFields.OptionsView.ShowIndicator = false;
            lstFields.OptionsView.ShowRoot = false;
            lstFields.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { chkEnabled, btnEditSettings });
            lstFields.Size = new System.Drawing.Size(570, 326);
            lstFields.TabIndex = 7;
            lstFields.GetNodeDisplayValue += lstFields_GetNodeDisplayValue;
            lstFields.FocusedNodeChanged += lstFields_FocusedNodeChanged;
            lstFields.MouseDoubleClick += lstFields_MouseDoubleClick;
            lstFields.MouseUp += lstFields_MouseUp;
            // 
            // colNumber
            // 
            colNumber.AppearanceCell.Options.UseTextOptions = true;
            colNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colNumber.Name = "colNumber";
            colNumber.OptionsColumn.AllowEdit = false;
            colNumber.OptionsColumn.AllowMove = false;
            colNumber.OptionsColumn.AllowSort = false;
            colNumber.OptionsColumn.FixedWidth = true;
            colNumber.OptionsColumn.ReadOnly = true;
            colNumber.OptionsFilter.AllowFilter = false;
            colNumber.Visible = true;
            colNumber.VisibleIndex = 0;
            colNumber.Width = 30;
            // 
            // colEnabled
            // 
            colEnabled.AppearanceHeader.Options.UseTextOptions = true;
            colEnabled.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colEnabled.Caption = "Apply";
            colEnabled.ColumnEdit = chkEnabled;
            colEnabled.FieldName = "Apply";
            colEnabled.Name = "colEnabled";
            colEnabled.OptionsColumn.AllowMove = false;
            colEnabled.OptionsColumn.AllowSort = false;
            colEnabled.OptionsColumn.FixedWidth = true;
            colEnabled.OptionsFilter.AllowFilter = false;
            colEnabled.ToolTip = "Apply";
            colEnabled.Visible = true;
            colEnabled.VisibleIndex = 1;
            colEnabled.Width = 20;
            // 
            // chkEnabled
            // 
            chkEnabled.AutoHeight = false;
            chkEnabled.Caption = "Check";
            chkEnabled.Name = "chkEnabled";
            chkEnabled.CheckedChanged += chkEnabled_CheckedChanged;
            // 
            // colDescription
            // 
            colDescription.Caption = "Description";
            colDescription.FieldName = "Description";
            colDescription.Name = "colDescription";
            colDescription.OptionsColumn.AllowEdit = false;
            colDescription.OptionsColumn.AllowMove = false;
            colDescription.OptionsColumn.AllowSort = false;
            colDescription.OptionsColumn.FixedWidth = true;
            colDescription.OptionsColumn.ReadOnly = true;
            colDescription.OptionsFilter.AllowFilter = false;
            colDescription.ToolTip = "Description";
            colDescription.Visible = true;
            colDescription.VisibleIndex = 2;
            colDescription.Width = 20;
            // 
            // colField
            // 
            colField.Caption = "Field";
            colField.FieldName = "Field";
            colField.Name = "colField";
            colField.OptionsColumn.AllowEdit = false;
            colField.OptionsColumn.AllowMove = false;
            colField.OptionsColumn.AllowSort = false;
            colField.OptionsColumn.FixedWidth = true;
            colField.OptionsColumn.ReadOnly = true;
            colField.OptionsFilter.AllowFilter = false;
            colField.Visible = true;
            colField.VisibleIndex = 3;
            colField.Width = 130;
            // 
            // colType
            // 
            colType.Caption = "Type";
            colType.FieldName = "Type";
            colType.Name = "colType";
            colType.OptionsColumn.AllowEdit = false;
            colType.OptionsColumn.AllowMove = false;
            colType.OptionsColumn.AllowSort = false;
            colType.OptionsColumn.FixedWidth = true;
            colType.OptionsColumn.ReadOnly = true;
            colType.OptionsFilter.AllowFilter = false;
            colType.Visible = true;
            colType.VisibleIndex = 4;
            colType.Width = 130;
            // 
            // colSettings
            // 
            colSettings.Caption = "Settings";
            colSettings.FieldName = "Settings";
            colSettings.Name = "colSettings";
            colSettings.OptionsColumn.AllowEdit = false;
            colSettings.OptionsColumn.AllowMove = false;
            colSettings.OptionsColumn.AllowSort = false;
            colSettings.OptionsColumn.ReadOnly = true;
            colSettings.OptionsFilter.AllowFilter = false;
            colSettings.Visible = true;
            colSettings.VisibleIndex = 5;
            colSettings.Width = 214;
            // 
            // colSetup
            // 
            colSetup.ColumnEdit = btnEditSettings;
            colSetup.Name = "colSetup";
            colSetup.OptionsColumn.AllowMove = false;
            colSetup.OptionsColumn.AllowSort = false;
            colSetup.OptionsColumn.FixedWidth = true;
            colSetup.OptionsColumn.ReadOnly = true;
            colSetup.OptionsFilter.AllowFilter = false;
            colSetup.ToolTip = "Setup";
            colSetup.Visible = true;
            colSetup.VisibleIndex = 6;
            colSetup.Width = 24;
            // 
            // btnEditSettings
            // 
            btnEditSettings.AutoHeight = false;
            btnEditSettings.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Setup", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            btnEditSettings.Name = "btnEditSettings";
            btnEditSettings.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            btnEditSettings.ButtonClick += btnEditSettings_ButtonClick;
            // 
            // btnSettings
            // 
            btnSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            btnSettings.DropDownControl = popupMenuSettings;
            btnSettings.Location = new System.Drawing.Point(12, 376);
            btnSettings.Name = "btnSettings";
            btnSettings.Size = new System.Drawing.Size(75, 23);
            btnSettings.TabIndex = 14;
            btnSettings.Text = "Settings";
            // 
            // popupMenuSettings
            // 
            popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(mnuCopy), new DevExpress.XtraBars.LinkPersistInfo(mnuPaste) });
            popupMenuSettings.Manager = barManagerPopupMenu;
            popupMenuSettings.Name = "popupMenuSettings";
            popupMenuSettings.BeforePopup += popupMenuSettings_BeforePopup;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(597, 376);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 16;
            btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new System.Drawing.Point(507, 376);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 15;
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            // 
            // lblMinimumLineCount
            // 
            lblMinimumLineCount.Location = new System.Drawing.Point(216, 15);
            lblMinimumLineCount.Name = "lblMinimumLineCount";
            lblMinimumLineCount.Size = new System.Drawing.Size(44, 13);
            lblMinimumLineCount.TabIndex = 3;
            lblMinimumLineCount.Text = "Minimum:";
            // 
            // txtMaximumLineCount
            // 
            txtMaximumLineCount.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            txtMaximumLineCount.Location = new System.Drawing.Point(430, 12);
            txtMaximumLineCount.Name = "txtMaximumLineCount";
            txtMaximumLineCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtMaximumLineCount.Properties.Mask.EditMask = "###0";
            txtMaximumLineCount.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            txtMaximumLineCount.Size = new System.Drawing.Size(70, 20);
            txtMaximumLineCount.TabIndex = 6;
            // 
            // lblMaximumLineCount
            // 
            lblMaximumLineCount.Location = new System.Drawing.Point(376, 15);
            lblMaximumLineCount.Name = "lblMaximumLineCount";
            lblMaximumLineCount.Size = new System.Drawing.Size(48, 13);
            lblMaximumLineCount.TabIndex = 5;
            lblMaximumLineCount.Text = "Maximum:";
            // 
            // txtMinimumLineCount
            // 
            txtMinimumLineCount.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            txtMinimumLineCount.Location = new System.Drawing.Point(266, 12);
            txtMinimumLineCount.Name = "txtMinimumLineCount";
            txtMinimumLineCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtMinimumLineCount.Properties.Mask.EditMask = "###0";
            txtMinimumLineCount.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            txtMinimumLineCount.Size = new System.Drawing.Size(70, 20);
            txtMinimumLineCount.TabIndex = 4;
            // 
            // lblLines
            // 
            lblLines.Location = new System.Drawing.Point(12, 15);
            lblLines.Name = "lblLines";
            lblLines.Size = new System.Drawing.Size(28, 13);
            lblLines.TabIndex = 0;
            lblLines.Text = "Lines:";
            // 
            // txtDisplayLineCount
            // 
            txtDisplayLineCount.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            txtDisplayLineCount.Location = new System.Drawing.Point(106, 12);
            txtDisplayLineCount.Name = "txtDisplayLineCount";
            txtDisplayLineCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtDisplayLineCount.Properties.Mask.EditMask = "###0";
            txtDisplayLineCount.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            txtDisplayLineCount.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            txtDisplayLineCount.Size = new System.Drawing.Size(70, 20);
            txtDisplayLineCount.TabIndex = 2;
            // 
            // lblDisplayLineCount
            // 
            lblDisplayLineCount.Location = new System.Drawing.Point(65, 15);
            lblDisplayLineCount.Name = "lblDisplayLineCount";
            lblDisplayLineCount.Size = new System.Drawing.Size(35, 13);
            lblDisplayLineCount.TabIndex = 1;
            lblDisplayLineCount.Text = "Height:";
            // 
            // ValidateTableSetupDialog
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(684, 411);
            Controls.Add(lblMinimumLineCount);
            Controls.Add(txtMaximumLineCount);
            Controls.Add(lblMaximumLineCount);
            Controls.Add(txtMinimumLineCount);
            Controls.Add(lblLines);
            Controls.Add(txtDisplayLineCount);
            Controls.Add(lblDisplayLineCount);
            Controls.Add(btnMoveDown);
            Controls.Add(btnMoveUp);
            Controls.Add(btnDelete);
            Controls.Add(btnEdit);
            Controls.Add(btnDuplicate);
            Controls.Add(btnAdd);
            Controls.Add(lstFields);
            Controls.Add(btnSettings);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ValidateTableSetupDialog";
            SizeChanged += ValidateTableSetupDialog_SizeChanged;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Validate Table - Setup";
            FormClosing += ValidateTableSetupDialog_FormClosing;
            Load += ValidateTableSetupDialog_Load;
            ((ISupportInitialize)popupMenuAdd).EndInit();
            ((ISupportInitialize)barManagerPopupMenu).EndInit();
            ((ISupportInitialize)lstFields).EndInit();
            ((ISupportInitialize)chkEnabled).EndInit();
            ((ISupportInitialize)btnEditSettings).EndInit();
            ((ISupportInitialize)popupMenuSettings).EndInit();
            ((ISupportInitialize)txtMaximumLineCount.Properties).EndInit();
            ((ISupportInitialize)txtMinimumLineCount.Properties).EndInit();
            ((ISupportInitialize)txtDisplayLineCount.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        #region Designer Controls

        private IContainer components;
        private SimpleButton btnMoveDown;
        private SimpleButton btnMoveUp;
        private SimpleButton btnDelete;
        private SimpleButton btnEdit;
        private SimpleButton btnDuplicate;
        private DropDownButton btnAdd;
        private PopupMenu popupMenuAdd;
        private BarButtonItem btnFieldDatabase;
        private BarButtonItem btnFieldDate;
        private BarButtonItem btnFieldNumber;
        private BarButtonItem btnFieldTable;
        private BarButtonItem btnFieldText;
        private BarManager barManagerPopupMenu;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private DevExpress.XtraTreeList.TreeList lstFields;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colEnabled;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkEnabled;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colField;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSettings;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSetup;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnEditSettings;
        private DropDownButton btnSettings;
        private PopupMenu popupMenuSettings;
        private BarButtonItem mnuCopy;
        private BarButtonItem mnuPaste;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private LabelControl lblMinimumLineCount;
        private DevExpress.XtraEditors.SpinEdit txtMaximumLineCount;
        private LabelControl lblMaximumLineCount;
        private DevExpress.XtraEditors.SpinEdit txtMinimumLineCount;
        private LabelControl lblLines;
        /// <summary>
        /// The designer limits this editor to 1 through 9999. The minimum and maximum editors are
        /// capped at 9999 and set no lower bound, and all three start at 1.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtDisplayLineCount;
        private LabelControl lblDisplayLineCount;
        #endregion
    }
}
