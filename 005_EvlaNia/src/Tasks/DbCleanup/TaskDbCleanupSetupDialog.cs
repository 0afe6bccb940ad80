/*
 * Provides a setup dialog for a database cleanup task, where the user picks a database, enters a
 * description and builds an ordered list of cleanup rules. The constructor fills the database
 * list, then Display loads deep copies of the settings' rules into the lstRules tree, with each
 * row holding its rule object in the colRule cell. Add, edit, duplicate, delete and move actions
 * change only those rows and raise the m_Changed flag. The settings object is written only by
 * Save, which OK, the Yes answer of the closing prompt, and Copy (into a separate copy) call.
 * Selecting a database loads its field names into m_Fields, which is passed to every rule's Setup
 * call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Extensions;
using RaltaVik.Database;
using RaltaVik.Database.MetaServer;
using EvlaNia.Controls.CbGroupControl;
using EvlaNia.MetaServer;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Repository;
using EvlaNia.Dialogs;
using System.Diagnostics;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Controls;

namespace EvlaNia.Tasks.DbCleanup
{
    public class TaskDbCleanupSetupDialog : XtraForm
    {
        #region Data Members

        /// <summary>
        /// Shared with the caller; Serialize on it persists window and app settings before nested
        /// dialogs open and whenever the layout changes.
        /// </summary>
        readonly AppSettings m_AppSettings;
        /// <summary>
        /// The caller's settings object, written only by Save; until then the dialog works on deep
        /// copies of its rules.
        /// </summary>
        readonly TaskDbCleanupSettings m_Settings;
        readonly ServerInfo m_ServerInfo;
        readonly MetaServerDb m_MetaServerDb = new MetaServerDb();
        readonly Guid m_TaskId;
        readonly string m_TaskName;
        /// <summary>
        /// Field names of the selected database, handed to rule setup dialogs; empty until a
        /// database is picked or when loading its fields fails.
        /// </summary>
        string[] m_Fields = new string[0];
        /// <summary>
        /// Dirty flag that decides whether closing prompts to save; every edit handler sets it, and
        /// a successful OK clears it.
        /// </summary>
        bool m_Changed;
        /// <summary>
        /// Stays null until the constructor assigns it after InitializeComponent, so the Layout
        /// handler can tell designer-time layout passes from real ones.
        /// </summary>
        readonly string m_Caption;

        #endregion

        #region Construction

        public TaskDbCleanupSetupDialog(AppSettings appSettings, TaskDbCleanupSettings settings, string actionNumber,
            ServerInfo serverInfo, Guid taskId, string taskName)
        {
            InitializeComponent();
            Opacity = 0;

            m_Changed = false;
            this.Text = m_Caption = actionNumber + " " + settings.Label + " - Setup";

            m_AppSettings = appSettings;
            m_Settings = settings;
            m_ServerInfo = serverInfo;
            m_TaskId = taskId;
            m_TaskName = taskName;

            // populate metaserver db list
            var databases = m_MetaServerDb.GetDatabaseNames(m_ServerInfo.Url, true);
            lstDatabase.Properties.Items.AddRange(databases);
            // Display assigns the description and database text, which can fire the change
            // handlers that set m_Changed and load fields, so the flag is cleared again on the
            // next line.
            Display(m_Settings);
            m_Changed = false;
        }

        void TaskDbCleanupSetupDialog_Load(object sender, System.EventArgs e)
        {
            WindowSettings windowSettings = m_AppSettings.WindowSettings(this.Name);
            // Window size is restored from settings stored under the form's Name, with 1200 by 800
            // passed to AllowResize.
            this.AllowResize(windowSettings, XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800, true);
        }

        void TaskDbCleanupSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel keeps the form open, Yes saves and reports OK, and No falls through so the
            // form closes without saving.
            if (m_Changed)
            {
                switch (XtraMessageBox.Show(this, "Do you want to save your changes?", m_Caption, MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        return;
                    case DialogResult.Yes:
                        Save(m_Settings);
                        DialogResult = DialogResult.OK;
                        break;
                }
            }

            SaveWindowSettings();
        }

        #endregion

        #region Display

        void Display(TaskDbCleanupSettings settings)
        {
            // Values are trimmed both here and in Save, so leading or trailing spaces are never
            // kept.
            txtDescription.Text = settings.Description.Trim();
            lstDatabase.Text = settings.DatabaseName.Trim();

            lstRules.Nodes.Clear();

            foreach (var rule in settings.Rules)
            {
                // Deep copies keep edits in the tree away from the caller's rule objects, so
                // Cancel leaves m_Settings untouched.
                AppendNewRule(rule.DeepCopy());
            }

            // Refreshes the rule button states for the rebuilt list; the handler ignores its
            // arguments.
            lstRules_FocusedNodeChanged(null, null);
        }

        void Save(TaskDbCleanupSettings settings)
        {
            settings.Description = txtDescription.Text.Trim();
            settings.DatabaseName = lstDatabase.Text.Trim();
            settings.Rules = ExtractRules;
        }

        #endregion

        #region ICleanupRules

        /// <summary>
        /// Returns the rule objects in the order of the rows by reading each root node's colRule
        /// cell; the rule setup calls and Save both use this order.
        /// </summary>
        public ICleanupRule[] ExtractRules
        {
            get
            {
                var list = new ICleanupRule[lstRules.Nodes.Count];
                for (var i = 0; i < lstRules.AllNodesCount; i++)
                {
                    list[i] = lstRules.Nodes[i][colRule] as ICleanupRule;
                }

                return list;
            }
        }

        #endregion

        #region Buttons

        void btnOK_Click(object sender, System.EventArgs e)
        {
            // Resetting to None keeps the form open if validation throws; only the OK assignment
            // below closes it.
            DialogResult = DialogResult.None;

            try
            {
                CheckSettings();

                Save(m_Settings);
                DialogResult = DialogResult.OK;
                // Cleared after saving so the FormClosing that follows does not ask to save again.
                m_Changed = false;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// The database is the only required value; its message is shown by btnOK_Click, and focus
        /// moves to the empty field.
        /// </summary>
        void CheckSettings()
        {
            if (string.IsNullOrEmpty(lstDatabase.Text.Trim()))
            {
                lstDatabase.Focus();
                throw new Exception("Please select a database.");
            }
        }

        void btnRuleEditDeleteDuplicates_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddRule(new CleanupRuleEditDeleteDuplicates());
        }

        void btnRuleEditDeleteRecords_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddRule(new CleanupRuleEditDeleteRecords());
        }

        void btnRuleEditRemoveSpaces_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddRule(new CleanupRuleEditRemoveSpaces());
        }

        void btnRuleEditReplaceText_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            AddRule(new CleanupRuleEditReplaceText());
        }

        void btnRuleEditSort_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddRule(new CleanupRuleEditSort());
        }

        /// <summary>
        /// Writes the check state straight into the focused row's rule object; that object is a
        /// deep copy, so the change reaches the settings only through Save.
        /// </summary>
        void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (HasFocusedLine())
            {
                m_Changed = true;
                (lstRules.FocusedNode[colRule] as ICleanupRule).Enabled = ((CheckEdit)sender).CheckState == CheckState.Checked;
            }
        }

        void btnRuleDuplicate_Click(object sender, EventArgs e)
        {
            if (HasFocusedLine())
            {
                // The copy goes through AddRule, so its setup dialog opens first and, on
                // confirmation, the copy is placed right below the original.
                var rule = lstRules.FocusedNode[colRule] as ICleanupRule;
                rule = rule.DeepCopy();
                AddRule(rule);
            }
        }

        void btnEditSetup_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The ellipsis button in the Setup column is routed through the Edit button so both
            // follow one path.
            btnRuleEdit.PerformClick();
        }

        void btnRuleEdit_Click(object sender, System.EventArgs e)
        {
            if (HasFocusedLine())
            {
                var rule = lstRules.FocusedNode[colRule] as ICleanupRule;
                // Only the rules above the edited one are passed to Setup, and the dialog number
                // is its 1-based row; for the third row, index is 2, rules holds rows 1 and 2, and
                // the label is "3".
                var index = lstRules.GetVisibleIndexByNode(lstRules.FocusedNode);
                var rules = new ICleanupRule[index];
                Array.Copy(ExtractRules, rules, index);

                // Persists settings before the nested rule dialog opens.
                SaveWindowSettings();

                // Setup edits the rule object in place; when it returns true, UpdateRule refreshes
                // that row's cells from it.
                if (rule.Setup(m_AppSettings, this, Convert.ToString(index + 1), m_ServerInfo, m_TaskId, m_TaskName, m_Fields, rules.ToArray()))
                {
                    m_Changed = true;
                    UpdateRule(lstRules.FocusedNode, rule);
                }
            }
        }

        void btnRuleDelete_Click(object sender, System.EventArgs e)
        {
            if (HasFocusedLine())
            {
                m_Changed = true;
                // MakeFocusedLineVisible then refreshes the button states for whichever node is
                // focused after removal.
                lstRules.Nodes.Remove(lstRules.FocusedNode);
                MakeFocusedLineVisible();
            }
        }

        void btnRuleMoveUp_Click(object sender, System.EventArgs e)
        {
            if (lstRules.FocusedNode != null && lstRules.FocusedNode.PrevNode != null)
            {
                m_Changed = true;
                // SetNodeIndex moves the node by one place; the PrevNode check means this runs
                // only when the node is not already first.
                var index = lstRules.Nodes.IndexOf(lstRules.FocusedNode);
                lstRules.SetNodeIndex(lstRules.FocusedNode, index - 1);
                MakeFocusedLineVisible();
            }
        }

        void btnRuleMoveDown_Click(object sender, System.EventArgs e)
        {
            if (lstRules.FocusedNode != null && lstRules.FocusedNode.NextNode != null)
            {
                m_Changed = true;
                var index = lstRules.Nodes.IndexOf(lstRules.FocusedNode);
                lstRules.SetNodeIndex(lstRules.FocusedNode, index + 1);
                MakeFocusedLineVisible();
            }
        }

        #endregion

        #region Rules List

        /// <summary>
        /// A row counts as selected only if it is focused and its colRule cell holds a rule.
        /// </summary>
        bool HasFocusedLine()
        {
            return lstRules.FocusedNode != null && lstRules.FocusedNode[colRule] != null;
        }

        void lstRules_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            var focused = HasFocusedLine();
            btnRuleEdit.Enabled = btnRuleDelete.Enabled = btnRuleDuplicate.Enabled = focused;
            // Move Up is disabled on the first row and Move Down on the last, matching the guards
            // in their click handlers.
            btnRuleMoveUp.Enabled = focused && lstRules.FocusedNode.PrevNode != null;
            btnRuleMoveDown.Enabled = focused && lstRules.FocusedNode.NextNode != null;
        }

        /// <summary>
        /// A new rule sees every rule up to and including the focused one, because it will be
        /// inserted after that row; with focus on visible index 1, two rules are passed, and with
        /// no focus the array is empty.
        /// </summary>
        void AddRule(ICleanupRule rule)
        {
            var rules = new ICleanupRule[0];
            if (HasFocusedLine())
            {
                var index = lstRules.GetVisibleIndexByNode(lstRules.FocusedNode) + 1;
                rules = new ICleanupRule[index];
                Array.Copy(ExtractRules, rules, index);
            }

            SaveWindowSettings();

            // An empty number string is passed because the new rule has no position yet; when
            // Setup returns false, nothing is added.
            if (rule.Setup(m_AppSettings, this, "", m_ServerInfo, m_TaskId, m_TaskName, m_Fields, rules))
            {
                InsertNewRule(rule);
            }
        }

        void InsertNewRule(ICleanupRule newRule)
        {
            m_Changed = true;
            // Insert position is just after the focused row, or the top when nothing is focused;
            // the node is appended at the end first and then moved there.
            var index = lstRules.FocusedNode == null ? 0 : 1 + lstRules.Nodes.IndexOf(lstRules.FocusedNode);
            var node = AppendNewRule(newRule);
            lstRules.SetFocusedNode(node);
            lstRules.SetNodeIndex(lstRules.FocusedNode, index);
            MakeFocusedLineVisible();
        }

        TreeListNode AppendNewRule(ICleanupRule rule)
        {
            var node = lstRules.AppendNode(null, -1);
            UpdateRule(node, rule);
            return node;
        }

        /// <summary>
        /// The Enabled, Description and Settings cells are copies taken from the rule, so this must
        /// run again after any change to the rule to keep the row in step.
        /// </summary>
        void UpdateRule(TreeListNode node, ICleanupRule rule)
        {
            node[colEnabled] = rule.Enabled;
            node[colDescription] = rule.Description;
            node[colRule] = rule;
            node[colSettings] = rule.Settings();
        }

        void lstRules_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
            // The number column is not stored; it is the 1-based visible position, so rows
            // renumber themselves after moves, inserts and deletes.
            if (e.Column.VisibleIndex == 0)
            {
                var index = e.Column.TreeList.GetVisibleIndexByNode(e.Node) + 1;
                e.Value = Convert.ToString(index);
            }
        }

        void MakeFocusedLineVisible()
        {
            lstRules.MakeNodeVisible(lstRules.FocusedNode);
            lstRules_FocusedNodeChanged(null, null);
        }

        void lstRules_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var hitInfo = ((TreeList)sender).CalcHitInfo(e.Location);
            // Double clicks outside any row, such as on the header or empty space, are ignored.
            if (hitInfo.Node != null)
            {
                btnRuleEdit.PerformClick();
            }
        }

        #endregion

        #region Mouse Menu

        void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is enabled only when the clipboard yields a settings object of this type.
            mnuPaste.Enabled = ClipBoard.FromClipboard<TaskDbCleanupSettings>() != null;
        }

        void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The current dialog values are saved into a deep copy, so Copy never changes
            // m_Settings; any failure on the way shows one generic message.
            var transfer = m_Settings.DeepCopy();
            try
            {
                Save(transfer);
                ClipBoard.ToClipboard(transfer);
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }

        }

        void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            TaskDbCleanupSettings transfer = ClipBoard.FromClipboard<TaskDbCleanupSettings>();
            if (transfer != null)
            {
                m_Changed = true;
                // Display replaces the description, database and all rules with the pasted values;
                // m_Changed is set first so closing will prompt.
                Display(transfer);
            }
        }

        #endregion

        void TaskDbCleanupSetupDialog_Layout(object sender, LayoutEventArgs e)
        {
            // Layout also fires inside InitializeComponent, before m_Caption is set, and those
            // passes are skipped.
            if (!string.IsNullOrEmpty(m_Caption)) // persist last size and position
            {
                SaveWindowSettings();
            }
        }

        void SaveWindowSettings()
        {
            // Serializes the whole AppSettings, not only this window's entry.
            m_AppSettings.Serialize();
        }

        void btnHelp_Click(object sender, System.EventArgs e)
        {
            // The help page is opened through the shell's default handler.
            Process.Start("https://www.docs-vendor.example/metaserver/help/tasks/250-120");
        }

        void txtDescription_EditValueChanged(object sender, System.EventArgs e)
        {
            m_Changed = true;
        }

        void lstDatabase_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (lstDatabase.SelectedItem != null)
            {
                m_Changed = true;
                // Cleared before connecting, so if the lookup fails rule dialogs get no fields
                // instead of those of the previous database.
                m_Fields = new string[0];

                // get fields
                try
                {
                    var m_Db2 = m_MetaServerDb.Connect(string.Empty, m_ServerInfo.Url, new LicenseProxySettings(), lstDatabase.Text.Trim(), string.Empty, string.Empty, string.Empty, 0);
                    // Only this one named table's field names are read, and those names become the
                    // fields offered to rule setup dialogs.
                    var fields = m_Db2.GetMapFields(new DbTableName("MetaServer Table", "MetaServer Table", string.Empty));
                    m_Fields = fields.Select(field => field.Name).ToArray();
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(this, ex.Message, this.Text);
                }
            }
        }

        #region Designer

        /// <summary>
        /// Container for non-visual components, disposed in Dispose.
        /// </summary>
        System.ComponentModel.IContainer components;
        SimpleButton btnCancel;
        SimpleButton btnOK;
        BarManager barManagerPopupMenu;
        BarDockControl barDockControlTop;
        BarDockControl barDockControlBottom;
        BarDockControl barDockControlLeft;
        BarDockControl barDockControlRight;
        BarButtonItem mnuCopy;
        BarButtonItem mnuPaste;
        DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        DropDownButton btnSettings;
        PopupMenu popupMenuSettings;
        CbGroupControl grpRules;
        DropDownButton btnRuleAdd;
        PopupMenu popupMenuAdd;
        SimpleButton btnRuleEdit;
        SimpleButton btnRuleDelete;
        SimpleButton btnRuleMoveUp;
        SimpleButton btnRuleMoveDown;
        SimpleButton btnRuleDuplicate;
        TreeList lstRules;
        TreeListColumn colNumber;
        TreeListColumn colEnabled;
        RepositoryItemCheckEdit chkEnabled;
        TreeListColumn colDescription;
        TreeListColumn colRule;
        TreeListColumn colSettings;
        TreeListColumn colSetup;
        RepositoryItemButtonEdit btnEditSetup;
        SimpleButton btnHelp;
        BarButtonItem btnRuleEditDeleteDuplicates;
        BarButtonItem btnRuleEditReplaceText;
        BarButtonItem btnRuleEditSort;
        TextEdit txtDescription;
        LabelControl lblDescription;
        LabelControl lblDatabase;
        ComboBoxEdit lstDatabase;
        BarButtonItem btnRuleEditDeleteRecords;
        BarSubItem mnuDelete;
        BarButtonItem btnRuleEditRemoveSpaces;

        /// <summary>
        /// Disposes the designer container and its components, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and attaches every event handler used above; lstRules
        /// holds the number, enabled, description, rule, settings and setup columns in that order.
        /// </summary>
        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var editorButtonImageOptions1 = new EditorButtonImageOptions();
            var serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            var serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            var serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            var serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            btnCancel = new SimpleButton();
            btnOK = new SimpleButton();
            barManagerPopupMenu = new BarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            mnuCopy = new BarButtonItem();
            mnuPaste = new BarButtonItem();
            btnRuleEditDeleteDuplicates = new BarButtonItem();
            btnRuleEditReplaceText = new BarButtonItem();
            btnRuleEditSort = new BarButtonItem();
            btnRuleEditDeleteRecords = new BarButtonItem();
            mnuDelete = new BarSubItem();
            btnRuleEditRemoveSpaces = new BarButtonItem();
            toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(components);
            popupMenuSettings = new PopupMenu(components);
            btnSettings = new DropDownButton();
            lblDatabase = new LabelControl();
            lstDatabase = new ComboBoxEdit();
            txtDescription = new TextEdit();
            lblDescription = new LabelControl();
            grpRules = new CbGroupControl();
            btnRuleAdd = new DropDownButton();
            popupMenuAdd = new PopupMenu(components);
            btnRuleEdit = new SimpleButton();
            btnRuleDelete = new SimpleButton();
            btnRuleMoveUp = new SimpleButton();
            btnRuleMoveDown = new SimpleButton();
            btnRuleDuplicate = new SimpleButton();
            lstRules = new TreeList();
            colNumber = new TreeListColumn();
            colEnabled = new TreeListColumn();
            chkEnabled = new RepositoryItemCheckEdit();
            colDescription = new TreeListColumn();
            colRule = new TreeListColumn();
            colSettings = new TreeListColumn();
            colSetup = new TreeListColumn();
            btnEditSetup = new RepositoryItemButtonEdit();
            btnHelp = new SimpleButton();
            ((ISupportInitialize)barManagerPopupMenu).BeginInit();
            ((ISupportInitialize)popupMenuSettings).BeginInit();
            ((ISupportInitialize)lstDatabase.Properties).BeginInit();
            ((ISupportInitialize)txtDescription.Properties).BeginInit();
            ((ISupportInitialize)grpRules).BeginInit();
            grpRules.SuspendLayout();
            ((ISupportInitialize)popupMenuAdd).BeginInit();
            ((ISupportInitialize)lstRules).BeginInit();
            ((ISupportInitialize)chkEnabled).BeginInit();
            ((ISupportInitialize)btnEditSetup).BeginInit();
            SuspendLayout();
            // btnCancel
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(617, 323);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 8;
            btnCancel.Text = "Cancel";
            // btnOK
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new System.Drawing.Point(528, 323);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 7;
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            // barManagerPopupMenu
            barManagerPopupMenu.DockControls.Add(barDockControlTop);
            barManagerPopupMenu.DockControls.Add(barDockControlBottom);
            barManagerPopupMenu.DockControls.Add(barDockControlLeft);
            barManagerPopupMenu.DockControls.Add(barDockControlRight);
            barManagerPopupMenu.Form = this;
            barManagerPopupMenu.Items.AddRange(new BarItem[] { mnuCopy, mnuPaste, btnRuleEditDeleteDuplicates, btnRuleEditReplaceText, btnRuleEditSort, btnRuleEditDeleteRecords, mnuDelete, btnRuleEditRemoveSpaces });
            barManagerPopupMenu.MaxItemId = 19;
            barManagerPopupMenu.ToolTipController = toolTipControllerPopupMenu;
            // barDockControlTop
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManagerPopupMenu;
            barDockControlTop.Size = new System.Drawing.Size(704, 0);
            // barDockControlBottom
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 358);
            barDockControlBottom.Manager = barManagerPopupMenu;
            barDockControlBottom.Size = new System.Drawing.Size(704, 0);
            // barDockControlLeft
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManagerPopupMenu;
            barDockControlLeft.Size = new System.Drawing.Size(0, 358);
            // barDockControlRight
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(704, 0);
            barDockControlRight.Manager = barManagerPopupMenu;
            barDockControlRight.Size = new System.Drawing.Size(0, 358);
            // mnuCopy
            mnuCopy.Caption = "Copy";
            mnuCopy.Id = 0;
            mnuCopy.Name = "mnuCopy";
            mnuCopy.ItemClick += mnuCopy_ItemClick;
            // mnuPaste
            mnuPaste.Caption = "Paste";
            mnuPaste.Id = 1;
            mnuPaste.Name = "mnuPaste";
            mnuPaste.ItemClick += mnuPaste_ItemClick;
            // btnRuleEditDeleteDuplicates
            btnRuleEditDeleteDuplicates.Caption = "Duplicates";
            btnRuleEditDeleteDuplicates.Id = 13;
            btnRuleEditDeleteDuplicates.Name = "btnRuleEditDeleteDuplicates";
            btnRuleEditDeleteDuplicates.ItemClick += btnRuleEditDeleteDuplicates_ItemClick;
            // btnRuleEditReplaceText
            btnRuleEditReplaceText.Caption = "Replace Text";
            btnRuleEditReplaceText.Id = 14;
            btnRuleEditReplaceText.Name = "btnRuleEditReplaceText";
            btnRuleEditReplaceText.ItemClick += btnRuleEditReplaceText_ItemClick_1;
            // btnRuleEditSort
            btnRuleEditSort.Caption = "Sort";
            btnRuleEditSort.Id = 15;
            btnRuleEditSort.Name = "btnRuleEditSort";
            btnRuleEditSort.ItemClick += btnRuleEditSort_ItemClick;
            // btnRuleEditDeleteRecords
            btnRuleEditDeleteRecords.Caption = "By Value";
            btnRuleEditDeleteRecords.Id = 16;
            btnRuleEditDeleteRecords.Name = "btnRuleEditDeleteRecords";
            btnRuleEditDeleteRecords.ItemClick += btnRuleEditDeleteRecords_ItemClick;
            // mnuDelete
            mnuDelete.Caption = "Delete Records";
            mnuDelete.Id = 17;
            mnuDelete.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(btnRuleEditDeleteDuplicates), new LinkPersistInfo(btnRuleEditDeleteRecords) });
            mnuDelete.Name = "mnuDelete";
            // btnRuleEditRemoveSpaces
            btnRuleEditRemoveSpaces.Caption = "Remove Spaces";
            btnRuleEditRemoveSpaces.Id = 18;
            btnRuleEditRemoveSpaces.Name = "btnRuleEditRemoveSpaces";
            btnRuleEditRemoveSpaces.ItemClick += btnRuleEditRemoveSpaces_ItemClick;
            // toolTipControllerPopupMenu
            toolTipControllerPopupMenu.AutoPopDelay = 20000;
            // popupMenuSettings
            popupMenuSettings.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(mnuCopy), new LinkPersistInfo(mnuPaste) });
            popupMenuSettings.Manager = barManagerPopupMenu;
            popupMenuSettings.Name = "popupMenuSettings";
            popupMenuSettings.BeforePopup += popupMenuSettings_BeforePopup;
            // btnSettings
            btnSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSettings.DropDownArrowStyle = DropDownArrowStyle.Show;
            btnSettings.DropDownControl = popupMenuSettings;
            btnSettings.Location = new System.Drawing.Point(12, 323);
            btnSettings.Name = "btnSettings";
            btnSettings.Size = new System.Drawing.Size(75, 23);
            btnSettings.TabIndex = 5;
            btnSettings.Text = "Settings";
            // lblDatabase
            lblDatabase.Location = new System.Drawing.Point(12, 41);
            lblDatabase.Name = "lblDatabase";
            lblDatabase.Size = new System.Drawing.Size(50, 13);
            lblDatabase.TabIndex = 2;
            lblDatabase.Text = "Database:";
            // lstDatabase
            lstDatabase.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lstDatabase.Location = new System.Drawing.Point(91, 38);
            lstDatabase.Name = "lstDatabase";
            lstDatabase.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            lstDatabase.Properties.DropDownRows = 15;
            lstDatabase.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            lstDatabase.Size = new System.Drawing.Size(602, 20);
            lstDatabase.TabIndex = 3;
            lstDatabase.SelectedIndexChanged += lstDatabase_SelectedIndexChanged;
            // txtDescription
            txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtDescription.Location = new System.Drawing.Point(91, 12);
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new System.Drawing.Size(602, 20);
            txtDescription.TabIndex = 1;
            txtDescription.EditValueChanged += txtDescription_EditValueChanged;
            // lblDescription
            lblDescription.Location = new System.Drawing.Point(12, 15);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new System.Drawing.Size(57, 13);
            lblDescription.TabIndex = 0;
            lblDescription.Text = "Description:";
            // grpRules
            grpRules.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grpRules.Controls.Add(btnRuleAdd);
            grpRules.Controls.Add(btnRuleEdit);
            grpRules.Controls.Add(btnRuleDelete);
            grpRules.Controls.Add(btnRuleMoveUp);
            grpRules.Controls.Add(btnRuleMoveDown);
            grpRules.Controls.Add(btnRuleDuplicate);
            grpRules.Controls.Add(lstRules);
            grpRules.Location = new System.Drawing.Point(7, 58);
            grpRules.Name = "grpRules";
            grpRules.Size = new System.Drawing.Size(692, 253);
            grpRules.TabIndex = 4;
            grpRules.Text = "Rules";
            // btnRuleAdd
            btnRuleAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnRuleAdd.DropDownArrowStyle = DropDownArrowStyle.Show;
            btnRuleAdd.DropDownControl = popupMenuAdd;
            btnRuleAdd.Location = new System.Drawing.Point(611, 21);
            btnRuleAdd.Name = "btnRuleAdd";
            btnRuleAdd.Size = new System.Drawing.Size(75, 23);
            btnRuleAdd.TabIndex = 1;
            btnRuleAdd.Text = "Add";
            // popupMenuAdd
            popupMenuAdd.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(mnuDelete), new LinkPersistInfo(btnRuleEditRemoveSpaces), new LinkPersistInfo(btnRuleEditReplaceText), new LinkPersistInfo(btnRuleEditSort) });
            popupMenuAdd.Manager = barManagerPopupMenu;
            popupMenuAdd.Name = "popupMenuAdd";
            // btnRuleEdit
            btnRuleEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnRuleEdit.Enabled = false;
            btnRuleEdit.Location = new System.Drawing.Point(611, 79);
            btnRuleEdit.Name = "btnRuleEdit";
            btnRuleEdit.Size = new System.Drawing.Size(75, 23);
            btnRuleEdit.TabIndex = 3;
            btnRuleEdit.Text = "Edit";
            btnRuleEdit.Click += btnRuleEdit_Click;
            // btnRuleDelete
            btnRuleDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnRuleDelete.Enabled = false;
            btnRuleDelete.Location = new System.Drawing.Point(612, 224);
            btnRuleDelete.Name = "btnRuleDelete";
            btnRuleDelete.Size = new System.Drawing.Size(75, 23);
            btnRuleDelete.TabIndex = 7;
            btnRuleDelete.Text = "Delete";
            btnRuleDelete.Click += btnRuleDelete_Click;
            // btnRuleMoveUp
            btnRuleMoveUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnRuleMoveUp.Enabled = false;
            btnRuleMoveUp.Location = new System.Drawing.Point(612, 137);
            btnRuleMoveUp.Name = "btnRuleMoveUp";
            btnRuleMoveUp.Size = new System.Drawing.Size(75, 23);
            btnRuleMoveUp.TabIndex = 5;
            btnRuleMoveUp.Text = "Move Up";
            btnRuleMoveUp.Click += btnRuleMoveUp_Click;
            // btnRuleMoveDown
            btnRuleMoveDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnRuleMoveDown.Enabled = false;
            btnRuleMoveDown.Location = new System.Drawing.Point(612, 166);
            btnRuleMoveDown.Name = "btnRuleMoveDown";
            btnRuleMoveDown.Size = new System.Drawing.Size(75, 23);
            btnRuleMoveDown.TabIndex = 6;
            btnRuleMoveDown.Text = "Move Down";
            btnRuleMoveDown.Click += btnRuleMoveDown_Click;
            // btnRuleDuplicate
            btnRuleDuplicate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnRuleDuplicate.Enabled = false;
            btnRuleDuplicate.Location = new System.Drawing.Point(611, 50);
            btnRuleDuplicate.Name = "btnRuleDuplicate";
            btnRuleDuplicate.Size = new System.Drawing.Size(75, 23);
            btnRuleDuplicate.TabIndex = 2;
            btnRuleDuplicate.Text = "Duplicate";
            btnRuleDuplicate.Click += btnRuleDuplicate_Click;
            // lstRules
            lstRules.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstRules.Columns.AddRange(new TreeListColumn[] { colNumber, colEnabled, colDescription, colRule, colSettings, colSetup });
            lstRules.Cursor = Cursors.Default;
            lstRules.Location = new System.Drawing.Point(6, 21);
            lstRules.Name = "lstRules";
            lstRules.OptionsMenu.EnableColumnMenu = false;
            lstRules.OptionsNavigation.UseTabKey = false;
            lstRules.OptionsSelection.EnableAppearanceFocusedCell = false;
            lstRules.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
            lstRules.OptionsView.ShowIndicator = false;
            lstRules.OptionsView.ShowRoot = false;
            lstRules.RepositoryItems.AddRange(new RepositoryItem[] { chkEnabled, btnEditSetup });
            lstRules.Size = new System.Drawing.Size(600, 226);
            lstRules.TabIndex = 0;
            lstRules.GetNodeDisplayValue += lstRules_GetNodeDisplayValue;
            lstRules.FocusedNodeChanged += lstRules_FocusedNodeChanged;
            lstRules.MouseDoubleClick += lstRules_MouseDoubleClick;
            // colNumber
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
            // colEnabled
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
            // chkEnabled
            chkEnabled.AutoHeight = false;
            chkEnabled.Caption = "Check";
            chkEnabled.Name = "chkEnabled";
            chkEnabled.CheckedChanged += chkEnabled_CheckedChanged;
            // colDescription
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
            colDescription.Width = 40;
            // colRule
            colRule.Caption = "Rule";
            colRule.FieldName = "Rule";
            colRule.Name = "colRule";
            colRule.OptionsColumn.AllowEdit = false;
            colRule.OptionsColumn.AllowMove = false;
            colRule.OptionsColumn.AllowSort = false;
            colRule.OptionsColumn.ReadOnly = true;
            colRule.OptionsFilter.AllowFilter = false;
            colRule.Visible = true;
            colRule.VisibleIndex = 3;
            colRule.Width = 242;
            // colSettings
            colSettings.Caption = "Settings";
            colSettings.FieldName = "Settings";
            colSettings.Name = "colSettings";
            colSettings.OptionsColumn.AllowEdit = false;
            colSettings.OptionsColumn.AllowMove = false;
            colSettings.OptionsColumn.AllowSort = false;
            colSettings.OptionsColumn.ReadOnly = true;
            colSettings.OptionsFilter.AllowFilter = false;
            colSettings.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            colSettings.Visible = true;
            colSettings.VisibleIndex = 4;
            colSettings.Width = 242;
            // colSetup
            colSetup.ColumnEdit = btnEditSetup;
            colSetup.Name = "colSetup";
            colSetup.OptionsColumn.AllowMove = false;
            colSetup.OptionsColumn.AllowSort = false;
            colSetup.OptionsColumn.FixedWidth = true;
            colSetup.OptionsFilter.AllowFilter = false;
            colSetup.ToolTip = "Setup";
            colSetup.Visible = true;
            colSetup.VisibleIndex = 5;
            colSetup.Width = 24;
            // btnEditSetup
            btnEditSetup.AutoHeight = false;
            btnEditSetup.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Setup", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            btnEditSetup.Name = "btnEditSetup";
            btnEditSetup.TextEditStyle = TextEditStyles.HideTextEditor;
            btnEditSetup.ButtonClick += btnEditSetup_ButtonClick;
            // btnHelp
            btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnHelp.Location = new System.Drawing.Point(439, 323);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new System.Drawing.Size(75, 23);
            btnHelp.TabIndex = 6;
            btnHelp.Text = "Help";
            btnHelp.Click += btnHelp_Click;
            // TaskDbCleanupSetupDialog
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(704, 358);
            Controls.Add(lblDatabase);
            Controls.Add(btnHelp);
            Controls.Add(lstDatabase);
            Controls.Add(txtDescription);
            Controls.Add(btnSettings);
            Controls.Add(lblDescription);
            Controls.Add(grpRules);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            IconOptions.ShowIcon = false;
            MinimizeBox = false;
            Name = "TaskDbCleanupSetupDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Cleanup MetaServer Database - Setup";
            FormClosing += TaskDbCleanupSetupDialog_FormClosing;
            Load += TaskDbCleanupSetupDialog_Load;
            Layout += TaskDbCleanupSetupDialog_Layout;
            ((ISupportInitialize)barManagerPopupMenu).EndInit();
            ((ISupportInitialize)popupMenuSettings).EndInit();
            ((ISupportInitialize)lstDatabase.Properties).EndInit();
            ((ISupportInitialize)txtDescription.Properties).EndInit();
            ((ISupportInitialize)grpRules).EndInit();
            grpRules.ResumeLayout(false);
            ((ISupportInitialize)popupMenuAdd).EndInit();
            ((ISupportInitialize)lstRules).EndInit();
            ((ISupportInitialize)chkEnabled).EndInit();
            ((ISupportInitialize)btnEditSetup).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
