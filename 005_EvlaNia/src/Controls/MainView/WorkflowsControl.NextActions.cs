using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Dialogs;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Actions;
using EvlaNia.Actions.ApplySeparation;
using EvlaNia.Actions.ArchiveEmail;
using EvlaNia.Actions.CheckValidity;
using EvlaNia.Actions.DelayedApply;
using EvlaNia.Actions.Distribute;
using EvlaNia.Actions.EmailAlert;
using EvlaNia.Actions.Error;
using EvlaNia.Actions.ExportToEmail;
using EvlaNia.Actions.ImportEmail;
using EvlaNia.Actions.ImportFromWebService;
using EvlaNia.Actions.OnHoldAction;
using EvlaNia.Actions.Organize;
using EvlaNia.Actions.OrganizeSkipped;
using EvlaNia.Actions.Preorganize;
using EvlaNia.Actions.Preprocess;
using EvlaNia.Actions.Separate;
using EvlaNia.Actions.SeparateAndClassify;
using EvlaNia.Actions.Validate;
using EvlaNia.Actions.ValidateSkipped;
using EvlaNia.Actions.Webhook;
using RaltaVik;

using EvlaNia.Actions.ImportFromWorkflow;
namespace EvlaNia.Controls.MainView;

public partial class WorkflowsControl : XtraUserControl, ITabControl
{
    private void UpdateNextActionDescription(
      TreeListNode node,
      int nextAction = -1)
    {
      if (-1 != nextAction)
      {
        if (this.m_WorkflowDefinition.Actions[nextAction] is IDescActionSettings definition)
          node[colNextActionDescription] = definition.Description;
        else
          node[colNextActionDescription] = string.Empty;
      }
      else
        node[colNextActionDescription] = string.Empty;
    }

    /// <summary>
    /// Works on a deep copy, so the edit-mode definition is never changed just to draw colours.
    /// </summary>
    private static IActionSettings[] BeforeGraph(IActionSettings[] workflowActions)
    {
      IActionSettings[] actionSettingsArray = workflowActions.DeepCopy<IActionSettings[]>();
      List<int> links = new List<int>();
      for (int index1 = 0; index1 < actionSettingsArray.Length; ++index1)
      {
        // The walk starts only from import actions; actions not reachable from any import are
        // never marked.
        if (actionSettingsArray[index1] is IImportActionSettings)
          WorkflowsControl.ParseNextActions(actionSettingsArray, index1, new bool[actionSettingsArray.Length], false, links);
      }
      foreach (int num in links)
      {
        // Each entry packs an action index and a branch index as action * 10000 + branch, so
        // action 3, branch 2 is stored as 30002. Decoding assumes no action has 10000 or more
        // branches.
        int index2 = num / 10000;
        int index3 = num % 10000;
        // Every dangling branch found after a separating step is pointed at the on-hold action, so
        // the graph view shows where those documents would go once published.
        actionSettingsArray[index2].NextActionOffsets[index3] = WorkflowsControl.OnHoldActionIndex(actionSettingsArray, index2, true);
      }
      return actionSettingsArray;
    }

    private static void ParseNextActions(
      IActionSettings[] actions,
      int actionIndex,
      bool[] beenThere,
      bool separated,
      List<int> links)
    {
      // beenThere is allocated anew for each import walk, so an action reachable from two imports
      // is visited once per import, while cycles inside one walk still end here.
      if (beenThere[actionIndex])
        return;
      beenThere[actionIndex] = true;
      // Once a path passes through a separating or organizing step, every later branch on that
      // path counts as separated, including branches of the actions it recurses into.
      if (actions[actionIndex] is ApplySeparationSettings || actions[actionIndex] is SeparateAndClassifySettings || actions[actionIndex] is SeparateDocumentSettings || actions[actionIndex] is OrganizeSettings)
        separated = true;
      for (int index = 0; index < actions[actionIndex].NextActionOffsets.Length; ++index)
      {
        int[] actionOffset = actions[actionIndex].NextActionOffsets[index];
        if (actionOffset.Length == 0)
        {
          // An on-hold action's own empty branches are never linked, or they would point back at
          // the on-hold action itself.
          if (!(actions[actionIndex] is OnHoldActionSettings))
          {
            int num = actionIndex * 10000 + index;
            string actionLabel = actions[actionIndex].NextActionLabels[index];
            // Branches whose label starts with "*" or matches one of these terminal labels,
            // compared in lower case, stay empty. The Contains check keeps an entry from being
            // added twice when a branch is reached from more than one import.
            if (separated && !links.Contains(num) && !actionLabel.StartsWith("*") && !new string[6]
            {
              "invalid",
              "reject",
              "spam",
              "delete",
              "file locked",
              "{ default }"
            }.Contains(actionLabel.ToLower()))
              links.Add(num);
          }
        }
        else
        {
          foreach (int num in actionOffset)
            WorkflowsControl.ParseNextActions(actions, actionIndex + num, beenThere, separated, links);
        }
      }
    }

    /// <summary>
    /// Turns the stored chain into the editable view. Each validate or organize step is collapsed
    /// back from its four-action group into one action, and the actions that publishing adds
    /// automatically are removed. Every loop walks backwards and stops above index 0, so deletions
    /// never shift the indexes still to be visited.
    /// </summary>
    private static IActionSettings[] BeforeEditing(IActionSettings[] workflowActions)
    {
      IActionSettings[] actionSettingsArray1 = workflowActions.DeepCopy<IActionSettings[]>();
      for (int index = actionSettingsArray1.Length - 1; index > 0; --index)
      {
        IActionSettings actionSettings = actionSettingsArray1[index];
        if (actionSettings is ValidateSettings || actionSettings is OrganizeSettings)
        {
          int[][] nextActionOffsets1 = actionSettings.NextActionOffsets;
          // Assumes the stored layout built by AfterEditing, where the DelayedApply action sits
          // two places after the Validate or Organize action inside its group. The + 2 below turns
          // the DelayedApply's relative offset into one measured from this action.
          int[][] nextActionOffsets2 = ((DelayedApplySettings) actionSettingsArray1[index + 2]).NextActionOffsets;
          for (int nextActionOffsetValue = 3; nextActionOffsetValue <= 6; ++nextActionOffsetValue)
          {
            if (nextActionOffsets1[nextActionOffsetValue].Length != 0)
            {
              int[] array;
              if (nextActionOffsets2[nextActionOffsetValue].Length != 0)
                (array = new int[1])[0] = nextActionOffsets2[nextActionOffsetValue][0] + 2;
              else
                array = Array.Empty<int>();
              nextActionOffsets1[nextActionOffsetValue] = array;
            }
          }
        }
      }
      bool flag = false;
      for (int index = actionSettingsArray1.Length - 1; index > 0; --index)
      {
        IActionSettings action = actionSettingsArray1[index];
        if (action is CheckValiditySettings && actionSettingsArray1[index + 1] is ValidateSettings)
        {
          // The check step's branch 2 points at the Validate or Organize action that follows.
          // Moving it into branch 1 before deleting the check step keeps that link; DeleteAction
          // is expected to re-aim offsets across the gap.
          action.NextActionOffsets[1] = action.NextActionOffsets[2];
          actionSettingsArray1 = WorkflowDefinition.DeleteAction(actionSettingsArray1, index);
        }
        else if (action is PreorganizeSettings && actionSettingsArray1[index + 1] is OrganizeSettings)
        {
          action.NextActionOffsets[1] = action.NextActionOffsets[2];
          actionSettingsArray1 = WorkflowDefinition.DeleteAction(actionSettingsArray1, index);
        }
        else if (action is ValidateSkippedSettings || action is OrganizeSkippedSettings || action is DelayedApplySettings || action is PreprocessSettings)
        {
          actionSettingsArray1 = WorkflowDefinition.DeleteAction(actionSettingsArray1, index);
        }
        else
        {
          // Records whether any separating step remains, which decides below whether an on-hold
          // action has to be added.
          if (action is ApplySeparationSettings || action is SeparateAndClassifySettings || action is SeparateDocumentSettings || action is OrganizeSettings)
            flag = true;
        }
      }
      for (int index = actionSettingsArray1.Length - 1; index > 0; --index)
      {
        IActionSettings action = actionSettingsArray1[index];
        // These actions are appended by AfterEditing on every publish, so they are removed here
        // and never shown for editing.
        if (action is ArchiveEmailSettings || action is DistributeSettings distributeSettings && distributeSettings.IfEmail || action is WebhookSettings || action is ErrorSettings)
          actionSettingsArray1 = WorkflowDefinition.RemoveAction(actionSettingsArray1, index);
      }
      bool flag1 = false;
      // Starts at Length - 2 and stops at the first on-hold action found, so only one on-hold
      // action takes over an export-to-email action.
      for (int index = actionSettingsArray1.Length - 2; index > 0; --index)
      {
        if (actionSettingsArray1[index] is OnHoldActionSettings onHoldActionSettings)
        {
          flag1 = true;
          // When no export-to-email action follows, a fresh settings object is attached so that
          // ExportToEmail is never null in the editor.
          if (index + 1 >= actionSettingsArray1.Length || !(actionSettingsArray1[index + 1] is ExportToEmailSettings actionSettings))
          {
            onHoldActionSettings.ExportToEmail = new ExportToEmailSettings();
            break;
          }
          onHoldActionSettings.ExportToEmail = actionSettings;
          actionSettingsArray1 = WorkflowDefinition.RemoveAction(actionSettingsArray1, index + 1);
          break;
        }
      }
      // A chain with a separating step but no on-hold action gets one appended at the end. Its
      // branch 0 is -length, which points back to index 0.
      if (!flag1 & flag)
      {
        int length = actionSettingsArray1.Length;
        Array.Resize(ref actionSettingsArray1, actionSettingsArray1.Length + 1);
        actionSettingsArray1[length] = new OnHoldActionSettings()
        {
          NextActionOffsets = new int[2][]
          {
            new int[1]{ -length },
            Array.Empty<int>()
          }
        };
      }
      return actionSettingsArray1;
    }

    /// <summary>
    /// Rebuilds the stored form from the edited chain and returns a deep copy; the argument is left
    /// unchanged. EditingActionIndex records each action's position in the edited list before any
    /// expansion, so the generated actions can still be traced to their source.
    /// </summary>
    public static IActionSettings[] AfterEditing(IActionSettings[] workflowActions)
    {
      IActionSettings[] actionSettingsArray = workflowActions.DeepCopy<IActionSettings[]>();
      int length1 = actionSettingsArray.Length;
      for (int actionIndex = 0; actionIndex < actionSettingsArray.Length; ++actionIndex)
        actionSettingsArray[actionIndex].EditingActionIndex = actionIndex;
      // Removes helper actions left over from an earlier expansion so they are not doubled when
      // the expansion below runs again.
      for (int index = actionSettingsArray.Length - 1; index > 0; --index)
      {
        IActionSettings workflowAction = actionSettingsArray[index];
        if (workflowAction is ValidateSkippedSettings || workflowAction is OrganizeSkippedSettings || workflowAction is DelayedApplySettings)
          actionSettingsArray = WorkflowDefinition.DeleteAction(actionSettingsArray, index);
      }
      for (int index1 = actionSettingsArray.Length - 1; index1 > 0; --index1)
      {
        int editingActionIndex = actionSettingsArray[index1].EditingActionIndex;
        if (actionSettingsArray[index1] is ValidateSettings settings1)
        {
          int num1 = index1 + 1;
          // Opens three slots after index1, so one Validate becomes four actions: CheckValidity,
          // Validate, ValidateSkipped and DelayedApply. For example, a Validate at 5 becomes
          // CheckValidity at 5, Validate at 6, ValidateSkipped at 7 and DelayedApply at 8.
          actionSettingsArray = WorkflowDefinition.InsertActions(actionSettingsArray, ref num1, 3, true);
          actionSettingsArray[num1] = new ValidateSettings()
          {
            EditingActionIndex = editingActionIndex,
            ValidationSettings = settings1.ValidationSettings,
            NextActionOffsets = new int[7][]
            {
              new int[1]{ -num1 },
              new int[1],
              new int[1]{ 1 },
              new int[1]{ 2 },
              new int[1]{ 2 },
              new int[1]{ 2 },
              new int[1]{ 2 }
            }
          };
          int num2 = num1 + 1;
          actionSettingsArray[num2] = new ValidateSkippedSettings()
          {
            EditingActionIndex = editingActionIndex,
            ValidationSettings = settings1.ValidationSettings,
            NextActionOffsets = new int[7][]
            {
              new int[1]{ -num2 },
              new int[1],
              new int[1],
              new int[1]{ 1 },
              new int[1]{ 1 },
              new int[1]{ 1 },
              new int[1]{ 1 }
            }
          };
          int num3 = num2 + 1;
          actionSettingsArray[num3] = new DelayedApplySettings()
          {
            EditingActionIndex = editingActionIndex,
            ValidationSettings = settings1.ValidationSettings,
            NextActionOffsets = new int[7][]
            {
              new int[1]{ -num3 },
              new int[1],
              new int[1],
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[index1], 3, num3 - index1),
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[index1], 4, num3 - index1),
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[index1], 5, num3 - index1),
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[index1], 6, num3 - index1)
            }
          };
          actionSettingsArray[index1] = new CheckValiditySettings()
          {
            EditingActionIndex = editingActionIndex,
            ValidationSettings = settings1.ValidationSettings,
            NextActionOffsets = new int[3][]
            {
              new int[1]{ -index1 },
              actionSettingsArray[index1].NextActionOffsets[3],
              new int[1]{ 1 }
            }
          };
        }
        else if (actionSettingsArray[index1] is OrganizeSettings settings2)
        {
          int num4 = index1 + 1;
          // Same four-action expansion as for Validate, with Preorganize in front and
          // OrganizeSkipped in place of ValidateSkipped.
          actionSettingsArray = WorkflowDefinition.InsertActions(actionSettingsArray, ref num4, 3, true);
          actionSettingsArray[num4] = new OrganizeSettings()
          {
            EditingActionIndex = editingActionIndex,
            ValidationSettings = settings2.ValidationSettings,
            NextActionOffsets = new int[7][]
            {
              new int[1]{ -num4 },
              new int[1],
              new int[1]{ 1 },
              new int[1]{ 2 },
              new int[1]{ 2 },
              new int[1]{ 2 },
              new int[1]{ 2 }
            }
          };
          int num5 = num4 + 1;
          actionSettingsArray[num5] = new OrganizeSkippedSettings()
          {
            EditingActionIndex = editingActionIndex,
            ValidationSettings = settings2.ValidationSettings,
            NextActionOffsets = new int[7][]
            {
              new int[1]{ -num5 },
              new int[1],
              new int[1],
              new int[1]{ 1 },
              new int[1]{ 1 },
              new int[1]{ 1 },
              new int[1]{ 1 }
            }
          };
          int num6 = num5 + 1;
          actionSettingsArray[num6] = new DelayedApplySettings()
          {
            EditingActionIndex = editingActionIndex,
            ValidationSettings = settings2.ValidationSettings,
            NextActionOffsets = new int[7][]
            {
              new int[1]{ -num6 },
              new int[1],
              new int[1],
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[index1], 3, num6 - index1),
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[index1], 4, num6 - index1),
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[index1], 5, num6 - index1),
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[index1], 6, num6 - index1)
            }
          };
          actionSettingsArray[index1] = new PreorganizeSettings()
          {
            EditingActionIndex = editingActionIndex,
            ValidationSettings = settings2.ValidationSettings,
            NextActionOffsets = new int[3][]
            {
              new int[1]{ -index1 },
              actionSettingsArray[index1].NextActionOffsets[3],
              new int[1]{ 1 }
            }
          };
        }
        else if (actionSettingsArray[index1] is ApplySeparationSettings actionSettings)
          actionSettings.NextActionOffsets[1] = WorkflowsControl.OnHoldActionIndex(actionSettingsArray, index1, true);
        else if (actionSettingsArray[index1] is IImportActionSettings && !(actionSettingsArray[index1] is ImportFromWorkflowSettings))
        {
          IImportActionSettings settings3 = (IImportActionSettings) actionSettingsArray[index1];
          int num7 = index1 + 1;
          // Each import, except an import from another workflow, is followed by a Preprocess
          // action that carries over the import's file-handling options. The import's branch 1
          // then points to Preprocess, and Preprocess inherits the original branches re-based by
          // one.
          actionSettingsArray = WorkflowDefinition.InsertActions(actionSettingsArray, ref num7, 1, false);
          actionSettingsArray[num7] = new PreprocessSettings()
          {
            EditingActionIndex = editingActionIndex,
            Passwords = settings3.Passwords,
            ProcessInvalidFiles = (settings3.ForceProcessFiles || settings3.ProcessInvalidFiles),
            ProcessPasswordProtectedFiles = (settings3.ForceProcessFiles || settings3.ProcessPasswordProtectedFiles),
            ConvertToImagePdf = settings3.ConvertToImagePdf,
            ConvertToImagePdfSettings = settings3.ConvertToImagePdfSettings,
            ImportPageSetupSettings = settings3.ImportPageSetupSettings,
            RepairPdf = settings3.RepairPdf,
            NextActionOffsets = 2 == actionSettingsArray[index1].NextActionOffsets.Length ? new int[2][]
            {
              new int[1]{ -num7 },
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[index1], 1, num7 - index1)
            } : new int[4][]
            {
              new int[1]{ -num7 },
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[index1], 1, num7 - index1),
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[index1], 2, num7 - index1),
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[index1], 3, num7 - index1)
            }
          };
          settings3.NextActionOffsets[1] = new int[1]{ 1 };
        }
        else if (actionSettingsArray[index1] is OnHoldActionSettings action)
        {
          int num = index1 + 1;
          actionSettingsArray = WorkflowDefinition.InsertActions(actionSettingsArray, ref num, 1, false);
          // The export-to-email settings held by the on-hold action become a real action right
          // after it. The on-hold action leads there only when that export is enabled or creates a
          // file index.
          actionSettingsArray[num] = action.ExportToEmail;
          actionSettingsArray[num].NextActionOffsets = new int[2][]
          {
            new int[1]{ -num },
            WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[index1], 1, num - index1)
          };
          action.NextActionOffsets[1] = !action.ExportToEmail.Enabled && !action.ExportToEmail.FileCreateIndex ? Array.Empty<int>() : new int[1]
          {
            1
          };
        }
      }
      // An error action is always appended last. Every branch of action 0, apart from branch 0, is
      // then pointed at it with an offset equal to its index, since offsets from index 0 are
      // absolute.
      Array.Resize(ref actionSettingsArray, actionSettingsArray.Length + 1);
      actionSettingsArray[actionSettingsArray.Length - 1] = new ErrorSettings()
      {
        // Generated actions take EditingActionIndex values starting at the length of the edited
        // list, so they never clash with an edited action's index.
        EditingActionIndex = length1++,
        NextActionOffsets = new int[7][]
        {
          Array.Empty<int>(),
          new int[1],
          Array.Empty<int>(),
          new int[1],
          Array.Empty<int>(),
          Array.Empty<int>(),
          Array.Empty<int>()
        }
      };
      for (int index = 1; index < actionSettingsArray[0].NextActionOffsets.Length; ++index)
        actionSettingsArray[0].NextActionOffsets[index] = new int[1]
        {
          actionSettingsArray.Length - 1
        };
      WebhookSettings webhookSettings = new WebhookSettings();
      bool flag = false;
      // Email delivery actions are appended only when there is an email or web-service import. The
      // first web-service import supplies the webhook settings and ends the search.
      for (int index = 0; index < actionSettingsArray.Length; ++index)
      {
        if (actionSettingsArray[index] is ImportFromWebServiceSettings webServiceSettings)
        {
          flag = true;
          webhookSettings = webServiceSettings.WebhookProcessed;
          break;
        }
        if (actionSettingsArray[index] is ImportEmailSettings)
          flag = true;
      }
      if (flag)
      {
        int length2 = actionSettingsArray.Length;
        Array.Resize(ref actionSettingsArray, actionSettingsArray.Length + 3);
        actionSettingsArray[length2] = new DistributeSettings()
        {
          IfEmail = true,
          EditingActionIndex = length1++,
          NextActionOffsets = new int[4][]
          {
            new int[1]{ -length2 },
            new int[1]{ 1 },
            new int[1]{ 2 },
            Array.Empty<int>()
          }
        };
        // In every pre-existing action except email alerts and email archiving, each empty branch
        // is sent to the new Distribute action. Its offset, Length - index1 - 3, equals length2 -
        // index1. Branch 0 is always skipped, and branch 1 of a separating step is skipped as
        // well, since it already points to the on-hold action.
        for (int index1 = 0; index1 < length2; ++index1)
        {
          IActionSettings workflowAction = actionSettingsArray[index1];
          if (!(workflowAction is EmailAlertSettings) && !(workflowAction is ArchiveEmailSettings))
          {
            for (int index2 = workflowAction is ApplySeparationSettings ? 2 : 1; index2 < actionSettingsArray[index1].NextActionOffsets.Length; ++index2)
            {
              if (actionSettingsArray[index1].NextActionOffsets[index2].Length == 0)
                actionSettingsArray[index1].NextActionOffsets[index2] = new int[1]
                {
                  actionSettingsArray.Length - index1 - 3
                };
            }
          }
        }
        int length3 = length2 + 1;
        actionSettingsArray[length3] = new ArchiveEmailSettings()
        {
          EditingActionIndex = length1++,
          NextActionOffsets = new int[2][]
          {
            new int[1]{ -length3 },
            Array.Empty<int>()
          }
        };
        int index = length3 + 1;
        webhookSettings.EditingActionIndex = length1++;
        webhookSettings.NextActionOffsets = new int[2][]
        {
          new int[1]{ -index },
          Array.Empty<int>()
        };
        actionSettingsArray[index] = webhookSettings;
      }
      return actionSettingsArray;
    }

    /// <summary>
    /// Returns the relative offset from idx to the first on-hold action. When that action's branch
    /// 1 is empty and always is false, an empty array is returned instead. A chain without an
    /// on-hold action throws, so callers must make sure one exists.
    /// </summary>
    private static int[] OnHoldActionIndex(
      IActionSettings[] actions,
      int idx,
      bool always = false)
    {
      for (int index = 0; index < actions.Length; ++index)
      {
        if (actions[index] is OnHoldActionSettings)
          return actions[index].NextActionOffsets[1].Length != 0 | always ? new int[1]
          {
            index - idx
          } : Array.Empty<int>();
      }
      throw new Exception("Missing OnHoldActionSettings.");
    }

    private static int[] ShiftNextActionOffset(
      IActionSettings action,
      int nextActionOffsetIndex,
      int offset)
    {
      return action.NextActionOffsets[nextActionOffsetIndex].Select(nextActionOffset => nextActionOffset - offset).ToArray();
    }

    private TreeListNode AppendNewAction(IActionSettings settings, int number)
    {
      TreeListNode node = this.lstActions.AppendNode(new object[0], -1);
      this.UpdateAction(node, settings, number);
      return node;
    }

    private void UpdateAction(TreeListNode node, IActionSettings settings, int number)
    {
      node[this.colNumber] = number;
      node[this.colAction] = settings;
      // Only the displayed label changes; the settings object keeps its own label.
      node[this.colLabel] = settings.Label.Replace("Processed Set", "Export Processed Set");
      node[this.colSettings] = settings.Settings(this.m_WorkflowDefinition.Fields);
    }

    private void UpdateColors()
    {
      // In edit mode the graph is built from the BeforeGraph copy, so unlinked branches after
      // separation count as routed to on-hold. Tag 0 marks imports, 2 marks actions in the graph
      // and 1 marks all others. The graph entries are compared with one-based node numbers.
      List<string> list = WorkflowDefinition.SaveAsGraph(this.m_EditMode ? WorkflowsControl.BeforeGraph(this.m_WorkflowDefinition.Actions) : this.m_WorkflowDefinition.Actions, this.m_EditMode).Split(',').ToList();
      for (int index = 0; index < this.lstActions.Nodes.Count; ++index)
      {
        TreeListNode node = this.lstActions.Nodes[index];
        if (node[this.colAction] is IImportActionSettings)
          node.Tag = 0;
        else if (list.Contains(Convert.ToString(index + 1)))
          node.Tag = 2;
        else
          node.Tag = 1;
      }
      this.RefreshWindow();
    }

    private void RefreshWindow()
    {
      try
      {
        this.lstActions.BeginUpdate();
        // Growing the list by one pixel and shrinking it back forces the tree list to repaint, so
        // the new Tag colours appear.
        Size size = ((Control) this.lstActions).Size;
        ((Control) this.lstActions).Size = new Size(size.Width, size.Height + 1);
        ((Control) this.lstActions).Size = size;
      }
      finally
      {
        this.lstActions.EndUpdate();
      }
    }

    private void btnWorkflowsPublish_ItemClick(object sender, ItemClickEventArgs e)
    {
      this.Publish(this.lstWorkflows.EditValue as DisplayWorkflow);
    }

    private void Publish(DisplayWorkflow workflow)
    {
      if (workflow == null)
        return;
      // Outside edit mode the publish button is only reset; nothing is uploaded.
      if (!this.m_EditMode)
      {
        this.btnPublish.Enabled = this.m_ImportHasChanged = false;
      }
      else
      {
        int fromAction;
        int actionIndex1;
        if (WorkflowActions.HasRepeatInsideRepeat(this.m_WorkflowDefinition.Actions, out fromAction, out actionIndex1))
        {
          XtraMessageBox.Show((IWin32Window) this, string.Format("Nested repeat actions are not supported.\n\nAction {0} is inside action {1}.", actionIndex1, fromAction), this.Text);
        }
        else
        {
          int actionIndex2;
          int actionIndex3;
          if (WorkflowActions.HasSeparateInsideRepeat(this.m_WorkflowDefinition.Actions, out actionIndex2, out actionIndex3))
          {
            XtraMessageBox.Show((IWin32Window) this, string.Format("Separate actions cannot be placed inside a repeat loop.\n\nAction {0} is inside action {1}.", actionIndex3, actionIndex2), this.Text);
          }
          else if (WorkflowActions.HasMultipleSeparators(WorkflowsControl.AfterEditing(this.m_WorkflowDefinition.Actions)))
          {
            using (WorkflowNo2SeparatorsDialog separatorsDialog = new WorkflowNo2SeparatorsDialog(this.m_AppSettings, workflow.Name))
              ((Form) separatorsDialog).ShowDialog();
          }
          else
          {
            try
            {
              // If the server already holds documents for this workflow, the user chooses what
              // happens to them. Otherwise publishing goes ahead with Continue.
              if (MetaServer.Server.HasDocument(this.ServerUrl, workflow.WorkflowId))
              {
                using (WorkflowPublishDialog workflowPublishDialog = new WorkflowPublishDialog(this.m_AppSettings, workflow.Name))
                {
                  if (DialogResult.OK == ((Form) workflowPublishDialog).ShowDialog())
                    this.Publish(workflow, workflowPublishDialog.ExistingDocuments);
                }
              }
              else if (DialogResult.Yes == XtraMessageBox.Show("Do you want to publish the changes to '" + workflow.Name + "'?", "Publish Workflow", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1))
                this.Publish(workflow, UploadWorkflow.ExistingDocuments.Continue);
            }
            catch (Exception ex)
            {
              RalritorMessageBox.Show(ex, this.Text);
              LogException.WriteException(this.m_AppSettings.ModuleLabel, (List<string[]>) null, "WorkflowsControl", nameof (Publish), ex, (List<(string, string)>) null);
            }
          }
        }
      }
    }

    private void Publish(
      DisplayWorkflow workflow,
      UploadWorkflow.ExistingDocuments existingDocuments)
    {
      if (workflow == null)
        return;
      if (this.chkEnabled.Down)
      {
        int[] numArray = MetaServer.Server.WorkflowCounts(this.ServerUrl);
        if (!workflow.Enabled)
          ++numArray[0];
        // Index 0 is compared with the sum of indexes 1 and 2. Turning on a workflow that is
        // currently disabled counts one more active workflow. When the limit would be exceeded,
        // the workflow is published disabled rather than refused.
        if (numArray[0] > numArray[1] + numArray[2])
        {
          this.chkEnabled.Down = false;
          XtraMessageBox.Show((IWin32Window) this, string.Format("The workflow has been disabled. You have requested {0} workflows to be activated but you are only licensed for {1}.", (object) numArray[0], (object) (numArray[1] + numArray[2])), this.Text);
        }
      }
      string publishingFileName = this.PublishingFileName(workflow.Name);
      using (WaitDialog waitDialog = new WaitDialog(this.m_AppSettings, "Publishing Workflow", new WaitDialog.DoWorkHandler(this.PublishWorkflow), new WaitDialog.PostWorkHandler(this.WorkflowPublished), new Dictionary<string, object>()
      {
        {
          "Workflow",
          workflow
        },
        {
          "PublishingFileName",
          publishingFileName
        },
        {
          "ExistingDocuments",
          existingDocuments
        }
      }))
      {
        // Errors raised on the wait dialog's worker are thrown again here, so the caller's handler
        // shows them and logs them.
        if (DialogResult.Abort == ((Form) waitDialog).ShowDialog())
          throw waitDialog.Exception;
      }
      // Keeps the recent list's selection-change handler from reacting while the list is
      // reordered. The entry at the found index is removed, or the tenth entry, if there is one,
      // when the workflow is not found or sits beyond position 9. The published workflow then goes to the top, so
      // the list never grows past ten.
      this.m_DoNotHandleIndexChangedEvent = true;
      int index = this.txtWorkflow.Items.IndexOf(this.Workflow(workflow.WorkflowId));
      if (index >= 0 || this.txtWorkflow.Items.Count >= 10)
        ((CollectionBase) this.txtWorkflow.Items).RemoveAt(index >= 0 && 10 > index ? index : 9);
      this.txtWorkflow.Items.Insert(0, workflow);
      this.m_DoNotHandleIndexChangedEvent = false;
    }

    private void PublishWorkflow(WaitDialog waitDialog)
    {
      IDictionary<string, object> parameters = waitDialog.Parameters;
      DisplayWorkflow workflow = (DisplayWorkflow) parameters["Workflow"];
      string publishingFileName = (string) parameters["PublishingFileName"];
      UploadWorkflow.ExistingDocuments existingDocuments = (UploadWorkflow.ExistingDocuments) parameters["ExistingDocuments"];
      // Importers are paused when the import settings changed, or when the published version has
      // several separators and is enabled.
      bool pause = this.m_ImportHasChanged || this.m_PublishedHasMultipleSeparators && this.m_WorkflowDefinition.Enabled;
      if (pause)
        this.PauseImporters(waitDialog);
      waitDialog.Progress("Publishing workflow...");
      // Keeps the edit-mode actions so the finally block can put them back. The expanded form
      // exists only while the file is written and uploaded.
      IActionSettings[] actions = this.m_WorkflowDefinition.Actions;
      try
      {
        if (this.m_EditMode)
          this.m_WorkflowDefinition.Actions = WorkflowsControl.AfterEditing(this.m_WorkflowDefinition.Actions);
        this.m_WorkflowDefinition.Enabled = this.chkEnabled.Down;
        // The same time stamp is passed to the restore and processing steps below, tying existing
        // documents to this publish.
        this.m_WorkflowDefinition.TimeStamp = WfDocument.NormalizeId(DateTime.Now.ToUniversalTime());
        this.m_WorkflowDefinition.Description = ((string) this.txtDescription.EditValue).Trim();
        this.m_WorkflowDefinition.TestFolder = this.m_AppSettings.TestFolder(this.m_WorkflowDefinition.WorkflowId).Directories[0];
        this.m_WorkflowDefinition.LogEmail = this.chkLogEmail.Down;
        this.m_WorkflowDefinition.LogVrs = this.chkLogVrs.Down;
        this.m_WorkflowDefinition.ToFile(publishingFileName);
        Server.UploadWorkflowDefinition(this.ServerUrl, pause, workflow.WorkflowId, publishingFileName);
        if (existingDocuments == UploadWorkflow.ExistingDocuments.Continue)
        {
          Server.RestoreWorkflowSets(this.ServerUrl, workflow.WorkflowId, this.m_WorkflowDefinition.TimeStamp);
          this.ProcessDocuments(workflow.WorkflowId, waitDialog, new DateTime?(this.m_WorkflowDefinition.TimeStamp), false);
        }
        else if (existingDocuments == UploadWorkflow.ExistingDocuments.Delete)
          this.ProcessDocuments(workflow.WorkflowId, waitDialog, new DateTime?(this.m_WorkflowDefinition.TimeStamp), true);
        waitDialog.Progress("Resuming importers...");
        // Import is resumed even when no pause was requested.
        Server.PauseImport(this.ServerUrl, false);
        waitDialog.Progress("Restarting queues...");
        this.RestartQueues(waitDialog);
      }
      finally
      {
        this.m_WorkflowDefinition.Actions = actions;
      }
    }
}
