/*
 * Counts passes through a loop in the workflow. Each call increments the document's repeat counter
 * and returns 1 until the counter passes the evaluated cycle count; it then resets the counter and
 * returns 2.
 */
using System;
using MetaServer.Managers;
using EvlaNia.Actions.Repeat;
using EvlaNia.Activation;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using MiroNor;

namespace MetaServer.Actions.Actions
{
  internal class RepeatAction : ProcessAction
  {
    public RepeatAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
      : base(new RepeatSettings(), serverInfo, queueStatus, delayMilliseconds, pause, LicenseInfo.MsModule.WorkflowFull)
    { }

    internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
    {
      string cycles = new EvaluateDocument(((RepeatSettings)ActionSettings).Cycles).Evaluate(ServerInfo, Document, Document.LastExportFile,
        new SeparatePageInfo()).Text(" ", "", " ", true);

      // Cycles is clamped to 0..9999. For example, 3 gives 1, 1, 1 and then 2 on the fourth call,
      // while 0 or less gives 2 at once; non-numeric text throws in Convert.ToInt32.
      int maxCycles = Math.Max(0, Math.Min(Convert.ToInt32(cycles), 9999));
      if (++Document.RepeatCounter > maxCycles)
      {
        Document.RepeatCounter = 0;
        return 2;
      }

      ReportProgress("Cycle " + Document.RepeatCounter + " of " + maxCycles);
      return 1;
    }
  }
}
