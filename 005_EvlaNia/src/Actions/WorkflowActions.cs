/*
 * Static checks on a workflow given as an array of action settings. NextActionOffsets[branch]
 * lists relative jumps to the next actions, so action 4 with offset 2 leads to action 6. Each
 * check walks depth-first, starting at index 1 or later, and skips branch 0. The current path is
 * carried as a list so that cycles stop the walk. The checks detect more than one separation
 * reachable along a path from an import action, a separation that can reach itself, and repeats
 * containing repeats or separations.
 */
using System.Collections.Generic;
using EvlaNia.Actions.ApplySeparation;
using EvlaNia.Actions.CheckValidity;
using EvlaNia.Actions.Organize;
using EvlaNia.Actions.OrganizeSkipped;
using EvlaNia.Actions.Preorganize;
using EvlaNia.Actions.Repeat;
using EvlaNia.Actions.Validate;
using EvlaNia.Actions.ValidateSkipped;

namespace EvlaNia.Actions
{
  public class WorkflowActions
  {
    /// <summary>
    /// First, walks from each import action, collecting every separator met into a shared list.
    /// Second, checks whether any collected separator lies on a loop back to itself.
    /// </summary>
    public static bool HasMultipleSeparators(IActionSettings[] actions)
    {
      List<int> separatorIndexes = new List<int>();
      for (int actionIndex = 1; actionIndex < actions.Length; actionIndex++)
      {
        if ( actions[actionIndex] is IImportActionSettings)
        {
          if (HasMultipleSeparators(actions, actionIndex, new List<int> { actionIndex }, separatorIndexes))
            return true;
        }
      }
      foreach (int separatorIndex in separatorIndexes)
      {
        if (SeparatorLoops(actions, separatorIndex, separatorIndex, new List<int> { separatorIndex }))
          return true;
      }
      return false;
    }

    /// <summary>
    /// Organize and Validate types follow only branch 6, CheckValidity and Preorganize only branch
    /// 1, and the rest all branches from 1. separatorCount is passed by value, so it counts
    /// separators along one path only. The shared separatorIndexes list, by contrast, collects them
    /// from all paths.
    /// </summary>
    private static bool HasMultipleSeparators(IActionSettings[] actions, int actionIndex, List<int> actionFlow, List<int> separatorIndexes, int separatorCount = 0)
    {
      IActionSettings actionSettings = actions[actionIndex];
      for (int offsetIndex = 1; offsetIndex < actionSettings.NextActionOffsets.Length; offsetIndex++)
      {
        if ((actionSettings is OrganizeSettings || actionSettings is ValidateSettings || actionSettings is OrganizeSkippedSettings || actionSettings is ValidateSkippedSettings) && 6 != offsetIndex)
          continue;
        if ((actionSettings is CheckValiditySettings || actionSettings is PreorganizeSettings) && 1 != offsetIndex)
          continue;
        int[] nextActionOffsets = actionSettings.NextActionOffsets[offsetIndex];
        foreach (int offset in nextActionOffsets)
        {
          int nextActionIndex = actionIndex + offset;
          // Each recursive call gets its own copy of the path, so one action can be visited
          // through different paths; only revisits within a single path are cut.
          if (!actionFlow.Contains(nextActionIndex))
          {
            if (actions[nextActionIndex] is ApplySeparationSettings)
            {
              separatorIndexes.Add(nextActionIndex);
              if (1 < ++separatorCount)
                return true;
            }
            if (HasMultipleSeparators(actions, nextActionIndex, new List<int>(actionFlow) { nextActionIndex }, separatorIndexes, separatorCount))
              return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// True when some path from the separator returns to it, following all branches from 1 on.
    /// </summary>
    private static bool SeparatorLoops(IActionSettings[] actions, int actionIndex, int separatorIndex, List<int> actionFlow)
    {
      IActionSettings actionSettings = actions[actionIndex];
      for (int offsetIndex = 1; offsetIndex < actionSettings.NextActionOffsets.Length; offsetIndex++)
      {
        int[] nextActionOffsets = actionSettings.NextActionOffsets[offsetIndex];
        foreach (int offset in nextActionOffsets)
        {
          int nextActionIndex = actionIndex + offset;
          if (separatorIndex == nextActionIndex)
            return true;
          if (!actionFlow.Contains(nextActionIndex))
          {
            if (SeparatorLoops(actions, nextActionIndex, separatorIndex, new List<int>(actionFlow) {nextActionIndex}))
              return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Finds the first repeat whose branch-1 subtree reaches another repeat. Both out values are -1
    /// when none is found.
    /// </summary>
    public static bool HasRepeatInsideRepeat(IActionSettings[] actions, out int repeatActionIndex, out int subRepeatActionIndex)
    {
      for (int actionIndex = 1; actionIndex < actions.Length; actionIndex++)
      {
        if ( actions[actionIndex] is RepeatSettings)
        {
          subRepeatActionIndex = SubIndex(actions, actionIndex, true, new List<int> { actionIndex });
          if (-1 != subRepeatActionIndex)
          {
            repeatActionIndex = actionIndex;
            return true;
          }
        }
      }
      repeatActionIndex = -1;
      subRepeatActionIndex = -1;
      return false;
    }

    public static bool HasSeparateInsideRepeat(IActionSettings[] actions, out int repeatActionIndex, out int separateActionIndex)
    {
      for (int actionIndex = 1; actionIndex < actions.Length; actionIndex++)
      {
        if (actions[actionIndex] is RepeatSettings)
        {
          separateActionIndex = SubIndex(actions, actionIndex, false, new List<int> { actionIndex });
          if (-1 != separateActionIndex)
          {
            repeatActionIndex = actionIndex;
            return true;
          }
        }
      }
      repeatActionIndex = -1;
      separateActionIndex = -1;
      return false;
    }

    private static int SubIndex(IActionSettings[] actions, int actionIndex, bool repeat, List<int> actionFlow)
    {
      IActionSettings actionSettings = actions[actionIndex];
      // For any RepeatSettings node, including nested ones, only branch 1 is followed; other
      // actions follow all branches from 1.
      for (int offsetIndex = 1; offsetIndex < (actionSettings is RepeatSettings ? 2 : actionSettings.NextActionOffsets.Length); offsetIndex++)
      {
        int[] nextActionOffsets = actionSettings.NextActionOffsets[offsetIndex];
        foreach (int offset in nextActionOffsets)
        {
          int nextActionIndex = actionIndex + offset;
          if (!actionFlow.Contains(nextActionIndex))
          {
            if (repeat)
            {
              if (actions[nextActionIndex] is RepeatSettings)
                return nextActionIndex;
            }
            else if (actions[nextActionIndex] is ApplySeparationSettings)
              return nextActionIndex;

            // Returns the first match in depth-first order, or -1 when the subtree holds none.
            int nestedActionIndex = SubIndex(actions, nextActionIndex, repeat, new List<int>(actionFlow) { nextActionIndex });
            if (-1 != nestedActionIndex)
              return nestedActionIndex;
          }
        }
      }
      return -1;
    }
  }
}
