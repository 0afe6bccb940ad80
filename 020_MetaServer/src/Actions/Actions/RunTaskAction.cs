/*
 * Starts a scheduled task, picked by the task id in the settings, through the task manager while a
 * document is processed. On failure the exception message is stored as the document's validation
 * error before the exception is rethrown, so the document records why it failed. The document
 * itself is otherwise not used.
 */
using System;
using MetaServer.Managers;
using EvlaNia.Actions.RunTask;
using EvlaNia.Activation;
using EvlaNia.Document;
using EvlaNia.MetaServer;

namespace MetaServer.Actions.Actions
{
    class RunTaskAction : ProcessAction
    {
        internal RunTaskAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause) :
            base(new RunTaskSettings(), serverInfo, queueStatus, delayMilliseconds, pause, LicenseInfo.MsModule.ScheduledTask) { }
        internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
        {
            RunTaskSettings settings = (RunTaskSettings) ActionSettings;
            try
            {
                TaskManager.Instance.RunTask(settings.TaskId);
            }
            catch (Exception ex)
            {
                Document.Validated.ErrorMessage = ex.Message;
                throw;
            }
            return (int)SettingsBase.ResultType.Ok;
        }
    }
}
