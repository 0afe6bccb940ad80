using DevExpress.Drawing;
using DevExpress.XtraRichEdit;
using Google.Apis.Util;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions;
using EvlaNia.Actions.ApplyPageProcessing;
using EvlaNia.Actions.ApplySeparation;
using EvlaNia.Actions.ArchiveEmail;
using EvlaNia.Actions.CheckValidity;
using EvlaNia.Actions.Classify;
using EvlaNia.Actions.ConvertHtmlToPdf;
using EvlaNia.Actions.ConvertSetPdfProperties;
using EvlaNia.Actions.ConvertToBw;
using EvlaNia.Actions.ConvertToFormat;
using EvlaNia.Actions.ConvertToFormat.Converter.BW;
using EvlaNia.Actions.ConvertToFormat.Converter.Tif;
using EvlaNia.Actions.ConvertToImagePdf;
using EvlaNia.Actions.ConvertToJpg;
using EvlaNia.Actions.ConvertToMultipageTif;
using EvlaNia.Actions.ConvertToPdfA;
using EvlaNia.Actions.ConvertToPdfMrc;
using EvlaNia.Actions.ConvertToSearchablePdf;
using EvlaNia.Actions.DelayedApply;
using EvlaNia.Actions.Distribute;
using EvlaNia.Actions.DownloadUrl;
using EvlaNia.Actions.EditAddDocument;
using EvlaNia.Actions.EditDeletePage;
using EvlaNia.Actions.EditDigitalImprinter;
using EvlaNia.Actions.EditRedact;
using EvlaNia.Actions.EditScalePage;
using EvlaNia.Actions.EditSplitBooklet;
using EvlaNia.Actions.EditVrs;
using EvlaNia.Actions.EmailAlert;
using EvlaNia.Actions.Error;
using EvlaNia.Actions.ExportDiagnosticData;
using EvlaNia.Actions.ExportToAlfresco;
using EvlaNia.Actions.ExportToBox;
using EvlaNia.Actions.ExportToCotranet;
using EvlaNia.Actions.ExportToDatabase;
using EvlaNia.Actions.ExportToDocuWare;
using EvlaNia.Actions.ExportToEmail;
using EvlaNia.Actions.ExportToEnadoc;
using EvlaNia.Actions.ExportToFolder;
using EvlaNia.Actions.ExportToFolder.Formatter.File.Custom;
using EvlaNia.Actions.ExportToRestApi;
using EvlaNia.Actions.ExportToSap;
using EvlaNia.Actions.ExportToSharePoint;
using EvlaNia.Actions.ExportToWebServer;
using EvlaNia.Actions.ExportToWorkflow;
using EvlaNia.Actions.Extract;
using EvlaNia.Actions.ForwardEmail;
using EvlaNia.Actions.ImportEmail;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.Actions.ImportFromWebService;
using EvlaNia.Actions.ImportedFile;
using EvlaNia.Actions.MetaServer;
using EvlaNia.Actions.OnHoldAction;
using EvlaNia.Actions.Organize;
using EvlaNia.Actions.OrganizeSkipped;
using EvlaNia.Actions.Preorganize;
using EvlaNia.Actions.Preprocess;
using EvlaNia.Actions.Repeat;
using EvlaNia.Actions.RunPrograms;
using EvlaNia.Actions.RunTask;
using EvlaNia.Actions.Select;
using EvlaNia.Actions.Separate;
using EvlaNia.Actions.SeparateAndClassify;
using EvlaNia.Actions.Validate;
using EvlaNia.Actions.Validate.Fields;
using EvlaNia.Actions.ValidateSkipped;
using EvlaNia.Actions.Webhook;
using EvlaNia.Document;
using EvlaNia.Graph;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace EvlaNia
{
  public class WorkflowDefinition : ISerializable
  {
    #region DefaultActions

    public static readonly IActionSettings[] RestartableActions = { new EditAddDocumentSettings(),
															new ApplyPageProcessingSettings(),
															new ApplySeparationSettings(),
															new ArchiveEmailSettings(),
															new CheckValiditySettings(),
															new ConvertHtmlToPdfSettings(),
															new ConvertToBwSettings(),
															new ConvertToImagePdfSettings(),
															new ConvertToJpgSettings(),
															new ConvertToMultipageTifSettings(),
															new ConvertToPdfASettings(),
															new ConvertToPdfMrcSettings(),
															new ConvertToSearchablePdfSetupSettings(),
															new DelayedApplySettings(),
															new EditDeletePageSettings(),
															new EditDigitalImprinterSettings(),
															new DistributeSettings(),
															new EmailAlertSettings(),
															new ExportToAlfrescoSettings(),
															new ExportToBoxSettings(),
															new ExportToCotranetSettings(),
															new ExportToDatabaseSettings(),
															new ExportToDocuWareSettings(),
															new ExportToEmailSettings(),
															new ExportToEnadocSettings(),
															new ExportToFolderSettings(),
															new ExportToRestApiSettings(),
															new ExportToSapSettings(),
															new ExportToSharePointSettings(),
															new ExportToWebServerSettings(),
															new ExportToWorkflowSettings(),
															new ExtractSettings(),
															new ForwardEmailSettings(),
															new EditVrsSettings(),
															new MSDeleteDatabaseSettings(),
															new PreorganizeSettings(),
															new PreprocessSettings(),
															new RepeatSettings(),
															new EditScalePageSettings(),
															new SeparateAndClassifySettings(),
															new SeparateDocumentSettings(),
															new ConvertSetPdfPropertiesSettings(),
															new EditSplitBookletSettings(),
                              new WebhookSettings() };

    public static readonly IActionSettings[] AllActions = {  new ApplyPageProcessingSettings(),
                              new ApplySeparationSettings(),
                              new ArchiveEmailSettings(),
                              new CheckValiditySettings(),
                              new ClassifySettings(),
															new ConvertEmailToPdfSettings(),
                              new ConvertHtmlToPdfSettings(),
                              new ConvertToBwSettings(),
                              new ConvertToFormatSettings(),
                              new ConvertToImagePdfSettings(),
                              new ConvertToJpgSettings(),
                              new ConvertToMultipageTifSettings(),
                              new ConvertToPdfASettings(),
                              new ConvertToPdfMrcSettings(),
                              new ConvertToSearchablePdfSetupSettings(),
                              new DelayedApplySettings(),
                              new DistributeSettings(),
                              new DownloadUrlSettings(),
                              new EditAddDocumentSettings(),
                              new EditDeletePageSettings(),
                              new EditDigitalImprinterSettings(),
                              new EditRedactSettings(),
                              new EditScalePageSettings(),
                              new EditSplitBookletSettings(),
                              new EditVrsSettings(),
                              new EmailAlertSettings(),
                              new ErrorSettings(),
                              new ExportDiagnosticDataSettings(),
                              new ExportToAlfrescoSettings(),
                              new ExportToBoxSettings(),
                              new ExportToCotranetSettings(),
                              new ExportToDatabaseSettings(),
                              new ExportToDocuWareSettings(),
                              new ExportToEmailSettings(),
                              new ExportToEnadocSettings(),
                              new ExportToFolderSettings(),
                              new ExportToRestApiSettings(),
                              new ExportToSapSettings(),
                              new ExportToSharePointSettings(),
                              new ExportToWebServerSettings(),
                              new ExportToWorkflowSettings(),
                              new ExtractSettings(),
                              new ForwardEmailSettings(),
                              new ImportedFileSettings(),
                              new ImportEmailSettings(),
                              new ImportFromFolderSettings(),
                              new ImportFromWebServiceSettings(),
                              new ImportFromWorkflowSettings(),
                              new MSDeleteDatabaseSettings(),
                              new OnHoldActionSettings(),
                              new OrganizeSettings(),
                              new OrganizeSkippedSettings(),
                              new PreorganizeSettings(),
                              new PreprocessSettings(),
                              new RunProgramsSettings(),
                              new RepeatSettings(),
                              new RunTaskSettings(),
                              new SelectSettings(),
                              new SeparateAndClassifySettings(),
                              new SeparateDocumentSettings(),
                              new ConvertSetPdfPropertiesSettings(),
                              new ValidateSettings(),
                              new ValidateSkippedSettings(),
                              new WebhookSettings() };
    #endregion

    #region Deprecated Default Reject Reasons

    public static readonly string[] DeprecatedDefaultRejectReasons = { "Rejected", "Anexo em falta - Attachment missing", "Nota fiscal cancelada - Invoice canceled", "Anexo não suportado - Attachment unsupported", "Senha necessária - Password required", "Anexo corrupto - Attachment corrupt", "Link quebrado - Broken link", "Não uma nota fiscal - Not an invoice" };

    public static readonly string[] DefaultRejectReasons = { "Reject" };

    #endregion

    #region Workflow Definition

    public readonly Guid WorkflowId;
    public readonly string Name;
    public bool Enabled;
    public string WorkflowHash = string.Empty;
    public bool Active;
    public DateTime TimeStamp = WfDocument.NormalizeId(DateTime.MinValue);
    public string Description;
    public Field[] Fields = Array.Empty<Field>();
    public string TestFolder = string.Empty;
    public bool LogEmail;
    public bool LogVrs;

    public IActionSettings[] Actions;

    public Guid TypeId { get => new Guid("{5233E4C7-AD95-469C-8FB5-0BEA1878E52A}"); }
    public string Label { get => ("Workflow"); }
    public string Category { get => ("Settings"); }

    public WorkflowDefinition() { }

    public WorkflowDefinition(string name)
    { Name = name; }

    public WorkflowDefinition(Guid workflowId, string name, bool enabled, DateTime timeStamp, string description, Field[] fields,
      string testFolder, bool logEmail, bool logVrs, IActionSettings[] actions)
			: this(workflowId, name, enabled, timeStamp, description, fields, testFolder, false, "", logEmail, logVrs, 60, actions) { }

		private WorkflowDefinition(Guid workflowId, string name, bool enabled, DateTime timeStamp, string description, DeprecatedFieldNames fieldNames,
      string testFolder, bool saveDiagnosticData, string diagnosticDirectory, bool logEmail, bool logVrs, int deprecatedInternetTimeoutMinutes,
			IActionSettings[] actions, bool upgradeActions = false)
			: this(workflowId, name, enabled, timeStamp, description, fieldNames.Fields, testFolder, logEmail, logVrs,
				upgradeActions ? Upgrade(fieldNames, actions) : actions) { }

		public WorkflowDefinition(Guid workflowId, string name, bool enabled, DateTime timeStamp, string description, Field[] fields,
      string testFolder, bool deprecatedSaveDiagnosticData, string deprecatedDiagnosticDirectory, bool logEmail, bool logVrs,
			int deprecatedInternetTimeoutMinutes, IActionSettings[] actions)
    {
      WorkflowId = workflowId;
      Name = name;
      Enabled = enabled;
      TimeStamp = timeStamp;
      Description = description;
      Fields = fields;
      TestFolder = testFolder;
      LogEmail = logEmail;
      LogVrs = logVrs;
      Actions = actions;
    }

    private static IActionSettings[] Upgrade(DeprecatedFieldNames fieldNames, IActionSettings[] settings)
    {
      IActionSettings[] newSettings;
      if (19 == settings.Length)
        try
        {
          newSettings = new IActionSettings[settings.Length + 1];
          for (int i = 0; i < 15; i++)
            newSettings[i] = settings[i];
          newSettings[15] = DefaultExportToEmail();
          for (int i = 16; i < newSettings.Length; i++)
          {
            newSettings[i] = settings[i - 1];
            --newSettings[i].NextActionOffsets[0][0];
          }
          newSettings[2].NextActionOffsets[2][0] = 3;
          newSettings[6].NextActionOffsets[4][0] = 11;
          newSettings[6].NextActionOffsets[5][0] = 12;
          newSettings[6].NextActionOffsets[6][0] = 13;
          newSettings[7].NextActionOffsets[4][0] = 10;
          newSettings[7].NextActionOffsets[5][0] = 11;
          newSettings[7].NextActionOffsets[6][0] = 12;
          settings = newSettings;
        }
        catch { }

      if (20 == settings.Length)
        try
        {
          if (settings[5] is CheckValiditySettings && 3 == settings[5].NextActionOffsets.Length)
            settings[5] = new CheckValiditySettings()
            {
              NextActionOffsets = new int[][] { new[] { -5 }, new[] { 3 }, new[] { 1 }, new[] { 12 } }
            };
        }
        catch { }

      if (20 == settings.Length)
        try
        {
          newSettings = new IActionSettings[settings.Length + 1];
          for (int i = 0; i < 18; i++)
            newSettings[i] = settings[i];
          newSettings[17].NextActionOffsets[1] = new[] { 1 };
          newSettings[18] = DefaultArchiveToErrors();
          for (int i = 19; i < newSettings.Length; i++)
          {
            newSettings[i] = settings[i - 1];
            --newSettings[i].NextActionOffsets[0][0];
          }
          ++newSettings[6].NextActionOffsets[5][0];
          ++newSettings[6].NextActionOffsets[6][0];
          ++newSettings[7].NextActionOffsets[5][0];
          ++newSettings[7].NextActionOffsets[6][0];
          settings = newSettings;

          newSettings[17].NextActionOffsets[1] = new[] { 1 };
          if (settings[1] is ImportEmailSettings ies && "Errors" == ies.ImapDestinations[3].Folder)
            ies.ImapDestinations[3].Folder = "Rejected";
          settings = newSettings;
        }
        catch { }

      if (21 == settings.Length)
      {
        try
        {
          if (settings[5] is CheckValiditySettings && 4 == settings[5].NextActionOffsets.Length)
            settings[5] = new CheckValiditySettings()
            {
              NextActionOffsets = 2 != fieldNames.DeprecatedEmailType
                ? new int[][] { new[] { -5 }, new[] { 3 }, new[] { 1 } }
                : new[] { new[] { -5 }, new[] { 3 }, new[] { 12 } }
            };
        }
        catch { }

        if (settings[10] is ConvertHtmlToPdfSettings && settings[11] is ConvertEmailToPdfSettings)
          settings = DeleteAction(settings, 11);

        if (settings[4] is SelectSettings)
          settings = DeleteAction(settings, 4);

        if (settings[5] is ValidateSettings && settings[6] is ValidateSkippedSettings
          && settings[13] is ExportToEmailSettings && settings[14] is ArchiveEmailSettings
          && settings[15] is ForwardEmailSettings && settings[16] is ArchiveEmailSettings
          && settings[17] is ArchiveEmailSettings && settings[18] is ArchiveEmailSettings)
        {
          settings[5].NextActionOffsets[5] = settings[5].NextActionOffsets[6] = new[] { 11 };
          settings[6].NextActionOffsets[5] = settings[6].NextActionOffsets[6] = new[] { 10 };

          settings[13].NextActionOffsets[1] = new[] { 3 };

          foreach (int i in new[] { 18, 17, 14 })
            settings = DeleteAction(settings, i);
        }

        if (settings[4] is CheckValiditySettings && settings[5] is ValidateSettings && settings[6] is ValidateSkippedSettings)
        {
          settings = InsertAction(settings, new DelayedApplySettings()
          {
            ValidationSettings = new ValidationSettings(),
            NextActionOffsets = new[] { Array.Empty<int>(), Array.Empty<int>(), Array.Empty<int>(),
              Array.Empty<int>(), Array.Empty<int>(), Array.Empty<int>(), Array.Empty<int>() }
          }, 7);
          settings[7].NextActionOffsets = new[] { new[] { -7 }, new[] { 0 }, new[] { 0 }, new[] { 1 },
            new[] { settings[6].NextActionOffsets[4][0] - 1 }, new[] { settings[6].NextActionOffsets[5][0] - 1 },
            new[] { settings[6].NextActionOffsets[6][0] - 1 } };
          settings[4].NextActionOffsets[1] = new[] { 4 };
        }

        for (int i = settings.Length; (i -= 1) > 0;)
          if (settings[i] is ExtractSettings es && 0 == es.Rules.Length
            || settings[i] is ExportToEmailSettings ees && !ees.Enabled && !ees.FileCreateIndex
            || settings[i] is ExportToFolderSettings efs && 0 == efs.FileSource)
            settings = DeleteAction(settings, i);
      }

      foreach (IActionSettings action in settings)
        if (action is ClassifySettings cs)
        {
          cs.EmailType = fieldNames.DeprecatedEmailType;
          cs.ImageFileTypes = fieldNames.DeprecatedImageFileTypes;
        }
        else if (action is CheckValiditySettings cvs)
        {
          ValidationSettings valSettings = cvs.ValidationSettings;
          valSettings.RejectReasons = fieldNames.DeprecatedRejectReasons;
          valSettings.Fields = fieldNames.DeprecatedFields;
        }
        else if (action is ValidateSettings vs)
        {
          ValidationSettings valSettings = vs.ValidationSettings;
          valSettings.RejectReasons = fieldNames.DeprecatedRejectReasons;
          valSettings.Fields = fieldNames.DeprecatedFields;
        }

      foreach (IActionSettings action in settings)
        if (action is ValidateSkippedSettings vss)
        {
          ValidationSettings valSettings = vss.ValidationSettings;
          valSettings.RejectReasons = fieldNames.DeprecatedRejectReasons;
          valSettings.Fields = fieldNames.DeprecatedFields;
        }
        else if (action is DelayedApplySettings das)
        {
          ValidationSettings valSettings = das.ValidationSettings;
          valSettings.RejectReasons = fieldNames.DeprecatedRejectReasons;
          valSettings.Fields = fieldNames.DeprecatedFields;
        }

      return settings;
    }

    private static IActionSettings DefaultExportToEmail() => new ExportToEmailSettings(false,
        new SmtpServer(SmtpServer.ServerTypeIndex.Smtp, "smtp.mail.example", 0, 587, "demo@mail.example", "<SMTP_PASSWORD>", 30,
          SmtpServer.AuthenticationMethod.PlainText, true),
        "demo@mail.example", "MetaServer", "nfe.Error@mail.example", new[] { "MetaServer Export to Email" },
        new Size(600, 600), 1024,
        true, new[] { "", "EmDa,YYYYMMDD", "_", "EmTi,HH", "", "EmTi,mm", "_", "EmFN", "_NF-e_", "SNW0,3", "", "FTEx", "" },
        false, new FormatterFCustomSettings().TypeId, Array.Empty<string>(), new Dictionary<Guid, byte[]>(),
        new[] { new[] { -15 }, new[] { 1 } });

    private static IActionSettings DefaultArchiveToErrors() => new ArchiveEmailSettings()
    {
      NextActionOffsets = new int[][] { new[] { -18 }, Array.Empty<int>() },
    };

    public static byte[] DefaultDCustom() => Encoding.UTF8.GetBytes(
      "1,0\r\n4,.CSV\r\n1,1\r\n1,1\r\n22,Attachment File Name\r\n\r\n1,3\r\n0,\r\n4,SoFF\r\n2,\r\n\r\n1,0\r\n");

    public static byte[] DefaultFCustom() => Encoding.UTF8.GetBytes(
      "1,1\r\n4,.XML\r\n1,1\r\n1,1\r\n52,<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n<metadata>\r\n\r\n2,15\r\n29,   <document>\r\n      <ItemNr>\r\n4,ExLN\r\n35,</ItemNr>\r\n      <ImportedFileName>\r\n4,SoFN\r\n45,</ImportedFileName>\r\n      <ExportedFilePath>\r\n4,ExFF\r\n37,</ExportedFilePath>\r\n      <Workflow>\r\n4,WoNa\r\n31,</Workflow>\r\n      <ExportDate>\r\n9,ExDa,YYYY\r\n1,-\r\n7,ExDa,MM\r\n1,-\r\n7,ExDa,DD\r\n31,</ExportDate>\r\n   </document>\r\n\r\n1,1\r\n11,</metadata>\r\n");

    /// <summary>
    /// Make room for inserted action(s), extend previous next action values to jump around insertion,
    /// shift later next action values to jump around insertion.
    /// </summary>
    public static IActionSettings[] InsertActions(IActionSettings[] actions, ref int newActionIndex, int actionCount,
			bool keepOrder = true, bool isImporter = false)
    {
      if (keepOrder)
      {
        int i = 1;
        for (; i < actions.Length && actions[i] is IImportActionSettings; i++) { }
        if (isImporter || newActionIndex < i)  // After last importer by default
          newActionIndex = i;

        if (actions[actions.Length - 1] is OnHoldActionSettings && newActionIndex == actions.Length)
          --newActionIndex;  // Before OnHold last
      }

      IActionSettings[] newActions = new IActionSettings[actions.Length + actionCount];
      int iAction = 0;
      foreach (IActionSettings action in actions)
      {
        newActions[iAction] = action;
        if (++iAction == newActionIndex)
        iAction += actionCount;
      }

      for (int i = 0; i < newActionIndex; i++)
        foreach (int[] branch in newActions[i].NextActionOffsets)
          for (int j = 0; j < branch.Length; j++)
            if (newActionIndex <= i + branch[j])
              branch[j] += actionCount;

      for (int i = newActionIndex + actionCount; i < newActions.Length; i++)
        foreach (int[] branch in newActions[i].NextActionOffsets)
          for (int j = 0; j < branch.Length; j++)
            if (newActionIndex + actionCount > i + branch[j])
              branch[j] -= actionCount;

			for (int i = 0; i < actionCount; ++i)
      {
        int index = newActionIndex + i;

        newActions[index] = new DownloadUrlSettings()
        {
          FileTypes = DownloadUrlSettings.FileTypeCheckboxes.None,
          NextActionOffsets = new int[][] { new[] { -index }, Array.Empty<int>() }
        };
      }

      return newActions;
    }

    public static IActionSettings[] InsertAction(IActionSettings[] actions, IActionSettings newAction, int newActionIndex)
      => InsertAction(actions, newAction, ref newActionIndex);

    public static IActionSettings[] InsertDuplicateAction(IActionSettings[] actions, IActionSettings newAction, ref int newActionIndex)
    {
      actions = InsertActions(actions, ref newActionIndex, 1, true, newAction is IImportActionSettings);

      actions[newActionIndex] = newAction;
      actions[newActionIndex].NextActionOffsets[0] = new[] { -newActionIndex };

      return actions;
    }

    public static IActionSettings[] InsertAction(IActionSettings[] actions, IActionSettings newAction, ref int newActionIndex, bool orphan = false)
    {
      actions = InsertActions(actions, ref newActionIndex, 1, true, newAction is IImportActionSettings);

      actions[newActionIndex] = newAction;
      actions[newActionIndex].NextActionOffsets[0] = new[] { -newActionIndex };

      if (!orphan)
      {
        IActionSettings previous = actions[newActionIndex - 1];
        if (0 == previous.NextActionOffsets[previous.DefaultNextActionIndex].Length)
        {
          for (int i = 1; i < actions[newActionIndex].NextActionOffsets.Length; i++)
            actions[newActionIndex].NextActionOffsets[i] = Array.Empty<int>();
          if (!(newAction is IImportActionSettings) && !(newAction is OnHoldActionSettings) && 1 < newActionIndex)
            previous.NextActionOffsets[previous.DefaultNextActionIndex] = new[] { 1 };
        }
        else
          if (1 != previous.NextActionOffsets[previous.DefaultNextActionIndex][0])
          for (int i = 1; i < actions[newActionIndex].NextActionOffsets.Length; i++)
            actions[newActionIndex].NextActionOffsets[i] = Array.Empty<int>();

        if (!(newAction is IImportActionSettings))
          for (int i = 0; i < actions.Length; i++)
            if (newActionIndex != i)
              foreach (int[] branch in actions[i].NextActionOffsets)
                for (int j = 0; j < branch.Length; j++)
                  if (newActionIndex + 1 == i + branch[j])
                    --branch[j];
      }

      return actions;
    }

    public static IActionSettings[] RemoveAction(IActionSettings[] actions, int deletePoint)
    {
      int actionIndex = 0;
      while (actionIndex < actions.Length)
      {
        for (int branch = 0; branch < actions[actionIndex].NextActionOffsets.Length; branch++)
          actions[actionIndex].NextActionOffsets[branch] = actions[actionIndex].NextActionOffsets[branch]
            .Where(offset => deletePoint != actionIndex + offset).ToArray();
        ++actionIndex;
      }

      return DeleteAction(actions, deletePoint);
    }

    public static IActionSettings[] DeleteAction(IActionSettings[] actions, IActionSettings deletedAction)
    {
      int actionIndex = -1;
      for (int i = 0; i < actions.Length; i++)
        if (deletedAction == actions[i])
        {
          actionIndex = i;
          break;
        }

      return DeleteAction(actions, actionIndex);
    }

    private static int FirstOtherNextAction(IActionSettings settings, int actionIndex)
    {
      int branch = settings is ApplySeparationSettings ? 2 : 1;
      for (; branch < settings.NextActionOffsets.Length; ++branch)
        if (settings.NextActionOffsets[branch].Any(offset => 0 != offset))
          return actionIndex + settings.NextActionOffsets[branch][0];

      return -1;
    }

    //Preserve paths by jumping around
    public static IActionSettings[] DeleteAction(IActionSettings[] actions, int deletePoint)
    {
      IActionSettings deleted = actions[deletePoint];
      int otherNext = FirstOtherNextAction(deleted, deletePoint);

      for (int actionIndex = 0; actionIndex < actions.Length; actionIndex++)
        for (int branch = 0; branch < actions[actionIndex].NextActionOffsets.Length; branch++)
        {
          List<int> deletedOffsets = new List<int>();
          foreach (int offset in actions[actionIndex].NextActionOffsets[branch])
            if (deletePoint != actionIndex + offset)
              deletedOffsets.Add(offset);
            else if (-1 != otherNext)
              deletedOffsets.Add(otherNext - actionIndex);
          actions[actionIndex].NextActionOffsets[branch] = deletedOffsets.ToArray();
        }

      IActionSettings[] newActions = new IActionSettings[actions.Length - 1];
      for (int oldIndex = 0, newIndex = 0; oldIndex < actions.Length; oldIndex++)
        if (deleted != actions[oldIndex])
        {
          newActions[newIndex] = actions[oldIndex];
          ++newIndex;
        }

      for (int i = 0; i < deletePoint; i++)
        foreach (int[] branch in newActions[i].NextActionOffsets)
          for (int j = 0; j < branch.Length; j++)
            if (deletePoint < i + branch[j])
              --branch[j];

      for (int i = deletePoint; i < newActions.Length; i++)
        foreach (int[] branch in newActions[i].NextActionOffsets)
          for (int j = 0; j < branch.Length; j++)
            if (deletePoint > i + branch[j])
              ++branch[j];

      return newActions;
    }

    public static IActionSettings[] MoveActionUp(IActionSettings[] actions, int index)
    {
      IActionSettings[] newActions = actions.DeepCopy();
      if (1 < index)
      {
        int upper = index - 1, lower = index;
        for (int i = 0; i < newActions.Length; i++)
        {
          foreach (int[] branch in newActions[i].NextActionOffsets)
            for (int j = 0; j < branch.Length; j++)
              if (upper == i + branch[j])
              {
                if (lower == i) //swapped lines, pointing at the lower one
                  branch[j] = 1;
                else if (upper != i)
                  ++branch[j];
              }
              else if (lower == i + branch[j])
              {
                if (upper == i) //swapped lines, pointing at the upper one
                  branch[j] = -1;
                else if (lower != i)
                  --branch[j];
              }
              else if (upper == i)
                --branch[j];
              else if (lower == i)
                ++branch[j];
        }

        IActionSettings temp = newActions[upper];
        newActions[upper] = newActions[lower];
        newActions[lower] = temp;
      }

      return newActions;
    }

    public static ISerializable Converter(Guid converterId)
    {
      try
      {
        return new ISerializable[] { new ConverterBWSettings(), new ConverterMultipageTifSettings() }
          .First(converter => converter.TypeId == converterId);
      }
      catch (InvalidOperationException)
      {
        throw new Exception($"PDF converter not found: {converterId}");
      }
    }

    public ISerializable Deserialize(TextDeserializer reader)
    {
      int version = reader.ReadInt32();
      switch (version)
      {
        case 0:
          return new WorkflowDefinition(reader.ReadGuid(), reader.ReadString(), reader.ReadBoolean(),
            DateTime.MinValue, reader.ReadString(), new DeprecatedFieldNames(Array.Empty<Field>(), DeprecatedDefaultRejectReasons), string.Empty, true,
						"C:\\DorreNia\\MetaServer\\Diagnostic", false, false, 60, DeserializeActions(reader, false), true);
        case 1:
          return new WorkflowDefinition(reader.ReadGuid(), reader.ReadString(), reader.ReadBoolean(),
            DateTime.MinValue, reader.ReadString(), new DeprecatedFieldNames(Array.Empty<Field>(), DeprecatedDefaultRejectReasons), string.Empty, reader.ReadBoolean(),
            reader.ReadString(), false, false, 60, DeserializeActions(reader, false), true);
        case 2:
          return new WorkflowDefinition(reader.ReadGuid(), reader.ReadString(), reader.ReadBoolean(),
            DateTime.MinValue, reader.ReadString(), new DeprecatedFieldNames(Array.Empty<Field>(), DeprecatedDefaultRejectReasons), string.Empty, reader.ReadBoolean(),
            reader.ReadString(), reader.ReadBoolean(), false, 60, DeserializeActions(reader, false), true);
        case 3:
          return new WorkflowDefinition(reader.ReadGuid(), reader.ReadString(), reader.ReadBoolean(),
            DateTime.MinValue, reader.ReadString(), new DeprecatedFieldNames(reader.ReadArray<Field>(), DeprecatedDefaultRejectReasons), string.Empty, reader.ReadBoolean(),
            reader.ReadString(), reader.ReadBoolean(), false, 60, DeserializeActions(reader, false), true);
        case 4:
          return new WorkflowDefinition(reader.ReadGuid(), reader.ReadString(), reader.ReadBoolean(), DateTime.MinValue, reader.ReadString(), reader.Read<DeprecatedFieldNames>(),
            string.Empty, reader.ReadBoolean(), reader.ReadString(), reader.ReadBoolean(), false, 60, DeserializeActions(reader, false), true);
        case 5:
          return new WorkflowDefinition(reader.ReadGuid(), reader.ReadString(), reader.ReadBoolean(), DateTime.MinValue, reader.ReadString(), reader.Read<DeprecatedFieldNames>(),
            string.Empty, reader.ReadBoolean(), reader.ReadString(), reader.ReadBoolean(), false, reader.ReadInt32(), DeserializeActions(reader, false), true);
        case 6:
          return new WorkflowDefinition(reader.ReadGuid(), reader.ReadString(), reader.ReadBoolean(), DateTime.MinValue, reader.ReadString(), reader.Read<DeprecatedFieldNames>(),
            string.Empty, reader.ReadBoolean(), reader.ReadString(), reader.ReadBoolean(), false, reader.ReadInt32(), DeserializeActions(reader, false));
        case 7:
          return new WorkflowDefinition(reader.ReadGuid(), reader.ReadString(), reader.ReadBoolean(), DateTime.MinValue, reader.ReadString(), reader.ReadArray<Field>(),
            string.Empty, reader.ReadBoolean(), reader.ReadString(), reader.ReadBoolean(), false, reader.ReadInt32(), DeserializeActions(reader, false));
        case 8:
          return new WorkflowDefinition(reader.ReadGuid(), reader.ReadString(), reader.ReadBoolean(), DateTime.MinValue, reader.ReadString(), reader.ReadArray<Field>(),
            string.Empty, reader.ReadBoolean(), reader.ReadString(), reader.ReadBoolean(), false, reader.ReadInt32(), DeserializeActions(reader));
        case 9:
          return new WorkflowDefinition(reader.ReadGuid(), reader.ReadString(), reader.ReadBoolean(), DateTime.MinValue, reader.ReadString(), reader.ReadArray<Field>(),
            reader.ReadString(), reader.ReadBoolean(), reader.ReadString(), reader.ReadBoolean(), false, reader.ReadInt32(), DeserializeActions(reader));
        case 10:
          return new WorkflowDefinition(reader.ReadGuid(), reader.ReadString(), reader.ReadBoolean(), reader.ReadDateTime(), reader.ReadString(), reader.ReadArray<Field>(),
            reader.ReadString(), reader.ReadBoolean(), reader.ReadString(), reader.ReadBoolean(), false, reader.ReadInt32(), DeserializeActions(reader));
        case 11:
          return new WorkflowDefinition(reader.ReadGuid(), reader.ReadString(), reader.ReadBoolean(), reader.ReadDateTime(), reader.ReadString(), reader.ReadArray<Field>(),
            reader.ReadString(), reader.ReadBoolean(), reader.ReadString(), reader.ReadBoolean(), reader.ReadBoolean(), reader.ReadInt32(), DeserializeActions(reader));
        default:
          throw new DeserializeException(GetType(), version);
      }
    }

    private static IActionSettings[] DeserializeActions(TextDeserializer reader, bool hasEditingActionIndex = true)
    {
      IActionSettings[] actions = new IActionSettings[reader.ReadInt32()];
      for (int i = 0; i < actions.Length; i++)
      {
        actions[i] = DeserializeSettings(reader, AllActions, reader.ReadGuid(), hasEditingActionIndex);
        if (actions[i] is ConvertToPdfASettings ctpsa)
        {
          if (ctpsa.NextActionOffsets.Length == 2)
            ctpsa.NextActionOffsets = new int[][] { ctpsa.NextActionOffsets[0], ctpsa.NextActionOffsets[1], new int[] { } };
        }
        else if (actions[i] is ConvertToFormatSettings ctSettings)
        {
          ISerializable rawSettings = TextDeserializer.Deserialize(ctSettings.ConvertersSettings, Converter(ctSettings.FormatId));
          if (rawSettings is ConverterBWSettings bwSettings)
            actions[i] = new ConvertToBwSettings()
            {
              ApplyCondition = bwSettings.ApplyCondition,
              PageList = bwSettings.PageList,
              Brightness = bwSettings.Brightness,
              DropOut = bwSettings.DropOut,
              ThickeningHorizontal = bwSettings.ThickeningHorizontal,
              ThickeningVertical = bwSettings.ThickeningVertical,
              ConvertText = bwSettings.ConvertText,
              NotBelow = bwSettings.NotBelow,
              NotBelowDpi = bwSettings.NotBelowDpi,
              NextActionOffsets = ctSettings.NextActionOffsets
            };
          else if (rawSettings is ConverterMultipageTifSettings tifSettings)
            actions[i] = new ConvertToMultipageTifSettings()
            {
              JpegQuality = tifSettings.JpegQuality,
              NextActionOffsets = ctSettings.NextActionOffsets
            };
        }
        else if (actions[i] is ImportEmailSettings ies)
        {
          if (2 >= ies.NextActionOffsets.Length)
            ies.NextActionOffsets = new int[][] { ies.NextActionOffsets[0], ies.NextActionOffsets[1], ies.NextActionOffsets[1] };
          if (3 >= ies.NextActionOffsets.Length)
            ies.NextActionOffsets = new int[][] { ies.NextActionOffsets[0], ies.NextActionOffsets[1], ies.NextActionOffsets[2],
              ies.NextActionOffsets[2] };
        }
        else if (0 < i && actions[i - 1] is ImportEmailSettings che && actions[i] is PreprocessSettings pse && 3 >= pse.NextActionOffsets.Length)
          pse.NextActionOffsets = new int[][] { pse.NextActionOffsets[0], pse.NextActionOffsets[1],
            Dec(che.NextActionOffsets[2]), Dec(che.NextActionOffsets[3]) };
      }

      return actions;
    }

    private static int[] Dec(int[] offsets) => offsets.Select(offset => offset - 1).ToArray();

    private static IActionSettings DeserializeSettings(TextDeserializer reader, IActionSettings[] allActions, Guid actionId,
			bool hasEditingActionIndex)
    {
      foreach (IActionSettings action in allActions)
        if (actionId.Equals(action.TypeId))
        {
          int editingAction = hasEditingActionIndex ? reader.ReadInt32() : -1;
          IActionSettings settings = (IActionSettings)action.Deserialize(reader);
          settings.EditingActionIndex = editingAction;
          return settings;
        }

      throw new Exception($"Unable to deserialize action with Id: {actionId}");
    }

    public void Serialize(TextSerializer writer)
    {
      writer.Write((int)11);
      writer.Write(WorkflowId);
      writer.Write(Name);
      writer.Write(Enabled);
      writer.Write(TimeStamp);
      writer.Write(Description);
      writer.Write(Fields);
      writer.Write(TestFolder);
      writer.Write(false);
      writer.Write("");
      writer.Write(LogEmail);
      writer.Write(LogVrs);
			writer.Write(60);
			SerializeActions(writer, Actions);
    }

    private void SerializeActions(TextSerializer writer, IActionSettings[] actions)
    {
      writer.Write(actions.Length);
      foreach (IActionSettings action in actions)
      {
        writer.Write(action.TypeId);
				writer.Write(action.EditingActionIndex);
				writer.Write(action);
			}
    }

    #endregion

    #region Graph

    public static string SaveAsGraph(IActionSettings[] actions, bool includeHiddenLinks, string moduleId = "", string workflowName = "") =>
      SaveAsGraph(new MsaglWriter(moduleId, workflowName), actions, includeHiddenLinks);

    private static string SaveAsGraph(IGraphWriter writer, IActionSettings[] actions, bool includeHiddenLinks)
    {
      Color defaultColor = new DevExpress.XtraTreeList.TreeList().BackColor;
      Color[] highlightColors = {  defaultColor, Color.FromArgb(128, 255, 255, 0), Color.FromArgb(128, 35, 255, 35),
                                   Color.FromArgb(128, 0, 255, 255), Color.FromArgb(128, 225, 61, 229), Color.FromArgb(128, 255, 0, 0),
                                   Color.FromArgb(128, 255, 165, 0), Color.FromArgb(128, 145, 145, 145) };

      for (int i = 1; i < actions.Length; i++)
      {
        IActionSettings action = actions[i];
        writer.AddNode(Convert.ToString(i),
          action.Label.Replace("Processed Set", "Export Processed Set"),
    	    action is IDescActionSettings ds ? highlightColors[ds.HighlightColorIndex] : Color.White);
      }

      for (int i = 1; i < actions.Length; i++)
      {
        IActionSettings action = actions[i];
        string rejectLabel = "Reject";
        bool deletingAction = false;
        if (action is IValidationSettings ivs && ivs.ValidationSettings.AllowReject)
        {
          rejectLabel = ivs.ValidationSettings.MenuLabel;
					deletingAction = ivs.ValidationSettings.MenuIcon.IsWithin(1,8);
        }
        for (int branch = 1; branch < action.NextActionOffsets.Length; branch++)
        {
          string nextLabel = action.NextActionLabels[branch];
          if (0 != action.NextActionOffsets[branch].Length)
            if (!includeHiddenLinks || !nextLabel.StartsWith("*"))
              writer.AddLink(Convert.ToString(i),
                Convert.ToString(action.NextActionOffsets[branch][0] + i),
                nextLabel.TrimStart(new char[] { '*' }).Replace("Reject", rejectLabel),
                !(new[] { "invalid", deletingAction ? "" : "reject", "spam", "delete" }.Contains(nextLabel.ToLower())));
        }
      }

      return writer.Serialize();
		}

		#endregion
	}

}
