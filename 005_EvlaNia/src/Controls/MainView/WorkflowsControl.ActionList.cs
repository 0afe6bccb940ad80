/*
 * Drives the workflow editor's actions tree and the workflow list that feeds it. Toolbar handlers
 * build new action settings with default next-action offset tables and hand them to AddAction. A
 * timer tick reloads workflow headers from the server, removes duplicates, orders them and selects
 * one. Tree events pick editors and colors and write the chosen next actions back into the
 * settings as offsets relative to the action's number. The highlight buttons share
 * m_HighlightColorIndex, which left clicks then stamp onto actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Drawing;
using RaltaVik;
using RaltaVik.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using EvlaNia.WorkflowService;

namespace EvlaNia.Controls.MainView
{
  public partial class WorkflowsControl : DevExpress.XtraEditors.XtraUserControl, ITabControl
  {

    void btnActionOrganize_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Each NextActionOffsets slot holds offsets relative to this action's number, as the
      // next-action combo later stores them. An offset of -1 is the previous action, 0 is this
      // action, 1 is the following one, and an empty array means no next action.
      EvlaNia.Actions.Organize.OrganizeSettings action = new Actions.Organize.OrganizeSettings();
      // Seven slots. If this were action 5, slot 0 would lead to 4, slot 1 to 5 itself, slots 2
      // and 3 to 6, and the last three slots lead nowhere.
      action.NextActionOffsets = new int[][] { new int[] { -1 }, new int[] { 0 }, new int[] { 1 }, new int[] { 1 }, new int[] { }, new int[] { }, new int[] { } };
      AddAction(action);
    }

    void btnActionRepeat_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      EvlaNia.Actions.Repeat.RepeatSettings action = new Actions.Repeat.RepeatSettings();
      // Three slots, and only slot 0 has a link, back to the preceding action.
      action.NextActionOffsets = new int[][] { new int[] { -1 }, new int[] { }, new int[] { } };
      AddAction(action);
    }

    void btnActionRunPrograms_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      EvlaNia.Actions.RunPrograms.RunProgramsSettings action = new Actions.RunPrograms.RunProgramsSettings();
      // Two slots: slot 0 goes back one action and slot 1 goes on to the next one.
      action.NextActionOffsets = new int[][] { new int[] { -1 }, new int[] { 1 } };
      AddAction(action);
    }

    void btnActionRunTask_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      EvlaNia.Actions.RunTask.RunTaskSettings action = new Actions.RunTask.RunTaskSettings();
      // Same two-slot layout as RunPrograms: back one for slot 0, forward one for slot 1.
      action.NextActionOffsets = new int[][] { new int[] { -1 }, new int[] { 1 } };
      AddAction(action);
    }

    void btnActionSeparateAndClassify_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      EvlaNia.Actions.SeparateAndClassify.SeparateAndClassifySettings action = new Actions.SeparateAndClassify.SeparateAndClassifySettings();
      // Three slots: back one, forward one, and a last slot with no link.
      action.NextActionOffsets = new int[][] { new int[] { -1 }, new int[] { 1 }, new int[] { } };
      AddAction(action);
    }

    void btnActionSeparateDocument_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      EvlaNia.Actions.Separate.SeparateDocumentSettings action = new Actions.Separate.SeparateDocumentSettings();
      // Same layout as SeparateAndClassify.
      action.NextActionOffsets = new int[][] { new int[] { -1 }, new int[] { 1 }, new int[] { } };
      AddAction(action);
    }

    void btnActionValidate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      EvlaNia.Actions.Validate.ValidateSettings action = new Actions.Validate.ValidateSettings();
      // Same seven-slot table as Organize.
      action.NextActionOffsets = new int[][] { new int[] { -1 }, new int[] { 0 }, new int[] { 1 }, new int[] { 1 }, new int[] { }, new int[] { }, new int[] { } };
      AddAction(action);
    }


    //*********************************************************************
    //
    // Timer :
    //
    // OnTimer
    //
    //*********************************************************************
    private void timerRefreshPanel_Tick(object sender, EventArgs e)
    {
      // Stopping the timer first makes each start produce exactly one refresh, so a refresh that
      // throws does not run again on every tick.
      timerRefreshPanel.Stop();
      try
      {
        RefreshPanel();
      }
      catch (System.Exception ex)
      {
        // A failure is reported through the Show extension, with the control's Text as its
        // argument, and does not escape the tick handler.
        ex.Show(Text);
      }
    }




    //*********************************************************************
    //
    // Panel Refresh :
    //
    // RefreshPanel
    //
    //*********************************************************************
    private void RefreshPanel()
    {
      // The wait cursor stays up for all the server calls below and goes away when the using block
      // ends.
      using (new WaitCursor(this))
      {
        List<RemoteWorkflow> workflows = new List<RemoteWorkflow>();
        // Each listed Id costs one more server call to fetch its header.
        foreach (Guid wfId in MetaServer.Server.ListWorkflowIds(this.ServerUrl))
        {
          RemoteWorkflow workflow = MetaServer.Server.WorkflowHeader(this.ServerUrl, wfId);
          // A header is kept only if no header kept so far has the same Id or the same name,
          // compared case-insensitively in the current culture. The first one in server order
          // wins, so "Invoices" followed by "INVOICES" keeps only the first.
          if (workflows.All((wf) => (string.Compare(wf.Name, workflow.Name, StringComparison.CurrentCultureIgnoreCase) != 0) && (!wf.Id.Equals(workflow.Id))))
          {
            workflows.Add(workflow);
          }
        }
        txtWorkflow.Items.Clear();
        // Newest first, by each header's Time.
        workflows = workflows.OrderByDescending((wf) => wf.Time).ToList();
        // With more than 10 workflows the list becomes the 10 newest followed by every workflow
        // sorted by name. With 12 workflows the combo gets 22 entries, and each of the 10 newest
        // appears twice.
        if (10 < workflows.Count)
        {
          List<RemoteWorkflow> oList = new List<RemoteWorkflow>();
          oList.AddRange(workflows.Take(10));
          oList.AddRange(workflows.OrderBy((wf) => wf.Name));
          workflows = oList;
        }
        foreach (RemoteWorkflow f in workflows)
        {
          txtWorkflow.Items.Add(new DisplayWorkflow(f));
        }
        bool selected = false;
        // One entry is selected outright. With several, selection tries the remembered Id first,
        // then the one saved in the "Main" window settings, then the first enabled workflow. The
        // view is cleared only when nothing was selected.
        if (1 == txtWorkflow.Items.Count)
        {
          selected = true;
          lstWorkflows.EditValue = txtWorkflow.Items[0];
        }
        else if (0 < txtWorkflow.Items.Count)
        {
          object item = null;
          // The Id saved under "WorkflowId" in the "Main" window settings is read only while
          // nothing is remembered. It is then kept in m_SelectedWorkflow, so later refreshes do
          // not read it again.
          if (Guid.Empty == m_SelectedWorkflow)
          {
            WindowSettings Window = m_AppSettings.WindowSettings("Main");
            m_SelectedWorkflow = Window.ReadGuid("WorkflowId", Guid.Empty);
          }
          if (Guid.Empty != m_SelectedWorkflow)
          {
            item = Workflow(m_SelectedWorkflow);
          }
          if (item == null)
          {
            item = FirstWorkflowEnabled();
          }

          if (item != null)
          {
            selected = true;
            lstWorkflows.EditValue = item;
          }
        }
        if (!selected)
        {
          ClearWorkflow(true, true);
        }
      }
    }

    //*********************************************************************
    //
    // Clear Screen :
    //
    // Clear
    //
    //*********************************************************************
    private void Clear()
    {
      // BeginUpdate and EndUpdate make the node clearing a single redraw. Update in the finally
      // block repaints the control even if clearing throws.
      try
      {
        lstActions.BeginUpdate();
        lstActions.Nodes.Clear();
        lstActions.EndUpdate();
      }
      finally
      {
        Update();
      }
    }



    private void lstActions_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
    {
      // In the next-action column, on-hold actions and rows whose condition text is exactly "..."
      // get the lblNothing editor, so no next action can be chosen there. Every other row gets the
      // lstNextAction combo.
      if (e.Column == colNextAction)
      {
        if (e.Node != null)
        {
          String currentValue = e.Node[colCondition] as String;
          if ((e.Node[colAction] is Actions.OnHoldAction.OnHoldActionSettings) || ((!String.IsNullOrEmpty(currentValue)) && ("..." == currentValue)))
          {
            e.RepositoryItem = lblNothing;
          }
          else
          {
            e.RepositoryItem = lstNextAction;
          }
        }
      }
    }



    //*********************************************************************
    //
    // Clic Souris :
    //
    // lstActions_MouseDoubleClick
    //
    //*********************************************************************
    private void lstActions_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      // Double-clicking the Condition column toggles the row open or closed. Any other cell opens
      // the action editor, and a hit with no column does nothing.
      TreeListHitInfo hit = ((TreeList)sender).CalcHitInfo(e.Location);
      if (hit.Node != null)
      {
        if (colCondition == hit.Column)
        {
          TreeListNode node = hit.Node;
          node.Expanded = !node.Expanded;
        }
        else if (hit.Column != null)
        {
          this.btnWorkflowsActionEdit_ItemClick(null, null);
        }
      }
    }

    //*********************************************************************
    //
    // Style Arbre :
    //
    // lstActions_NodeCellStyle
    //
    //*********************************************************************
    private void lstActions_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
    {
      // The Number cell is colored from an int stored in the node's Tag: 0 is blue, 1 green and 2
      // red. Values outside that range are clamped, so -3 shows blue and 7 shows red, and a
      // non-int Tag keeps the default look.
      if (e.Column == colNumber)
      {
        object errTag = e.Node.Tag;
        if (errTag is int)
        {
          int errState = (int)errTag;
          e.Appearance.ForeColor = Color.White;
          e.Appearance.BackColor = new Color[] {
            Color.FromArgb(255,   0,   0, 192),   // Blue
            Color.FromArgb(255,   0, 128,   0),   // Green
            Color.FromArgb(255, 192,   0,   0),   // Red
          }[Math.Max(Math.Min(errState, 2), 0)];
        }
      }
      else
      {

        // -1 means no highlight applies to this cell.
        int highlightColorIndex = -1;

        // A row with no action settings in colAction is an outcome row under an action. It takes
        // the highlight of the action it points to, parsed from the leading number of its "N
        // label" text, so "4 Validate" looks up Actions[4].
        if (!(e.Node[colAction] is Actions.IActionSettings))
        {
          if (e.Node.ParentNode != null)
          {
            // Child node refers to an action
            string actionNumber = e.Node[colNextAction] as String;
            if (!String.IsNullOrEmpty(actionNumber))
            {
              int actionIndex = Convert.ToInt32(actionNumber.Split(' ')[0]);
              if (m_WorkflowDefinition.Actions[actionIndex] is Actions.IDescActionSettings actionDesc)
              {
                highlightColorIndex = actionDesc.HighlightColorIndex;
              }
            }
          }
        }
        else if ((e.Column == colLabel) || (e.Column == colSettings))
        {
          Actions.IDescActionSettings actionDesc = e.Node[colAction] as Actions.IDescActionSettings;
          if (actionDesc != null)
          {
            highlightColorIndex = actionDesc.HighlightColorIndex;
          }
        }

        if (highlightColorIndex != -1)
        {
          // The focused row keeps its selection text color; other highlighted cells get black text
          // over the tinted fill.
          if (lstActions.FocusedNode != e.Node)
          {
            e.Appearance.ForeColor = Color.Black;
          }
          // Index 0 gives Color.Empty, so there is no fill. Indices 1 to 7 are half-transparent
          // tints with alpha 128.
          e.Appearance.BackColor = new Color[] {
            Color.Empty,
            Color.FromArgb(128, 255, 255,   0),   // Yellow
            Color.FromArgb(128,  35, 255,  35),   // Green
            Color.FromArgb(128,   0, 255, 255),   // Cyan
            Color.FromArgb(128, 225,  61, 229),   // Pink
            Color.FromArgb(128, 255,   0,   0),   // Red
            Color.FromArgb(128, 255, 165,   0),   // Orange
            Color.FromArgb(128, 145, 145, 145),   // Gray
          }[Math.Max(Math.Min(highlightColorIndex, 8), 0)];
        }
      }
    }

    private void lstActions_ShownEditor(object sender, EventArgs e)
    {
      // The combo's items are rebuilt each time the editor opens, so they always match the current
      // action list.
      ComboBoxEdit combo = lstActions.ActiveEditor as ComboBoxEdit;
      if (combo != null)
      {
        combo.Properties.Items.Clear();
        TreeListNode node = lstActions.FocusedNode;
        if (node != null)
        {
          // The empty first entry lets the user clear the next action.
          combo.Properties.Items.Add("");
          // Starting at 1 skips Actions[0]. Import and on-hold actions are never offered as
          // targets. Entries read "number label", and the other handlers take the number back with
          // Split(' ')[0].
          for (int loop = 1; loop < m_WorkflowDefinition.Actions.Length; loop++)
          {
            Actions.IActionSettings settings = m_WorkflowDefinition.Actions[loop];
            if (!(settings is Actions.IImportActionSettings) &&
              !(settings is Actions.OnHoldAction.OnHoldActionSettings))
            {
              combo.Properties.Items.Add(String.Concat(loop.ToString(), " ", settings.Label));
            }
          }
        }
      }
    }

    private void lstNextAction_SelectedIndexChanged(object sender, EventArgs e)
    {
      ComboBoxEdit combo = lstActions.ActiveEditor as ComboBoxEdit;
      if (combo != null)
      {
        TreeListNode node = lstActions.FocusedNode;
        if (node != null)
        {
          lstActions.FocusedNode = null;
          lstActions.FocusedNode = node;
          // A blank choice is passed on as -1; otherwise the leading number of the entry is
          // passed.
          if (String.IsNullOrEmpty(combo.Text))
          {
            UpdateNextActionDescription(node, -1);
          }
          else
          {
            int NextAction = Convert.ToInt32(combo.Text.Split(' ')[0]);
            UpdateNextActionDescription(node, NextAction);
          }

          Actions.IActionSettings settings = (Actions.IActionSettings)node[colAction];
          // An action row edits slot 1 of its own table. An outcome row has no settings, so it
          // edits the slot named by its colNextActionIndex in its parent's table and uses the
          // parent's number.
          int doneActionIndex = 1;
          if ((settings == null) && (node.ParentNode != null))
          {
            doneActionIndex = (int)node[colNextActionIndex];
            node = node.ParentNode;
            settings = (Actions.IActionSettings)node[colAction];
          }
          if (settings != null)
          {
            int actionNumber = (int)node[colNumber];
            if (String.IsNullOrEmpty(combo.Text))
            {
              // Clearing the choice stores an empty array, meaning this outcome has no next
              // action.
              settings.NextActionOffsets[doneActionIndex] = new int[] { };
            }
            else
            {
              int nextActionNumber = Convert.ToInt32(combo.Text.Split(' ')[0]);
              // The choice is stored relative to the action's number: picking "7 Validate" on
              // action 4 stores 3 in that slot.
              settings.NextActionOffsets[doneActionIndex] = new int[] { nextActionNumber - actionNumber };
            }
            EnablePublish();
            // m_ImportHasChanged is set only when chkEnabled is down and the edited action is an
            // enabled import action.
            if ((chkEnabled.Down) && (settings is Actions.IImportActionSettings) && ((Actions.IImportActionSettings)settings).Enabled)
            {
              m_ImportHasChanged = true;
            }
            UpdateColors();
          }
        }
      }
    }


    private void btnEditActionSettings_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      // The cell's edit button opens the same editor as the toolbar's edit command.
      this.btnWorkflowsActionEdit_ItemClick(null, null);
    }


    //*********************************************************************
    //
    // MouseUp :
    //
    // lstActions_MouseUp
    //
    //*********************************************************************
    private void lstActions_MouseUp(object sender, MouseEventArgs e)
    {
      TreeList tree = (TreeList)sender;
      // Clicks made while holding any modifier key do nothing here.
      if (Control.ModifierKeys == Keys.None)
      {
        switch (e.Button)
        {
          case MouseButtons.Left:
            // While highlight mode is on, a left click on an action toggles its color. With pen 3,
            // an action already at 3 drops to 0, which has no fill, and an action at 1 becomes 3.
            if ((TreeListState.NodePressed == tree.State) && btnActionHighlight.Down)
            {
              Actions.IDescActionSettings actionDesc = tree.FocusedNode?[colAction] as Actions.IDescActionSettings;
              if (actionDesc != null)
              {
                actionDesc.HighlightColorIndex = m_HighlightColorIndex == actionDesc.HighlightColorIndex ? 0 : m_HighlightColorIndex;
                tree.FocusedNode.Visible = true;
                EnablePublish();
              }
            }
            break;
          case MouseButtons.Right:
            if (tree.State == TreeListState.Regular)
            {
              // A right click first focuses the node under the pointer, which is null over empty
              // space. The context menu then opens at the pointer's screen position.
              TreeListHitInfo hit = tree.CalcHitInfo(e.Location);
              tree.FocusedNode = hit.Node;
              popupMenuRightClick.ShowPopup(Control.MousePosition);
            }
            break;
        }
      }
    }

    private void SetHighlight(BarButtonItem option)
    {
      // The clicked button's Tag must convert to an int from 0 to 7. That one value picks both
      // toolbar images and the pen index.
      btnHighlight.ImageOptions.Image = btnActionHighlight.Glyph =  // ... The 16x16 picture
        new Bitmap[]{
          Properties.Resources.ActionHighlight0_16,
          Properties.Resources.ActionHighlight1_16,
          Properties.Resources.ActionHighlight2_16,
          Properties.Resources.ActionHighlight3_16,
          Properties.Resources.ActionHighlight4_16,
          Properties.Resources.ActionHighlight5_16,
          Properties.Resources.ActionHighlight6_16,
          Properties.Resources.ActionHighlight7_16,
        }[Convert.ToInt32(option.Tag)];
      btnHighlight.ImageOptions.LargeImage =             // ... The 32x32 picture
        new Bitmap[]{
          Properties.Resources.ActionHighlight0_32,
          Properties.Resources.ActionHighlight1_32,
          Properties.Resources.ActionHighlight2_32,
          Properties.Resources.ActionHighlight3_32,
          Properties.Resources.ActionHighlight4_32,
          Properties.Resources.ActionHighlight5_32,
          Properties.Resources.ActionHighlight6_32,
          Properties.Resources.ActionHighlight7_32,
        }[Convert.ToInt32(option.Tag)];
      // Only the chosen pen button stays down, so the eight buttons act as one choice.
      foreach(BarButtonItem child in new BarButtonItem[] {
        btnActionHighlight0, btnActionHighlight1, btnActionHighlight2, btnActionHighlight3,
        btnActionHighlight4, btnActionHighlight5, btnActionHighlight6, btnActionHighlight7,
      })
      {
        child.Down = (option == child);
      }
      // MouseUp writes this index onto actions, and NodeCellStyle turns it into a color, so pen 0
      // clears a highlight.
      m_HighlightColorIndex = Convert.ToInt32(option.Tag);
      // Choosing a pen always switches highlight mode on for both toggles.
      btnHighlight.Down = btnActionHighlight.Down = true;
    }

    private void btnActionHighlight0_ItemClick(object sender, ItemClickEventArgs e)
    {
      SetHighlight(e.Item as BarButtonItem);
    }
    private void btnActionHighlight1_ItemClick(object sender, ItemClickEventArgs e)
    {
      SetHighlight(e.Item as BarButtonItem);
    }
    private void btnActionHighlight2_ItemClick(object sender, ItemClickEventArgs e)
    {
      SetHighlight(e.Item as BarButtonItem);
    }
    private void btnActionHighlight3_ItemClick(object sender, ItemClickEventArgs e)
    {
      SetHighlight(e.Item as BarButtonItem);
    }
    private void btnActionHighlight4_ItemClick(object sender, ItemClickEventArgs e)
    {
      SetHighlight(e.Item as BarButtonItem);
    }
    private void btnActionHighlight5_ItemClick(object sender, ItemClickEventArgs e)
    {
      SetHighlight(e.Item as BarButtonItem);
    }
    private void btnActionHighlight6_ItemClick(object sender, ItemClickEventArgs e)
    {
      SetHighlight(e.Item as BarButtonItem);
    }
    private void btnActionHighlight7_ItemClick(object sender, ItemClickEventArgs e)
    {
      SetHighlight(e.Item as BarButtonItem);
    }
    private void btnActionHighlightStop_ItemClick(object sender, ItemClickEventArgs e)
    {
      // Stop turns highlight mode off on both toggles and leaves the chosen pen as it is.
      btnHighlight.Down = btnActionHighlight.Down = false;
    }

    private void popupMenuHighlight_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Stop is offered in the menu only while highlight mode is on.
      btnActionHighlightStop.Enabled = btnActionHighlight.Down;
    }
    private void btnHighlight_DownChanged(object sender, EventArgs e)
    {
      // The two toggles mirror each other. The inequality check means a toggle is set only when
      // the two differ, so matching states cause no further assignment.
      if (btnHighlight.Down != btnActionHighlight.Down)
      {
        btnActionHighlight.Down = btnHighlight.Down;
      }
    }

    private void btnActionHighlight_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (btnHighlight.Down != btnActionHighlight.Down)
      {
        btnHighlight.Down = btnActionHighlight.Down;
      }
    }

    private void WorkflowsControl_SizeChanged(object sender, EventArgs e)
    {
      // The tree fills the control, one pixel short of its full height.
      lstActions.Size = new System.Drawing.Size(Width, Height - 1);
    }

    protected override void Dispose(bool disposing)
    {
      // components holds the designer-created components and is disposed only on an explicit
      // Dispose, not from a finalizer.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
