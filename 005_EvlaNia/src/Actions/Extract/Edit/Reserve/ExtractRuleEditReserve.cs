/*
 * Evaluates the configured ReservedName text against a document and stores a reserve key on it.
 * The key is "U" for user mode or "G" for either group mode, followed by the lowercased name, or
 * it is empty when the evaluated name is empty. Settings are edited in a setup dialog and saved in
 * a versioned text format: versions 0 to 2 are mapped onto the current fields, and version 3 is
 * the one written. IsAvailableToMe reads such a key back. A user key is compared with the current
 * user name, and a group key with the given group names or, failing that, with domain group
 * membership.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using EvlaNia.Activation;
using EvlaNia.Environment;
using EvlaNia.Text;
using RaltaVik;
using RaltaVik.Database;

namespace EvlaNia.Actions.Extract.Edit.Reserve {
  /// <summary>Values are reserved into Document.ReserveKey.</summary>
  public class ExtractRuleEditReserve : IExtractRule, ISerializable {
    #region --- Public variables ----------------------------------------------
    public           bool     Enabled      {get; set;} = true;
    public           string   Description  {get; set;} = String.Empty;
    /// <summary>
    /// Indexes the prefix table in ReserveKey, so with a non-empty name only 0, 1 and 2 are usable;
    /// any other value makes Apply throw IndexOutOfRangeException.
    /// </summary>
    public           int      ReserveMode  = 1;// 0: User, 1: Group, 2: Group with user
    /// <summary>
    /// Text lines evaluated per document by Apply; their joined, trimmed result becomes the
    /// reserved name.
    /// </summary>
    public           string[] ReservedName = Array.Empty<string>();
    #endregion

    #region --- Property: ISerializable ---------------------------------------
    public Guid TypeId {
      get {return new Guid("{14F1BFCF-8A91-44D2-BB4D-AD994CFE5D2D}");}
    }
    #endregion

    #region --- Property: IExtractRule ----------------------------------------
    public string Label {
      get {return "Reserve";}
    }
    public override string ToString() {
      return Label;
    }

    public string     Category {
      get {return "Extract Rule";}
    }

    public string Settings(Field[] fields) {
      return String.Empty;
    }
    #endregion

    #region --- Serialize / Deserialize ---------------------------------------
    /// <summary>
    /// Filled only from version 0 data and never written by Serialize, so they do not survive the
    /// next save.
    /// </summary>
    private Guid    m_DeprecatedFieldId = Guid.Empty;
    private Dictionary<string, string> m_DeprecatedValueUserMapping = new();
    public ISerializable Deserialize(TextDeserializer reader) {
      int version = reader.ReadInt32();
      switch (version) {
      case 0://{int Version=0}{bool Enabled}{string Description}{Guid FieldId}{int m_DeprecatedValueUserMapping.Count}(
        //  {string key}{string value})
        return new ExtractRuleEditReserve {
          Enabled         = reader.ReadBoolean(),
          Description     = reader.ReadString(),
          m_DeprecatedFieldId = reader.ReadGuid(),
          m_DeprecatedValueUserMapping = DeserializeValueUserMapping(reader)
        };
      // Version 1 carries no mode, so ReserveMode keeps its default of 1.
      case 1:// {int Version=1}{bool Enabled}{string Description}{u32string[] ReservedName}
        return new ExtractRuleEditReserve {
          Enabled         = reader.ReadBoolean(),
          Description     = reader.ReadString(),
          ReservedName    = reader.ReadArrayStrings()
        };
      // The stored flag maps true to mode 2 and false to mode 0, so mode 1 cannot come from this
      // version.
      case 2:// {int Version=2}{bool Enabled}{string Description}{bool group ? 1 : 0}{u32string[] ReservedName}
        return new ExtractRuleEditReserve {
          Enabled         = reader.ReadBoolean(),
          Description     = reader.ReadString(),
          ReserveMode     = reader.ReadBoolean() ? 2 : 0,
          ReservedName    = reader.ReadArrayStrings()
        };
      case 3:// {int Version=3}{bool Enabled}{string Description}{int ReserveMode}{u32string[] ReservedName}
        return new ExtractRuleEditReserve {
          Enabled         = reader.ReadBoolean(),
          Description     = reader.ReadString(),
          ReserveMode     = reader.ReadInt32(),
          ReservedName    = reader.ReadArrayStrings()
        };
      default:
        // Unknown or newer versions are rejected rather than read with a guessed layout.
        throw new DeserializeException(GetType(), version);
      }
    }

    private static Dictionary<string, string> DeserializeValueUserMapping(TextDeserializer reader) {
      Dictionary<string, string> valueUserMapping = new();
      // Reads the count once, then one key/value pair per pass; a count of zero or less reads
      // nothing, and a repeated key makes Dictionary.Add throw.
      for(int count = reader.ReadInt32(); --count >= 0;)
        valueUserMapping.Add(reader.ReadString(), reader.ReadString());
      return valueUserMapping;
    }

    public void Serialize(TextSerializer writer) {
      // Field order must match case 3 of Deserialize exactly.
      writer.Write(3);
      writer.Write(Enabled);
      writer.Write(Description);
      writer.Write(ReserveMode);
      writer.Write(ReservedName);
    }
    #endregion

    #region --- Method: ISetup ------------------------------------------------
    public bool Setup(AppSettings appSettings, Control parent, string ruleNumber,
                      ServerInfo serverInfo, string[] groupNames, Guid workflowId,
                      string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality,
                      Field[] fields, IExtractRule[] rules, bool extract, int pageIndex) {
      // True only when the dialog closes with OK; any other result reports that setup was not
      // accepted.
      using(ExtractRuleEditReserveSetupDialog dialog = new ExtractRuleEditReserveSetupDialog(appSettings, this, ruleNumber, serverInfo, groupNames, fields))
        return (DialogResult.OK == dialog.ShowDialog(parent));
    }
    #endregion

    #region --- Method: IApply ------------------------------------------------
    public void Apply(Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document) {
      Block valueUser = new EvaluateDocument(ReservedName, EvaluateText.SyntaxType.Text).Evaluate(serverInfo, document, document.LastExportFile, separatePageInfo);
      // The evaluated block is joined with spaces and trimmed before the key is built; for
      // example, mode 1 with " Sales " gives "Gsales".
      document.ReserveKey = ReserveKey(ReserveMode, valueUser.Text(" ", "", " ", true).Trim());
    }
    #endregion

    #region --- Public -------------------------------------------------------
    public static bool IsAvailableToMe(string reserveKey, string userName, string[] groupNames, List<string> groupsWithoutUser, bool reservedOnly=false) {
      // An empty key means the document is not reserved, so it is available unless the caller asks
      // for reserved documents only.
      if (string.IsNullOrEmpty(reserveKey))
        return !reservedOnly;
      string reservedName;
      // ReservedUser always sets reservedName, so the group branch below can use it when the
      // prefix is not 'U'.
      if(ReservedUser(reserveKey, out reservedName))
        return String.Compare(reservedName, userName, StringComparison.CurrentCultureIgnoreCase) == 0;
      // groupsWithoutUser is a caller-owned list of group names already found not to contain this
      // user, so a later call can skip the list scan and the directory query.
      if (!groupsWithoutUser.Contains(reservedName)) {
        if (groupNames.Any(groupName => String.Compare(reservedName, groupName, StringComparison.CurrentCultureIgnoreCase) == 0))
          return true;
        // The directory is queried only when a domain name is known, and any exception from that
        // query counts as not being a member.
        if (!string.IsNullOrEmpty(MsEnvironment.DomainName))
          try {
            using(PrincipalContext principalContext = new PrincipalContext(ContextType.Domain))
              using(UserPrincipal userPrincipal = UserPrincipal.FindByIdentity(principalContext, userName))
                if (userPrincipal != null)
                  if (userPrincipal.IsMemberOf(principalContext, IdentityType.Name, reservedName))
                    return true;
          } catch/*no domain like standalone user*/ {
          }
        // Reached only when neither the group list nor the directory matched, so the negative
        // result is recorded for later calls.
        groupsWithoutUser.Add(reservedName);
      }

      return false;
    }

    public static bool ReservedUser(string reserveKey, out string reservedName) {
      if (string.IsNullOrEmpty(reserveKey))
        throw new Exception("Document is not reserved");
      // The first character is the mode prefix; everything after it is the name.
      reservedName = reserveKey.Substring(1);
      return 'U' == reserveKey[0];
    }

    public static string ReserveKey(int reserveMode, string reserveName) {
      // An empty name yields an empty key, which leaves the document unreserved; modes 1 and 2
      // both yield "G", so the key does not tell them apart.
      return string.IsNullOrEmpty(reserveName) ? "" : new []{"U", "G", "G"}[reserveMode]+reserveName.ToLower();
    }
    #endregion
  }
}
