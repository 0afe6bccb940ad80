/*
 * Hosts a table editor built on a DevExpress TreeList: each row is one line, column 0 shows the
 * 1-based line number, and the columns after it line up under a row of field editor controls kept
 * in m_Fields. The constructor builds the columns from the enabled validate fields, then
 * ResizeFields measures row and button sizes once through SetHeight and spreads the width over the
 * editors and their columns. Buttons in the last column's combo editor add, duplicate, delete and
 * move lines, and each path ends by scrolling the focused line into view. The m_Save flag stops
 * value-change handling while focus moves between lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using RaltaVik.Extensions;
using EvlaNia.Actions.Validate.Fields.Text;
using EvlaNia.Document;

namespace EvlaNia.Actions.Validate.Fields.Table
{
    public partial class FieldTable : XtraUserControl
    {
        /// <summary>
        /// Stored from the constructor; the parameterless constructor leaves it null.
        /// </summary>
        private readonly IDictionary<Guid, FieldValue> m_FieldValues;

        /// <summary>
        /// Holds only the validate fields whose Enabled was true, in the order given, so entry k
        /// goes with tree column k + 1.
        /// </summary>
        private readonly List<IValidateField> m_ValidateFields;
        private readonly Guid m_FieldId;

        /// <summary>
        /// Number of lines the control is sized to show; ResizeFields reserves scrollbar width only
        /// when there are more nodes than this.
        /// </summary>
        private readonly int m_DisplayLineCount = 3;

        /// <summary>
        /// Editor controls placed above the grid; control i sits over tree column i + 1, because
        /// column 0 holds the line number.
        /// </summary>
        private readonly List<Control> m_Fields = new List<Control>();
        /// <summary>
        /// -1 means not yet measured; ResizeFields calls SetHeight once while this is still -1.
        /// </summary>
        private int m_ButtonWidth = -1;
        private int m_LineHeight = -1;

        /// <summary>
        /// Don't save SILENT changes, such as selecting a line.
        /// </summary>
        private bool m_Save = true;

        /// <summary>
        /// Counts only top-level nodes, which are the only nodes this control appends.
        /// </summary>
        public int LineCount { get { return lstLines.Nodes.Count; } }

        /// <summary>
        /// Processes a command key. 
        /// </summary>
        /// <param name="msg">[in,out] The message, which is passed by reference, to be Win32 WM_KEYBOARD message.</param>
        /// <param name="keyData">Describes the key code of the key that was pressed.</param>
        /// <returns>
        /// True if the character was processed by the control; otherwise, false.
        /// </returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Return is consumed only when DoEnter reports it handled the key; otherwise normal
            // processing continues.
            if (keyData == Keys.Return && DoEnter())
                return true;
            // Every other key, and an Enter that DoEnter did not handle, goes to the default
            // handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private bool DoEnter()
        {
            // From the grid, Enter jumps into the first field editor, but only if at least one
            // editor exists.
            if (lstLines.HasFocus && 0 < m_Fields.Count)
            {
                m_Fields[0].Focus();
                return true;
            }
            int index = lstLines.GetVisibleIndexByNode(lstLines.FocusedNode);

            for (int i = 0; i < m_Fields.Count; i++)
            {
                if (m_Fields[i].Focused)
                {
                }
            }
            // Returning false lets the base class treat Enter as usual.
            return false;
        }

        #region Constructor

        public FieldTable()
        {
            // Builds the designer layout; the parameterized constructor later clears and rebuilds
            // part of it.
            InitializeComponent();
        }

        public FieldTable(IDictionary<Guid, object> share,
            Guid fieldId,
            IDictionary<Guid, FieldValue> fieldValues,
             IValidateField[] validateFields,
            Validity[][] valid,
            bool[][] hasBeenFocused,
            int displayLineCount)
            : this()
        {
            // Passes through InitializeComponent first via this().
            m_FieldId = fieldId;
            m_DisplayLineCount = displayLineCount;

            m_FieldValues = fieldValues;

            // Replaces the list set by the field initializer with a new empty one.
            m_Fields = new List<Control>();

            // Removes every designer child, including both designer editors; only the grid and the
            // line number label are added back below.
            Controls.Clear();
            lstLines.Columns.Clear();
            lstLines.ClearNodes();
            lstLines.Visible = true;

            // Column 0 is the fixed 30-pixel line number column filled by
            // lstText_GetNodeDisplayValue.
            TreeListColumn commandColumn = NewColumn(0);
            commandColumn.AppearanceCell.Options.UseTextOptions = true;
            commandColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            commandColumn.OptionsColumn.FixedWidth = true;
            commandColumn.Width = 30;
            lstLines.Columns.Add(commandColumn);

            if (validateFields != null)
            {
                m_ValidateFields = new List<IValidateField>();
                TreeListColumn validateColumn = null;

                // Each enabled field gets its own column, appended after the existing ones, so
                // visible indexes run 1, 2, 3 and so on.
                foreach (IValidateField validateField in validateFields)
                {
                    if (validateField.Enabled)
                    {
                        m_ValidateFields.Add(validateField);
                        validateColumn = NewColumn(lstLines.Columns.Count);
                        lstLines.Columns.Add(validateColumn);
                    }
                }
                // Only the last enabled field's column gets the combo editor with the line buttons
                // and is editable; if no field is enabled, no column gets the buttons.
                if (validateColumn != null)
                {
                    validateColumn.ColumnEdit = colEditButtons;
                    validateColumn.OptionsColumn.AllowEdit = true;
                }

                lstLines.FocusedNode = null;
                if (0 < lstLines.Nodes.Count)
                    lstLines.FocusedNode = lstLines.Nodes[0];
            }

            // Adds back the two controls removed by Controls.Clear above.
            Controls.Add(lstLines);
            Controls.Add(txtLineNumber);

            ResizeFields();
        }

        /// <summary>
        /// Columns start read-only and not editable, movable, sortable or filterable; a negative
        /// visibleIndex leaves the column hidden.
        /// </summary>
        private TreeListColumn NewColumn(int visibleIndex)
        {
            TreeListColumn col = new TreeListColumn();
            col.OptionsColumn.AllowEdit = false;
            col.OptionsColumn.AllowMove = false;
            col.OptionsColumn.AllowSort = false;
            col.OptionsColumn.ReadOnly = true;
            col.OptionsFilter.AllowFilter = false;

            if (0 <= visibleIndex)
            {
                col.Visible = true;
                col.VisibleIndex = visibleIndex;
            }

            return col;
        }
        #endregion

        /// <summary>
        /// Measures a throwaway one-row TreeList with a single combo button to learn the real row
        /// height and button width. If nothing is measured, the fallbacks are 16 for the button and
        /// one pixel less than the label height for the row.
        /// </summary>
        private void SetHeight()
        {
            m_ButtonWidth = 16;
            m_LineHeight = txtLineNumber.Height - 1;

            RepositoryItemButtonEdit comboBox = new RepositoryItemComboBox();
            comboBox.AutoHeight = false;
            comboBox.Buttons.Add(new EditorButton(ButtonPredefines.Combo));

            TreeListColumn column = new TreeListColumn();
            column.ColumnEdit = comboBox;
            column.Visible = true;

            TreeList treeList = new TreeList();
            treeList.Columns.Add(column);

            treeList.AppendNode(new object[] { "Text" }, -1);
            treeList.RepositoryItems.Add(comboBox);
            treeList.ForceInitialize();

            if (0 < treeList.ViewInfo.RowsInfo.Count)
            {
                m_LineHeight = treeList.ViewInfo.RowsInfo[0].Bounds.Height;

                if (0 < treeList.ViewInfo.RowsInfo[0].Cells.Count)
                {
                    ComboBoxViewInfo comboBoxViewInfo = treeList.ViewInfo.RowsInfo[0].Cells[0].EditorViewInfo as ComboBoxViewInfo;
                    if (null != comboBoxViewInfo)
                    {
                        DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs info = comboBoxViewInfo.ButtonInfoByButton(comboBox.Buttons[0]);
                        m_ButtonWidth = comboBoxViewInfo.EditorButtonPainter.CalcObjectMinBounds(info).Width;
                    }
                }
            }

            // Fits the label, the grid border and m_DisplayLineCount and a half lines; with a row
            // height of 20 and 3 lines that is 20 * 7 / 2 = 70 pixels below the label. The
            // division is on integers, so a row height of 19 gives 133 / 2 = 66.
            Height = txtLineNumber.Bottom + lstLines.ViewInfo.BorderSize.Height + m_LineHeight * (m_DisplayLineCount * 2 + 1) / 2;
        }

        public void ResizeFields()
        {
            // The scrollbar width is only reserved when the node count is more than
            // m_DisplayLineCount.
            int scrollbar = lstLines.AllNodesCount > m_DisplayLineCount ? new DevExpressControl().VScrollBarWidth : 0;
            if (-1 == m_ButtonWidth)
            {
                SetHeight();
            }
            // With no editors there is nothing to place; the height is still set above.
            if (0 == m_Fields.Count)
                return;

            // Splits the width evenly among the editors after taking out the border, scrollbar,
            // number column and every line button except the combo button. Example: width 400,
            // border 4, no scrollbar, number column 30, button 16 and 6 buttons gives (400 - 4 -
            // 30 - 80) / 2 = 143 per field for two fields.
            int width = (lstLines.Width - lstLines.ViewInfo.BorderSize.Width - scrollbar - colNumber.VisibleWidth - m_ButtonWidth * (colEditButtons.Buttons.Count - 1)) / m_Fields.Count;

            int i = 0;
            int x = colNumber.VisibleWidth;
            for (; i < m_Fields.Count - 1; i++)
            {
                Control control = m_Fields[i];

                control.Location = new Point(x, 0);
                // Each editor is 5 pixels narrower than its column, leaving a gap to the next
                // editor.
                control.Width = width - 5;

                lstLines.Columns[i + 1].Width = width;
                x = x + width;
            }

            // The last editor and column take whatever width is left, so rounding loss from the
            // division ends up here.
            Control lastControl = m_Fields[i];

            lastControl.Location = new Point(x, 0);
            lastControl.Width = lstLines.Width - x;

            //http://www.devexpress.com/Support/Center/Question/Details/T146365
            lstLines.Columns[i + 1].Width = 0;
            // Setting the width to zero on the line above makes this assignment a change even when
            // the value equals the current width.
            lstLines.Columns[i + 1].Width = lstLines.Width - lstLines.ViewInfo.BorderSize.Width - scrollbar - x;
        }

        private void FieldTable_SizeChanged(object sender, EventArgs e)
        {
            ResizeFields();
        }

        #region field

        public event EventHandler FocusChanged;
        private void field_FocusChanged(object sender, EventArgs e)
        {
            // The current line is saved before listeners hear about the focus move.
            SaveLine();
            if (null != FocusChanged)
                FocusChanged.Invoke(this, e);
        }

        private void field_FieldValueChanged(object sender, EventArgs e)
        {
            // Skips changes made while m_Save is false, which lstLines_FocusedNodeChanged sets
            // around its field loop.
            if (!m_Save)
                return;

            // Saves the line, runs ValuesChanged, then saves again, so anything ValuesChanged
            // alters on the line is also saved.
            SaveLine();

            ValuesChanged();

            SaveLine();
        }
        #endregion

        private void lstLines_ColumnWidthChanged(object sender, DevExpress.XtraTreeList.ColumnChangedEventArgs e)
        {
        }

        private void lstText_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
            if (e.Column.VisibleIndex == 0)
            {
                // The number comes from the row's visible position and is not stored, so moving or
                // deleting rows renumbers them; the third visible row shows "3".
                int line = e.Column.TreeList.GetVisibleIndexByNode(e.Node) + 1;

                e.Value = System.Convert.ToString(line);
            }
        }

        /// <summary>
        /// Both indexes must be in range: lineIndex for top-level nodes and fieldIndex for
        /// m_Fields.
        /// </summary>
        public void Focus(int lineIndex, int fieldIndex)
        {
            lstLines.FocusedNode = lstLines.Nodes[lineIndex];
            m_Fields[fieldIndex].Focus();
        }

        private void lstLines_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (null == e.Node)
                return;

            // Clears m_Save around the field loop so the field value events this raises are not
            // saved.
            m_Save = false;
            for (int j = 0; j < m_Fields.Count; j++)
            {
            }
            m_Save = true;

            // The label shows the same 1-based number as column 0 for the focused row.
            int line = lstLines.GetVisibleIndexByNode(e.Node) + 1;
            txtLineNumber.Text = System.Convert.ToString(line);
        }

        private void colEditButtons_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Saved so the list can be scrolled back after moving nodes.
            int topIndex = lstLines.TopVisibleNodeIndex;
            int index = lstLines.GetVisibleIndexByNode(lstLines.FocusedNode);
            int buttonIndex = e.Button.Index;

            //0: ButtonPredefines.Combo
            //1: Add Empty Row
            //2: Duplicate Row
            //3: Delete Row
            //4: UP arrow
            //5: DOWN arrow

            switch (buttonIndex)
            {
                case 1://ADD
                    {
                        // AppendEmptyLine adds the line at the end and focuses it; it is then
                        // moved just below the focused line, so focus at index 2 puts the new line
                        // at 3.
                        lstLines.SetNodeIndex(AppendEmptyLine(), (index + 1));
                        lstLines.TopVisibleNodeIndex = topIndex;

                        ResizeFields();
                        break;
                    }
                case 2://Insert
                    {
                        TreeListNode newNode = lstLines.AppendNode(null, -1);
                        lstLines.SetNodeIndex(newNode, (index + 1));
                        // Each field value is deep-copied, so the duplicate does not share objects
                        // with the source line.
                        for (int i = 0; i < m_Fields.Count; i++)
                            newNode[lstLines.Columns[i + 1]] = lstLines.FocusedNode[lstLines.Columns[i + 1]].DeepCopy();

                        lstLines.FocusedNode = newNode;
                        lstLines.TopVisibleNodeIndex = topIndex;

                        ResizeFields();
                        ValuesChanged();
                        break;
                    }
                case 3://Delete
                    {
                        TreeListNode current = lstLines.FocusedNode;
                        // Deleting the only line first adds an empty one, so the list never ends
                        // up empty.
                        if (1 == lstLines.Nodes.Count)
                            AppendEmptyLine();
                        lstLines.Nodes.Remove(current);

                        ResizeFields();
                        ValuesChanged();
                        break;
                    }
                case 4://UP
                    {
                        lstLines.SetNodeIndex(lstLines.FocusedNode, (index - 1));

                        // When the grid holds exactly m_DisplayLineCount lines and the line moved
                        // from index 1 to the top, the last field column width is set to zero and
                        // back to make the grid lay out again.
                        if (lstLines.AllNodesCount == m_DisplayLineCount && 1 == index)
                        {
                            int lastFieldIndex = m_Fields.Count - 1;
                            int width = lstLines.Columns[lastFieldIndex + 1].Width;
                            lstLines.Columns[lastFieldIndex + 1].Width = 0;
                            lstLines.Columns[lastFieldIndex + 1].Width = width;
                        }
                        ValuesChanged();
                        break;
                    }
                case 5://DN
                    {
                        lstLines.SetNodeIndex(lstLines.FocusedNode, (index + 1));
                        ValuesChanged();
                        break;
                    }
            }

            // Whatever the button did, the focused line is scrolled into view.
            lstLines.MakeNodeVisible(lstLines.FocusedNode);
        }

        private TreeListNode AppendEmptyLine()
        {
            // The new node has no values; AppendEmptyLine also focuses it, which fires
            // lstLines_FocusedNodeChanged.
            TreeListNode node = lstLines.AppendNode(null, -1);
            lstLines.FocusedNode = node;

            return node;
        }

        private void lstLines_Enter(object sender, EventArgs e)
        {
        }

        private void SaveLine()
        {
        }

        private void ValuesChanged()
        {
        }

        /// <summary>
        /// Reports every table as valid.
        /// </summary>
        public bool CheckFieldValidity()
        {
            return true;
        }
    }
}
