/*
 * Picks the next action for a document by returning a 1-based branch number. In email mode the
 * choice depends on where the email came from. Otherwise the text of one field value is compared
 * with each condition, case-insensitively in the current culture.
 */
using EvlaNia.Actions;
using EvlaNia.Actions.Distribute;
using static EvlaNia.Activation.LicenseInfo;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using RaltaVik;
using RaltaVik.Extensions;
using System;
using MetaServer.Managers;

namespace MetaServer.Actions.Actions
{
  //----------------------------------------------------------------------------
  class DistributeAction : ProcessAction
  {
    //--------------------------------------------------------------------
    public DistributeAction(
      ServerInfo serverInfo,
      QueueProgress queueStatus,
      int delayMilliseconds,
      RefBoolean pause) :
      base(new DistributeSettings(), serverInfo, queueStatus, delayMilliseconds,
        pause, MsModule.Email)
    {
    }

    //--------------------------------------------------------------------
    internal override int ApplyAction(
      ref int validatedAs,
      ref int[] selectedAttachmentIndexes,
      ref string[] selectedLinks,
      ref int delaySeconds)
    {
      DistributeSettings settings = (DistributeSettings)ActionSettings;

      // Server email gives 1. Otherwise, three next-action labels give 2; else an Outlook source
      // gives 2 and any other source gives 3.
      if (settings.IfEmail)
      {
        if (Document.Email.FromServer)
          return 1;
        if (3 == settings.NextActionLabels.Length)
          return 2;
        if (DiskDocument.DocumentSource.Outlook != Document.DiskDocument.Source)
          return 3;
        return 2;
      }

      // The field value is flattened to text with spaces between parts before comparison.
      string fieldValue = Document.FieldValues.GetValue(settings.FieldId).Value.Text(" ", "", " ", true);

      int index = 0;
      for (; index < settings.Conditions.Length; index++)
        if (String.Compare(fieldValue, settings.Conditions[index], StringComparison.CurrentCultureIgnoreCase) == 0) break;
      // The first matching condition wins; no match gives Conditions.Length + 1. With conditions
      // {"A","B"}, "b" gives 2 and "c" gives 3.
      return 1 + index;
    }
  }
}
