/*
 * Lets a user edit an ExtractRuleFormatCsv rule. The constructor fills the field and delete-row
 * lists from the Field array, then calls Display, which copies the settings into the controls and
 * rebuilds the column list from deep copies of the rule's columns. Each lstColumns node keeps its
 * ICsvColumn object in the colField cell; the add, duplicate, edit, delete and move actions change
 * that tree and set m_Changed. Save writes the controls back into a settings object; OK runs
 * CheckSettings first, and closing with changes pending asks whether to save. The Settings menu
 * copies the current state to the clipboard and pastes a rule back through Display.
 */
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Actions.Extract.Format.CSV.Types;
using EvlaNia.Actions.Extract.Format.CSV.Types.DateTime;
using EvlaNia.Actions.Extract.Format.CSV.Types.ExcelHyperlink;
using EvlaNia.Actions.Extract.Format.CSV.Types.Number;
using EvlaNia.MetaServer;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace EvlaNia.Actions.Extract.Format.CSV
{
    public class ExtractRuleFormatCsvSetupDialog : XtraForm
    {
        #region Fields

        /// <summary>
        /// Supplies this form's window settings on load and is passed to each column's Setup call.
        /// </summary>
        private readonly AppSettings m_AppSettings;
        /// <summary>
        /// Fields offered in the field and delete-row lists; also passed to column setup and used
        /// for the label/tag conversion of the delete field.
        /// </summary>
        private readonly Field[] m_Fields;
        /// <summary>
        /// The rule this dialog edits in place; Save writes into it only on OK or on Yes when
        /// closing.
        /// </summary>
        private readonly ExtractRuleFormatCsv m_Settings;

        /// <summary>
        /// Set only by the column-list actions; FormClosing prompts only while it is true, and a
        /// successful OK clears it.
        /// </summary>
        private bool m_Changed;

        #endregion

        #region Methods

        /// <summary>
        /// Loads a settings object into the controls, for the edited rule and for a pasted one.
        /// Columns are deep-copied so that tree edits leave the source untouched until Save
        /// replaces its column array.
        /// </summary>
        private void Display(ExtractRuleFormatCsv settings)
        {
            txtDescription.Text = settings.Description;

            lstField.SelectTypeId(settings.FieldId);

            lstColumns.Nodes.Clear();
            foreach (var c in settings.Columns)
            {
                AppendNewColumn(c.DeepCopy());
            }
            // Called with null arguments to refresh the row buttons for the rebuilt list, which
            // may have no focused node.
            this.lstColumns_FocusedNodeChanged(null, null);

            lstMergeMethod.SelectedIndex = settings.MergeMethod;
            // The stored delete field is trimmed, and a stored "Complete line" is mapped to the
            // "Complete row" entry the list holds; Field.TagToLabel then converts it against
            // m_Fields.
            lstDeleteLine.Text = Field.TagToLabel(m_Fields, settings.DeleteField.Trim().Replace("Complete line", "Complete row"));
            lstDelimiter.Text = settings.Delimiter;

            chkOverwrite.Checked    = settings.Overwrite;
            chkClearIfBlank.Checked = settings.ClearIfBlank;

            chkMinimumRows.Checked  = settings.MinimumRows;
            txtMinimumRows.Value    = settings.Rows;

            // Re-evaluates the merge panel for the loaded columns.
            EnableMerge();
        }

        /// <summary>
        /// Inverse of Display. It does no validation, so a caller that needs a field selected runs
        /// CheckSettings first.
        /// </summary>
        private void Save(ExtractRuleFormatCsv settings)
        {
            settings.Description    = txtDescription.Text.Trim();

            // With no field selected, Guid.Empty is stored.
            settings.FieldId        = lstField.SelectedItem is Field field ? field.Id : Guid.Empty;
            settings.Columns        = FormatColumns;
            
            settings.MergeMethod    = lstMergeMethod.SelectedIndex;
            // Field.LabelToTag reverses the conversion that Display applies.
            settings.DeleteField    = Field.LabelToTag(m_Fields, lstDeleteLine.Text.Trim());
            settings.Delimiter      = lstDelimiter.Text;

            settings.Overwrite      = chkOverwrite.Checked;
            settings.ClearIfBlank   = chkClearIfBlank.Checked;
            
            settings.MinimumRows    = chkMinimumRows.Checked;
            // The spin editor's decimal value is cast to int; the designer caps it at 10000.
            settings.Rows           = (int)txtMinimumRows.Value;
        }

        /// <summary>
        /// Reads the column object from the colField cell of each node, in tree order. Nodes are
        /// only appended at top level (a null parent in AppendNewColumn), so the top-level count
        /// and the total node count agree.
        /// </summary>
        public ICsvColumn[] FormatColumns
        {
            get
            {
                var columns = new ICsvColumn[lstColumns.Nodes.Count];

                for (int i = 0; i < lstColumns.AllNodesCount; i++)
                {
                    // The as-cast yields null for a cell that holds no ICsvColumn.
                    columns[i] = lstColumns.Nodes[i][colField] as ICsvColumn;
                }

                return columns;
            }
        }

        /// <summary>
        /// The lists are filled before Display so that the stored field and delete-row values can
        /// be selected.
        /// </summary>
        public ExtractRuleFormatCsvSetupDialog(AppSettings appSettings, ExtractRuleFormatCsv settings, string ruleNumber, ServerInfo serverInfo, Field[] fields)
        {
            InitializeComponent();

            this.Opacity = 0.0;

            // For example, rule number "3" with label "Format CSV" gives the title "3 Format CSV -
            // Setup".
            this.Text = ruleNumber + @" " + settings.Label + " - Setup";
            this.m_AppSettings = appSettings;
            this.m_Settings = settings;
            this.m_Fields = fields;

            this.lstField.Properties.Items.AddRange(fields);

            // The delete-row list holds a blank entry at index 0, "Complete row" at index 1, and
            // field labels from index 2 on; ToTag relies on this layout.
            var fieldLabels = fields.Select(field => field.FieldLabel).ToArray();
            lstDeleteLine.Properties.Items.Add(string.Empty);
            lstDeleteLine.Properties.Items.Add("Complete row");
            lstDeleteLine.Properties.Items.AddRange(fieldLabels);

            Display(m_Settings);
        }

        private void ExtractRuleFormatCsvSetupDialog_Load(object sender, EventArgs e)
        {
            // Applies the window settings stored under this form's Name.
            this.AllowResize(m_AppSettings.WindowSettings(this.Name));
        }

        /// <summary>
        /// Runs on every close, including after OK. Cancel keeps the dialog open. Yes saves without
        /// CheckSettings and sets OK. No closes with the DialogResult already set and leaves
        /// m_Settings unchanged.
        /// </summary>
        private void ExtractRuleFormatCsvSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_Changed)
            {
                switch (XtraMessageBox.Show(this, "Do you want to save your changes?", this.Text, MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        return;

                    case DialogResult.Yes:
                        Save(m_Settings);

                        this.DialogResult = DialogResult.OK;
                        break;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Reset first so a failed check keeps the dialog open; the result becomes OK only
            // after Save returns.
            this.DialogResult = DialogResult.None;

            try
            {
                CheckSettings();

                Save(m_Settings);

                this.DialogResult = DialogResult.OK;
                // Cleared so that the FormClosing handler, which runs next, does not ask again.
                m_Changed = false;
            }
            catch (Exception ex)
            {
                // Validation and save errors are shown as a message, and the dialog stays open.
                XtraMessageBox.Show(this, ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Throws with a user-facing message when no field is selected, after moving focus to the
        /// list; btnOK_Click catches it and shows the message.
        /// </summary>
        private void CheckSettings()
        {
            if (-1 == lstField.SelectedIndex)
            {
                lstField.Focus();
                throw new Exception("Please select the field to be modified.");
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Each Add menu item passes a new column of its type to AddColumn, which opens that
        /// column's setup.
        /// </summary>
        private void btnColumnCsv_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddColumn(new CsvCsv());
        }

        private void btnColumnDateTime_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddColumn(new CsvDateTime());
        }

        private void btnColumnExcelHyperlink_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddColumn(new CsvExcelHyperlink());
        }

        private void btnColumnNumber_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddColumn(new CsvNumber());
        }

        private void btnColumnText_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddColumn(new CsvText());
        }

        /// <summary>
        /// Writes the Apply check straight into the focused node's column object, then updates the
        /// merge panel, because enabling or disabling a CsvCsv column changes it.
        /// </summary>
        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (HasFocusedLine())
            {
                m_Changed = true;

                (lstColumns.FocusedNode[colField] as ICsvColumn).Enabled = (CheckState.Checked == ((CheckEdit)sender).CheckState);
                EnableMerge();
            }
        }

        /// <summary>
        /// DeepCopy gives the new row its own column object. AddColumn opens its setup and inserts
        /// it below the focused row only if setup returns true.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            if (HasFocusedLine())
            {
                var column = lstColumns.FocusedNode[colField] as ICsvColumn;
                column = column.DeepCopy();

                AddColumn(column);
            }
        }

        private void btnEditSettings_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The ellipsis button in the Setup cell routes to the Edit button's handler.
            btnEdit.PerformClick();
        }

        /// <summary>
        /// Opens the focused column's setup and passes its 1-based visible position as the label,
        /// so the second row gives "2". When Setup returns true, the row's cells are refreshed from
        /// the edited object.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (HasFocusedLine())
            {
                var column = lstColumns.FocusedNode[colField] as ICsvColumn;
                if (column != null)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    if (column.Setup(m_AppSettings, this, Convert.ToString(lstColumns.GetVisibleIndexByNode(lstColumns.FocusedNode) + 1), m_Fields))
                    {
                        m_Changed = true;
                        UpdateColumn(lstColumns.FocusedNode, column);
                    }
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (HasFocusedLine())
            {
                m_Changed = true;

                // After the removal, the buttons are refreshed for whichever node is now focused,
                // and the merge panel is re-evaluated.
                lstColumns.Nodes.Remove(lstColumns.FocusedNode);

                MakeFocusedLineVisible();
                EnableMerge();
            }
        }

        /// <summary>
        /// Moves the focused row one place up, for example from index 2 to 1; the PrevNode check
        /// keeps the index from going below 0.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            if (lstColumns.FocusedNode?.PrevNode != null)
            {
                m_Changed = true;

                var index = lstColumns.Nodes.IndexOf(lstColumns.FocusedNode);
                lstColumns.SetNodeIndex(lstColumns.FocusedNode, index - 1);

                MakeFocusedLineVisible();
            }
        }

        /// <summary>
        /// Moves the focused row one place down; the NextNode check keeps the index within the
        /// list.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (lstColumns.FocusedNode?.NextNode != null)
            {
                m_Changed = true;

                var index = lstColumns.Nodes.IndexOf(lstColumns.FocusedNode);
                lstColumns.SetNodeIndex(lstColumns.FocusedNode, index + 1);

                MakeFocusedLineVisible();
            }
        }

        /// <summary>
        /// True only when a node is focused and its colField cell holds a value; the
        /// null-conditional covers an empty tree.
        /// </summary>
        private bool HasFocusedLine()
        {
            return lstColumns.FocusedNode?[colField] != null;
        }

        /// <summary>
        /// Also called directly with null arguments. Move Up and Move Down are disabled on the
        /// first and last rows.
        /// </summary>
        private void lstColumns_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            var hasFocusedLine = HasFocusedLine();

            btnDuplicate.Enabled = hasFocusedLine;
            btnEdit.Enabled = hasFocusedLine;
            btnDelete.Enabled = hasFocusedLine;
            btnMoveUp.Enabled = hasFocusedLine && (lstColumns.FocusedNode.PrevNode != null);
            btnMoveDown.Enabled = hasFocusedLine && (lstColumns.FocusedNode.NextNode != null);
        }

        /// <summary>
        /// Setup receives Strings.New as its label; a column whose setup returns false is
        /// discarded.
        /// </summary>
        private void AddColumn(ICsvColumn column)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (column.Setup(m_AppSettings, this, Strings.New, m_Fields))
            {
                InsertNewColumn(column);
            }
        }

        /// <summary>
        /// The target index is computed before the append, so it refers to the old list. The new
        /// row goes right after the focused row, or to the top when nothing is focused: a focused
        /// row at index 1 puts the new row at index 2.
        /// </summary>
        private void InsertNewColumn(ICsvColumn newColumn)
        {
            this.m_Changed = true;

            var index = lstColumns.FocusedNode == null ? 0 : 1 + lstColumns.Nodes.IndexOf(lstColumns.FocusedNode);
            TreeListNode node = this.AppendNewColumn(newColumn);

            lstColumns.SetFocusedNode(node);
            lstColumns.SetNodeIndex(lstColumns.FocusedNode, index);

            MakeFocusedLineVisible();
            EnableMerge();
        }

        /// <summary>
        /// A disabled CsvCsv row does not count, and an empty list enables the panel.
        /// </summary>
        private void EnableMerge()
        {
            panelMerge.Enabled = !lstColumns.Nodes.Any(node => (node[colField] as ICsvColumn).Enabled && node[colField] is CsvCsv);
        }

        /// <summary>
        /// Adds an empty top-level node and fills its cells.
        /// </summary>
        private TreeListNode AppendNewColumn(ICsvColumn column)
        {
            var node = lstColumns.AppendNode(null, -1);
            UpdateColumn(node, column);

            return node;
        }

        /// <summary>
        /// The colField cell stores the column object itself, which FormatColumns and the edit
        /// actions read back; colSettings holds the summary text from Settings(m_Fields).
        /// </summary>
        private void UpdateColumn(TreeListNode node, ICsvColumn field)
        {
            node[colEnabled] = field.Enabled;
            node[colDescription] = field.Description;
            node[colField] = field;
            node[colSettings] = field.Settings(m_Fields);
        }

        /// <summary>
        /// A plain right-click on a cell moves focus to that row, so later actions apply to the row
        /// under the pointer. A held modifier key or a non-regular tree state skips this.
        /// </summary>
        private void lstColumns_MouseUp(object sender, MouseEventArgs e)
        {
            var treeList = (TreeList)sender;

            if ((MouseButtons.Right == e.Button) && (ModifierKeys == Keys.None) && (TreeListState.Regular == treeList.State))
            {
                TreeListHitInfo hi = treeList.CalcHitInfo(e.Location);

                if (HitInfoType.Cell == hi.HitInfoType)
                {
                    treeList.FocusedNode = hi.Node;
                }
            }
        }

        /// <summary>
        /// Column 0 shows the 1-based visible row number instead of a stored value, so the third
        /// visible row shows "3". This matches the label btnEdit passes to Setup.
        /// </summary>
        private void lstColumns_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
            if (0 == e.Column.VisibleIndex)
            {
                var index = e.Column.TreeList.GetVisibleIndexByNode(e.Node) + 1;
                e.Value = Convert.ToString(index);
            }
        }

        /// <summary>
        /// Scrolls the focused row into view and refreshes the button states.
        /// </summary>
        private void MakeFocusedLineVisible()
        {
            lstColumns.MakeNodeVisible(lstColumns.FocusedNode);
            lstColumns_FocusedNodeChanged(null, null);
        }

        /// <summary>
        /// Double-clicking any row acts like Edit; clicks that hit no row are ignored.
        /// </summary>
        private void lstColumns_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TreeListHitInfo hi = ((TreeList)sender).CalcHitInfo(e.Location);

            if (hi.Node != null)
            {
                btnEdit.PerformClick();
            }
        }

        /// <summary>
        /// Paste is enabled only when the clipboard holds data that FromClipboard returns as an
        /// ExtractRuleFormatCsv.
        /// </summary>
        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            this.mnuPaste.Enabled = (null != ClipBoard.FromClipboard<ExtractRuleFormatCsv>());
        }

        /// <summary>
        /// Copies the dialog's current state rather than the last saved one. Save writes into a
        /// deep copy, so m_Settings is untouched. Any exception from Save or the clipboard shows
        /// one general message.
        /// </summary>
        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var settings = m_Settings.DeepCopy();
            try
            {
                this.Save(settings);

                ClipBoard.ToClipboard(settings);
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", this.Text);
            }
        }

        /// <summary>
        /// Pasting replaces the controls through Display but does not set m_Changed; m_Settings
        /// changes only on OK or on Yes when closing.
        /// </summary>
        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExtractRuleFormatCsv settings = ClipBoard.FromClipboard<ExtractRuleFormatCsv>();

            if (settings != null)
            {
                Display(settings);
            }
        }

        /// <summary>
        /// Opens the help page through the shell.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            Process.Start(@"https://help.example/metaserver/help/extract/120-660");
        }

        private void lstDeleteLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToTag(sender);
        }

        /// <summary>
        /// A selection at index 2 or above, past the blank and "Complete row" entries, is a field
        /// label, and its text is rewritten as "{ Field, label }": the label "Name" becomes "{
        /// Field, Name }". The prefix check skips a label that is already in that form.
        /// </summary>
        private static void ToTag(object sender)
        {
            var comboBoxEdit = (ComboBoxEdit)sender;

            if (1 < comboBoxEdit.SelectedIndex)
            {
                var label = (string)comboBoxEdit.SelectedItem;
                var value = "{ Field, " + label + " }";

                if (!value.StartsWith("{ Field, { Field, "))
                {
                    ((ComboBoxEdit)sender).Text = value;
                }
            }
        }

        /// <summary>
        /// The row-count editor can be edited only while the minimum-rows option is checked.
        /// </summary>
        private void chkMinimumRows_CheckedChanged(object sender, EventArgs e)
        {
            txtMinimumRows.Enabled = chkMinimumRows.Checked;
        }
        #endregion

        #region Windows Form Designer generated code

        private IContainer components;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private SimpleButton btnHelp;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private ComboBoxEdit lstField;
        private TextEdit txtDescription;
        private LabelControl lblDescription;
        private LabelControl lblField;
        private DropDownButton btnSettings;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private PictureEdit tipDescription;
        private EvlaNia.Controls.CbGroupControl.CbGroupControl grpColumns;
        private DropDownButton btnAdd;
        private SimpleButton btnEdit;
        private SimpleButton btnDelete;
        private SimpleButton btnMoveUp;
        private SimpleButton btnMoveDown;
        private SimpleButton btnDuplicate;
        private TreeList lstColumns;
        private TreeListColumn colNumber;
        private TreeListColumn colEnabled;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkEnabled;
        private TreeListColumn colField;
        private TreeListColumn colSettings;
        private TreeListColumn colSetup;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnEditSettings;
        private DevExpress.XtraBars.PopupMenu popupMenuAdd;
        private PictureEdit tipFontSize;
        private ComboBoxEdit lstDelimiter;
        private LabelControl lblDelimiter;
        private CheckEdit chkOverwrite;
        private CheckEdit chkClearIfBlank;
        private PictureEdit tipOverwrite;
        private PictureEdit tipClear;
        private DevExpress.XtraBars.BarButtonItem btnColumnDateTime;
        private DevExpress.XtraBars.BarButtonItem btnColumnExcelHyperlink;
        private DevExpress.XtraBars.BarButtonItem btnColumnNumber;
        private DevExpress.XtraBars.BarButtonItem btnColumnText;
        private TreeListColumn colDescription;
        private PictureEdit pictureEdit1;
        private LabelControl lblIsBlank;
        private ComboBoxEdit lstDeleteLine;
        private LabelControl lblDeleteLine;
        private DevExpress.XtraBars.BarButtonItem btnColumnCsv;
        private PictureEdit tipMergeMethod;
        private ComboBoxEdit lstMergeMethod;
        private LabelControl lblMergeMethod;
        private CheckEdit chkMinimumRows;
        private PictureEdit tipMinimumRows;
        private SpinEdit txtMinimumRows;
        private GroupControl panelMerge;
        private PictureEdit tipDeleteLine;

        /// <summary>
        /// Disposes the components owned by the designer container, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, sets their layout and wires the events. The merge panel and the row
        /// buttons start disabled until EnableMerge and the focus handler update them. The
        /// minimum-rows editor starts disabled with the value 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTipDescription = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemDescription = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptionsSetup = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject appearanceSetup1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject appearanceSetup2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject appearanceSetup3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject appearanceSetup4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTipColumns = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemColumns = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipOverwrite = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemOverwrite = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipClear = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemClear = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipMergeMethod = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemHighest = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItemHighest = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemEqualize = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItemEqualize = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipMinimumRows = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemMinimumRows = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipDeleteLine = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemDeleteLine = new DevExpress.Utils.ToolTipItem();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExtractRuleFormatCsvSetupDialog));
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnColumnText = new DevExpress.XtraBars.BarButtonItem();
            this.btnColumnExcelHyperlink = new DevExpress.XtraBars.BarButtonItem();
            this.btnColumnNumber = new DevExpress.XtraBars.BarButtonItem();
            this.btnColumnDateTime = new DevExpress.XtraBars.BarButtonItem();
            this.btnColumnCsv = new DevExpress.XtraBars.BarButtonItem();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.btnHelp = new SimpleButton();
            this.lstField = new ComboBoxEdit();
            this.txtDescription = new TextEdit();
            this.lblDescription = new LabelControl();
            this.lblField = new LabelControl();
            this.btnSettings = new DropDownButton();
            this.btnCancel = new SimpleButton();
            this.btnOK = new SimpleButton();
            this.tipDescription = new PictureEdit();
            this.grpColumns = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
            this.lstColumns = new TreeList();
            this.colNumber = new TreeListColumn();
            this.colEnabled = new TreeListColumn();
            this.chkEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colDescription = new TreeListColumn();
            this.colField = new TreeListColumn();
            this.colSettings = new TreeListColumn();
            this.colSetup = new TreeListColumn();
            this.btnEditSettings = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.pictureEdit1 = new PictureEdit();
            this.btnAdd = new DropDownButton();
            this.popupMenuAdd = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnEdit = new SimpleButton();
            this.btnDelete = new SimpleButton();
            this.btnMoveUp = new SimpleButton();
            this.btnMoveDown = new SimpleButton();
            this.btnDuplicate = new SimpleButton();
            this.tipFontSize = new PictureEdit();
            this.lstDelimiter = new ComboBoxEdit();
            this.lblDelimiter = new LabelControl();
            this.chkOverwrite = new CheckEdit();
            this.chkClearIfBlank = new CheckEdit();
            this.tipOverwrite = new PictureEdit();
            this.tipClear = new PictureEdit();
            this.lstDeleteLine = new ComboBoxEdit();
            this.lblDeleteLine = new LabelControl();
            this.lblIsBlank = new LabelControl();
            this.lstMergeMethod = new ComboBoxEdit();
            this.lblMergeMethod = new LabelControl();
            this.tipMergeMethod = new PictureEdit();
            this.chkMinimumRows = new CheckEdit();
            this.tipMinimumRows = new PictureEdit();
            this.txtMinimumRows = new SpinEdit();
            this.panelMerge = new GroupControl();
            this.tipDeleteLine = new PictureEdit();
            ((ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((ISupportInitialize)(this.lstField.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
            ((ISupportInitialize)(this.grpColumns)).BeginInit();
            this.grpColumns.SuspendLayout();
            ((ISupportInitialize)(this.lstColumns)).BeginInit();
            ((ISupportInitialize)(this.chkEnabled)).BeginInit();
            ((ISupportInitialize)(this.btnEditSettings)).BeginInit();
            ((ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((ISupportInitialize)(this.popupMenuAdd)).BeginInit();
            ((ISupportInitialize)(this.tipFontSize.Properties)).BeginInit();
            ((ISupportInitialize)(this.lstDelimiter.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkOverwrite.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkClearIfBlank.Properties)).BeginInit();
            ((ISupportInitialize)(this.tipOverwrite.Properties)).BeginInit();
            ((ISupportInitialize)(this.tipClear.Properties)).BeginInit();
            ((ISupportInitialize)(this.lstDeleteLine.Properties)).BeginInit();
            ((ISupportInitialize)(this.lstMergeMethod.Properties)).BeginInit();
            ((ISupportInitialize)(this.tipMergeMethod.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkMinimumRows.Properties)).BeginInit();
            ((ISupportInitialize)(this.tipMinimumRows.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtMinimumRows.Properties)).BeginInit();
            ((ISupportInitialize)(this.panelMerge)).BeginInit();
            this.panelMerge.SuspendLayout();
            ((ISupportInitialize)(this.tipDeleteLine.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // popupMenuSettings
            // 
            this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)});
            this.popupMenuSettings.Manager = this.barManagerPopupMenu;
            this.popupMenuSettings.Name = "popupMenuSettings";
            this.popupMenuSettings.BeforePopup += new CancelEventHandler(this.popupMenuSettings_BeforePopup);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Caption = "Copy";
            this.mnuCopy.Id = 0;
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopy_ItemClick);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Caption = "Paste";
            this.mnuPaste.Id = 1;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPaste_ItemClick);
            // 
            // barManagerPopupMenu
            // 
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlTop);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlBottom);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlLeft);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlRight);
            this.barManagerPopupMenu.Form = this;
            this.barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuCopy,
            this.mnuPaste,
            this.btnColumnText,
            this.btnColumnExcelHyperlink,
            this.btnColumnNumber,
            this.btnColumnDateTime,
            this.btnColumnCsv});
            this.barManagerPopupMenu.MaxItemId = 8;
            this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(704, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 510);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(704, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 510);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(704, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 510);
            // 
            // btnColumnText
            // 
            this.btnColumnText.Caption = "Text";
            this.btnColumnText.Id = 2;
            this.btnColumnText.Name = "btnColumnText";
            this.btnColumnText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnColumnText_ItemClick);
            // 
            // btnColumnExcelHyperlink
            // 
            this.btnColumnExcelHyperlink.Caption = "Excel Hyperlink";
            this.btnColumnExcelHyperlink.Id = 4;
            this.btnColumnExcelHyperlink.Name = "btnColumnExcelHyperlink";
            this.btnColumnExcelHyperlink.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnColumnExcelHyperlink_ItemClick);
            // 
            // btnColumnNumber
            // 
            this.btnColumnNumber.Caption = "Number";
            this.btnColumnNumber.Id = 5;
            this.btnColumnNumber.Name = "btnColumnNumber";
            this.btnColumnNumber.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnColumnNumber_ItemClick);
            // 
            // btnColumnDateTime
            // 
            this.btnColumnDateTime.Caption = "Date and Time";
            this.btnColumnDateTime.Id = 6;
            this.btnColumnDateTime.Name = "btnColumnDateTime";
            this.btnColumnDateTime.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnColumnDateTime_ItemClick);
            // 
            // btnColumnCsv
            // 
            this.btnColumnCsv.Caption = "CSV";
            this.btnColumnCsv.Id = 7;
            this.btnColumnCsv.Name = "btnColumnCsv";
            this.btnColumnCsv.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnColumnCsv_ItemClick);
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            this.toolTipControllerPopupMenu.KeepWhileHovered = true;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(439, 475);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 23;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // lstField
            // 
            this.lstField.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lstField.Location = new System.Drawing.Point(120, 38);
            this.lstField.Name = "lstField";
            this.lstField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstField.Properties.DropDownRows = 15;
            this.lstField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstField.Size = new System.Drawing.Size(572, 20);
            this.lstField.TabIndex = 4;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(120, 12);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(572, 20);
            this.txtDescription.TabIndex = 2;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(12, 15);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description:";
            // 
            // lblField
            // 
            this.lblField.Location = new System.Drawing.Point(12, 41);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size(26, 13);
            this.lblField.TabIndex = 3;
            this.lblField.Text = "Field:";
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnSettings.DropDownArrowStyle = DropDownArrowStyle.Show;
            this.btnSettings.DropDownControl = this.popupMenuSettings;
            this.btnSettings.Location = new System.Drawing.Point(12, 475);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 22;
            this.btnSettings.Text = "Settings";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(617, 475);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(528, 475);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 24;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // tipDescription
            // 
            this.tipDescription.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDescription.Location = new System.Drawing.Point(90, 10);
            this.tipDescription.Name = "tipDescription";
            this.tipDescription.Properties.AllowFocused = false;
            this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
            this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItemDescription.Text = "Describe the purpose of the rule here (optional). ";
            superToolTipDescription.Items.Add(toolTipItemDescription);
            this.tipDescription.SuperTip = superToolTipDescription;
            this.tipDescription.TabIndex = 1;
            this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // grpColumns
            // 
            this.grpColumns.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.grpColumns.Controls.Add(this.lstColumns);
            this.grpColumns.Controls.Add(this.pictureEdit1);
            this.grpColumns.Controls.Add(this.btnAdd);
            this.grpColumns.Controls.Add(this.btnEdit);
            this.grpColumns.Controls.Add(this.btnDelete);
            this.grpColumns.Controls.Add(this.btnMoveUp);
            this.grpColumns.Controls.Add(this.btnMoveDown);
            this.grpColumns.Controls.Add(this.btnDuplicate);
            this.grpColumns.Location = new System.Drawing.Point(7, 58);
            this.grpColumns.Name = "grpColumns";
            this.grpColumns.Size = new System.Drawing.Size(692, 249);
            this.grpColumns.TabIndex = 5;
            this.grpColumns.Text = "Columns";
            // 
            // lstColumns
            // 
            this.lstColumns.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lstColumns.Columns.AddRange(new TreeListColumn[] {
            this.colNumber,
            this.colEnabled,
            this.colDescription,
            this.colField,
            this.colSettings,
            this.colSetup});
            this.lstColumns.Cursor = Cursors.Default;
            this.lstColumns.Location = new System.Drawing.Point(6, 21);
            this.lstColumns.Name = "lstColumns";
            this.lstColumns.OptionsMenu.EnableColumnMenu = false;
            this.lstColumns.OptionsNavigation.UseTabKey = false;
            this.lstColumns.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstColumns.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
            this.lstColumns.OptionsView.ShowIndicator = false;
            this.lstColumns.OptionsView.ShowRoot = false;
            this.lstColumns.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chkEnabled,
            this.btnEditSettings});
            this.lstColumns.Size = new System.Drawing.Size(600, 222);
            this.lstColumns.TabIndex = 0;
            this.lstColumns.GetNodeDisplayValue += new GetNodeDisplayValueEventHandler(this.lstColumns_GetNodeDisplayValue);
            this.lstColumns.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.lstColumns_FocusedNodeChanged);
            this.lstColumns.MouseDoubleClick += new MouseEventHandler(this.lstColumns_MouseDoubleClick);
            this.lstColumns.MouseUp += new MouseEventHandler(this.lstColumns_MouseUp);
            // 
            // colNumber
            // 
            this.colNumber.AppearanceCell.Options.UseTextOptions = true;
            this.colNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNumber.Name = "colNumber";
            this.colNumber.OptionsColumn.AllowEdit = false;
            this.colNumber.OptionsColumn.AllowMove = false;
            this.colNumber.OptionsColumn.AllowSort = false;
            this.colNumber.OptionsColumn.FixedWidth = true;
            this.colNumber.OptionsColumn.ReadOnly = true;
            this.colNumber.OptionsFilter.AllowFilter = false;
            this.colNumber.Visible = true;
            this.colNumber.VisibleIndex = 0;
            this.colNumber.Width = 30;
            // 
            // colEnabled
            // 
            this.colEnabled.Caption = "Apply";
            this.colEnabled.ColumnEdit = this.chkEnabled;
            this.colEnabled.FieldName = "Apply";
            this.colEnabled.Name = "colEnabled";
            this.colEnabled.OptionsColumn.AllowMove = false;
            this.colEnabled.OptionsColumn.AllowSort = false;
            this.colEnabled.OptionsColumn.FixedWidth = true;
            this.colEnabled.OptionsFilter.AllowFilter = false;
            this.colEnabled.ToolTip = "Apply";
            this.colEnabled.Visible = true;
            this.colEnabled.VisibleIndex = 1;
            this.colEnabled.Width = 20;
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoHeight = false;
            this.chkEnabled.Caption = "Check";
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.CheckedChanged += new EventHandler(this.chkEnabled_CheckedChanged);
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowMove = false;
            this.colDescription.OptionsColumn.AllowSort = false;
            this.colDescription.OptionsColumn.FixedWidth = true;
            this.colDescription.OptionsFilter.AllowFilter = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 2;
            this.colDescription.Width = 40;
            // 
            // colField
            // 
            this.colField.Caption = "Type";
            this.colField.FieldName = "Type";
            this.colField.Name = "colField";
            this.colField.OptionsColumn.AllowEdit = false;
            this.colField.OptionsColumn.AllowMove = false;
            this.colField.OptionsColumn.AllowSort = false;
            this.colField.OptionsColumn.ReadOnly = true;
            this.colField.OptionsFilter.AllowFilter = false;
            this.colField.Visible = true;
            this.colField.VisibleIndex = 3;
            this.colField.Width = 174;
            // 
            // colSettings
            // 
            this.colSettings.Caption = "Settings";
            this.colSettings.FieldName = "Settings";
            this.colSettings.Name = "colSettings";
            this.colSettings.OptionsColumn.AllowEdit = false;
            this.colSettings.OptionsColumn.AllowMove = false;
            this.colSettings.OptionsColumn.AllowSort = false;
            this.colSettings.OptionsColumn.ReadOnly = true;
            this.colSettings.OptionsFilter.AllowFilter = false;
            this.colSettings.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            this.colSettings.Visible = true;
            this.colSettings.VisibleIndex = 4;
            this.colSettings.Width = 310;
            // 
            // colSetup
            // 
            this.colSetup.ColumnEdit = this.btnEditSettings;
            this.colSetup.Name = "colSetup";
            this.colSetup.OptionsColumn.AllowMove = false;
            this.colSetup.OptionsColumn.AllowSort = false;
            this.colSetup.OptionsColumn.FixedWidth = true;
            this.colSetup.OptionsFilter.AllowFilter = false;
            this.colSetup.ToolTip = "Setup";
            this.colSetup.Visible = true;
            this.colSetup.VisibleIndex = 5;
            this.colSetup.Width = 24;
            // 
            // btnEditSettings
            // 
            this.btnEditSettings.AutoHeight = false;
            this.btnEditSettings.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptionsSetup, new DevExpress.Utils.KeyShortcut(Keys.None), appearanceSetup1, appearanceSetup2, appearanceSetup3, appearanceSetup4, "Setup", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.btnEditSettings.Name = "btnEditSettings";
            this.btnEditSettings.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnEditSettings.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditSettings_ButtonClick);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Cursor = Cursors.Default;
            this.pictureEdit1.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.pictureEdit1.Location = new System.Drawing.Point(58, -2);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Size = new System.Drawing.Size(24, 24);
            toolTipItemColumns.Text = resources.GetString("toolTipItem8.Text");
            superToolTipColumns.Items.Add(toolTipItemColumns);
            this.pictureEdit1.SuperTip = superToolTipColumns;
            this.pictureEdit1.TabIndex = 21;
            this.pictureEdit1.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnAdd.DropDownArrowStyle = DropDownArrowStyle.Show;
            this.btnAdd.DropDownControl = this.popupMenuAdd;
            this.btnAdd.Location = new System.Drawing.Point(611, 21);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            // 
            // popupMenuAdd
            // 
            this.popupMenuAdd.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnColumnCsv),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnColumnDateTime),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnColumnExcelHyperlink),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnColumnNumber),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnColumnText)});
            this.popupMenuAdd.Manager = this.barManagerPopupMenu;
            this.popupMenuAdd.Name = "popupMenuAdd";
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(611, 79);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(612, 224);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.Location = new System.Drawing.Point(612, 137);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(75, 23);
            this.btnMoveUp.TabIndex = 5;
            this.btnMoveUp.Text = "Move Up";
            this.btnMoveUp.Click += new EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.Location = new System.Drawing.Point(612, 166);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(75, 23);
            this.btnMoveDown.TabIndex = 6;
            this.btnMoveDown.Text = "Move Down";
            this.btnMoveDown.Click += new EventHandler(this.btnMoveDown_Click);
            // 
            // btnDuplicate
            // 
            this.btnDuplicate.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnDuplicate.Enabled = false;
            this.btnDuplicate.Location = new System.Drawing.Point(611, 50);
            this.btnDuplicate.Name = "btnDuplicate";
            this.btnDuplicate.Size = new System.Drawing.Size(75, 23);
            this.btnDuplicate.TabIndex = 2;
            this.btnDuplicate.Text = "Duplicate";
            this.btnDuplicate.Click += new EventHandler(this.btnDuplicate_Click);
            // 
            // tipFontSize
            // 
            this.tipFontSize.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.tipFontSize.Cursor = Cursors.Default;
            this.tipFontSize.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipFontSize.Location = new System.Drawing.Point(10, 389);
            this.tipFontSize.Name = "tipFontSize";
            this.tipFontSize.Properties.AllowFocused = false;
            this.tipFontSize.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipFontSize.Properties.Appearance.Options.UseBackColor = true;
            this.tipFontSize.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipFontSize.Size = new System.Drawing.Size(24, 24);
            this.tipFontSize.TabIndex = 15;
            this.tipFontSize.ToolTipController = this.toolTipControllerPopupMenu;
            this.tipFontSize.Visible = false;
            // 
            // lstDelimiter
            // 
            this.lstDelimiter.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lstDelimiter.EditValue = ",";
            this.lstDelimiter.Location = new System.Drawing.Point(106, 391);
            this.lstDelimiter.Name = "lstDelimiter";
            this.lstDelimiter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDelimiter.Properties.DropDownRows = 15;
            this.lstDelimiter.Properties.Items.AddRange(new object[] {
            ",",
            ";"});
            this.lstDelimiter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDelimiter.Size = new System.Drawing.Size(30, 20);
            this.lstDelimiter.TabIndex = 17;
            // 
            // lblDelimiter
            // 
            this.lblDelimiter.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblDelimiter.Location = new System.Drawing.Point(37, 394);
            this.lblDelimiter.Name = "lblDelimiter";
            this.lblDelimiter.Size = new System.Drawing.Size(45, 13);
            this.lblDelimiter.TabIndex = 16;
            this.lblDelimiter.Text = "Delimiter:";
            // 
            // chkOverwrite
            // 
            this.chkOverwrite.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.chkOverwrite.Location = new System.Drawing.Point(37, 417);
            this.chkOverwrite.Name = "chkOverwrite";
            this.chkOverwrite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkOverwrite.Properties.Caption = "Overwrite";
            this.chkOverwrite.Size = new System.Drawing.Size(80, 19);
            this.chkOverwrite.TabIndex = 19;
            // 
            // chkClearIfBlank
            // 
            this.chkClearIfBlank.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.chkClearIfBlank.Location = new System.Drawing.Point(37, 443);
            this.chkClearIfBlank.Name = "chkClearIfBlank";
            this.chkClearIfBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkClearIfBlank.Properties.Caption = "Clear field if result is blank";
            this.chkClearIfBlank.Size = new System.Drawing.Size(155, 19);
            this.chkClearIfBlank.TabIndex = 21;
            // 
            // tipOverwrite
            // 
            this.tipOverwrite.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.tipOverwrite.Cursor = Cursors.Default;
            this.tipOverwrite.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipOverwrite.Location = new System.Drawing.Point(10, 415);
            this.tipOverwrite.Name = "tipOverwrite";
            this.tipOverwrite.Properties.AllowFocused = false;
            this.tipOverwrite.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipOverwrite.Properties.Appearance.Options.UseBackColor = true;
            this.tipOverwrite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipOverwrite.Size = new System.Drawing.Size(24, 24);
            toolTipItemOverwrite.Text = resources.GetString("toolTipItem5.Text");
            superToolTipOverwrite.Items.Add(toolTipItemOverwrite);
            this.tipOverwrite.SuperTip = superToolTipOverwrite;
            this.tipOverwrite.TabIndex = 18;
            this.tipOverwrite.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // tipClear
            // 
            this.tipClear.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.tipClear.Cursor = Cursors.Default;
            this.tipClear.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipClear.Location = new System.Drawing.Point(10, 441);
            this.tipClear.Name = "tipClear";
            this.tipClear.Properties.AllowFocused = false;
            this.tipClear.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipClear.Properties.Appearance.Options.UseBackColor = true;
            this.tipClear.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipClear.Size = new System.Drawing.Size(24, 24);
            toolTipItemClear.Text = "If the output result is blank, the field is cleared.";
            superToolTipClear.Items.Add(toolTipItemClear);
            this.tipClear.SuperTip = superToolTipClear;
            this.tipClear.TabIndex = 20;
            this.tipClear.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // lstDeleteLine
            // 
            this.lstDeleteLine.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lstDeleteLine.Location = new System.Drawing.Point(106, 339);
            this.lstDeleteLine.Name = "lstDeleteLine";
            this.lstDeleteLine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDeleteLine.Properties.DropDownRows = 15;
            this.lstDeleteLine.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDeleteLine.Size = new System.Drawing.Size(207, 20);
            this.lstDeleteLine.TabIndex = 10;
            this.lstDeleteLine.SelectedIndexChanged += new EventHandler(this.lstDeleteLine_SelectedIndexChanged);
            // 
            // lblDeleteLine
            // 
            this.lblDeleteLine.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblDeleteLine.Location = new System.Drawing.Point(37, 342);
            this.lblDeleteLine.Name = "lblDeleteLine";
            this.lblDeleteLine.Size = new System.Drawing.Size(62, 13);
            this.lblDeleteLine.TabIndex = 9;
            this.lblDeleteLine.Text = "Delete row if";
            // 
            // lblIsBlank
            // 
            this.lblIsBlank.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblIsBlank.Location = new System.Drawing.Point(319, 342);
            this.lblIsBlank.Name = "lblIsBlank";
            this.lblIsBlank.Size = new System.Drawing.Size(35, 13);
            this.lblIsBlank.TabIndex = 11;
            this.lblIsBlank.Text = "is blank";
            // 
            // lstMergeMethod
            // 
            this.lstMergeMethod.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lstMergeMethod.Location = new System.Drawing.Point(262, 5);
            this.lstMergeMethod.Name = "lstMergeMethod";
            this.lstMergeMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstMergeMethod.Properties.DropDownRows = 15;
            this.lstMergeMethod.Properties.Items.AddRange(new object[] {
            "Merge columns with highest row count",
            "Equalize by adding blank rows"});
            this.lstMergeMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstMergeMethod.Size = new System.Drawing.Size(218, 20);
            this.lstMergeMethod.TabIndex = 1;
            // 
            // lblMergeMethod
            // 
            this.lblMergeMethod.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblMergeMethod.Location = new System.Drawing.Point(3, 8);
            this.lblMergeMethod.Name = "lblMergeMethod";
            this.lblMergeMethod.Size = new System.Drawing.Size(255, 13);
            this.lblMergeMethod.TabIndex = 0;
            this.lblMergeMethod.Text = "Merge method for columns with different row counts:";
            // 
            // tipMergeMethod
            // 
            this.tipMergeMethod.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.tipMergeMethod.Cursor = Cursors.Default;
            this.tipMergeMethod.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipMergeMethod.Location = new System.Drawing.Point(10, 311);
            this.tipMergeMethod.Name = "tipMergeMethod";
            this.tipMergeMethod.Properties.AllowFocused = false;
            this.tipMergeMethod.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipMergeMethod.Properties.Appearance.Options.UseBackColor = true;
            this.tipMergeMethod.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipMergeMethod.Size = new System.Drawing.Size(24, 24);
            toolTipTitleItemHighest.Text = "Merge columns with highest line count:";
            toolTipItemHighest.Text = resources.GetString("toolTipItem3.Text");
            toolTipTitleItemEqualize.Text = "Equalize by adding blank lines:";
            toolTipItemEqualize.Text = "Blank lines will be added to make the line count of all columns equal so all column values can be included in the CSV output. CAUTION: This option could cause a data shift in some of the columns.";
            superToolTipMergeMethod.Items.Add(toolTipTitleItemHighest);
            superToolTipMergeMethod.Items.Add(toolTipItemHighest);
            superToolTipMergeMethod.Items.Add(toolTipTitleItemEqualize);
            superToolTipMergeMethod.Items.Add(toolTipItemEqualize);
            this.tipMergeMethod.SuperTip = superToolTipMergeMethod;
            this.tipMergeMethod.TabIndex = 6;
            this.tipMergeMethod.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // chkMinimumRows
            // 
            this.chkMinimumRows.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.chkMinimumRows.Location = new System.Drawing.Point(37, 365);
            this.chkMinimumRows.Name = "chkMinimumRows";
            this.chkMinimumRows.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.chkMinimumRows.Properties.Caption = "Minimum number of rows";
            this.chkMinimumRows.Size = new System.Drawing.Size(143, 19);
            this.chkMinimumRows.TabIndex = 13;
            this.chkMinimumRows.CheckedChanged += new EventHandler(this.chkMinimumRows_CheckedChanged);
            // 
            // tipMinimumRows
            // 
            this.tipMinimumRows.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.tipMinimumRows.Cursor = Cursors.Default;
            this.tipMinimumRows.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipMinimumRows.Location = new System.Drawing.Point(10, 363);
            this.tipMinimumRows.Name = "tipMinimumRows";
            this.tipMinimumRows.Properties.AllowFocused = false;
            this.tipMinimumRows.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipMinimumRows.Properties.Appearance.Options.UseBackColor = true;
            this.tipMinimumRows.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipMinimumRows.Size = new System.Drawing.Size(24, 24);
            toolTipItemMinimumRows.Text = resources.GetString("toolTipItem2.Text");
            superToolTipMinimumRows.Items.Add(toolTipItemMinimumRows);
            this.tipMinimumRows.SuperTip = superToolTipMinimumRows;
            this.tipMinimumRows.TabIndex = 12;
            this.tipMinimumRows.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // txtMinimumRows
            // 
            this.txtMinimumRows.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.txtMinimumRows.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtMinimumRows.Enabled = false;
            this.txtMinimumRows.Location = new System.Drawing.Point(192, 365);
            this.txtMinimumRows.Name = "txtMinimumRows";
            this.txtMinimumRows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtMinimumRows.Properties.MaskSettings.Set("mask", "####0");
            this.txtMinimumRows.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.txtMinimumRows.Size = new System.Drawing.Size(76, 20);
            this.txtMinimumRows.TabIndex = 14;
            // 
            // panelMerge
            // 
            this.panelMerge.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panelMerge.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelMerge.Appearance.Options.UseBackColor = true;
            this.panelMerge.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelMerge.Controls.Add(this.lstMergeMethod);
            this.panelMerge.Controls.Add(this.lblMergeMethod);
            this.panelMerge.Enabled = false;
            this.panelMerge.Location = new System.Drawing.Point(34, 308);
            this.panelMerge.Name = "panelMerge";
            this.panelMerge.Size = new System.Drawing.Size(670, 31);
            this.panelMerge.TabIndex = 7;
            // 
            // tipDeleteLine
            // 
            this.tipDeleteLine.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.tipDeleteLine.Cursor = Cursors.Default;
            this.tipDeleteLine.EditValue = global::EvlaNia.Properties.Resources.Info;
            this.tipDeleteLine.Location = new System.Drawing.Point(10, 337);
            this.tipDeleteLine.Name = "tipDeleteLine";
            this.tipDeleteLine.Properties.AllowFocused = false;
            this.tipDeleteLine.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDeleteLine.Properties.Appearance.Options.UseBackColor = true;
            this.tipDeleteLine.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDeleteLine.Size = new System.Drawing.Size(24, 24);
            toolTipItemDeleteLine.Text = resources.GetString("toolTipItem1.Text");
            superToolTipDeleteLine.Items.Add(toolTipItemDeleteLine);
            this.tipDeleteLine.SuperTip = superToolTipDeleteLine;
            this.tipDeleteLine.TabIndex = 30;
            this.tipDeleteLine.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // ExtractRuleFormatCsvSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(704, 510);
            this.Controls.Add(this.tipDeleteLine);
            this.Controls.Add(this.txtMinimumRows);
            this.Controls.Add(this.chkMinimumRows);
            this.Controls.Add(this.tipMinimumRows);
            this.Controls.Add(this.tipMergeMethod);
            this.Controls.Add(this.lblIsBlank);
            this.Controls.Add(this.lstDeleteLine);
            this.Controls.Add(this.lblDeleteLine);
            this.Controls.Add(this.chkOverwrite);
            this.Controls.Add(this.chkClearIfBlank);
            this.Controls.Add(this.tipOverwrite);
            this.Controls.Add(this.tipClear);
            this.Controls.Add(this.tipFontSize);
            this.Controls.Add(this.lstDelimiter);
            this.Controls.Add(this.lblDelimiter);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.lstField);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblField);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tipDescription);
            this.Controls.Add(this.grpColumns);
            this.Controls.Add(this.panelMerge);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtractRuleFormatCsvSetupDialog";
            this.Opacity = 0D;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Format CSV - Setup";
            this.FormClosing += new FormClosingEventHandler(this.ExtractRuleFormatCsvSetupDialog_FormClosing);
            this.Load += new EventHandler(this.ExtractRuleFormatCsvSetupDialog_Load);
            ((ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((ISupportInitialize)(this.lstField.Properties)).EndInit();
            ((ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((ISupportInitialize)(this.tipDescription.Properties)).EndInit();
            ((ISupportInitialize)(this.grpColumns)).EndInit();
            this.grpColumns.ResumeLayout(false);
            ((ISupportInitialize)(this.lstColumns)).EndInit();
            ((ISupportInitialize)(this.chkEnabled)).EndInit();
            ((ISupportInitialize)(this.btnEditSettings)).EndInit();
            ((ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((ISupportInitialize)(this.popupMenuAdd)).EndInit();
            ((ISupportInitialize)(this.tipFontSize.Properties)).EndInit();
            ((ISupportInitialize)(this.lstDelimiter.Properties)).EndInit();
            ((ISupportInitialize)(this.chkOverwrite.Properties)).EndInit();
            ((ISupportInitialize)(this.chkClearIfBlank.Properties)).EndInit();
            ((ISupportInitialize)(this.tipOverwrite.Properties)).EndInit();
            ((ISupportInitialize)(this.tipClear.Properties)).EndInit();
            ((ISupportInitialize)(this.lstDeleteLine.Properties)).EndInit();
            ((ISupportInitialize)(this.lstMergeMethod.Properties)).EndInit();
            ((ISupportInitialize)(this.tipMergeMethod.Properties)).EndInit();
            ((ISupportInitialize)(this.chkMinimumRows.Properties)).EndInit();
            ((ISupportInitialize)(this.tipMinimumRows.Properties)).EndInit();
            ((ISupportInitialize)(this.txtMinimumRows.Properties)).EndInit();
            ((ISupportInitialize)(this.panelMerge)).EndInit();
            this.panelMerge.ResumeLayout(false);
            this.panelMerge.PerformLayout();
            ((ISupportInitialize)(this.tipDeleteLine.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
