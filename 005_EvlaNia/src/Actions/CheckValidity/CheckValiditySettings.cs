/*
 * Holds the settings of a workflow action that sends each document to one of three next actions:
 * "Error", "Valid" or "Invalid", with "Valid" as the default. Description and HighlightColorIndex
 * pass straight through to a wrapped ValidationSettings object. Deserialize builds a new instance
 * from a version-tagged stream, and Serialize writes that stream in version 1 layout.
 */
using EvlaNia.Actions.Validate.Fields;
using RaltaVik.Exceptions;
using MiroNor;
using System;
using System.Windows.Forms;

namespace EvlaNia.Actions.CheckValidity
{
  // CheckValiditySettings is a Workflow Action class that manages settings 
  // for the "Check Validity" Action. Valid and invalid documents are sent 
  // different places.
  public class CheckValiditySettings : IValidationSettings
  {
    #region Implementation

    /// <summary>
    /// Starts as a new object so that version 0 data and new instances never read Description or
    /// HighlightColorIndex through a null reference.
    /// </summary>
    public ValidationSettings ValidationSettings { get; set; } = new ValidationSettings();

    public string Description
    {
      get { return ValidationSettings.Description; }
    }

    public int HighlightColorIndex
    {
      get { return ValidationSettings.HighlightColorIndex; }
      set { ValidationSettings.HighlightColorIndex = value; }
    }

    #endregion

    #region ISettings Members

    public Guid TypeId
    {
      get { return new Guid("{9E76A264-2108-4637-880A-4FB0E593A06C}"); }
    }

    public string Label
    {
      get { return "Check Validity"; }
    }

    public string Category 
    { 
      get { return "Action"; } 
    }
    public int EditingActionIndex { get; set; }
    public string[] NextActionLabels => new string[] { "Error", "Valid", "Invalid" };
    /// <summary>
    /// Index into NextActionLabels, so 1 selects "Valid".
    /// </summary>
    public int DefaultNextActionIndex => 1;

    public int[][] NextActionOffsets { get; set; }

    public String Settings(Field[] fields)
    {
      return string.Empty;
    }

    public ISerializable Deserialize(TextDeserializer reader)
    {
      // The version tag comes first and decides which fields follow.
      int version = reader.ReadInt32();
      switch (version)
      {
        // Version 0 streams carry no validation settings, so the new instance keeps its default
        // ValidationSettings.
        case 0:
          {
            return new CheckValiditySettings
            {
              NextActionOffsets = reader.ReadArrayArrayInt32s()
            };
          }
        case 1:
          {
            return new CheckValiditySettings
            {
              ValidationSettings = reader.Read<ValidationSettings>(),
              NextActionOffsets = reader.ReadArrayArrayInt32s()
            };
          }
        // Any unknown version aborts with DeserializeException, which carries this type and the
        // version read.
        default: throw new DeserializeException(GetType(), version);
      }
    }

    public void Serialize(TextSerializer writer)
    {
      // Always writes version 1, then the fields in the order case 1 reads them. Reordering these
      // writes would make saved data misread on load.
      writer.Write(1);
      writer.Write(ValidationSettings as ISerializable);
      writer.Write(NextActionOffsets);
    }

    public bool Setup(RaltaVik.AppSettings appSettings, Control parent, string actionNumber, 
      EvlaNia.MetaServer.ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, 
      int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
    {
      // There are no options to edit, so setup only shows an explanation and reports success.
      DevExpress.XtraEditors.XtraMessageBox.Show(parent, "Documents are redirected depending on their validity.", actionNumber + " " + Label + " - Setup");
      return true;
    }

    #endregion
  }
}
