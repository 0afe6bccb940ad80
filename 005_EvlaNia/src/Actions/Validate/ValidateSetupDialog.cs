/*
 * Edits a validation settings object in a dialog with a fields list, reject options and a list of
 * logic conditions. The constructor calls Display, which deep-copies every field and condition
 * into tree-list nodes. Each node keeps the object itself in its colField or colConCondition cell.
 * Editing handlers change those nodes and set m_Changed. Save rebuilds the arrays in node order
 * and writes every control back into m_Settings, either on OK or when the user answers Yes while
 * closing. Copy and Paste move a whole settings object through the clipboard, using Save on a deep
 * copy and Display on the pasted object.
 */
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions.Validate.Conditions;
using EvlaNia.Actions.Validate.Fields;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace EvlaNia.Actions.Validate
{
    public partial class ValidateSetupDialog : XtraForm
    {
        #region Variables

        readonly AppSettings m_AppSettings;
        readonly EvlaNia.MetaServer.ServerInfo m_ServerInfo;
        readonly Guid m_WorkflowId;
        readonly string[] m_Passwords;
        readonly int m_FitTypes;
        readonly string m_PageSize;
        readonly int m_JpegQuality;
        readonly Field[] m_Fields;

        /// <summary>
        /// The caller's settings object, held by reference. Save writes straight into it, so the
        /// caller sees the edits once the dialog returns OK.
        /// </summary>
        readonly Fields.ValidationSettings m_Settings;

        /// <summary>
        /// Set by every edit handler and cleared only after a successful OK. FormClosing uses it to
        /// decide whether to ask about saving.
        /// </summary>
        bool m_Changed;

        #endregion

        /// <summary>
        /// The ten reject-reason boxes in slot order. A new array is built on each read, so loops
        /// over it index a fresh array every time.
        /// </summary>
        TextEdit[] txtRejectFields
        {
            get
            {
                return
                [
                    txtReject0, txtReject1, txtReject2, txtReject3, txtReject4, txtReject5, txtReject6, txtReject7, txtReject8, txtReject9
                    ];
            }
        }

        #region Display and Save

        void Display(ValidationSettings settings)
        {
            txtDescription.Text = settings.Description;

            lstFields.Nodes.Clear();
            lstFields.BeginUnboundLoad();
            // Each entry is deep-copied, so edits in the dialog never touch the source settings
            // until Save assigns the new array.
            foreach (IValidateField field in settings.Fields)
                AppendNewField(field.DeepCopy());

            lstFields.EndUnboundLoad();
            // Called directly with null arguments to refresh the Duplicate, Edit, Delete and Move
            // button states for the newly loaded list. The handler ignores its arguments.
            lstFields_FocusedNodeChanged(null, null);

            // Setting Checked raises chkAllowReject_CheckedChanged, which enables or disables
            // panelReject to match.
            chkAllowReject.Checked = settings.AllowReject;
            txtMenuLabel.Text = settings.MenuLabel;
            // Array order matches the designer Tag values 0 to 9, so MenuIcon indexes straight
            // into it. For example, MenuIcon 3 checks btnRejectOrganizer, whose Tag is "3". The
            // buttons share one GroupIndex, so checking one unchecks the rest. A MenuIcon outside
            // 0 to 9 throws IndexOutOfRangeException.
            CheckButton[] btnMenuIcons = [btnReject, btnRejectClassify, btnRejectSendToFolder, btnRejectOrganizer, btnRejectReprocessLater,
                btnRejectReroute, btnRejectEmail, btnRejectValidate, btnRejectUnidentified, btnRejectUnidentifiedRed];
            btnMenuIcons[settings.MenuIcon].Checked = true;
            chkHideOk.Checked = settings.HideOk;
            // Fills at most ten boxes, and reasons beyond the tenth are ignored. The next loop
            // blanks the remaining boxes. For example, 3 reasons fill boxes 0 to 2 and clear boxes
            // 3 to 9.
            for (int index = 0; (index < settings.RejectReasons.Length) && (index < txtRejectFields.Length); index++)
                txtRejectFields[index].Text = settings.RejectReasons[index];
            for (int index = settings.RejectReasons.Length; index < txtRejectFields.Length; index++)
                txtRejectFields[index].Text = string.Empty;

            lstConditions.Nodes.Clear();
            chkAllowLogic.Checked = settings.ApplyConditions;
            foreach (ILogicCondition condition in settings.Conditions)
                AppendNewCondition(condition.DeepCopy());

            lstConditions_FocusedNodeChanged(null, null);

            chkFastPdf.Checked = settings.FastPdf;
            chkCycle.Checked = settings.Cycle;
            txtDelay.Value = settings.DelaySeconds;
            chkShowErrorMessage.Checked = settings.ShowErrorMessage;
        }

        void Save(ValidationSettings settings)
        {
            settings.Description = txtDescription.Text;

            // Fields reads the nodes in their current display order, so Move Up and Move Down
            // decide the saved order.
            settings.Fields = Fields;
            // Trims each box and drops blank ones, so gaps close up. For example, boxes "A", "", "
            // B " save as ["A", "B"].
            settings.RejectReasons = [.. txtRejectFields.Select(txtField => txtField.Text.Trim()).Where(value => !string.IsNullOrEmpty(value))];
            settings.AllowReject = chkAllowReject.Checked;
            settings.MenuLabel = txtMenuLabel.Text;
            // Takes the Tag of the first checked icon button. First throws
            // InvalidOperationException if no button is checked; btnOK_Click and mnuCopy_ItemClick
            // catch that.
            settings.MenuIcon = Convert.ToInt32(new[] { btnReject, btnRejectClassify, btnRejectSendToFolder, btnRejectOrganizer, btnRejectReprocessLater,
                btnRejectReroute, btnRejectEmail, btnRejectValidate, btnRejectUnidentified, btnRejectUnidentifiedRed }.First(btn => btn.Checked).Tag);
            settings.HideOk = chkHideOk.Checked;

            settings.ApplyConditions = chkAllowLogic.Checked;
            settings.Conditions = Conditions;

            settings.FastPdf = chkFastPdf.Checked;
            settings.Cycle = chkCycle.Checked;
            // The spin edit allows 0 to 3600 with an integer mask. The cast truncates any
            // fractional decimal.
            settings.DelaySeconds = (int)txtDelay.Value;
            settings.ShowErrorMessage = chkShowErrorMessage.Checked;
        }

        #endregion

        #region Conditions

        public ILogicCondition[] Conditions
        {
            get
            {
                // Builds the array in node order. The as cast leaves an entry null if a cell holds
                // something other than an ILogicCondition.
                ILogicCondition[] conditions = new ILogicCondition[lstConditions.Nodes.Count];

                for (int index = 0; index < lstConditions.AllNodesCount; index++)
                {
                    conditions[index] = lstConditions.Nodes[index][colConCondition] as ILogicCondition;
                }

                return conditions;
            }
        }

        #endregion

        #region Fields

        IValidateField[] Fields
        {
            get
            {
                // Same as Conditions, but uses a hard cast, so a cell of another type throws
                // InvalidCastException.
                IValidateField[] fields = new IValidateField[lstFields.Nodes.Count];

                for (int index = 0; index < lstFields.AllNodesCount; index++)
                {
                    fields[index] = (IValidateField)lstFields.Nodes[index][colField];
                }

                return fields;
            }
        }

        #endregion

        #region (Constructors)

        /// <summary>
        /// The workflow and server values are stored only to be passed on to each field's and
        /// condition's Setup dialog.
        /// </summary>
        public ValidateSetupDialog(AppSettings appSettings, ValidationSettings settings, string caption, string actionNumber,
            EvlaNia.MetaServer.ServerInfo serverInfo, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize,
            int jpegQuality, Field[] fields)
        {
            InitializeComponent();
            Opacity = 0;

            m_Changed = false;
            // Replaces the designer's "{0} - Setup" placeholder. For example, actionNumber "3" and
            // caption "Validate" give "3 Validate - Setup".
            Text = actionNumber + " " + caption + " - Setup";

            m_AppSettings = appSettings;
            m_ServerInfo = serverInfo;
            m_WorkflowId = workflowId;
            m_Passwords = passwords;
            m_FitTypes = fitTypes;
            m_PageSize = pageSize;
            m_JpegQuality = jpegQuality;
            m_Fields = fields;

            m_Settings = settings;
            Display(m_Settings);
        }

        #endregion

        #region Form (Event)


        void ValidateSetupDialog_Load(object sender, EventArgs e)
        {
            // Passes the window settings stored under the form Name to the AllowResize extension,
            // with width-and-height resizing and the values 1000 and 750.
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 1000, 750, true);
        }

        void ValidateSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // No prompt when nothing changed, so No or a plain close discards edits silently.
            if (m_Changed)
            {
                switch (XtraMessageBox.Show(this, "Do you want to save your changes?", Text, MessageBoxButtons.YesNoCancel))
                {
                    // Cancel stops the close and leaves the dialog open with its edits.
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        return;
                    case DialogResult.Yes:
                        // Unlike the OK button, this path saves without running CheckSettings.
                        Save(m_Settings);
                        DialogResult = DialogResult.OK;
                        break;
                }
            }
        }

        #endregion

        #region Buttons

        void btnOK_Click(object sender, EventArgs e)
        {
            // Reset first, so a failed check or save leaves the form open instead of closing with
            // a stale result.
            DialogResult = DialogResult.None;
            try
            {
                CheckSettings();
                Save(m_Settings);

                DialogResult = DialogResult.OK;
                // Cleared so the FormClosing that follows does not ask about saving again.
                m_Changed = false;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        void CheckSettings()
        {
            // The first reject reason is required even when rejecting is turned off. The exception
            // message is shown by btnOK_Click.
            if (string.IsNullOrWhiteSpace(txtReject0.Text))
            {
                txtReject0.Focus();
                throw new Exception("Missing Default reason.");
            }
        }

        #endregion

        #region btnAdd

        void btnFieldCsv_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each Add menu item builds a fresh field of one kind. AddField inserts it only if its
            // Setup dialog returns true.
            AddField(new Fields.Csv.ValidateCsv());
        }

        void btnFieldDatabase_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddField(new Fields.Database.ValidateDatabase());
        }

        void btnFieldDate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddField(new Fields.Date.ValidateDate());
        }

        void btnFieldHyperlink_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddField(new Fields.Hyperlink.ValidateHyperlink());
        }

        void btnFieldNote_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddField(new Fields.Note.ValidateNote());
        }

        void btnFieldNumber_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddField(new Fields.Number.ValidateNumber());
        }

        void btnFieldTable_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddField(new Fields.Table.ValidateTable());
        }

        void btnFieldText_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddField(new Fields.Text.ValidateText());
        }

        #endregion

        #region Logic

        void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is the in-place check editor in the Apply column. The flag is written
            // onto the field object held in the focused row.
            if (HasFocusedLine())
            {
                m_Changed = true;
                ((IValidateField)lstFields.FocusedNode[colField]).Enabled = CheckState.Checked == ((CheckEdit)sender).CheckState;
            }
        }

        void btnDuplicate_Click(object sender, EventArgs e)
        {
            if (HasFocusedLine())
            {
                IValidateField field = lstFields.FocusedNode[colField] as IValidateField;

                // The copy is cleared before its Setup runs. AddField offers only index fields not
                // yet used by any row, so the duplicate cannot reuse the original's fields unless
                // the user picks them again.
                field = field.DeepCopy();
                field.ClearField();
                AddField(field);
            }
        }

        void btnEditSettings_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The ellipsis button in a row routes to the same path as the Edit button.
            btnEdit.PerformClick();
        }

        void btnEdit_Click(object sender, EventArgs e)
        {
            if (HasFocusedLine())
            {
                IValidateField field = lstFields.FocusedNode[colField] as IValidateField;
                if (field != null)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The number passed is the one-based row position. For example, the third row
                    // has visible index 2 and gets "3". FreeValidateIndexFields(field) also offers
                    // the fields this entry already uses.
                    if (field.Setup(m_AppSettings, this, m_ServerInfo, m_WorkflowId, m_AppSettings.TestFolder(m_WorkflowId), m_Passwords, 
                        m_FitTypes, m_PageSize, m_JpegQuality, Convert.ToString(lstFields.GetVisibleIndexByNode(lstFields.FocusedNode) + 1),
                        m_Fields, FreeValidateIndexFields(field)))
                    {
                        m_Changed = true;
                        // The field was edited in place, so only the row's display cells need
                        // refreshing.
                        UpdateField(lstFields.FocusedNode, field);
                    }
                }
            }
        }

        void btnDelete_Click(object sender, EventArgs e)
        {
            if (HasFocusedLine())
            {
                m_Changed = true;
                lstFields.Nodes.Remove(lstFields.FocusedNode);
                // Refreshes the button states for whichever node holds focus after the removal.
                MakeFocusedLineVisible();
            }
        }

        void btnMoveUp_Click(object sender, EventArgs e)
        {
            // The first row has no PrevNode, so it cannot move up. The same applies to the last
            // row in btnMoveDown_Click.
            if (lstFields.FocusedNode?.PrevNode != null)
            {
                m_Changed = true;
                int index = lstFields.Nodes.IndexOf(lstFields.FocusedNode);
                // SetNodeIndex moves the node among the root nodes. For example, index 2 moves to
                // index 1.
                lstFields.SetNodeIndex(lstFields.FocusedNode, index - 1);
                MakeFocusedLineVisible();
            }
        }

        void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (lstFields.FocusedNode?.NextNode != null)
            {
                m_Changed = true;
                int index = lstFields.Nodes.IndexOf(lstFields.FocusedNode);
                lstFields.SetNodeIndex(lstFields.FocusedNode, index + 1);
                MakeFocusedLineVisible();
            }
        }

        bool HasFocusedLine()
        {
            // False when nothing is focused or the focused row has no field object.
            return (lstFields.FocusedNode?[colField] != null);
        }

        void lstFields_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            bool hasFocusedLine = HasFocusedLine();
            btnDuplicate.Enabled = hasFocusedLine;
            btnEdit.Enabled = hasFocusedLine;
            btnDelete.Enabled = hasFocusedLine;
            // hasFocusedLine guarantees FocusedNode is not null here, so the && short-circuit
            // prevents a null dereference.
            btnMoveUp.Enabled = hasFocusedLine && (lstFields.FocusedNode.PrevNode != null);
            btnMoveDown.Enabled = hasFocusedLine && (lstFields.FocusedNode.NextNode != null);
        }

        void AddField(IValidateField field)
        {
            Cursor.Current = Cursors.WaitCursor;
            // An empty row number is passed because the field has no row yet.
            if (field.Setup(m_AppSettings, this, m_ServerInfo, m_WorkflowId, m_AppSettings.TestFolder(m_WorkflowId), m_Passwords, m_FitTypes, 
                m_PageSize, m_JpegQuality, "", m_Fields, FreeValidateIndexFields()))
            {
                InsertNewField(field);
            }
        }

        Field[] FreeValidateIndexFields(IValidateField currentField = null)
        {
            // Offers the workflow fields that no row uses yet, plus those the entry being edited
            // already holds. For example, with fields A, B and C, where rows use A and B, editing
            // the row with A offers A and C, and adding offers only C.
            return [.. m_Fields.Where(field => ((currentField != null) && currentField.FieldIds.Contains(field.Id)) || !FieldInList(field))];
        }

        /// <summary>
        /// Scans every row's FieldIds, so each call costs one pass over the list.
        /// </summary>
        bool FieldInList(Field field)
        {
            foreach (TreeListNode node in lstFields.Nodes)
            {
                if (((IValidateField)node[colField]).FieldIds.Contains(field.Id)) return true;
            }
            return false;
        }

        void InsertNewField(IValidateField newField)
        {
            m_Changed = true;
            // Computed before the append moves focus. The new row goes just below the focused row,
            // or to the top when nothing is focused. For example, a focused row at index 1 gives
            // index 2.
            int index = (lstFields.FocusedNode == null) ? 0 : (1 + lstFields.Nodes.IndexOf(lstFields.FocusedNode));
            TreeListNode node = AppendNewField(newField);
            lstFields.SetFocusedNode(node);
            lstFields.SetNodeIndex(lstFields.FocusedNode, index);

            MakeFocusedLineVisible();
        }

        TreeListNode AppendNewField(IValidateField field)
        {
            // A null parent makes every row a root node, so the list stays flat and Nodes holds
            // all rows.
            TreeListNode node = lstFields.AppendNode(null, -1);
            UpdateField(node, field);
            return node;
        }

        void UpdateField(TreeListNode node, IValidateField field)
        {
            node[colEnabled] = field.Enabled;
            node[colDescription] = field.Description;
            node[colType] = field.Label;
            node[colField] = field;
            // The settings summary is recomputed from m_Fields each time the row is refreshed.
            node[colSettings] = field.Settings(m_Fields);
        }

        void lstFields_MouseUp(object sender, MouseEventArgs e)
        {
            var treeList = sender as TreeList;

            // A plain right-click on a cell, with no modifier keys and no editing in progress,
            // moves focus to the row under the pointer.
            if (MouseButtons.Right == e.Button && Control.ModifierKeys == Keys.None && treeList.State == DevExpress.XtraTreeList.TreeListState.Regular)
            {
                DevExpress.XtraTreeList.TreeListHitInfo hit = treeList.CalcHitInfo(e.Location);
                if (DevExpress.XtraTreeList.HitInfoType.Cell == hit.HitInfoType)
                {
                    treeList.FocusedNode = hit.Node;
                }
            }
        }

        void lstFields_GetNodeDisplayValue(object sender, DevExpress.XtraTreeList.GetNodeDisplayValueEventArgs e)
        {
            // Visible index 0 is the number column. Its text is computed at draw time, so rows
            // renumber themselves after moves and deletes.
            if (e.Column.VisibleIndex == 0)
            {
                int index = e.Column.TreeList.GetVisibleIndexByNode(e.Node);
                e.Value = Convert.ToString(index + 1);
            }
        }

        void MakeFocusedLineVisible()
        {
            lstFields.MakeNodeVisible(lstFields.FocusedNode);
            // Moving or inserting a row changes its neighbours without a focus change, so button
            // states are refreshed explicitly here.
            lstFields_FocusedNodeChanged(null, null);
        }

        void lstFields_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var treeList = sender as DevExpress.XtraTreeList.TreeList;
            DevExpress.XtraTreeList.TreeListHitInfo hit = treeList.CalcHitInfo(e.Location);
            // A double-click anywhere on a row opens that row through the Edit button.
            if (hit.Node != null)
            {
                btnEdit.PerformClick();
            }
        }

        #endregion

        #region popupMenuSettings (Event)

        void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is enabled only when the clipboard currently yields a ValidationSettings
            // object.
            mnuPaste.Enabled = (null != ClipBoard.FromClipboard<ValidationSettings>());
        }

        void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Saves the current control values into a deep copy, so copying never changes
            // m_Settings. Any failure, such as no icon button being checked, shows one message
            // instead.
            ValidationSettings settings = m_Settings.DeepCopy();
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

        void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ValidationSettings settings = ClipBoard.FromClipboard<ValidationSettings>();
            if (settings != null)
            {
                // Replaces every control's content with the pasted settings. Display does not set
                // m_Changed.
                Display(settings);
            }
        }

        #endregion

        #region btnHelp

        void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help page with the system's default handler.
            System.Diagnostics.Process.Start("https://www.dorrenia.com/metaserver/help/validate");
        }

        #endregion

        #region chkAllowReject (Event)

        void chkAllowReject_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts the panel disabled, so it becomes editable only once this box is
            // checked.
            panelReject.Enabled = chkAllowReject.Checked;
        }

        #endregion

        #region chkAllowLogic (Event)

        void chkAllowLogic_CheckedChanged(object sender, EventArgs e)
        {
            panelLogic.Enabled = chkAllowLogic.Checked;
        }

        #endregion

        #region lstConditions (Logic)

        void chkConEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (HasConFocusedLine())
            {
                m_Changed = true;
                ((ILogicCondition)lstConditions.FocusedNode[colConCondition]).Enabled = CheckState.Checked == ((CheckEdit)sender).CheckState;
            }
        }

        void btnConAdd_Click(object sender, EventArgs e)
        {
            // Unlike fields, conditions come in one type only.
            AddCondition(new LogicCondition());
        }

        void btnConDuplicate_Click(object sender, EventArgs e)
        {
            if (HasConFocusedLine())
            {
                ILogicCondition condition = lstConditions.FocusedNode[colConCondition] as ILogicCondition;

                // Unlike field duplication, the copy keeps its settings and is not cleared before
                // Setup.
                condition = condition.DeepCopy();
                AddCondition(condition);
            }
        }

        void btnConSetup_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            btnConEdit.PerformClick();
        }

        void btnConEdit_Click(object sender, EventArgs e)
        {
            if (HasConFocusedLine())
            {
                ILogicCondition condition = lstConditions.FocusedNode[colConCondition] as ILogicCondition;
                if (condition != null)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Conditions receive every workflow field through FieldsForLogic, not just the
                    // unused ones.
                    if (condition.Setup(m_AppSettings, this, m_ServerInfo, m_WorkflowId, m_AppSettings.TestFolder(m_WorkflowId), m_Passwords,
                        m_FitTypes, m_PageSize, Convert.ToString(lstConditions.GetVisibleIndexByNode(lstConditions.FocusedNode) + 1),
                        FieldsForLogic))
                    {
                        m_Changed = true;
                        UpdateCondition(lstConditions.FocusedNode, condition);
                    }
                }
            }
        }

        void btnConDelete_Click(object sender, EventArgs e)
        {
            if (HasConFocusedLine())
            {
                m_Changed = true;
                lstConditions.Nodes.Remove(lstConditions.FocusedNode);
                MakeConFocusedLineVisible();
            }
        }

        void btnConMoveUp_Click(object sender, EventArgs e)
        {
            if (lstConditions.FocusedNode?.PrevNode != null)
            {
                m_Changed = true;
                int index = lstConditions.Nodes.IndexOf(lstConditions.FocusedNode);
                lstConditions.SetNodeIndex(lstConditions.FocusedNode, index - 1);
                MakeConFocusedLineVisible();
            }
        }

        void btnConMoveDown_Click(object sender, EventArgs e)
        {
            if (lstConditions.FocusedNode?.NextNode != null)
            {
                m_Changed = true;
                int index = lstConditions.Nodes.IndexOf(lstConditions.FocusedNode);
                lstConditions.SetNodeIndex(lstConditions.FocusedNode, index + 1);
                MakeConFocusedLineVisible();
            }
        }

        bool HasConFocusedLine()
        {
            // False when nothing is focused or the focused row has no condition object.
            return (lstConditions.FocusedNode?[colConCondition] != null);
        }

        void lstConditions_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            bool hasFocusedLine = HasConFocusedLine();
            btnConDuplicate.Enabled = hasFocusedLine;
            btnConEdit.Enabled = hasFocusedLine;
            btnConDelete.Enabled = hasFocusedLine;
            btnConMoveUp.Enabled = hasFocusedLine && (lstConditions.FocusedNode.PrevNode != null);
            btnConMoveDown.Enabled = hasFocusedLine && (lstConditions.FocusedNode.NextNode != null);
        }

        void AddCondition(ILogicCondition condition)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (condition.Setup(m_AppSettings, this, m_ServerInfo, m_WorkflowId, m_AppSettings.TestFolder(m_WorkflowId), m_Passwords, m_FitTypes,
                m_PageSize, "", FieldsForLogic))
            {
                InsertNewCondition(condition);
            }
        }

        Field[] FieldsForLogic
        {
            // Returns a new array holding the same Field objects, so Setup cannot reorder or
            // replace entries in m_Fields.
            get { return [.. m_Fields]; }
        }

        void InsertNewCondition(ILogicCondition newCondition)
        {
            m_Changed = true;
            // Computed before the append moves focus. The new condition is placed just below the
            // focused row, or first when nothing is focused.
            int index = (lstConditions.FocusedNode == null) ? 0 : (1 + lstConditions.Nodes.IndexOf(lstConditions.FocusedNode));
            TreeListNode node = AppendNewCondition(newCondition);
            lstConditions.SetFocusedNode(node);
            lstConditions.SetNodeIndex(lstConditions.FocusedNode, index);

            MakeConFocusedLineVisible();
        }

        TreeListNode AppendNewCondition(ILogicCondition condition)
        {
            TreeListNode node = lstConditions.AppendNode(null, -1);
            UpdateCondition(node, condition);
            return node;
        }

        /// <summary>
        /// Conditions have no Type column. The Condition cell holds the object that Conditions
        /// reads back.
        /// </summary>
        void UpdateCondition(TreeListNode node, ILogicCondition condition)
        {
            node[colConEnabled] = condition.Enabled;
            node[colConDescription] = condition.Description;
            node[colConCondition] = condition;
            node[colConSettings] = condition.Settings(m_Fields);
        }

        void lstConditions_MouseUp(object sender, MouseEventArgs e)
        {
            var treeList = sender as TreeList;

            if (MouseButtons.Right == e.Button && Control.ModifierKeys == Keys.None && treeList.State == DevExpress.XtraTreeList.TreeListState.Regular)
            {
                DevExpress.XtraTreeList.TreeListHitInfo hit = treeList.CalcHitInfo(e.Location);
                if (DevExpress.XtraTreeList.HitInfoType.Cell == hit.HitInfoType)
                {
                    treeList.FocusedNode = hit.Node;
                }
            }
        }

        void lstConditions_GetNodeDisplayValue(object sender, DevExpress.XtraTreeList.GetNodeDisplayValueEventArgs e)
        {
            if (e.Column.VisibleIndex == 0)
            {
                // Shows the one-based row position in the number column, computed at draw time.
                int index = e.Column.TreeList.GetVisibleIndexByNode(e.Node);
                e.Value = Convert.ToString(index + 1);
            }
        }

        void MakeConFocusedLineVisible()
        {
            lstConditions.MakeNodeVisible(lstConditions.FocusedNode);
            lstConditions_FocusedNodeChanged(null, null);
        }

        void lstConditions_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var treeList = sender as DevExpress.XtraTreeList.TreeList;
            DevExpress.XtraTreeList.TreeListHitInfo hit = treeList.CalcHitInfo(e.Location);
            // A double-click on any condition row opens it through the Edit button.
            if (hit.Node != null)
            {
                btnConEdit.PerformClick();
            }
        }

        #endregion
    }
}
