/*
 * Evaluates the database name from the action settings against the current document and its last
 * exported file. It then deletes that database through the server's database manager, and the
 * action always returns 1.
 */
using MetaServer.Managers;
using EvlaNia.Actions.MetaServer;
using EvlaNia.Activation;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using MiroNor;

namespace MetaServer.Actions.Actions
{
  internal class MSDeleteDatabaseAction : ProcessAction
  {
    internal MSDeleteDatabaseAction(ServerInfo serverInfo, QueueProgress queueStatus, int delayMilliseconds, RefBoolean pause)
      : base(new MSDeleteDatabaseSettings(), serverInfo, queueStatus, delayMilliseconds, pause, LicenseInfo.MsModule.WorkflowFull)
    { }

    internal override int ApplyAction(ref int validatedAs, ref int[] selectedAttachmentIndexes, ref string[] selectedLinks, ref int delaySeconds)
    {
      // The setting is evaluated per document, so the same action can name a different database
      // for each document.
      string database = new EvaluateDocument(((MSDeleteDatabaseSettings)ActionSettings).Database).Evaluate(ServerInfo, Document,
        Document.LastExportFile, new SeparatePageInfo()).Text(" ", "", " ", true);

      MetaServerDbManager.Instance.DeleteDatabase(database);
      return 1;
    }
  }
}
