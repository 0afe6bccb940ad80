/*
 * Edits an ordered list of key/value pairs in a flat tree grid, where each value is an expression
 * checked live against sample values. The Value setter fills rows from a dictionary with localized
 * values, and the getter reads them back through the menu's Normalize. A blank placeholder row is
 * kept at the bottom: focusing the last row appends another, and that row shows no number and no
 * value editor. Init gives the shared EvaluateMenu the evaluator used by previews. The glyph
 * button on a value cell opens a popup menu, built on each click, whose choices are written into
 * that cell.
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
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using EvlaNia.Actions;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using EvlaNia.Text;

namespace EvlaNia.Controls
{
	public class KeyValueList : XtraUserControl
	{
		/// <summary>
		/// Shared by preview, popup menu and the Value conversions: it localizes values for the
		/// cells and normalizes them back into string arrays.
		/// </summary>
		private readonly EvaluateMenu m_Menu = new EvaluateMenu();

		private ServerInfo m_ServerInfo;
		private DateTime m_SetupStart;
		private Actions.Field[] m_Fields;
		/// <summary>
		/// Captured in Init and restored by ShowPreview after a value evaluates without throwing.
		/// </summary>
		private Color m_ValidForeColor;

		private PopupMenu m_PopupMenu;
		private DevExpress.Utils.Menu.DXSubMenuItem m_PopupMenuRightClick;

		/// <summary>
		/// Field where the user clicked the menu button.
		/// </summary>
		private ButtonEdit m_Field;

		/// <summary>
		/// Horizontal gap between list and buttons; -1 until the first resize captures the list's
		/// designer Left offset.
		/// </summary>
		private int m_Gap = -1;

		private IContainer components = null;

		private TreeList lstMapping;
		private TreeListColumn colNumber;
		private TreeListColumn colKey;
		private RepositoryItemTextEdit txtText;
		private SimpleButton btnDelete;
		private SimpleButton btnMoveDown;
		private SimpleButton btnMoveUp;
		private TreeListColumn colValue;
		private RepositoryItemPictureEdit lblNothing;
		private RepositoryItemButtonEdit txtValue;
		private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
		private BarManager barManagerPopupMenu;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarButtonItem mnuCopy;
		private BarButtonItem mnuPaste;

		/// <summary>
		/// Gets or sets a caption for the key column.
		/// </summary>
		[DefaultValue("Key")]
		public string Caption
		{
			// Index 1 is colKey, the second column added in the designer.
			get => lstMapping.Columns[1].Caption;
			set => lstMapping.Columns[1].Caption = value;
		}

		/// <summary>
		/// Gets or sets a key-value map.
		/// </summary>
		public IDictionary<string, string[]> Value
		{
			get
			{
				var result = new Dictionary<string, string[]>();
				// Rows with an empty key or value, including the trailing placeholder, are
				// skipped. A later row with a duplicate key replaces the earlier one.
				foreach (TreeListNode node in lstMapping.Nodes)
				{
					string key = (string)node.GetValue(colKey);
					string value = (string)node.GetValue(colValue);
					if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
					{
						result[key] = m_Menu.Normalize(value);
					}
				}
				return result;
			}
			set
			{
				lstMapping.Nodes.Clear();
				foreach (KeyValuePair<string, string[]> pair in value)
				{
					TreeListNode node = AppendNewNode(lstMapping);
					node[colKey] = pair.Key;
					node[colValue] = m_Menu.Localize(pair.Value, false);
				}
				AppendNewNode(lstMapping);
				if (0 < value.Keys.Count) { lstMapping.Nodes.Remove(lstMapping.Nodes[1]); }
				if (0 < lstMapping.Nodes.Count) { lstMapping.FocusedNode = lstMapping.Nodes[0]; }
			}
		}

		/// <summary>
		/// Initializes the control with a server and a list of fields for evaluating configs.
		/// </summary>
		public void Init(ServerInfo serverInfo, DateTime setupStart, Actions.Field[] fields)
		{
			m_ServerInfo = serverInfo;
			m_SetupStart = setupStart;
			m_Fields = fields;
			m_ValidForeColor = txtValue.Appearance.ForeColor;
			// Builds sample values by evaluating a preview document dated ten minutes before the
			// setup start, on a 21 x 29.7 cm page; the menu then evaluates typed expressions
			// against them.
			var sampleValues = new EvaluateDocument(null, EvaluateText.SyntaxType.Text);
			sampleValues.Evaluate(
				m_ServerInfo,
				EvlaNia.Document.WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields),
				null,
				new SeparatePageInfo { PageIndex = 4, PageSizeCm = new SizeF(21f, 29.7f) }
			);
			m_Menu.Evaluator = sampleValues;
		}

		public KeyValueList() => InitializeComponent();

		#region List Events

		private void lstFields_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
		{
			// Only the number column is filled: a row shows its 1-based position unless it is the
			// last row, e.g. with three nodes the rows read 1, 2 and blank.
			if (e.Column.VisibleIndex == 0)
			{
				TreeList tree = e.Column.TreeList;
				int rowNumber = tree.GetVisibleIndexByNode(e.Node) + 1;
				if (rowNumber < tree.Nodes.Count)
				{
					e.Value = Convert.ToString(rowNumber);
				}
			}
		}

		private void lstLabels_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
		{
			if (e.Column == colValue)
			{
				// The last row is the placeholder, so its value cell gets the read-only picture
				// editor whose NullText is a space, which hides the button.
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
			if (lstMapping.FocusedNode?.PrevNode != null)
			{
				int index = lstMapping.Nodes.IndexOf(lstMapping.FocusedNode);
				// The focused node stays focused after reordering, so the refresh below updates
				// the buttons for its new position.
				lstMapping.SetNodeIndex(lstMapping.FocusedNode, index - 1);
				MakeFocusedLineVisible();
			}
		}

		private void btnMoveDown_Click(object sender, EventArgs e)
		{
			if (lstMapping.FocusedNode?.NextNode != null)
			{
				int index = lstMapping.Nodes.IndexOf(lstMapping.FocusedNode);
				lstMapping.SetNodeIndex(lstMapping.FocusedNode, index + 1);
				MakeFocusedLineVisible();
			}
		}

		private void MakeFocusedLineVisible()
		{
			var node = lstMapping.FocusedNode;
			lstMapping.MakeNodeVisible(node);
			// Calls the focus handler directly with null args to update the buttons and keep a
			// placeholder after a move or delete.
			lstFields_FocusedNodeChanged(lstMapping, null);
		}

		private void lstFields_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			var list = sender as TreeList;
			// When focus reaches the last row, an empty row is appended and scrolled into view, so
			// a blank row follows the focused one; no row is appended once there are 999 rows.
			if (0 < list.AllNodesCount && list.AllNodesCount < 999)
			{
				TreeListNode node = list.Nodes[list.AllNodesCount - 1];
				if (list.FocusedNode == node)
				{
					list.MakeNodeVisible(AppendNewNode(list));
				}
			}
			bool focusedLine = HasFocusedLine();
			btnDelete.Enabled = focusedLine;
			btnMoveUp.Enabled = focusedLine && lstMapping.FocusedNode.PrevNode != null;
			btnMoveDown.Enabled = focusedLine && lstMapping.FocusedNode.NextNode != null;
		}

		private TreeListNode AppendNewNode(TreeList list)
		{
			// A null parent adds a top-level node; empty strings instead of null let the getter's
			// casts and IsNullOrEmpty check skip blank rows.
			var newNode = list.AppendNode(null, -1);
			newNode[colKey] = string.Empty;
			newNode[colValue] = string.Empty;
			return newNode;
		}

		private bool HasFocusedLine() => (lstMapping.FocusedNode != null);

		private void btnDelete_Click(object sender, EventArgs e)
		{
				if (HasFocusedLine())
				{
					lstMapping.Nodes.Remove(lstMapping.FocusedNode);
					MakeFocusedLineVisible();
				}
		}

		private void txtValue_EditValueChanged(object sender, EventArgs e) => ShowPreview(sender);

		public void ShowPreview(object sender)
		{
			ButtonEdit field = (ButtonEdit)sender;
			// Any exception from formatting or evaluation turns the text red.
			try
			{
				// The reformatted text is written back only when it differs from the trimmed
				// input; writing it raises EditValueChanged again.
				string text = new Block(field.Text).Text(EvaluateText.SyntaxType.Text);
				if (string.Compare(text, field.Text.Trim(), StringComparison.CurrentCulture) != 0)
				{
					field.Text = text;
				}
				m_Menu.Evaluate(field.Text);
				field.Properties.Appearance.ForeColor = m_ValidForeColor;
			}
			catch
			{
				field.Properties.Appearance.ForeColor = Color.Red;
			}
		}

		private void txtValue_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 0)
			{
				// The clicked editor is stored in m_Field so ApplyMenuOption writes into it.
				CreatePopupMenu();
				if (m_PopupMenu != null)
				{
					m_Field = (ButtonEdit)sender;
					var bounds = m_Field.GetViewInfo().RightButtons[0].Bounds;
					// Opens just below the glyph button, converted from editor to screen
					// coordinates.
					m_PopupMenu.ShowPopup(m_Field.PointToScreen(new Point(bounds.X, bounds.Bottom)));
				}
			}
		}

		private void CreatePopupMenu()
		{
			m_PopupMenu = m_Menu.CreatePopupMenu(
				barManagerPopupMenu, new ItemClickEventHandler(menu_Click), new EventHandler(menu_RightClick),
				out m_PopupMenuRightClick, EvaluateText.SyntaxType.Text, new List<string[]>()
			);
			FilterSyntaxMenu();
		}

		/// <summary>
		/// Inserts an expression into the active edit box.
		/// </summary>
		public void menu_Click(object sender, ItemClickEventArgs e) => ApplyMenuOption((EvaluateOption)e.Item.Tag);

		public void menu_RightClick(object sender, EventArgs e) => ApplyMenuOption((EvaluateOption)((DevExpress.Utils.Menu.DXMenuItem)sender)?.Tag);

		private void ApplyMenuOption(EvaluateOption option)
		{
			// Options without a value name insert their Parameters as is; others format the tag,
			// e.g. tag abc with parameters 2 gives abc,2, localized as the middle of a three-part
			// array.
			string text = string.IsNullOrEmpty(option.ValueName)
				? option.Parameters
				: m_Menu.Localize(new[] { "", string.Format(string.IsNullOrEmpty(option.Parameters) ? "{0}" : "{0},{1}", option.Tag, option.Parameters), "" }, false);
			if (string.IsNullOrEmpty(text))
			{
				// An empty choice clears the whole field; otherwise the formatted text replaces
				// the current selection.
				m_Field.Text = string.Empty;
			}
			else
			{
				m_Field.SelectedText = new Block(text).Text(EvaluateText.SyntaxType.Text);
			}
		}

		private void FilterSyntaxMenu()
		{
			if (m_PopupMenu != null)
			{
				// Only top-level button links are visited; their captions pass through the same
				// formatter as typed values.
				foreach (var link in m_PopupMenu.ItemLinks)
				{
					var action = link as BarButtonItemLink;
					if (action != null)
					{
						action.Caption = new Block(action.Caption).Text(EvaluateText.SyntaxType.Text);
					}
				}
			}
		}
		#endregion

		private void KeyValueList_SizeChanged(object sender, EventArgs e)
		{
			// The first resize records the list's designer left offset, 14, as the gap.
			if (-1 == m_Gap)
			{
				m_Gap = lstMapping.Left;
			}
			foreach (var button in new Control[] { btnMoveUp, btnMoveDown, btnDelete })
			{
				button.Left = Width - button.Width;
			}
			lstMapping.Height = Height;
			lstMapping.Left = 0;
			// E.g. width 463 and 75-wide buttons put the buttons at 388 and give the list 388 - 14
			// = 374.
			lstMapping.Width = btnMoveUp.Left - m_Gap;
		}

		#region dispose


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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lstMapping = new DevExpress.XtraTreeList.TreeList();
			this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colKey = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.txtText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.txtValue = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.lblNothing = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
			this.btnMoveDown = new DevExpress.XtraEditors.SimpleButton();
			this.btnMoveUp = new DevExpress.XtraEditors.SimpleButton();
			this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
			this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
			this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
			((System.ComponentModel.ISupportInitialize)(this.lstMapping)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNothing)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
			this.SuspendLayout();
			//
			// lstMapping
			//
			this.lstMapping.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lstMapping.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.colNumber,
			this.colKey,
			this.colValue});
			this.lstMapping.Location = new System.Drawing.Point(14, 0);
			this.lstMapping.Name = "lstMapping";
			this.lstMapping.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
			this.lstMapping.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
			this.lstMapping.OptionsMenu.EnableColumnMenu = false;
			this.lstMapping.OptionsNavigation.UseTabKey = false;
			this.lstMapping.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.lstMapping.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
			this.lstMapping.OptionsView.ShowIndicator = false;
			this.lstMapping.OptionsView.ShowRoot = false;
			this.lstMapping.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.txtText,
			this.lblNothing,
			this.txtValue});
			this.lstMapping.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
			this.lstMapping.Size = new System.Drawing.Size(374, 150);
			this.lstMapping.TabIndex = 1;
			this.lstMapping.GetNodeDisplayValue += this.lstFields_GetNodeDisplayValue;
			this.lstMapping.CustomNodeCellEdit += this.lstLabels_CustomNodeCellEdit;
			this.lstMapping.FocusedNodeChanged += this.lstFields_FocusedNodeChanged;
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
			// colKey
			//
			this.colKey.Caption = "Key";
			this.colKey.ColumnEdit = this.txtText;
			this.colKey.FieldName = "Key";
			this.colKey.Name = "colKey";
			this.colKey.OptionsColumn.AllowMove = false;
			this.colKey.OptionsColumn.AllowSort = false;
			this.colKey.OptionsFilter.AllowFilter = false;
			this.colKey.Visible = true;
			this.colKey.VisibleIndex = 1;
			//
			// txtText
			//
			this.txtText.AutoHeight = false;
			this.txtText.Name = "txtText";
			//
			// colValue
			//
			this.colValue.Caption = "Value";
			this.colValue.ColumnEdit = this.txtValue;
			this.colValue.FieldName = "Value";
			this.colValue.Name = "colValue";
			this.colValue.OptionsColumn.AllowMove = false;
			this.colValue.OptionsColumn.AllowSort = false;
			this.colValue.OptionsFilter.AllowFilter = false;
			this.colValue.Visible = true;
			this.colValue.VisibleIndex = 2;
			this.colValue.Width = 154;
			//
			// txtValue
			//
			this.txtValue.AutoHeight = false;
			this.txtValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) });
			this.txtValue.Name = "txtValue";
			this.txtValue.ButtonClick += this.txtValue_ButtonClick;
			this.txtValue.EditValueChanged += this.txtValue_EditValueChanged;
			//
			// lblNothing
			//
			this.lblNothing.Name = "lblNothing";
			this.lblNothing.NullText = " ";
			this.lblNothing.ReadOnly = true;
			//
			// btnDelete
			//
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new System.Drawing.Point(388, 87);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 6;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += this.btnDelete_Click;
			//
			// btnMoveDown
			//
			this.btnMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnMoveDown.Enabled = false;
			this.btnMoveDown.Location = new System.Drawing.Point(388, 29);
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Size = new System.Drawing.Size(75, 23);
			this.btnMoveDown.TabIndex = 5;
			this.btnMoveDown.Text = "Move Down";
			this.btnMoveDown.Click += this.btnMoveDown_Click;
			//
			// btnMoveUp
			//
			this.btnMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnMoveUp.Enabled = false;
			this.btnMoveUp.Location = new System.Drawing.Point(388, 0);
			this.btnMoveUp.Name = "btnMoveUp";
			this.btnMoveUp.Size = new System.Drawing.Size(75, 23);
			this.btnMoveUp.TabIndex = 4;
			this.btnMoveUp.Text = "Move Up";
			this.btnMoveUp.Click += this.btnMoveUp_Click;
			//
			// toolTipControllerPopupMenu
			//
			this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
			this.toolTipControllerPopupMenu.KeepWhileHovered = true;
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
			this.mnuPaste});
			this.barManagerPopupMenu.MaxItemId = 2;
			this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
			//
			// barDockControlTop
			//
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManagerPopupMenu;
			this.barDockControlTop.Size = new System.Drawing.Size(463, 0);
			//
			// barDockControlBottom
			//
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 150);
			this.barDockControlBottom.Manager = this.barManagerPopupMenu;
			this.barDockControlBottom.Size = new System.Drawing.Size(463, 0);
			//
			// barDockControlLeft
			//
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManagerPopupMenu;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 150);
			//
			// barDockControlRight
			//
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(463, 0);
			this.barDockControlRight.Manager = this.barManagerPopupMenu;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 150);
			//
			// mnuCopy
			//
			this.mnuCopy.Caption = "Copy";
			this.mnuCopy.Id = 0;
			this.mnuCopy.Name = "mnuCopy";
			//
			// mnuPaste
			//
			this.mnuPaste.Caption = "Paste";
			this.mnuPaste.Id = 1;
			this.mnuPaste.Name = "mnuPaste";
			//
			// KeyValueList
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnMoveDown);
			this.Controls.Add(this.btnMoveUp);
			this.Controls.Add(this.lstMapping);
			this.SizeChanged += this.KeyValueList_SizeChanged;
			this.Name = "KeyValueList";
			this.Size = new System.Drawing.Size(463, 150);
			((System.ComponentModel.ISupportInitialize)(this.lstMapping)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNothing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
