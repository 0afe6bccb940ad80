/*
 * Runs the configured programs for a document one after another in list order, skipping disabled
 * entries. An exception from any program stops the ones after it and is passed to the caller,
 * because nothing here catches it. When no program throws, the result is always Ok.
 */
using MetaServer.Managers;
using EvlaNia.Actions.RunPrograms;
using EvlaNia.Activation;
using EvlaNia.Document;
using EvlaNia.MetaServer;
namespace MetaServer.Actions.Actions
{
    class RunProgramsAction : ProcessAction
    {
        internal RunProgramsAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) :
            base(new RunProgramsSettings(), serverInfo, queueStatus, delayMilliseconds, pause, LicenseInfo.MsModule.Programs){ }
        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
        {
            foreach (RunProgramSettings programSettings in ((RunProgramsSettings)ActionSettings).Programs)
            {
                if (programSettings.Enabled)
                {
                    programSettings.Apply(ServerInfo, Document);
                }
            }
            return (int)SettingsBase.ResultType.Ok;
        }
    }
}
