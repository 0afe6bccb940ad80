/*
 * Checks whether a document's delayed-apply wait has run out and, once it has, turns the
 * document's validation result into the action's return code. While the wait is still running it
 * asks to be called again after one second.
 */
using System;
using MetaServer.Managers;
using EvlaNia;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Actions;
using EvlaNia.Actions.DelayedApply;
using EvlaNia.Document;
using EvlaNia.MetaServer;

namespace MetaServer.Actions.Actions
{
	internal class DelayedApplyAction : ProcessAction
	{
		public DelayedApplyAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) :
			base(new DelayedApplySettings(), serverInfo, queueStatus, delayMilliseconds, pause, MsModule.MetaServer)
		{
		}

		internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
		{
			DelayedApplySettings delayedApplySettings = (DelayedApplySettings)ActionSettings;
			// The following function may also determine OK if Delayed Apply was configured
			// while the MS was not running AND the Delayed Apply just expired.
			DateTime delayedUntil = Document.WorkflowStatus.ActionsStates[ ActionIndex ].ReadyForDelayedApply + TimeSpan.FromSeconds( delayedApplySettings.ValidationSettings.DelaySeconds );
			// The delay counts from the time stored in this action's state, so a wait that ran out
			// while the server was stopped passes straight through here.
			if( delayedUntil > DateTime.Now )
			{ // still waiting
				delaySeconds = 1;
				SkipLogQueueStatus = true;
				LogQueueStatus( "Document " + Document.ShortStringId + " delayed until " + delayedUntil.ToLongTimeString(), QueueProgress.QueueStatus.Running, "" );
				return 1;
			}

			// Looks up the return code by ValidatedAs. For example, ValidatedAs 1 gives 3 and
			// ValidatedAs 5 gives 4, while 0 and 4 give -1.
			return (new[]{-1, 3, 5, 6, -1, 4} )[ (int)Document.Validated.ValidatedAs];
		}
	}
}
