/*
 * Handles the rule-editing side of the extract setup dialog: adding, inserting, copying and
 * pasting rules in lstRules, running tests over some or all rules, showing processed field values
 * and their word groups on the page image, and saving splitter positions. Each rule is stored as
 * the value of its node's colRule cell, and the rule list used for setup and testing is a prefix
 * of ExtractRules that ends at the focused line. Every insert or paste sets m_Changed. Pasting can
 * also merge fields into m_SetupFields, and that may open the workflow fields dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions.Separate;
using EvlaNia.Dialogs;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using Mru = RaltaVik.Mru;

namespace EvlaNia.Actions.Extract
{
	public partial class
		ExtractSetupDialog :
			XtraForm
	{
		private void AddRule(IExtractRule rule)
		{
			// With no focused line the new rule gets an empty list of prior rules. Otherwise it
			// gets every rule up to and including the focused one: a focused visible index of 2
			// gives index 3, so the first three rules are copied.
			var rules = Array.Empty<IExtractRule>();
			if (HasFocusedLine())
			{
				var index = lstRules.GetVisibleIndexByNode(lstRules.FocusedNode) + 1;
				rules = new IExtractRule[index];
				Array.Copy(ExtractRules, rules, index);
			}
			SaveWindowSettings();

			Cursor.Current = Cursors.WaitCursor;
			if (rule.Setup(m_AppSettings, this, "", m_ServerInfo, m_GroupNames, m_WorkflowId, m_WorkflowName,
				   m_Passwords, m_FitTypes, m_PageSize, m_JpegQuality, m_SetupFields.AllFields, rules, true, m_PageIndex))
			{
				// The rule is inserted only when Setup returns true, so a cancelled setup leaves
				// the list unchanged.
				InsertNewRule(rule);
			}

			//result testing
			if (!m_AppSettings.TestFolder(m_WorkflowId).Directories.SequenceEqual(Mru.Directories(btnDirectory)))
			{
				Mru.Initialize(btnDirectory, m_AppSettings.TestFolder(m_WorkflowId).Directories);
				SelectDirectory(m_AppSettings.TestFolder(m_WorkflowId).Directories[0]);
			}
			else if (lstFile.SelectedItem == null ||
					 string.Compare(Path.Combine(m_AppSettings.TestFolder(m_WorkflowId).Directories[0],
							 ((NumberedFileName)lstFile.SelectedItem).FileName),
						 m_AppSettings.TestFolder(m_WorkflowId).File, StringComparison.CurrentCultureIgnoreCase) != 0)
			{
				SelectDirectory(m_AppSettings.TestFolder(m_WorkflowId).Directories[0]);
			}
		}

		private void InsertNewRule(IExtractRule newRule)
		{
			m_Changed = true;

			// Position just after the focused root node, or 0 with no focus. With the focused node
			// at position 4, the new rule lands at 5.
			var nodeIndex = lstRules.FocusedNode == null
				? 0
				: 1 + lstRules.Nodes.IndexOf(lstRules.FocusedNode);

			var node = AppendNewRule(newRule);
			// Focus moves to the new node before SetNodeIndex, because the move is applied to
			// whatever node is focused.
			lstRules.SetFocusedNode(node);

			lstRules.SetNodeIndex(lstRules.FocusedNode, nodeIndex);

			MakeFocusedLineVisible();
		}

		private TreeListNode AppendNewRule(IExtractRule rule)
		{
			var node = lstRules.AppendNode(null, -1);
			UpdateRule(node, rule);
			return node;
		}

		private void UpdateRule(TreeListNode node, IExtractRule rule)
		{
			node[colEnabled] = rule.Enabled;
			node[colDescription] = rule.Description;
			node[colRule] = rule;
			node[colSettings] = rule.Settings(m_SetupFields.AllFields);
			// Every rule update, including each append, triggers AutoTest.
			AutoTest(500);
		}

		private void lstRules_MouseUp(object sender,
			MouseEventArgs e)
		{
			var treeList = (TreeList)sender;
			// A right-click on a cell, with no modifier keys and no edit or drag in progress,
			// focuses that row first so the popup actions apply to it.
			if (e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.None &&
				treeList.State == TreeListState.Regular)
			{
				var info = treeList.CalcHitInfo(e.Location);
				if (info.HitInfoType == HitInfoType.Cell)
				{
					treeList.FocusedNode = info.Node;

					popupMenuRightClick.ShowPopup(Control.MousePosition);
				}
			}
		}

		private void btnRuleTestAll_ItemClick(object sender, ItemClickEventArgs e)
		{
			Test();
		}

		private void btnRuleTestToThis_ItemClick(object sender,
			ItemClickEventArgs e)
		{
			TestToSelectedRule();
		}

		private void popTestUpTo_ItemClick(object sender, ItemClickEventArgs e)
		{
			TestToSelectedRule();
		}

		private void btnRuleTestTo_Click(object sender, EventArgs e)
		{
			TestToSelectedRule();
		}

		private void TestToSelectedRule()
		{
			// With exactly one row selected, every rule from the first through the focused one is
			// tested. With several selected, only those rules run, in selection order. With none
			// selected, nothing happens.
			if (1 == lstRules.Selection.Count)
			{
				var index = lstRules.GetVisibleIndexByNode(lstRules.FocusedNode) + 1;
				var rules = new IExtractRule[index];
				Array.Copy(ExtractRules, rules, index);
				Test(rules.ToArray());
			}
			else if (0 < lstRules.Selection.Count)
			{
				Test(lstRules.Selection
					.Select(node => node[colRule] as IExtractRule)
					.ToArray());
			}
		}

		private void lstRules_GetNodeDisplayValue(object sender,
			GetNodeDisplayValueEventArgs e)
		{
			// The first visible column shows a 1-based row number taken from the node's visible
			// position, not from a stored cell value.
			if (e.Column.VisibleIndex == 0)
			{
				var position = e.Column.TreeList.GetVisibleIndexByNode(e.Node) + 1;
				e.Value = Convert.ToString(position);
			}
		}

		private void MakeFocusedLineVisible()
		{
			lstRules.MakeNodeVisible(lstRules.FocusedNode);
			// The focused-node handler is called directly with null arguments, so it must not
			// depend on them.
			lstRules_FocusedNodeChanged(null, null);
		}

		private void lstRules_MouseDoubleClick(object sender,
			MouseEventArgs e)
		{
			var hitInfo = ((TreeList)sender).CalcHitInfo(e.Location);
			if (hitInfo.Node != null)
			{
				btnRuleEdit.PerformClick();
			}
		}

		private void popupMenuSettings_BeforePopup(object sender = null, CancelEventArgs e = null)
		{
			// The defaults let the right-click popup reuse this handler. Paste is enabled when the
			// clipboard holds any of the three accepted formats.
			mnuCopy.Enabled = 1 <= lstRules.Selection.Count;
			mnuPaste.Enabled =
				null != ClipBoard.FromClipboard<ExtractSettings>() ||
				null != ClipBoard.FromClipboard<ExtractClipboardSettings>() ||
				null != ClipBoard.FromClipboard<SeparateClipboardSettings>();
		}

		private void popupMenuRightClick_BeforePopup(object sender,
			CancelEventArgs e)
		{
			popupMenuSettings_BeforePopup();
		}

		private void mnuCopy_ItemClick(object sender,
			ItemClickEventArgs e)
		{
			// The copy keeps Save from altering m_Settings. Its rules are then replaced by the
			// selected ones, ordered by visible position rather than selection order. Any failure
			// is reported in a message box.
			var settings = m_Settings.DeepCopy();
			try
			{
				Save(settings);

				var rules = new List<IExtractRule>();
				foreach (var node in lstRules.Selection
					.OrderBy(node => lstRules.GetVisibleIndexByNode(node)))
				{
					rules.Add(node[colRule] as IExtractRule);
				}
				settings.Rules = rules.ToArray();

				ClipBoard.ToClipboard(new ExtractClipboardSettings()
				{
					Fields = m_SetupFields,
					ExtractSettings = settings
				});
			}
			catch
			{
				XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
			}
		}

		private void mnuPaste_ItemClick(object sender,
			ItemClickEventArgs e)
		{
			// Paste precedence: full settings replace the whole display; otherwise extract rules,
			// and failing those separate-document rules, are inserted after the focused line.
			ExtractSettings clipSettings = ClipBoard.FromClipboard<ExtractSettings>();
			if (clipSettings != null)
			{
				m_Changed = true;
				Display(clipSettings);
			}
			else
			{
				ExtractClipboardSettings clipboardSettings = ClipBoard.FromClipboard<ExtractClipboardSettings>();
				if (clipboardSettings != null)
				{
					m_Changed = true;
					PasteRules(clipboardSettings.ExtractSettings.Rules,
						clipboardSettings.Fields.AllFields,
						ClipBoard.Serialize(clipboardSettings.ExtractSettings, false));
				}
				else
				{
					SeparateClipboardSettings copied = ClipBoard.FromClipboard<SeparateClipboardSettings>();
					if (copied != null)
					{
						m_Changed = true;
						// Only the rules are carried over, so the serialized text used for field
						// matching covers just the rules.
						var settings = new SeparateClipboardSettings()
						{
							SeparateSettings = new SeparateDocumentSettings()
							{
								Rules = copied.SeparateSettings.Rules
							},
							Fields = copied.Fields
						};
						PasteRules(settings.SeparateSettings.Rules, settings.Fields.AllFields,
							ClipBoard.Serialize(settings.SeparateSettings, false));
					}
				}
			}
		}

		private void PasteRules(IExtractRule[] newRules, Field[] allFields, string settings)
		{
			// Pasted rules go after the focused line. With the focused index at 1 and two new
			// rules, the result is the first two existing rules, then the new ones, then the rest.
			var index = lstRules.GetVisibleIndexByNode(lstRules.FocusedNode);
			var rules = ExtractRules;
			if (newRules.Length != 0)
			{
				index++;
				var merge = new List<IExtractRule>();
				merge.AddRange(ExtractRules.Take(index));
				merge.AddRange(newRules);
				merge.AddRange(ExtractRules.Skip(index));
				rules = merge.ToArray();
				Display(rules);
			}

			var list = new List<Field>();
			foreach (var field in allFields)
			{
				// A field is kept when its Id's text appears anywhere in the serialized settings,
				// as an ordinal substring match.
				if (-1 != settings.IndexOf(field.Id.ToString(), StringComparison.Ordinal))
				{
					list.Add(field);
				}
			}

			var merged = m_SetupFields.Merge(new Fields(list.ToArray()));
			Display(rules);

			// When the merge added fields, the user can review them. OK replaces AllFields and
			// redisplays the rules, and the results list is rebuilt either way.
			if (merged)
			{
				var setupFields = new Fields(m_SetupFields.AllFields);
				using (var dialog = new WorkflowFieldsDialog(m_AppSettings, setupFields))
				{
					if (DialogResult.OK == dialog.ShowDialog())
					{
						m_SetupFields.AllFields = setupFields.AllFields;
						Display(rules);
					}
				}

				InitResultsList();
			}

			// After a paste with rules, index points at the first pasted rule. With no new rules
			// it stays on the focused line.
			lstRules.FocusedNode = lstRules.Nodes[index];
		}

		private void lstMru_MouseClick(object sender, MouseEventArgs e)
		{
			lstMruContainer.HidePopup();
			Update();

			// MRU entries are tab-separated, and the second part is the directory.
			SelectDirectory((lstMru.SelectedItem as string)?.Split('\t')[1]);
		}

		private void lstValues_CustomNodeCellEdit(object sender,
			GetCustomNodeCellEditEventArgs e)
		{
			if (e.Column == colShowProcessed)
			{
				// The show button appears only when there is a non-empty processed value;
				// otherwise lblNothing is shown in the cell.
				e.RepositoryItem = e.Node[colProcessedValue] != null &&
				                   !string.IsNullOrEmpty(e.Node[colProcessedValue].ToString())
					? btnShowProcessed
					: lblNothing;
			}
		}

		private void lstValues_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			var hitInfo = ((TreeList)sender).CalcHitInfo(e.Location);
			if (hitInfo.Node != null)
			{
				ShowProcessedValues();
			}
		}

		private void btnShowProcessed_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			ShowProcessedValues();
		}

		private void ShowProcessedValues()
		{
			var node = lstValues.FocusedNode;
			if (!string.IsNullOrEmpty(node[colProcessedValue]?.ToString()))
			{
				using (var dialog = new ProcessedValueDialog(m_AppSettings, m_ModuleTempDirectory,
						   (node[colFieldName] as Field)?.FieldLabel, node[colProcessed] as Block, false))
				{
					dialog.ShowDialog();
				}
			}
		}

		private void lstValues_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			ShowProcessedSelection(true);
		}

		private void ShowProcessedSelection(bool allowSetPage = false)
		{
			if (lstValues.FocusedNode != null)
			{
				// When the focused value has no Block, the page overlay is cleared. When allowed
				// and the block is not on the current page, the view switches to the block's first
				// page. The block's word groups for m_PageIndex are then drawn.
				var item = lstValues.FocusedNode?[colProcessed] as Block;
				if (item == null)
				{
					imgPage.WordGroups = Array.Empty<WordGroup>();
					return;
				}

				if (allowSetPage)
				{
					int[] pages = item.PageIndexes();
					if (pages.Length != 0 && !item.PageIndexes().Contains(m_PageIndex))
					{
						SetPage(pages[0], true);
					}
				}

				imgPage.WordGroups = item.PageWordGroups(m_PageIndex);
			}
		}

		private void splitResult_SplitterMoved(object sender,
			EventArgs e)
		{
			SaveWindowSettings();
		}

		private void splitSettings_SplitterMoved(object sender,
			EventArgs e)
		{
			SaveWindowSettings();
		}

		private void ExtractSetupDialog_Layout(object sender,
			LayoutEventArgs e)
		{
			// Layout can fire before setup finishes, so nothing is saved while m_Caption is null
			// or empty.
			if (!string.IsNullOrEmpty(m_Caption))
			{
				SaveWindowSettings();
			}
		}

		private void SaveWindowSettings()
		{
			// Both splitter positions are stored under one shared key, and the whole application
			// settings are serialized on each call.
			var settings = m_AppSettings.WindowSettings("SharedSetup");
			settings.Write("SplitterResult", splitResult.SplitterPosition);
			settings.Write("SplitterSettings", splitSettings.SplitterPosition);
			m_AppSettings.Serialize();
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			Process.Start("https://www.vendor.example/metaserver/help/extract");
		}

		private void btnResultListSetup_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (var dialog = new FieldsSelectDialog(m_AppSettings, m_SetupFields.AllFields, m_SelectedFields, false))
			{
				if (DialogResult.OK == dialog.ShowDialog())
				{
					// Node i is paired with m_SetupFields.AllFields[i], so lstValues must list one
					// node per field, in the same order.
					for (var i = 0; i < lstValues.Nodes.Count; i++)
					{
						var fieldId = m_SetupFields.AllFields[i].Id;
						lstValues.Nodes[i].Visible =
							m_SelectedFields.All || m_SelectedFields.FieldIds.Contains(fieldId);
					}
				}
			}
		}

		private void ExtractSetupDialog_SizeChanged(object sender, EventArgs e)
		{
			// The viewer and rules groups share a height measured from the viewer's top. The page
			// image is inset one pixel on each side and two at the bottom.
			grpViewer.Height = grpRules.Height = splitSettings.Height - grpViewer.Top;
			grpViewer.Width = splitSettings.Panel1.Width;

			imgPage.Height = grpViewer.Height - imgPage.Top - 2;
			imgPage.Left = 1;
			imgPage.Width = grpViewer.Width - 2;

			lstRules.Height = splitSettings.Panel2.Height - lstRules.Top;
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer components before the base form.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
