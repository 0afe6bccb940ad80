/*
 * Lets the user build an ordered list of script and language ids from a catalog in the server
 * info, and writes that list to the Tesseract settings on OK. The constructor loads entries keyed
 * "LG.Count" and "LG.i.Type/Label/Id". Entries of type "S" go to the scripts list and all others
 * to the languages list. The selected list is rebuilt from the ids already in the settings. Add
 * buttons and double-clicks copy the focused entry, with its id in the node Tag, into the selected
 * list, where it can be reordered or deleted. The focus handlers are also called directly after
 * each edit so button states follow the lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik.Extensions;

namespace EvlaNia.Actions.ConvertToSearchablePdf
{
	public class ConvertToSearchablePdfLanguagesSetupDialog: XtraForm
	{
		private readonly RaltaVik.AppSettings m_AppSettings;
		private readonly TesseractSettings m_Settings;
		private readonly EvlaNia.MetaServer.ServerInfo m_ServerInfo;

		private IContainer components;
		private SimpleButton btnHelp;
		private SimpleButton btnCancel;
		private SimpleButton btnOK;
		private TreeList lstLanguages;
		private TreeListColumn colNumber;
		private TreeListColumn colLanguages;
		private TreeList lstScripts;
		private TreeListColumn colScriptNumber;
		private TreeListColumn colScript;
		private TreeList lstSelected;
		private TreeListColumn colSelNumber;
		private TreeListColumn colSelected;
		private SimpleButton btnScriptAdd;
		private SimpleButton btnDelete;
		private SimpleButton btnMoveDown;
		private SimpleButton btnMoveUp;
		private SimpleButton btnLanguageAdd;

		private void Save(TesseractSettings settings)
		{
			// The display order of the selected list becomes the order of LanguageIds.
			settings.LanguageIds = SelectedIds().ToArray();
		}

		/// <summary>
		/// Reads the Tag id of each top-level node in display order; used both for saving and for
		/// the duplicate checks that enable the Add buttons.
		/// </summary>
		private List<string> SelectedIds()
		{
			var ids = new List<string>();
			foreach (TreeListNode node in this.lstSelected.Nodes)
			{
				ids.Add(((string)node.Tag));
			}
			return ids;
		}

		public ConvertToSearchablePdfLanguagesSetupDialog(RaltaVik.AppSettings appSettings, TesseractSettings settings, EvlaNia.MetaServer.ServerInfo serverInfo)
		{
			InitializeComponent();
			Opacity = 0;

			this.m_AppSettings = appSettings;
			this.m_Settings = settings;
			this.m_ServerInfo = serverInfo;

			// Must run after the fields are assigned, since it reads both the server info and the
			// settings.
			LoadLanguages();
		}

		private void LoadLanguages()
		{
			try
			{
				this.lstScripts.Nodes.Clear();
				this.lstLanguages.Nodes.Clear();
				this.lstSelected.Nodes.Clear();
				// Any exception here, such as a missing key or a non-numeric count, is swallowed
				// by the empty catch, leaving the lists with whatever was added so far.
				var count = Convert.ToInt32(this.m_ServerInfo.Info["LG.Count"]);
				for (int i = 0; i < count; i++)
				{
					var type = m_ServerInfo.Info["LG." + i + ".Type"];
					// Only an exact "S" counts as a script; any other type, null included, lands
					// in the languages list.
					var targetList =( "S" == type) ? lstScripts : lstLanguages;
					var label = m_ServerInfo.Info["LG." + i + ".Label"];
					var id = m_ServerInfo.Info["LG." + i + ".Id"];
					// The first cell stays empty because ShowNumber supplies the row number when
					// it is displayed.
					targetList.AppendNode(new object[] { "", label }, -1, id);
				}

				// Looping over saved ids first keeps their saved order, e.g. ["deu","eng"] lists
				// deu then eng. Ids absent from the catalog are dropped, and matching ignores
				// case.
				foreach (var id in m_Settings.LanguageIds)
				{
					for (int i = 0; i < count; i++)
					{
						var label = m_ServerInfo.Info["LG." + i + ".Label"];
						var sid = m_ServerInfo.Info["LG." + i + ".Id"];
						if (string.Compare(sid, id, StringComparison.CurrentCultureIgnoreCase) == 0)
						{
							lstSelected.AppendNode(new object[] { "", label }, -1, sid);
						}
					}
				}

				// Called without event args to set the initial Add, Delete and Move button states.
				lstScripts_FocusedNodeChanged();
				lstLanguages_FocusedNodeChanged();
				lstSelected_FocusedNodeChanged();
			}catch{}
		}

		private void ConvertToSearchablePdfLanguagesSetupDialog_Load(object sender, EventArgs e)
		{
			// Only the height is resizable, using window settings stored under the form's Name.
			this.AllowResize(this.m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.HeightOnly);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Stays None if validation fails, so the dialog remains open. Only a successful save
			// sets OK.
			DialogResult = DialogResult.None;
			try
			{
				CheckSettings();
				Save(this.m_Settings);
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(this,ex.Message, Text);
			}
		}

		private void CheckSettings()
		{
			if (this.lstSelected.Nodes.Count == 0)
			{
				throw new Exception("No scrip or language added.");
			}
		}

		private void lstLanguages_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
		{
			ShowNumber(e);
		}

		private void lstScripts_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
		{
			ShowNumber(e);
		}
		private void lstSelected_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
		{
			ShowNumber(e);
		}

		/// <summary>
		/// Column 0 shows the one-based visible position, e.g. the third row shows "3". Because it
		/// is computed at display time, moves and deletes renumber automatically.
		/// </summary>
		private void ShowNumber(GetNodeDisplayValueEventArgs e)
		{
			if (e.Column.VisibleIndex == 0)
			{
				e.Value = Convert.ToString(e.Column.TreeList.GetVisibleIndexByNode(e.Node)+1);
			}
		}

		private void lstScripts_FocusedNodeChanged(object sender = null, FocusedNodeChangedEventArgs e = null)
		{
			// Disabled when nothing is focused or the focused id is already selected, which keeps
			// the selected list free of duplicates.
			btnScriptAdd.Enabled = lstScripts.FocusedNode != null && !SelectedIds().Contains((string)lstScripts.FocusedNode.Tag);
		}

		private void lstLanguages_FocusedNodeChanged(object sender = null, FocusedNodeChangedEventArgs e = null)
		{
			btnLanguageAdd.Enabled = lstLanguages.FocusedNode != null && !SelectedIds().Contains((string)lstLanguages.FocusedNode.Tag);
		}


		private void lstSelected_FocusedNodeChanged(object sender = null, FocusedNodeChangedEventArgs e = null)
		{
			var show = lstSelected.FocusedNode != null;
			btnDelete.Enabled = show;
			// The first row has no previous sibling, so Move Up is disabled there. Likewise the
			// last row disables Move Down.
			btnMoveUp.Enabled = show && lstSelected.FocusedNode.PrevNode != null;
			btnMoveDown.Enabled = show && lstSelected.FocusedNode.NextNode != null;
		}

		private void lstScripts_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			btnScriptAdd_Click(null);
		}
		private void btnScriptAdd_Click(object sender = null, EventArgs e = null)
		{
			if (lstScripts.FocusedNode != null && (!SelectedIds().Contains((string)lstScripts.FocusedNode.Tag)))
			{
				// The label is read from the focused node's visible cell rather than looked up in
				// the catalog again.
				var script = (string)lstScripts.FocusedNode[colScript];
				var sid = (string)lstScripts.FocusedNode.Tag;
				var node = lstSelected.AppendNode(new object[] { "", script }, -1, sid);
				// Focusing the new entry makes it the target of Move and Delete. The Add button is
				// then re-evaluated, since this id is now taken.
				lstSelected.FocusedNode = node;
				lstScripts_FocusedNodeChanged();
			}
		}

		private void lstLanguages_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			btnLanguageAdd_Click(null);
		}

		private void btnLanguageAdd_Click(object sender = null, EventArgs e = null)
		{
			if (lstLanguages.FocusedNode != null && (!SelectedIds().Contains((string)lstLanguages.FocusedNode.Tag)))
			{
				var script = (string)lstLanguages.FocusedNode[colLanguages];
				var sid = (string)lstLanguages.FocusedNode.Tag;
				var node= lstSelected.AppendNode(new object[] { "", script }, -1, sid);
				lstSelected.FocusedNode = node;
				lstLanguages_FocusedNodeChanged();
			}
		}

		private void btnMoveUp_Click(object sender, EventArgs e)
		{
			if(lstSelected.FocusedNode!=null && lstSelected.FocusedNode.PrevNode!=null)
			{
				// The index is among top-level nodes, so index 2 moves to 1, swapping places with
				// the previous entry.
				var index = lstSelected.Nodes.IndexOf(lstSelected.FocusedNode);
				lstSelected.SetNodeIndex(lstSelected.FocusedNode, index - 1);
				MakeFocusedLineVisible();
			}
		}

		private void btnMoveDown_Click(object sender, EventArgs e)
		{
			if (lstSelected.FocusedNode != null && lstSelected.FocusedNode.NextNode != null)
			{
				var index = lstSelected.Nodes.IndexOf(lstSelected.FocusedNode);
				lstSelected.SetNodeIndex(lstSelected.FocusedNode, index + 1);
				MakeFocusedLineVisible();
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (lstSelected.FocusedNode != null)
			{
				lstSelected.Nodes.Remove(lstSelected.FocusedNode);
				MakeFocusedLineVisible();
			}
		}

		private void MakeFocusedLineVisible()
		{
			lstSelected.MakeNodeVisible(lstSelected.FocusedNode);
			// The focused node's position or existence changed, so Delete and Move states must be
			// recomputed.
			lstSelected_FocusedNodeChanged(lstSelected);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btnHelp = new SimpleButton();
			this.btnCancel = new SimpleButton();
			this.btnOK = new SimpleButton();
			this.lstLanguages = new TreeList();
			this.colNumber = new TreeListColumn();
			this.colLanguages = new TreeListColumn();
			this.lstScripts = new TreeList();
			this.colScriptNumber = new TreeListColumn();
			this.colScript = new TreeListColumn();
			this.btnScriptAdd = new SimpleButton();
			this.btnDelete = new SimpleButton();
			this.btnMoveDown = new SimpleButton();
			this.btnMoveUp = new SimpleButton();
			this.lstSelected = new TreeList();
			this.colSelNumber = new TreeListColumn();
			this.colSelected = new TreeListColumn();
			this.btnLanguageAdd = new SimpleButton();
			((ISupportInitialize)this.lstLanguages).BeginInit();
			((ISupportInitialize)this.lstScripts).BeginInit();
			((ISupportInitialize)this.lstSelected).BeginInit();
			this.SuspendLayout();
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnHelp.Enabled = false;
			this.btnHelp.Location = new Point(279, 526);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new Size(75, 23);
			this.btnHelp.TabIndex = 8;
			this.btnHelp.Text = "Help";
			this.btnHelp.Visible = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(457, 526);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.Location = new Point(368, 526);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 9;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// lstLanguages
			// 
			this.lstLanguages.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.lstLanguages.Columns.AddRange(new TreeListColumn[] { this.colNumber, this.colLanguages });
			this.lstLanguages.Location = new Point(12, 152);
			this.lstLanguages.Name = "lstLanguages";
			this.lstLanguages.OptionsBehavior.EditingMode = TreeListEditingMode.Inplace;
			this.lstLanguages.OptionsClipboard.AllowCopy = DefaultBoolean.True;
			this.lstLanguages.OptionsClipboard.CopyNodeHierarchy = DefaultBoolean.True;
			this.lstLanguages.OptionsMenu.EnableColumnMenu = false;
			this.lstLanguages.OptionsNavigation.UseTabKey = false;
			this.lstLanguages.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.lstLanguages.OptionsSelection.MultiSelect = true;
			this.lstLanguages.OptionsView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
			this.lstLanguages.OptionsView.ShowIndicator = false;
			this.lstLanguages.OptionsView.ShowRoot = false;
			this.lstLanguages.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
			this.lstLanguages.Size = new Size(164, 362);
			this.lstLanguages.TabIndex = 2;
			this.lstLanguages.GetNodeDisplayValue += new GetNodeDisplayValueEventHandler(this.lstLanguages_GetNodeDisplayValue);
			this.lstLanguages.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.lstLanguages_FocusedNodeChanged);
			this.lstLanguages.MouseDoubleClick += new MouseEventHandler(this.lstLanguages_MouseDoubleClick);
			// 
			// colNumber
			// 
			this.colNumber.AppearanceCell.Options.UseTextOptions = true;
			this.colNumber.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.colNumber.Name = "colNumber";
			this.colNumber.OptionsColumn.AllowEdit = false;
			this.colNumber.OptionsColumn.AllowFocus = false;
			this.colNumber.OptionsColumn.AllowMove = false;
			this.colNumber.OptionsColumn.AllowSort = false;
			this.colNumber.OptionsColumn.FixedWidth = true;
			this.colNumber.OptionsColumn.ReadOnly = true;
			this.colNumber.OptionsFilter.AllowFilter = false;
			this.colNumber.Visible = true;
			this.colNumber.VisibleIndex = 0;
			this.colNumber.Width = 20;
			// 
			// colLanguages
			// 
			this.colLanguages.Caption = "Languages";
			this.colLanguages.FieldName = "Languages";
			this.colLanguages.Name = "colLanguages";
			this.colLanguages.OptionsColumn.AllowEdit = false;
			this.colLanguages.OptionsColumn.AllowMove = false;
			this.colLanguages.OptionsColumn.AllowSort = false;
			this.colLanguages.OptionsColumn.ReadOnly = true;
			this.colLanguages.OptionsFilter.AllowFilter = false;
			this.colLanguages.Visible = true;
			this.colLanguages.VisibleIndex = 1;
			this.colLanguages.Width = 109;
			// 
			// lstScripts
			// 
			this.lstScripts.Columns.AddRange(new TreeListColumn[] { this.colScriptNumber, this.colScript });
			this.lstScripts.Location = new Point(12, 12);
			this.lstScripts.Name = "lstScripts";
			this.lstScripts.OptionsBehavior.EditingMode = TreeListEditingMode.Inplace;
			this.lstScripts.OptionsClipboard.AllowCopy = DefaultBoolean.True;
			this.lstScripts.OptionsClipboard.CopyNodeHierarchy = DefaultBoolean.True;
			this.lstScripts.OptionsMenu.EnableColumnMenu = false;
			this.lstScripts.OptionsNavigation.UseTabKey = false;
			this.lstScripts.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.lstScripts.OptionsSelection.MultiSelect = true;
			this.lstScripts.OptionsView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
			this.lstScripts.OptionsView.ShowIndicator = false;
			this.lstScripts.OptionsView.ShowRoot = false;
			this.lstScripts.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
			this.lstScripts.Size = new Size(164, 134);
			this.lstScripts.TabIndex = 0;
			this.lstScripts.GetNodeDisplayValue += new GetNodeDisplayValueEventHandler(this.lstScripts_GetNodeDisplayValue);
			this.lstScripts.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.lstScripts_FocusedNodeChanged);
			this.lstScripts.MouseDoubleClick += new MouseEventHandler(this.lstScripts_MouseDoubleClick);
			// 
			// colScriptNumber
			// 
			this.colScriptNumber.AppearanceCell.Options.UseTextOptions = true;
			this.colScriptNumber.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.colScriptNumber.Name = "colScriptNumber";
			this.colScriptNumber.OptionsColumn.AllowEdit = false;
			this.colScriptNumber.OptionsColumn.AllowFocus = false;
			this.colScriptNumber.OptionsColumn.AllowMove = false;
			this.colScriptNumber.OptionsColumn.AllowSort = false;
			this.colScriptNumber.OptionsColumn.FixedWidth = true;
			this.colScriptNumber.OptionsColumn.ReadOnly = true;
			this.colScriptNumber.OptionsFilter.AllowFilter = false;
			this.colScriptNumber.Visible = true;
			this.colScriptNumber.VisibleIndex = 0;
			this.colScriptNumber.Width = 20;
			// 
			// colScript
			// 
			this.colScript.Caption = "Scripts";
			this.colScript.FieldName = "Scripts";
			this.colScript.Name = "colScript";
			this.colScript.OptionsColumn.AllowEdit = false;
			this.colScript.OptionsColumn.AllowMove = false;
			this.colScript.OptionsColumn.AllowSort = false;
			this.colScript.OptionsColumn.ReadOnly = true;
			this.colScript.OptionsFilter.AllowFilter = false;
			this.colScript.Visible = true;
			this.colScript.VisibleIndex = 1;
			this.colScript.Width = 109;
			// 
			// btnScriptAdd
			// 
			this.btnScriptAdd.Location = new Point(190, 12);
			this.btnScriptAdd.Name = "btnScriptAdd";
			this.btnScriptAdd.Size = new Size(75, 23);
			this.btnScriptAdd.TabIndex = 1;
			this.btnScriptAdd.Text = "Add";
			this.btnScriptAdd.Click += new EventHandler(this.btnScriptAdd_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new Point(457, 99);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new Size(75, 23);
			this.btnDelete.TabIndex = 7;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			// 
			// btnMoveDown
			// 
			this.btnMoveDown.Enabled = false;
			this.btnMoveDown.Location = new Point(457, 41);
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Size = new Size(75, 23);
			this.btnMoveDown.TabIndex = 6;
			this.btnMoveDown.Text = "Move Down";
			this.btnMoveDown.Click += new EventHandler(this.btnMoveDown_Click);
			// 
			// btnMoveUp
			// 
			this.btnMoveUp.Enabled = false;
			this.btnMoveUp.Location = new Point(457, 12);
			this.btnMoveUp.Name = "btnMoveUp";
			this.btnMoveUp.Size = new Size(75, 23);
			this.btnMoveUp.TabIndex = 5;
			this.btnMoveUp.Text = "Move Up";
			this.btnMoveUp.Click += new EventHandler(this.btnMoveUp_Click);
			// 
			// lstSelected
			// 
			this.lstSelected.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.lstSelected.Columns.AddRange(new TreeListColumn[] { this.colSelNumber, this.colSelected });
			this.lstSelected.Location = new Point(279, 12);
			this.lstSelected.Name = "lstSelected";
			this.lstSelected.OptionsBehavior.EditingMode = TreeListEditingMode.Inplace;
			this.lstSelected.OptionsClipboard.AllowCopy = DefaultBoolean.True;
			this.lstSelected.OptionsClipboard.CopyNodeHierarchy = DefaultBoolean.True;
			this.lstSelected.OptionsMenu.EnableColumnMenu = false;
			this.lstSelected.OptionsNavigation.UseTabKey = false;
			this.lstSelected.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.lstSelected.OptionsSelection.MultiSelect = true;
			this.lstSelected.OptionsView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
			this.lstSelected.OptionsView.ShowIndicator = false;
			this.lstSelected.OptionsView.ShowRoot = false;
			this.lstSelected.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
			this.lstSelected.Size = new Size(164, 502);
			this.lstSelected.TabIndex = 4;
			this.lstSelected.GetNodeDisplayValue += new GetNodeDisplayValueEventHandler(this.lstSelected_GetNodeDisplayValue);
			this.lstSelected.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.lstSelected_FocusedNodeChanged);
			// 
			// colSelNumber
			// 
			this.colSelNumber.AppearanceCell.Options.UseTextOptions = true;
			this.colSelNumber.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.colSelNumber.Name = "colSelNumber";
			this.colSelNumber.OptionsColumn.AllowEdit = false;
			this.colSelNumber.OptionsColumn.AllowFocus = false;
			this.colSelNumber.OptionsColumn.AllowMove = false;
			this.colSelNumber.OptionsColumn.AllowSort = false;
			this.colSelNumber.OptionsColumn.FixedWidth = true;
			this.colSelNumber.OptionsColumn.ReadOnly = true;
			this.colSelNumber.OptionsFilter.AllowFilter = false;
			this.colSelNumber.Visible = true;
			this.colSelNumber.VisibleIndex = 0;
			this.colSelNumber.Width = 20;
			// 
			// colSelected
			// 
			this.colSelected.Caption = "Selected";
			this.colSelected.FieldName = "Selected";
			this.colSelected.Name = "colSelected";
			this.colSelected.OptionsColumn.AllowEdit = false;
			this.colSelected.OptionsColumn.AllowMove = false;
			this.colSelected.OptionsColumn.AllowSort = false;
			this.colSelected.OptionsColumn.ReadOnly = true;
			this.colSelected.OptionsFilter.AllowFilter = false;
			this.colSelected.Visible = true;
			this.colSelected.VisibleIndex = 1;
			this.colSelected.Width = 109;
			// 
			// btnLanguageAdd
			// 
			this.btnLanguageAdd.Location = new Point(190, 152);
			this.btnLanguageAdd.Name = "btnLanguageAdd";
			this.btnLanguageAdd.Size = new Size(75, 23);
			this.btnLanguageAdd.TabIndex = 3;
			this.btnLanguageAdd.Text = "Add";
			this.btnLanguageAdd.Click += new EventHandler(this.btnLanguageAdd_Click);
			// 
			// ConvertToSearchablePdfLanguagesSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(544, 561);
			this.Controls.Add(this.btnLanguageAdd);
			this.Controls.Add(this.lstSelected);
			this.Controls.Add(this.btnScriptAdd);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnMoveDown);
			this.Controls.Add(this.btnMoveUp);
			this.Controls.Add(this.lstScripts);
			this.Controls.Add(this.lstLanguages);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.IconOptions.ShowIcon = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConvertToSearchablePdfLanguagesSetupDialog";
			this.Opacity = 0D;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Languages - Setup";
			this.Load += new EventHandler(this.ConvertToSearchablePdfLanguagesSetupDialog_Load);
			((ISupportInitialize)this.lstLanguages).EndInit();
			((ISupportInitialize)this.lstScripts).EndInit();
			((ISupportInitialize)this.lstSelected).EndInit();
			this.ResumeLayout(false);
		}
	}
}
