/*
 * Turns a workflow's action list between the expanded form that is published and a compact form
 * shown in the editor, and drives publishing of the result. Every action refers to its successors
 * through NextActionOffsets, one int array per branch, each entry relative to the action's own
 * index. BeforeEditing folds helper steps into the step they support, and AfterEditing rebuilds
 * them and appends error, e-mail delivery and webhook steps. Each transform works on a deep copy
 * of its input. PublishWorkflow swaps the expanded list into the definition only while the file is
 * written and uploaded, then restores the compact list.
 */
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
      // A value of -1 means no next action, so the description cell is cleared. Otherwise the text
      // comes from the action at that index, or is left empty when that action has no description.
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
    /// Used only to build the graph for node colouring. On a copy, empty branches that are reached
    /// after a separating step are sent to the on-hold action, so the graph shows them as
    /// connected.
    /// </summary>
    private static IActionSettings[] BeforeGraph(IActionSettings[] workflowActions)
    {
      IActionSettings[] actionSettingsArray = workflowActions.DeepCopy<IActionSettings[]>();
      // Each entry encodes an action and one of its branches as actionIndex * 10000 + branchIndex.
      // For example, action 3, branch 2 is stored as 30002. The encoding holds only while branch
      // indexes stay below 10000.
      List<int> links = new List<int>();
      for (int actionIndex = 0; actionIndex < actionSettingsArray.Length; ++actionIndex)
      {
        // Each import action starts its own walk, with a fresh visited array, so an action
        // reachable from two imports is visited once per import.
        if (actionSettingsArray[actionIndex] is IImportActionSettings)
          WorkflowsControl.ParseNextActions(actionSettingsArray, actionIndex, new bool[actionSettingsArray.Length], false, links);
      }
      foreach (int link in links)
      {
        int linkedActionIndex = link / 10000;
        int branchIndex = link % 10000;
        // With always set to true, the branch receives the offset to the on-hold action even when
        // that action has no outgoing branch 1. The call throws when no on-hold action exists.
        actionSettingsArray[linkedActionIndex].NextActionOffsets[branchIndex] = WorkflowsControl.OnHoldActionIndex(actionSettingsArray, linkedActionIndex, true);
      }
      return actionSettingsArray;
    }

    /// <summary>
    /// Depth-first walk over the offsets of every branch. It records in links the empty branches
    /// that are reached once the path has passed a separating action.
    /// </summary>
    private static void ParseNextActions(
      IActionSettings[] actions,
      int actionIndex,
      bool[] beenThere,
      bool separated,
      List<int> links)
    {
      // The visited array is shared by the whole walk from one import. The first path that reaches
      // an action therefore decides whether that action counts as separated.
      if (beenThere[actionIndex])
        return;
      beenThere[actionIndex] = true;
      // Once set, separated is passed down to all descendants on this path, but it does not flow
      // back to the caller.
      if (actions[actionIndex] is ApplySeparationSettings || actions[actionIndex] is SeparateAndClassifySettings || actions[actionIndex] is SeparateDocumentSettings || actions[actionIndex] is OrganizeSettings)
        separated = true;
      for (int index = 0; index < actions[actionIndex].NextActionOffsets.Length; ++index)
      {
        int[] actionOffset = actions[actionIndex].NextActionOffsets[index];
        if (actionOffset.Length == 0)
        {
          // Empty branches of the on-hold action are never recorded.
          if (!(actions[actionIndex] is OnHoldActionSettings))
          {
            int link = actionIndex * 10000 + index;
            string actionLabel = actions[actionIndex].NextActionLabels[index];
            // A branch qualifies only after separation, only once, and only if its label does not
            // start with "*" and is not one of the listed outcomes. The label is lowercased first,
            // so "Reject" is excluded as well.
            if (separated && !links.Contains(link) && !actionLabel.StartsWith("*") && !new string[6]
            {
              "invalid",
              "reject",
              "spam",
              "delete",
              "file locked",
              "{ default }"
            }.Contains(actionLabel.ToLower()))
              links.Add(link);
          }
        }
        else
        {
          // Each offset is relative, so the target index is actionIndex + offset. A branch can
          // list several targets, and all of them are walked.
          foreach (int offset in actionOffset)
            WorkflowsControl.ParseNextActions(actions, actionIndex + offset, beenThere, separated, links);
        }
      }
    }

    /// <summary>
    /// Produces the compact editor form. Every loop runs from the end down to index 1, so action 0
    /// is never touched, and deleting at the end does not move the lower indexes still to be
    /// visited.
    /// </summary>
    private static IActionSettings[] BeforeEditing(IActionSettings[] workflowActions)
    {
      IActionSettings[] actionSettingsArray = workflowActions.DeepCopy<IActionSettings[]>();
      for (int index = actionSettingsArray.Length - 1; index > 0; --index)
      {
        IActionSettings actionSettings = actionSettingsArray[index];
        // Expects the expanded layout from AfterEditing: Validate or Organize, then its skipped
        // step, then DelayedApply at index + 2.
        if (actionSettings is ValidateSettings || actionSettings is OrganizeSettings)
        {
          int[][] nextActionOffsets = actionSettings.NextActionOffsets;
          int[][] delayedApplyOffsets = ((DelayedApplySettings) actionSettingsArray[index + 2]).NextActionOffsets;
          for (int branchIndex = 3; branchIndex <= 6; ++branchIndex)
          {
            if (nextActionOffsets[branchIndex].Length != 0)
            {
              // A DelayedApply offset is relative to a position two slots later, so 2 is added.
              // For example, a DelayedApply branch 3 of {4} becomes {6} on the Validate. A
              // non-empty branch with an empty DelayedApply counterpart becomes empty.
              nextActionOffsets[branchIndex] = delayedApplyOffsets[branchIndex].Length != 0
                ? new int[1] { delayedApplyOffsets[branchIndex][0] + 2 }
                : Array.Empty<int>();
            }
          }
        }
      }
      bool hasSeparation = false;
      for (int index = actionSettingsArray.Length - 1; index > 0; --index)
      {
        IActionSettings action = actionSettingsArray[index];
        if (action is CheckValiditySettings && actionSettingsArray[index + 1] is ValidateSettings)
        {
          // In the layout built by AfterEditing, branch 2 is {1}, the step to the following
          // Validate or Organize. That value is copied into branch 1 before the helper action is
          // deleted.
          action.NextActionOffsets[1] = action.NextActionOffsets[2];
          actionSettingsArray = WorkflowDefinition.DeleteAction(actionSettingsArray, index);
        }
        else if (action is PreorganizeSettings && actionSettingsArray[index + 1] is OrganizeSettings)
        {
          action.NextActionOffsets[1] = action.NextActionOffsets[2];
          actionSettingsArray = WorkflowDefinition.DeleteAction(actionSettingsArray, index);
        }
        else if (action is ValidateSkippedSettings || action is OrganizeSkippedSettings || action is DelayedApplySettings || action is PreprocessSettings)
        {
          actionSettingsArray = WorkflowDefinition.DeleteAction(actionSettingsArray, index);
        }
        else
        {
          // Only actions that survive this loop are checked, which decides below whether an
          // on-hold action has to be added.
          if (action is ApplySeparationSettings || action is SeparateAndClassifySettings || action is SeparateDocumentSettings || action is OrganizeSettings)
            hasSeparation = true;
        }
      }
      for (int index = actionSettingsArray.Length - 1; index > 0; --index)
      {
        IActionSettings action = actionSettingsArray[index];
        // Removes the error, e-mail distribution, archive and webhook steps that AfterEditing
        // appends, so they never show up in the editor.
        if (action is ArchiveEmailSettings || action is DistributeSettings distributeSettings && distributeSettings.IfEmail || action is WebhookSettings || action is ErrorSettings)
          actionSettingsArray = WorkflowDefinition.RemoveAction(actionSettingsArray, index);
      }
      bool hasOnHoldAction = false;
      // Scans from the second-to-last action downward and handles only the highest on-hold action
      // found. Any ExportToEmail right after it is moved into its ExportToEmail property.
      // Otherwise that property gets a default instance, so AfterEditing always has one to insert.
      for (int index = actionSettingsArray.Length - 2; index > 0; --index)
      {
        if (actionSettingsArray[index] is OnHoldActionSettings onHoldActionSettings)
        {
          hasOnHoldAction = true;
          if (index + 1 >= actionSettingsArray.Length || !(actionSettingsArray[index + 1] is ExportToEmailSettings exportToEmailSettings))
          {
            onHoldActionSettings.ExportToEmail = new ExportToEmailSettings();
            break;
          }
          onHoldActionSettings.ExportToEmail = exportToEmailSettings;
          actionSettingsArray = WorkflowDefinition.RemoveAction(actionSettingsArray, index + 1);
          break;
        }
      }
      // A workflow with a separating step needs an on-hold action as a branch target, so one is
      // appended. Its branch 0 is the negative of its own index, an offset back to action 0, and
      // its branch 1 is left empty.
      if (!hasOnHoldAction && hasSeparation)
      {
        int length = actionSettingsArray.Length;
        Array.Resize(ref actionSettingsArray, actionSettingsArray.Length + 1);
        actionSettingsArray[length] = new OnHoldActionSettings()
        {
          NextActionOffsets = new int[2][]
          {
            new int[1]{ -length },
            Array.Empty<int>()
          }
        };
      }
      return actionSettingsArray;
    }

    /// <summary>
    /// Rebuilds the published form from the editor form. Actions are expanded from the end down to
    /// index 1, so inserted slots never shift an action that is still waiting to be handled.
    /// </summary>
    public static IActionSettings[] AfterEditing(IActionSettings[] workflowActions)
    {
      IActionSettings[] actionSettingsArray = workflowActions.DeepCopy<IActionSettings[]>();
      // Appended steps get editing indexes after every existing one. For example, with 8 editor
      // actions, the error step gets 8 and the delivery steps get 9, 10 and 11.
      int nextEditingActionIndex = actionSettingsArray.Length;
      for (int actionIndex = 0; actionIndex < actionSettingsArray.Length; ++actionIndex)
        actionSettingsArray[actionIndex].EditingActionIndex = actionIndex;
      for (int index = actionSettingsArray.Length - 1; index > 0; --index)
      {
        IActionSettings workflowAction = actionSettingsArray[index];
        // Clears helper steps that may be left over, so each Validate or Organize is expanded from
        // scratch.
        if (workflowAction is ValidateSkippedSettings || workflowAction is OrganizeSkippedSettings || workflowAction is DelayedApplySettings)
          actionSettingsArray = WorkflowDefinition.DeleteAction(actionSettingsArray, index);
      }
      for (int actionIndex = actionSettingsArray.Length - 1; actionIndex > 0; --actionIndex)
      {
        int editingActionIndex = actionSettingsArray[actionIndex].EditingActionIndex;
        if (actionSettingsArray[actionIndex] is ValidateSettings validateSettings)
        {
          int validateIndex = actionIndex + 1;
          // Opens three slots after actionIndex, so one Validate becomes four actions: CheckValidity,
          // Validate, ValidateSkipped and DelayedApply. For example, a Validate at 5 becomes
          // CheckValidity at 5, Validate at 6, ValidateSkipped at 7 and DelayedApply at 8.
          actionSettingsArray = WorkflowDefinition.InsertActions(actionSettingsArray, ref validateIndex, 3, true);
          // Branch 2 goes to the skipped step at +1, and branches 3 to 6 go to DelayedApply at +2.
          // Branch 0 is the negative of the index, an offset back to action 0.
          actionSettingsArray[validateIndex] = new ValidateSettings()
          {
            EditingActionIndex = editingActionIndex,
            ValidationSettings = validateSettings.ValidationSettings,
            NextActionOffsets = new int[7][]
            {
              new int[1]{ -validateIndex },
              new int[1],
              new int[1]{ 1 },
              new int[1]{ 2 },
              new int[1]{ 2 },
              new int[1]{ 2 },
              new int[1]{ 2 }
            }
          };
          int validateSkippedIndex = validateIndex + 1;
          // Branches 3 to 6 all go to DelayedApply at the next index.
          actionSettingsArray[validateSkippedIndex] = new ValidateSkippedSettings()
          {
            EditingActionIndex = editingActionIndex,
            ValidationSettings = validateSettings.ValidationSettings,
            NextActionOffsets = new int[7][]
            {
              new int[1]{ -validateSkippedIndex },
              new int[1],
              new int[1],
              new int[1]{ 1 },
              new int[1]{ 1 },
              new int[1]{ 1 },
              new int[1]{ 1 }
            }
          };
          int delayedApplyIndex = validateSkippedIndex + 1;
          // DelayedApply takes over the Validate's outcome branches 3 to 6. They are shifted by
          // its distance from actionIndex, which is 3, so they still reach the same targets.
          actionSettingsArray[delayedApplyIndex] = new DelayedApplySettings()
          {
            EditingActionIndex = editingActionIndex,
            ValidationSettings = validateSettings.ValidationSettings,
            NextActionOffsets = new int[7][]
            {
              new int[1]{ -delayedApplyIndex },
              new int[1],
              new int[1],
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[actionIndex], 3, delayedApplyIndex - actionIndex),
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[actionIndex], 4, delayedApplyIndex - actionIndex),
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[actionIndex], 5, delayedApplyIndex - actionIndex),
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[actionIndex], 6, delayedApplyIndex - actionIndex)
            }
          };
          // Replaces the original Validate in its own slot. Branch 1 reuses the original branch 3
          // unchanged, because the slot's position has not moved, and branch 2 leads to the new
          // Validate at +1.
          actionSettingsArray[actionIndex] = new CheckValiditySettings()
          {
            EditingActionIndex = editingActionIndex,
            ValidationSettings = validateSettings.ValidationSettings,
            NextActionOffsets = new int[3][]
            {
              new int[1]{ -actionIndex },
              actionSettingsArray[actionIndex].NextActionOffsets[3],
              new int[1]{ 1 }
            }
          };
        }
        else if (actionSettingsArray[actionIndex] is OrganizeSettings organizeSettings)
        {
          // Same four-step expansion as for Validate: Preorganize, Organize, OrganizeSkipped and
          // DelayedApply.
          int organizeIndex = actionIndex + 1;
          actionSettingsArray = WorkflowDefinition.InsertActions(actionSettingsArray, ref organizeIndex, 3, true);
          actionSettingsArray[organizeIndex] = new OrganizeSettings()
          {
            EditingActionIndex = editingActionIndex,
            ValidationSettings = organizeSettings.ValidationSettings,
            NextActionOffsets = new int[7][]
            {
              new int[1]{ -organizeIndex },
              new int[1],
              new int[1]{ 1 },
              new int[1]{ 2 },
              new int[1]{ 2 },
              new int[1]{ 2 },
              new int[1]{ 2 }
            }
          };
          int organizeSkippedIndex = organizeIndex + 1;
          actionSettingsArray[organizeSkippedIndex] = new OrganizeSkippedSettings()
          {
            EditingActionIndex = editingActionIndex,
            ValidationSettings = organizeSettings.ValidationSettings,
            NextActionOffsets = new int[7][]
            {
              new int[1]{ -organizeSkippedIndex },
              new int[1],
              new int[1],
              new int[1]{ 1 },
              new int[1]{ 1 },
              new int[1]{ 1 },
              new int[1]{ 1 }
            }
          };
          int delayedApplyIndex = organizeSkippedIndex + 1;
          actionSettingsArray[delayedApplyIndex] = new DelayedApplySettings()
          {
            EditingActionIndex = editingActionIndex,
            ValidationSettings = organizeSettings.ValidationSettings,
            NextActionOffsets = new int[7][]
            {
              new int[1]{ -delayedApplyIndex },
              new int[1],
              new int[1],
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[actionIndex], 3, delayedApplyIndex - actionIndex),
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[actionIndex], 4, delayedApplyIndex - actionIndex),
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[actionIndex], 5, delayedApplyIndex - actionIndex),
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[actionIndex], 6, delayedApplyIndex - actionIndex)
            }
          };
          actionSettingsArray[actionIndex] = new PreorganizeSettings()
          {
            EditingActionIndex = editingActionIndex,
            ValidationSettings = organizeSettings.ValidationSettings,
            NextActionOffsets = new int[3][]
            {
              new int[1]{ -actionIndex },
              actionSettingsArray[actionIndex].NextActionOffsets[3],
              new int[1]{ 1 }
            }
          };
        }
        else if (actionSettingsArray[actionIndex] is ApplySeparationSettings applySeparationSettings)
          applySeparationSettings.NextActionOffsets[1] = WorkflowsControl.OnHoldActionIndex(actionSettingsArray, actionIndex, true);
        else if (actionSettingsArray[actionIndex] is IImportActionSettings && !(actionSettingsArray[actionIndex] is ImportFromWorkflowSettings))
        {
          // Import actions, except ImportFromWorkflow, are followed by one inserted Preprocess
          // step that carries their file-handling settings.
          IImportActionSettings importSettings = (IImportActionSettings) actionSettingsArray[actionIndex];
          int preprocessIndex = actionIndex + 1;
          actionSettingsArray = WorkflowDefinition.InsertActions(actionSettingsArray, ref preprocessIndex, 1, false);
          actionSettingsArray[preprocessIndex] = new PreprocessSettings()
          {
            EditingActionIndex = editingActionIndex,
            Passwords = importSettings.Passwords,
            ProcessInvalidFiles = (importSettings.ForceProcessFiles || importSettings.ProcessInvalidFiles),
            ProcessPasswordProtectedFiles = (importSettings.ForceProcessFiles || importSettings.ProcessPasswordProtectedFiles),
            ConvertToImagePdf = importSettings.ConvertToImagePdf,
            ConvertToImagePdfSettings = importSettings.ConvertToImagePdfSettings,
            ImportPageSetupSettings = importSettings.ImportPageSetupSettings,
            RepairPdf = importSettings.RepairPdf,
            NextActionOffsets = 2 == actionSettingsArray[actionIndex].NextActionOffsets.Length ? new int[2][]
            {
              new int[1]{ -preprocessIndex },
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[actionIndex], 1, preprocessIndex - actionIndex)
            } : new int[4][]
            {
              new int[1]{ -preprocessIndex },
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[actionIndex], 1, preprocessIndex - actionIndex),
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[actionIndex], 2, preprocessIndex - actionIndex),
              WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[actionIndex], 3, preprocessIndex - actionIndex)
            }
          };
          // The import's branch 1 now leads to its Preprocess step. Its other branches keep their
          // original offsets.
          importSettings.NextActionOffsets[1] = new int[1]{ 1 };
        }
        else if (actionSettingsArray[actionIndex] is OnHoldActionSettings onHoldAction)
        {
          // The ExportToEmail held by the on-hold action becomes a real step right after it, and
          // takes over the on-hold action's branch 1, shifted by 1.
          int exportToEmailIndex = actionIndex + 1;
          actionSettingsArray = WorkflowDefinition.InsertActions(actionSettingsArray, ref exportToEmailIndex, 1, false);
          actionSettingsArray[exportToEmailIndex] = onHoldAction.ExportToEmail;
          actionSettingsArray[exportToEmailIndex].NextActionOffsets = new int[2][]
          {
            new int[1]{ -exportToEmailIndex },
            WorkflowsControl.ShiftNextActionOffset(actionSettingsArray[actionIndex], 1, exportToEmailIndex - actionIndex)
          };
          // The on-hold action reaches the export step only if that export is enabled or has
          // FileCreateIndex set. Otherwise branch 1 is left empty.
          onHoldAction.NextActionOffsets[1] = !onHoldAction.ExportToEmail.Enabled && !onHoldAction.ExportToEmail.FileCreateIndex ? Array.Empty<int>() : new int[1]
          {
            1
          };
        }
      }
      // Appends the error step. Branches 1 and 3 hold {0} and the others are empty.
      Array.Resize(ref actionSettingsArray, actionSettingsArray.Length + 1);
      actionSettingsArray[actionSettingsArray.Length - 1] = new ErrorSettings()
      {
        EditingActionIndex = nextEditingActionIndex++,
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
      // Offsets from action 0 equal absolute indexes, so every branch after branch 0 of the first
      // action points to the error step. For example, with 12 actions it becomes {11}.
      for (int index = 1; index < actionSettingsArray[0].NextActionOffsets.Length; ++index)
        actionSettingsArray[0].NextActionOffsets[index] = new int[1]
        {
          actionSettingsArray.Length - 1
        };
      WebhookSettings webhookSettings = new WebhookSettings();
      bool addEmailDelivery = false;
      // The first ImportFromWebService found supplies the webhook and ends the scan. ImportEmail
      // only sets the flag, and scanning continues in case a web service import comes later.
      for (int index = 0; index < actionSettingsArray.Length; ++index)
      {
        if (actionSettingsArray[index] is ImportFromWebServiceSettings webServiceSettings)
        {
          addEmailDelivery = true;
          webhookSettings = webServiceSettings.WebhookProcessed;
          break;
        }
        if (actionSettingsArray[index] is ImportEmailSettings)
          addEmailDelivery = true;
      }
      // Three steps are appended in a fixed order: Distribute at distributeIndex, ArchiveEmail at
      // +1 and the webhook at +2. The offsets below depend on that order.
      if (addEmailDelivery)
      {
        int distributeIndex = actionSettingsArray.Length;
        Array.Resize(ref actionSettingsArray, actionSettingsArray.Length + 3);
        // Branch 1 leads to ArchiveEmail at +1, branch 2 to the webhook at +2, and branch 3 is
        // left empty.
        actionSettingsArray[distributeIndex] = new DistributeSettings()
        {
          IfEmail = true,
          EditingActionIndex = nextEditingActionIndex++,
          NextActionOffsets = new int[4][]
          {
            new int[1]{ -distributeIndex },
            new int[1]{ 1 },
            new int[1]{ 2 },
            Array.Empty<int>()
          }
        };
        // In every pre-existing action except email alerts and email archiving, each empty branch
        // is sent to the new Distribute action. Its offset, Length - actionIndex - 3, equals
        // distributeIndex - actionIndex. Branch 0 is always skipped, and branch 1 of a separating
        // step is skipped as well, since it already points to the on-hold action.
        for (int actionIndex = 0; actionIndex < distributeIndex; ++actionIndex)
        {
          IActionSettings workflowAction = actionSettingsArray[actionIndex];
          if (!(workflowAction is EmailAlertSettings) && !(workflowAction is ArchiveEmailSettings))
          {
            for (int branchIndex = workflowAction is ApplySeparationSettings ? 2 : 1; branchIndex < actionSettingsArray[actionIndex].NextActionOffsets.Length; ++branchIndex)
            {
              if (actionSettingsArray[actionIndex].NextActionOffsets[branchIndex].Length == 0)
                actionSettingsArray[actionIndex].NextActionOffsets[branchIndex] = new int[1]
                {
                  actionSettingsArray.Length - actionIndex - 3
                };
            }
          }
        }
        int archiveEmailIndex = distributeIndex + 1;
        actionSettingsArray[archiveEmailIndex] = new ArchiveEmailSettings()
        {
          EditingActionIndex = nextEditingActionIndex++,
          NextActionOffsets = new int[2][]
          {
            new int[1]{ -archiveEmailIndex },
            Array.Empty<int>()
          }
        };
        // When no web service import was found, a new default WebhookSettings is used.
        int webhookIndex = archiveEmailIndex + 1;
        webhookSettings.EditingActionIndex = nextEditingActionIndex++;
        webhookSettings.NextActionOffsets = new int[2][]
        {
          new int[1]{ -webhookIndex },
          Array.Empty<int>()
        };
        actionSettingsArray[webhookIndex] = webhookSettings;
      }
      return actionSettingsArray;
    }

    /// <summary>
    /// Returns the offset from idx to the first on-hold action. For example, with the on-hold
    /// action at 9 and idx 4, it returns {5}. Unless always is true, the result is empty when the
    /// on-hold action's branch 1 is empty. It throws when the list has no on-hold action.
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

    /// <summary>
    /// Subtracts offset from every target in one branch, so the branch keeps its absolute targets
    /// when moved to an action that many slots further on. For example, a branch {6} at index 5
    /// moved to index 8 becomes {3}, still reaching 11.
    /// </summary>
    private static int[] ShiftNextActionOffset(
      IActionSettings action,
      int nextActionOffsetIndex,
      int offset)
    {
      return action.NextActionOffsets[nextActionOffsetIndex].Select(nextActionOffset => nextActionOffset - offset).ToArray();
    }

    private TreeListNode AppendNewAction(IActionSettings settings, int number)
    {
      // Appends an empty node first, and UpdateAction fills all of its cells.
      TreeListNode node = this.lstActions.AppendNode(new object[0], -1);
      this.UpdateAction(node, settings, number);
      return node;
    }

    private void UpdateAction(TreeListNode node, IActionSettings settings, int number)
    {
      node[this.colNumber] = number;
      node[this.colAction] = settings;
      // Any "Processed Set" in the label is shown as "Export Processed Set".
      node[this.colLabel] = settings.Label.Replace("Processed Set", "Export Processed Set");
      // The settings summary is rendered against the definition's fields.
      node[this.colSettings] = settings.Settings(this.m_WorkflowDefinition.Fields);
    }

    private void UpdateColors()
    {
      // In edit mode the graph is built from the BeforeGraph copy, so branches after separation
      // count as linked to the on-hold action. The result is split on commas into tokens.
      List<string> list = WorkflowDefinition.SaveAsGraph(this.m_EditMode ? WorkflowsControl.BeforeGraph(this.m_WorkflowDefinition.Actions) : this.m_WorkflowDefinition.Actions, this.m_EditMode).Split(',').ToList();
      for (int index = 0; index < this.lstActions.Nodes.Count; ++index)
      {
        TreeListNode node = this.lstActions.Nodes[index];
        // Node.Tag gets 0 for import actions, 2 when the node's 1-based number appears among the
        // graph tokens, and 1 otherwise.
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
        // Grows the list by one pixel and restores its size, putting it through a resize.
        // EndUpdate sits in finally so the list leaves update mode even if resizing throws.
        this.lstActions.BeginUpdate();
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
      // Outside edit mode nothing is uploaded. The button is disabled and the import-changed flag
      // is cleared.
      if (!this.m_EditMode)
      {
        this.btnPublish.Enabled = this.m_ImportHasChanged = false;
      }
      else
      {
        int repeatActionIndex;
        int subRepeatActionIndex;
        // Both repeat checks run on the compact editor form. Each one reports the offending action
        // numbers and stops publishing.
        if (WorkflowActions.HasRepeatInsideRepeat(this.m_WorkflowDefinition.Actions, out repeatActionIndex, out subRepeatActionIndex))
        {
          XtraMessageBox.Show((IWin32Window) this, string.Format("Nested repeat actions are not supported.\n\nAction {0} is inside action {1}.", subRepeatActionIndex, repeatActionIndex), this.Text);
        }
        else
        {
          int enclosingRepeatActionIndex;
          int separateActionIndex;
          if (WorkflowActions.HasSeparateInsideRepeat(this.m_WorkflowDefinition.Actions, out enclosingRepeatActionIndex, out separateActionIndex))
          {
            XtraMessageBox.Show((IWin32Window) this, string.Format("Separate actions cannot be placed inside a repeat loop.\n\nAction {0} is inside action {1}.", separateActionIndex, enclosingRepeatActionIndex), this.Text);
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
              // When the server already holds documents for this workflow, the dialog lets the
              // user choose what happens to them. Otherwise a simple confirmation publishes with
              // Continue.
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
      // Checked only when the workflow is switched on. Counts index 0 is compared with the sum of
      // indexes 1 and 2, and this workflow adds one if it is not yet enabled. For example, {5, 3,
      // 2} for a disabled workflow gives 6 > 5, so the toggle is turned off and publishing goes on
      // with the workflow disabled.
      if (this.chkEnabled.Down)
      {
        int[] numArray = MetaServer.Server.WorkflowCounts(this.ServerUrl);
        if (!workflow.Enabled)
          ++numArray[0];
        if (numArray[0] > numArray[1] + numArray[2])
        {
          this.chkEnabled.Down = false;
          XtraMessageBox.Show((IWin32Window) this, string.Format("The workflow has been disabled. You have requested {0} workflows to be activated but you are only licensed for {1}.", (object) numArray[0], (object) (numArray[1] + numArray[2])), this.Text);
        }
      }
      string publishingFileName = this.PublishingFileName(workflow.Name);
      // PublishWorkflow runs inside the dialog with these named parameters, and WorkflowPublished
      // runs afterwards.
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
        // On Abort, the exception captured by the dialog is rethrown, and the recent-list update
        // below is skipped.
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
      // Importers are paused when the import changed, or when the published version had several
      // separators and the definition is enabled. The && binds tighter than ||.
      bool pause = this.m_ImportHasChanged || this.m_PublishedHasMultipleSeparators && this.m_WorkflowDefinition.Enabled;
      if (pause)
        this.PauseImporters(waitDialog);
      waitDialog.Progress("Publishing workflow...");
      // Holds the editor form so that the finally block can put it back whether publishing
      // succeeds or fails.
      IActionSettings[] actions = this.m_WorkflowDefinition.Actions;
      try
      {
        if (this.m_EditMode)
          this.m_WorkflowDefinition.Actions = WorkflowsControl.AfterEditing(this.m_WorkflowDefinition.Actions);
        this.m_WorkflowDefinition.Enabled = this.chkEnabled.Down;
        this.m_WorkflowDefinition.TimeStamp = WfDocument.NormalizeId(DateTime.Now.ToUniversalTime());
        this.m_WorkflowDefinition.Description = ((string) this.txtDescription.EditValue).Trim();
        this.m_WorkflowDefinition.TestFolder = this.m_AppSettings.TestFolder(this.m_WorkflowDefinition.WorkflowId).Directories[0];
        this.m_WorkflowDefinition.LogEmail = this.chkLogEmail.Down;
        this.m_WorkflowDefinition.LogVrs = this.chkLogVrs.Down;
        this.m_WorkflowDefinition.ToFile(publishingFileName);
        Server.UploadWorkflowDefinition(this.ServerUrl, pause, workflow.WorkflowId, publishingFileName);
        // Continue restores the workflow's sets and reprocesses documents with the new timestamp.
        // Delete reprocesses with the flag set to true. Any other choice leaves documents alone.
        if (existingDocuments == UploadWorkflow.ExistingDocuments.Continue)
        {
          Server.RestoreWorkflowSets(this.ServerUrl, workflow.WorkflowId, this.m_WorkflowDefinition.TimeStamp);
          this.ProcessDocuments(workflow.WorkflowId, waitDialog, new DateTime?(this.m_WorkflowDefinition.TimeStamp), false);
        }
        else if (existingDocuments == UploadWorkflow.ExistingDocuments.Delete)
          this.ProcessDocuments(workflow.WorkflowId, waitDialog, new DateTime?(this.m_WorkflowDefinition.TimeStamp), true);
        waitDialog.Progress("Resuming importers...");
        // Importing is resumed even when PauseImporters was not called.
        Server.PauseImport(this.ServerUrl, false);
        waitDialog.Progress("Restarting queues...");
        this.RestartQueues(waitDialog);
      }
      finally
      {
        // Only Actions is restored. Enabled, TimeStamp, Description and the other fields set above
        // keep their new values.
        this.m_WorkflowDefinition.Actions = actions;
      }
    }
}
