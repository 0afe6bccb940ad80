/*
 * Accepts each document as it is: ApplyAction changes nothing and always returns Validated, so the
 * document simply moves on through the queue.
 */
using MetaServer.Managers;
using EvlaNia.Actions.Select;
using EvlaNia;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Document;
using EvlaNia.MetaServer;

namespace MetaServer.Actions.Actions
{
    internal class SelectAction : ProcessAction
    {
        public SelectAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) : base(new SelectSettings(), serverInfo, queueStatus, delayMilliseconds, pause, MsModule.MetaServer) { ; }

        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
        {
            return (int)ProcessedAs.Validated;
        }
    }
}
