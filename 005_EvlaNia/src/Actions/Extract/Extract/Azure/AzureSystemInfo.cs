/*
 * Pairs a system name with an activity-log tag.
 */
using EvlaNia.DebugInfo;

namespace EvlaNia.Actions.Extract.Extract.Azure
{
  internal class AzureSystemInfo
  {
    internal ActivityLog.Tag LogTag { get; set; }
    internal string SystemName { get; set; }
  }
}
