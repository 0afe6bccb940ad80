/*
 * Event handlers and helpers for the separate-document setup dialog. The rules tree (lstRules)
 * drives testing, editing, and copying and pasting rules through the clipboard. The values tree
 * (lstValues) shows processed results and highlights their word groups on the page image. Paste
 * handlers insert rules after the focused row, merge the fields those rules reference into
 * m_SetupFields, and redisplay. Separator lists toggle their option panels, and splitter or layout
 * changes save splitter positions to the shared window settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using EvlaNia.Dialogs;
using RaltaVik.Extensions;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using EvlaNia.Actions.Extract;
using EvlaNia.Text;

namespace EvlaNia.Actions.Separate
{
	public partial class SeparateDocumentSetupDialog : XtraForm
	{
		/// <summary>
		/// With one node selected, tests every rule from the first up to and including the focused
		/// row; focused visible index 2 copies 3 rules from ExtractRules. With several selected,
		/// tests only the selected rules, in selection order.
		/// </summary>
		private void TestToSelectedRule()
		{
			if (1 == lstRules.Selection.Count)
			{
				var index = lstRules.GetVisibleIndexByNode(lstRules.FocusedNode) + 1;
				var rules = new IExtractRule[index];
				Array.Copy(ExtractRules, rules, index);
				Test(rules.ToArray());
			}
			else if (0 < lstRules.Selection.Count)
				Test(lstRules.Selection.Select(node => node[colRule] as IExtractRule).ToArray());
		}

		private void lstRules_GetNodeDisplayValue( object sender, GetNodeDisplayValueEventArgs e )
		{
			if ( 0 == e.Column.VisibleIndex )
			{
				// Visible index is zero-based, so adding one numbers the first visible column from
				// 1.
				var index = e.Column.TreeList.GetVisibleIndexByNode( e.Node ) + 1;
				e.Value = Convert.ToString( index );
			}
		}

		private void MakeFocusedLineVisible()
		{
			lstRules.MakeNodeVisible( lstRules.FocusedNode );
			// Calls the focus handler directly, with null sender and args, so dependent state
			// refreshes even when focus did not change.
			lstRules_FocusedNodeChanged( null, null );
		}

		private void lstRules_MouseDoubleClick( object sender, MouseEventArgs e )
		{
			// Only a double-click that lands on a node opens the editor; clicks on empty space are
			// ignored.
			var hitInfo = ( (TreeList)sender ).CalcHitInfo( e.Location );
			if ( null != hitInfo.Node )
				btnRuleEdit.PerformClick();
		}

		/// <summary>
		/// Parameters default to null so the right-click menu can reuse this. Paste needs a
		/// SeparateClipboardSettings on the clipboard, while Paste Rules accepts any of three
		/// clipboard types.
		/// </summary>
		private void popupMenuSettings_BeforePopup(object sender = null, System.ComponentModel.CancelEventArgs e = null)
		{
			mnuCopy.Enabled = 1 <= lstRules.Selection.Count;
			mnuPaste.Enabled = null != RaltaVik.Extensions.ClipBoard.FromClipboard<SeparateClipboardSettings>();
			mnuPasteRules.Enabled = null != RaltaVik.Extensions.ClipBoard.FromClipboard<ExtractSettings>() ||
				null != RaltaVik.Extensions.ClipBoard.FromClipboard<ExtractClipboardSettings>() ||
				null != RaltaVik.Extensions.ClipBoard.FromClipboard<SeparateClipboardSettings>();
		}

		private void popupMenuRightClick_BeforePopup( object sender, System.ComponentModel.CancelEventArgs e )
		{
			popupMenuSettings_BeforePopup();
		}

		private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Works on a deep copy so Save and the rule replacement leave m_Settings untouched.
			var settings = m_Settings.DeepCopy();
			try
			{
				Save(settings);

				var rules = new List<IExtractRule>();
				// Orders selected nodes by visible position so the copied rules keep list order
				// whatever order they were selected in.
				foreach (var node in lstRules.Selection.OrderBy(node => lstRules.GetVisibleIndexByNode(node)))
					rules.Add(node[colRule] as IExtractRule);
				settings.Rules = rules.ToArray();

				RaltaVik.Extensions.ClipBoard.ToClipboard(new SeparateClipboardSettings {Fields = m_SetupFields, SeparateSettings = settings});
			}
			catch
			{
				XtraMessageBox.Show( this, "Unable to copy to clipboard.", Text );
			}
		}

		private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
		{
			SeparateClipboardSettings settings = RaltaVik.Extensions.ClipBoard.FromClipboard<SeparateClipboardSettings>();
			if (null != settings)
			{
				m_Changed = true;
				// Clears the pasted rules first, so PasteRules inserts nothing and applies only
				// the settings. The serialized text used for field matching then excludes rules.
				settings.SeparateSettings.Rules = new IExtractRule[0];
				PasteRules(settings.SeparateSettings, settings.SeparateSettings.Rules, settings.Fields.AllFields, RaltaVik.Extensions.ClipBoard.Serialize(settings.SeparateSettings, false));
			}
		}

		private void mnuPasteRules_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Clipboard formats are tried in order and the first match wins. Whole
			// SeparateDocumentSettings replace everything shown, SeparateClipboardSettings
			// contribute only their rules, and ExtractClipboardSettings contribute their extract
			// rules.
			SeparateDocumentSettings separateSettings = RaltaVik.Extensions.ClipBoard.FromClipboard<SeparateDocumentSettings>();
			if (null != separateSettings)
			{
				m_Changed = true;
				DisplayAll(separateSettings);
				return;
			}

			SeparateClipboardSettings separateClipSettings = RaltaVik.Extensions.ClipBoard.FromClipboard<SeparateClipboardSettings>();
			if (null != separateClipSettings)
			{
				m_Changed = true;
				// Wraps only the rules in fresh settings so the serialized text used to pick
				// fields reflects just those rules.
				var settings = new SeparateClipboardSettings { SeparateSettings = new SeparateDocumentSettings { Rules = separateClipSettings.SeparateSettings.Rules }, Fields = separateClipSettings.Fields };
				PasteRules(null, settings.SeparateSettings.Rules, settings.Fields.AllFields, RaltaVik.Extensions.ClipBoard.Serialize(settings.SeparateSettings, false));
				return;
			}

			EvlaNia.Actions.Extract.ExtractClipboardSettings extractClipSettings = RaltaVik.Extensions.ClipBoard.FromClipboard<EvlaNia.Actions.Extract.ExtractClipboardSettings>();
			if (null != extractClipSettings)
			{
				m_Changed = true;
				PasteRules(null, extractClipSettings.ExtractSettings.Rules, extractClipSettings.Fields.AllFields, RaltaVik.Extensions.ClipBoard.Serialize(extractClipSettings.ExtractSettings, false));
			}
		}

		/// <summary>
		/// Inserts newRules after the focused row. With rules A,B,C, focus on index 1 and new rule
		/// X, the result is A,B,X,C and focus lands on index 2, the first pasted rule. With no
		/// focused node the index goes from -1 to 0, so the rules are inserted at the top.
		/// </summary>
		private void PasteRules(SeparateDocumentSettings separateSettings, IExtractRule[] newRules, Field[] allFields, string settings)
		{
			var focusedIndex = lstRules.GetVisibleIndexByNode(lstRules.FocusedNode);
			var rules = ExtractRules;
			if (newRules.Length > 0)
			{
				focusedIndex++;

				var list = new List<IExtractRule>();
				list.AddRange(ExtractRules.Take(focusedIndex));
				list.AddRange(newRules);
				list.AddRange(ExtractRules.Skip(focusedIndex));

				rules = list.ToArray();
				Display(rules);
			}

			var selectedFields = new List<Field>();
			foreach (var field in allFields)
			{
				// A field is kept when its Id text appears anywhere in the serialized settings,
				// which is a plain substring match.
				if (-1 != settings.IndexOf(field.Id.ToString()))
					selectedFields.Add(field);
			}

			// Merge reporting true means fields were added or renamed; only then is the field
			// dialog shown and the results list rebuilt.
			bool newFields = m_SetupFields.Merge(new Fields(selectedFields.ToArray()));
			// A non-null separateSettings means a full settings paste, so those are displayed;
			// otherwise only the rule list is.
			if (null == separateSettings)
				Display(rules);
			else
				Display(separateSettings);
			if (newFields)
			{
				// The dialog edits a separate Fields object, and its fields are written back and
				// redisplayed only on OK.
				var fields = new Fields(m_SetupFields.AllFields);
				using (var dlg = new EvlaNia.Dialogs.WorkflowFieldsDialog(m_AppSettings, fields))
				{
					if (DialogResult.OK == dlg.ShowDialog())
					{
						m_SetupFields.AllFields = fields.AllFields;
						if (null == separateSettings)
							Display(rules);
						else
							Display(separateSettings);
					}
				}
				// The results list is rebuilt whenever fields changed, whether or not the dialog
				// was confirmed.
				InitResultsList();
			}

			// Without new rules the index keeps its original value, so focus is restored, or left
			// alone when it was -1. After an insert it points at the first pasted rule in the
			// rebuilt nodes.
			if (-1 != focusedIndex)
				lstRules.FocusedNode = lstRules.Nodes[focusedIndex];
		}

		private void lstMru_MouseClick(object sender, MouseEventArgs e)
		{
			lstMruContainer.HidePopup();
			Update();
			// MRU entries are tab-separated and the second part is passed as the directory; with
			// no selection the ?. passes null.
			SelectDirectory((lstMru.SelectedItem as string)?.Split('\t')[1]);
		}

		private void lstValues_CustomNodeCellEdit( object sender, GetCustomNodeCellEditEventArgs e )
		{
			// Shows the button only when the processed value is non-null and non-empty; otherwise
			// the lblNothing editor is used.
			if ( colShowProcessed == e.Column )
				e.RepositoryItem = null != e.Node[colProcessedValue] && !string.IsNullOrEmpty( e.Node[colProcessedValue].ToString() ) ? btnShowProcessed : lblNothing;
		}

		private void btnShowProcessed_ButtonClick( object sender, ButtonPressedEventArgs e )
		{
			ShowProcessedValues();
		}

		private void lstValues_MouseDoubleClick( object sender, MouseEventArgs e )
		{
			var hitInfo = ( (TreeList)sender ).CalcHitInfo( e.Location );
			if ( null != hitInfo.Node )
				ShowProcessedValues();
		}

		private void ShowProcessedValues()
		{
			var node = lstValues.FocusedNode;
			// Does nothing when the focused node has no processed value.
			if ( !string.IsNullOrEmpty( node[colProcessedValue]?.ToString() ) )
				using ( var dlg = new ProcessedValueDialog( m_AppSettings, m_ModuleTempDirectory, ( node[colFieldName] as Field )?.FieldLabel, node[colProcessed] as Block, false ) )
					dlg.ShowDialog();
		}

		private void lstValues_FocusedNodeChanged( object sender, FocusedNodeChangedEventArgs e )
		{
			ShowProcessedSelection( true );
		}

		/// <summary>
		/// When allowSetPage is set and the block lies on pages that exclude the current one,
		/// switches to the block's first page. A node without a block clears the highlights.
		/// </summary>
		private void ShowProcessedSelection( bool allowSetPage = false )
		{
			if ( null != lstValues.FocusedNode )
			{
				var block = lstValues.FocusedNode[colProcessed] as Block;
				if (null == block)
				{
					imgPage.WordGroups = new WordGroup[0];
				}
				else
				{
					if (allowSetPage)
					{
						var pages = block.PageIndexes();
						if (0 != pages.Length && !block.PageIndexes().Contains( m_PageIndex ))
							SetPage( pages[0], true );
					}
					imgPage.WordGroups = block.PageWordGroups( m_PageIndex ); // Update after all above cases.
				}
			}
		}

		private void lstSeparate1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 1 shows and enables the N-page panel and hides the separator panel. Index 2
			// shows and enables the separator panel. Any other index shows it disabled.
			panelSeparateNPage1.Enabled = panelSeparateNPage1.Visible = 1 == lstSeparator1.SelectedIndex;
			panelSeparator1.Visible = !(1 == lstSeparator1.SelectedIndex);
			panelSeparator1.Enabled = 2 == lstSeparator1.SelectedIndex;
		}

		private void lstSeparator2_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Same index rules as the first separator list.
			panelSeparateNPage2.Enabled = panelSeparateNPage2.Visible = 1 == lstSeparator2.SelectedIndex;
			panelSeparator2.Visible = !(1 == lstSeparator2.SelectedIndex);
			panelSeparator2.Enabled = 2 == lstSeparator2.SelectedIndex;
		}

		private void lstDeletePage_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only index 2 enables the delete-page panel.
			panelDeletePage.Enabled = 2 == lstDeletePage.SelectedIndex;
		}

		private void popupMenuTest_BeforePopup( object sender, System.ComponentModel.CancelEventArgs e )
		{
		}

		private void splitResult_SplitterMoved( object sender, EventArgs e )
		{
			SaveWindowSettings();
		}

		private void splitSettings_SplitterMoved( object sender, EventArgs e )
		{
			SaveWindowSettings();
		}

		private void SeparateDocumentSetupDialog_Layout( object sender, LayoutEventArgs e )
		{
			// Skips saving while m_Caption is null or empty.
			if ( !string.IsNullOrEmpty( m_Caption ) )
				SaveWindowSettings();
		}

		private void SaveWindowSettings()
		{
			// Both splitter positions go under the "SharedSetup" key, and the application settings
			// are serialized on every call.
			var settings = m_AppSettings.WindowSettings( "SharedSetup" );
			settings.Write( "SplitterResult", splitResult.SplitterPosition );
			settings.Write( "SplitterSettings", splitSettings.SplitterPosition );
			m_AppSettings.Serialize();
		}

		private void btnHelp_Click( object sender, EventArgs e )
		{
			System.Diagnostics.Process.Start( "https://www.vendor.example/metaserver/help/separate" );
		}

		private void SeparateDocumentSetupDialog_SizeChanged(object sender, EventArgs e)
		{
			// Fits the viewer group to the settings splitter's first panel below its own top, with
			// the page image inset 2 pixels.
			grpViewer.Height = splitSettings.Height - grpViewer.Top;
			grpViewer.Width = splitSettings.Panel1.Width;
			imgPage.Height = grpViewer.Height - imgPage.Top - 2;
			imgPage.Width = grpViewer.Width - 2;
		}

		protected override void Dispose( bool disposing )
		{
			// Disposes designer components only on explicit disposal, then lets the base form
			// clean up.
			if ( disposing && null != components )
				components.Dispose();
			base.Dispose( disposing );
		}
	}
}
