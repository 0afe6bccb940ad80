/*
 * Edits an ordered list of text values in a one-level tree list, one value per row, with a
 * numbered column and a blank row trailing the list for entering the next value. The Value
 * property converts between the localized row text and normalized string arrays through a shared
 * EvaluateMenu. Init gives that menu an evaluator built on a preview document, and it also
 * captures the normal text colour, so it should run before editing. Each edit re-renders and
 * evaluates the value, turning the text red on failure. The editor's button opens a menu whose
 * chosen option is written into that editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList.Columns;
using EvlaNia.MetaServer;
using EvlaNia.Evaluate.Values;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.Utils.Menu;
using EvlaNia.Text;
using EvlaNia.Evaluate;

namespace EvlaNia.Controls
{
    public class ValueList : DevExpress.XtraEditors.XtraUserControl
    {
        //
        // Members
        //

        [DefaultValue("Key")]
        public string Caption
        {
            set { lstMapping.Columns[0].Caption = value; }
            get { return lstMapping.Columns[0].Caption; }
        }

        public string[][] Value
        {
            set
            {
                lstMapping.Nodes.Clear();

                foreach (string[] tString in value)
                {
                    // Each incoming array is localized into display text for its own row.
                    AppendNewNode(lstMapping)[colValue] = m_Menu.Localize(tString, false);
                }

                // The trailing blank row is the entry row; the getter never returns it because its
                // text is empty.
                AppendNewNode(lstMapping);

                // remove additional line.
                if (0 < value.Length)
                {
                    lstMapping.Nodes.Remove(lstMapping.Nodes[1]);
                }

                if (0 < lstMapping.Nodes.Count)
                {
                    lstMapping.FocusedNode = lstMapping.Nodes[0];
                }
            }

            get
            {
                List<string[]> tStrings = new List<string[]>();

                foreach (TreeListNode tNode in lstMapping.Nodes)
                {
                    string tText = (string)tNode.GetValue(colValue);

                    // Blank rows, including the trailing entry row and any emptied row, are
                    // dropped rather than returned as empty arrays.
                    if (!string.IsNullOrEmpty(tText))
                    {
                        string[] tNormalized = m_Menu.Normalize(tText);

                        tStrings.Add(tNormalized);
                    }
                }

                return tStrings.ToArray();
            }
        }

        public void Init(ServerInfo serverInfo, DateTime setupStart, Actions.Field[] fields)
        {
            m_ServerInfo = serverInfo;
            m_SetupStart = setupStart;
            m_Fields = fields;
            // Captured here so ShowPreview can restore the normal colour after marking an invalid
            // value red.
            m_ValidForeColor = txtValue.Appearance.ForeColor;

            var tEvaluator = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);

            // The evaluator is run once against a preview document timed ten minutes before the
            // setup start, and only then handed to the menu.
            tEvaluator.Evaluate(m_ServerInfo, Document.WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields), null, new SeparatePageInfo() { PageIndex = 4, PageSizeCm = new SizeF(21.0f, 29.7f) });

            m_Menu.Evaluator = tEvaluator;
        }

        //
        // Implementation
        //

        readonly EvaluateMenu m_Menu = new EvaluateMenu();
        /// <summary>
        /// -1 means the gap between list and buttons has not been captured yet; the first resize
        /// stores it.
        /// </summary>
        int m_Gap = -1;
        private ServerInfo m_ServerInfo;
        DateTime m_SetupStart;
        Actions.Field[] m_Fields;
        Color m_ValidForeColor;
        /// <summary>
        /// Rebuilt on every button click; m_Field holds the editor whose button opened it, and the
        /// chosen option is written into that editor.
        /// </summary>
        PopupMenu m_PopupMenu;
        DevExpress.Utils.Menu.DXSubMenuItem m_PopupMenuRightClick;
        ButtonEdit m_Field;

        private IContainer components;
        private TreeList lstMapping;
        private TreeListColumn colNumber;
        private RepositoryItemTextEdit txtText;
        private SimpleButton btnDelete;
        private SimpleButton btnMoveDown;
        private SimpleButton btnMoveUp;
        private TreeListColumn colValue;
        private RepositoryItemPictureEdit lblNothing;
        private RepositoryItemButtonEdit txtValue;
        private ToolTipController toolTipControllerPopupMenu;
        private BarManager barManagerPopupMenu;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem mnuCopy;
        private BarButtonItem mnuPaste;

        public ValueList()
        {
            InitializeComponent();
        }

        private void lstFields_GetNodeDisplayValue(object sender, DevExpress.XtraTreeList.GetNodeDisplayValueEventArgs e)
        {
            // Only the first visible column, the row number, is computed. It shows the 1-based
            // position, and the last row is left blank. Example: with 3 rows, rows one and two
            // show 1 and 2, while the third gives 3, which is not below the count of 3.
            if (0 == e.Column.VisibleIndex)
            {
                var tList = e.Column.TreeList;

                int tNumber = tList.GetVisibleIndexByNode(e.Node) + 1;

                if (tNumber < tList.Nodes.Count)
                {
                    e.Value = Convert.ToString(tNumber);
                }
            }
        }

        private void lstLabels_CustomNodeCellEdit(object sender, DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e)
        {
            if (colValue == e.Column)
            {
                // The trailing entry row gets the read-only blank editor, so it cannot be typed
                // into until focusing it appends a new trailing row; all other rows get the button
                // editor.
                if (lstMapping.GetVisibleIndexByNode(e.Node) + 1 == lstMapping.Nodes.Count)
                {
                    e.RepositoryItem = lblNothing;
                }
                else
                {
                    e.RepositoryItem = txtValue;
                }
            }
        }



        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            if (null != lstMapping.FocusedNode?.PrevNode)
            {
                int tOldIndex = lstMapping.Nodes.IndexOf(lstMapping.FocusedNode);

                // The index comes from the root Nodes collection because every row is a root node.
                lstMapping.SetNodeIndex(lstMapping.FocusedNode, tOldIndex - 1);
                
                MakeFocusedLineVisible();
            }
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (null != lstMapping.FocusedNode?.NextNode)
            {
                int tOldIndex = lstMapping.Nodes.IndexOf(lstMapping.FocusedNode);

                lstMapping.SetNodeIndex(lstMapping.FocusedNode, tOldIndex + 1);

                MakeFocusedLineVisible();
            }
        }

        private void MakeFocusedLineVisible()
        {
            lstMapping.MakeNodeVisible(lstMapping.FocusedNode);
            // Calls the focus handler directly, with arguments it does not read, so the trailing
            // row and the button states are refreshed even when the focused row itself is
            // unchanged.
            lstFields_FocusedNodeChanged(lstMapping, null);
        }

        private void lstFields_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            TreeList tList = sender as TreeList;

            // The list grows only while it holds fewer than 999 rows. Focusing the last row
            // appends a fresh blank row, which makes the focused row editable. Example: with rows
            // A and blank, focusing the blank row appends another, giving three rows.
            if (1 <= tList.AllNodesCount && tList.AllNodesCount < 999)
            {
                if (tList.FocusedNode == tList.Nodes[tList.AllNodesCount - 1])
                {
                    TreeListNode tNewNode = AppendNewNode(tList);

                    tList.MakeNodeVisible(tNewNode);
                }
            }

            bool tFocusedLine = HasFocusedLine();

            btnDelete.Enabled = tFocusedLine;
            // The move buttons follow the focused row's neighbours, so the first row cannot move
            // up and the last row cannot move down.
            btnMoveUp.Enabled = tFocusedLine && lstMapping.FocusedNode.PrevNode != null;
            btnMoveDown.Enabled = tFocusedLine && lstMapping.FocusedNode.NextNode != null;
        }

        private TreeListNode AppendNewNode(TreeList list)
        {
            // A null parent and -1 add a root row at the end of the list.
            TreeListNode tNode = list.AppendNode(null, -1);

            tNode[colValue] = string.Empty;

            return tNode;
        }

        private bool HasFocusedLine() => null != lstMapping.FocusedNode;

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (HasFocusedLine())
            {
                lstMapping.Nodes.Remove(lstMapping.FocusedNode);
                MakeFocusedLineVisible();
            }
        }

        private void txtValue_EditValueChanged(object sender, EventArgs e)
        {
            ShowPreview(sender);
        }

        public void ShowPreview(object sender)
        {
            // The cast sits outside the try, so a sender that is not a ButtonEdit throws rather
            // than turning the text red.
            ButtonEdit tEdit = (ButtonEdit)sender;

            try
            {
                // The text is re-rendered in plain text syntax. The editor is rewritten only when
                // that rendering differs from the trimmed input, so leading or trailing spaces
                // alone never trigger a rewrite.
                string normalizedPreview = new Block(tEdit.Text, null).Text(EvaluateText.SyntaxType.Text, "", "", "");

                if (string.Compare(normalizedPreview, tEdit.Text.Trim(), StringComparison.CurrentCulture) != 0)
                {
                    // Setting Text raises EditValueChanged again, so this method re-enters with
                    // the rewritten text; the comparison above ends that cycle once the rendering
                    // matches.
                    tEdit.Text = normalizedPreview;
                }

                // Any exception from rendering or evaluating lands in the catch and marks the
                // editor red; success restores the colour captured by Init.
                m_Menu.Evaluate(tEdit.Text);

                tEdit.Properties.Appearance.ForeColor = m_ValidForeColor;
            }
            catch
            {
                tEdit.Properties.Appearance.ForeColor = Color.Red;
            }
        }

        private void txtValue_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the first editor button, the glyph button added in InitializeComponent, opens
            // the menu.
            if (0 == e.Button.Index)
            {
                CreatePopupMenu();

                if (null != m_PopupMenu)
                {
                    m_Field = (ButtonEdit)sender;

                    Rectangle rcButton = ((ButtonEditViewInfo)m_Field.GetViewInfo()).RightButtons[0].Bounds;

                    // The popup opens just below the left edge of the editor's first right-hand
                    // button, converted to screen coordinates.
                    m_PopupMenu.ShowPopup(m_Field.PointToScreen(new Point(rcButton.X, rcButton.Bottom)));
                }
            }
        }

        private void CreatePopupMenu()
        {
            // Builds a new menu on each call, passing an empty list and receiving the right-click
            // submenu item through the out parameter.
            m_PopupMenu = m_Menu.CreatePopupMenu(barManagerPopupMenu, menu_Click, menu_RightClick, out m_PopupMenuRightClick, EvaluateText.SyntaxType.Text, new List<string[]>());

            FilterSyntaxMenu();
        }

        public void menu_Click(object sender, ItemClickEventArgs e)
        {
            ApplyMenuOption((EvaluateOption)e.Item.Tag);
        }

        public void menu_RightClick(object sender, EventArgs e)
        {
            ApplyMenuOption((EvaluateOption)(sender as DXMenuItem)?.Tag);
        }

        private void ApplyMenuOption(EvaluateOption option)
        {
            // The inserted text is the option tag alone, or the tag and the parameters joined by a
            // comma. Example: tag T with parameters p gives "T,p"; with empty parameters it gives
            // "T".
            string text = string.Format(string.IsNullOrEmpty(option.Parameters) ? "{0}" : "{0},{1}", option.Tag, option.Parameters);

            // Options without a value name insert their raw parameters; all others insert the
            // localized form of the built text.
            string tText = string.IsNullOrEmpty(option.ValueName) ? option.Parameters : m_Menu.Localize(new string[] { "", text, "" }, false);

            // An empty result clears the whole editor. Anything else replaces only the selection,
            // or is inserted at the caret, after re-rendering. m_Field must already hold the
            // editor set by the button click.
            if (string.IsNullOrEmpty(tText))
            {
                m_Field.Text = string.Empty;
            }
            else
            {
                m_Field.SelectedText = new Block(tText, null).Text(EvaluateText.SyntaxType.Text, "", "", "");
            }
        }

        private void FilterSyntaxMenu()
        {
            if (null != m_PopupMenu)
            {
                foreach (object item in m_PopupMenu.ItemLinks)
                {
                    // Only top-level button links are re-rendered; other link kinds and submenu
                    // contents keep their captions.
                    if (item is BarButtonItemLink tItemLink)
                    {
                        tItemLink.Caption = new Block(tItemLink.Caption, null).Text(EvaluateText.SyntaxType.Text, "", "", "");
                    }
                }
            }
        }

        private void ValueList_SizeChanged(object sender, EventArgs e)
        {
            // The list's designer left edge, 14, is kept once as the gap between the list and the
            // buttons, before the list is moved to the left edge.
            if (-1 == m_Gap)
            {
                m_Gap = lstMapping.Left;
            }

            foreach (Control tControl in new Control[] { btnMoveUp, btnMoveDown, btnDelete })
            {
                // The buttons are right-aligned and the list fills the remaining width less the
                // gap. Example: at width 463, a 75-wide button sits at 388, and the list becomes
                // 388 - 14 = 374 wide, matching the designer layout.
                tControl.Left = Width - tControl.Width;
            }

            lstMapping.Height = Height;
            lstMapping.Left = 0;
            lstMapping.Width = btnMoveUp.Left - m_Gap;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a fixed 30-pixel read-only number column, a value column using the
        /// button editor, three right-anchored buttons, and a bar manager that hosts the popup
        /// menus.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            lstMapping = new TreeList();
            colNumber = new TreeListColumn();
            txtText = new RepositoryItemTextEdit();
            colValue = new TreeListColumn();
            txtValue = new RepositoryItemButtonEdit();
            lblNothing = new RepositoryItemPictureEdit();
            btnDelete = new SimpleButton();
            btnMoveDown = new SimpleButton();
            btnMoveUp = new SimpleButton();
            toolTipControllerPopupMenu = new ToolTipController(components);
            barManagerPopupMenu = new BarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            mnuCopy = new BarButtonItem();
            mnuPaste = new BarButtonItem();
            ((ISupportInitialize)lstMapping).BeginInit();
            ((ISupportInitialize)txtText).BeginInit();
            ((ISupportInitialize)txtValue).BeginInit();
            ((ISupportInitialize)lblNothing).BeginInit();
            ((ISupportInitialize)barManagerPopupMenu).BeginInit();
            SuspendLayout();
            //
            // lstMapping
            //
            lstMapping.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstMapping.Columns.AddRange(new TreeListColumn[] { colNumber, colValue });
            lstMapping.Location = new Point(14, 0);
            lstMapping.Name = "lstMapping";
            lstMapping.OptionsClipboard.AllowCopy = DefaultBoolean.True;
            lstMapping.OptionsClipboard.CopyNodeHierarchy = DefaultBoolean.True;
            lstMapping.OptionsMenu.EnableColumnMenu = false;
            lstMapping.OptionsNavigation.UseTabKey = false;
            lstMapping.OptionsSelection.EnableAppearanceFocusedCell = false;
            lstMapping.OptionsView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
            lstMapping.OptionsView.ShowIndicator = false;
            lstMapping.OptionsView.ShowRoot = false;
            lstMapping.RepositoryItems.AddRange(new RepositoryItem[] { txtText, lblNothing, txtValue });
            lstMapping.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            lstMapping.Size = new Size(374, 150);
            lstMapping.TabIndex = 1;
            lstMapping.GetNodeDisplayValue += lstFields_GetNodeDisplayValue;
            lstMapping.CustomNodeCellEdit += lstLabels_CustomNodeCellEdit;
            lstMapping.FocusedNodeChanged += lstFields_FocusedNodeChanged;
            //
            // colNumber
            //
            colNumber.AppearanceCell.Options.UseTextOptions = true;
            colNumber.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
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
            // txtText
            //
            txtText.AutoHeight = false;
            txtText.Name = "txtText";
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
            colValue.Width = 154;
            //
            // txtValue
            //
            txtValue.AutoHeight = false;
            txtValue.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Glyph) });
            txtValue.Name = "txtValue";
            txtValue.ButtonClick += txtValue_ButtonClick;
            txtValue.EditValueChanged += txtValue_EditValueChanged;
            //
            // lblNothing
            //
            lblNothing.Name = "lblNothing";
            lblNothing.NullText = " ";
            lblNothing.ReadOnly = true;
            //
            // btnDelete
            //
            btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnDelete.Enabled = false;
            btnDelete.Location = new Point(388, 87);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(75, 23);
            btnDelete.TabIndex = 6;
            btnDelete.Text = "Delete";
            btnDelete.Click += btnDelete_Click;
            //
            // btnMoveDown
            //
            btnMoveDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnMoveDown.Enabled = false;
            btnMoveDown.Location = new Point(388, 29);
            btnMoveDown.Name = "btnMoveDown";
            btnMoveDown.Size = new Size(75, 23);
            btnMoveDown.TabIndex = 5;
            btnMoveDown.Text = "Move Down";
            btnMoveDown.Click += btnMoveDown_Click;
            //
            // btnMoveUp
            //
            btnMoveUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnMoveUp.Enabled = false;
            btnMoveUp.Location = new Point(388, 0);
            btnMoveUp.Name = "btnMoveUp";
            btnMoveUp.Size = new Size(75, 23);
            btnMoveUp.TabIndex = 4;
            btnMoveUp.Text = "Move Up";
            btnMoveUp.Click += btnMoveUp_Click;
            //
            // toolTipControllerPopupMenu
            //
            toolTipControllerPopupMenu.AutoPopDelay = 20000;
            toolTipControllerPopupMenu.KeepWhileHovered = true;
            //
            // barManagerPopupMenu
            //
            barManagerPopupMenu.DockControls.Add(barDockControlTop);
            barManagerPopupMenu.DockControls.Add(barDockControlBottom);
            barManagerPopupMenu.DockControls.Add(barDockControlLeft);
            barManagerPopupMenu.DockControls.Add(barDockControlRight);
            barManagerPopupMenu.Form = this;
            barManagerPopupMenu.Items.AddRange(new BarItem[] { mnuCopy, mnuPaste });
            barManagerPopupMenu.MaxItemId = 2;
            barManagerPopupMenu.ToolTipController = toolTipControllerPopupMenu;
            //
            // barDockControlTop
            //
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManagerPopupMenu;
            barDockControlTop.Size = new Size(463, 0);
            //
            // barDockControlBottom
            //
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 150);
            barDockControlBottom.Manager = barManagerPopupMenu;
            barDockControlBottom.Size = new Size(463, 0);
            //
            // barDockControlLeft
            //
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Manager = barManagerPopupMenu;
            barDockControlLeft.Size = new Size(0, 150);
            //
            // barDockControlRight
            //
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(463, 0);
            barDockControlRight.Manager = barManagerPopupMenu;
            barDockControlRight.Size = new Size(0, 150);
            //
            // mnuCopy
            //
            mnuCopy.Caption = "Copy";
            mnuCopy.Id = 0;
            mnuCopy.Name = "mnuCopy";
            //
            // mnuPaste
            //
            mnuPaste.Caption = "Paste";
            mnuPaste.Id = 1;
            mnuPaste.Name = "mnuPaste";
            //
            // ValueList
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnDelete);
            Controls.Add(btnMoveDown);
            Controls.Add(btnMoveUp);
            Controls.Add(lstMapping);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            SizeChanged += ValueList_SizeChanged;
            Name = "ValueList";
            Size = new Size(463, 150);
            ((ISupportInitialize)lstMapping).EndInit();
            ((ISupportInitialize)txtText).EndInit();
            ((ISupportInitialize)txtValue).EndInit();
            ((ISupportInitialize)lblNothing).EndInit();
            ((ISupportInitialize)barManagerPopupMenu).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
