/*
 * Holds the settings for an action that splits a PDF into documents and labels each with a
 * classified document type. Apply calls the static Separate, which writes a settings file into the
 * action's temp directory, runs MS_Organize.exe, waits for it and reads back a results file. The
 * other two Separate overloads read that settings layout and write the results file. Each result
 * then becomes one SeparateDocument whose configured field holds the document type and its
 * confidence. Deserialize reads versions 0 to 2, and Serialize always writes version 2.
 */
using EvlaNia.Environment;
using EvlaNia.Actions.Extract.Extract;
using EvlaNia.Document;
using System.IO;
using System;
using System.Collections.Generic;
using System.Linq;
using EvlaNia.DebugInfo;
using System.Diagnostics;
using RaltaVik.Exceptions;
using System.Windows.Forms;
using RaltaVik;
using MiroNor;
using EvlaNia.Activation;
using EvlaNia.AzureLib;
using EvlaNia.Actions.Extract.Extract.Azure;
using EvlaNia.Actions.Extract.Extract.AzureForm;
using EvlaNia.Text;
using EvlaNia.Actions.Extract;

namespace EvlaNia.Actions.SeparateAndClassify
{
    public class SeparateAndClassifySettings : IDescActionSettings
    {
        const bool EmergencyTrace = true;

        public bool Deskew;
        public bool AutoRotate;
        /// <summary>
        /// Field that receives the classified document type in each separated document's field
        /// values.
        /// </summary>
        public System.Guid FieldId = System.Guid.Empty;
        public AzureFormConnectSettings ServerSettings = new EvlaNia.AzureLib.AzureFormConnectSettings();
        /// <summary>
        /// These two levels are written only from version 2 on, so settings read from older data
        /// keep the defaults 50 and 15.
        /// </summary>
        public int LowLevel = 50;
        public int VeryLowLevel = 15;

        private int[][] m_NextActionOffsets;

        public string Description { get; set; }
        public int HighlightColorIndex { get; set; }

        public Guid TypeId { get { return new Guid("{90802E0C-663C-41C9-87DB-6D0A24DD1DD5}"); } }
        public string Label => "Separate & Classify";
        public override string ToString()
        {
            return Label;
        }
        public string Category { get { return "Action"; } }

        public int EditingActionIndex { get; set; }

        /// <summary>
        /// Outcome labels indexed like NextActionOffsets; index 1, the default, is "Non-empty
        /// Document".
        /// </summary>
        public string[] NextActionLabels => new string[]
        {
            "Error",
            "Non-empty Document",
            "Empty Document"
        };

        public int DefaultNextActionIndex => 1;

        public int[][] NextActionOffsets
        {
            get
            {
                return m_NextActionOffsets;
            }
            // Data with exactly two offset arrays gets an empty third array so it lines up with
            // the three labels; for example {{3},{5}} is stored as {{3},{5},{}}. Null and other
            // lengths are stored as given.
            set
            {
                m_NextActionOffsets = value == null || 2 != value.Length ? value : new [] { value[0], value[1], new int[0] };
            }
        }
        /// <summary>
        /// A description that is null, empty or whitespace only yields an empty string; the fields
        /// argument is not used.
        /// </summary>
        public string Settings(Field[] fields)
        {
            if (false == string.IsNullOrWhiteSpace(Description))
            {
                return Description;
            }
            return "";
        }
        public SeparateAndClassifySettings()
        {
            Description = string.Empty;
        }
        
        /// <summary>
        /// Older versions leave the fields they lack at their defaults: Deskew and AutoRotate
        /// false, LowLevel 50, VeryLowLevel 15. An unknown version throws DeserializeException.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            const int version0 = 0;
            const int version1 = 1;
            const int version2 = 2;
            int iVersion = reader.ReadInt32();
            switch (iVersion)
            {
                case version0:
                    return new SeparateAndClassifySettings
                    {
                        Description = reader.ReadString(),
                        FieldId = reader.ReadGuid(),
                        ServerSettings = reader.Read<EvlaNia.AzureLib.AzureFormConnectSettings>(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                case version1:
                    return new SeparateAndClassifySettings
                    {
                        Description = reader.ReadString(),
                        FieldId = reader.ReadGuid(),
                        ServerSettings = reader.Read<EvlaNia.AzureLib.AzureFormConnectSettings>(),
                        Deskew = reader.ReadBoolean(),
                        AutoRotate = reader.ReadBoolean(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                case version2:
                    return new SeparateAndClassifySettings
                    {
                        Description = reader.ReadString(),
                        FieldId = reader.ReadGuid(),
                        ServerSettings = reader.Read<EvlaNia.AzureLib.AzureFormConnectSettings>(),
                        Deskew = reader.ReadBoolean(),
                        AutoRotate = reader.ReadBoolean(),
                        LowLevel = reader.ReadInt32(),
                        VeryLowLevel = reader.ReadInt32(),
                        NextActionOffsets = reader.ReadArrayArrayInt32s()
                    };
                default:
                    throw new DeserializeException(GetType(), iVersion);
            }
        }

        /// <summary>
        /// The write order must match the version 2 case in Deserialize, field by field, or reading
        /// will misalign.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            const int version = 2;

            writer.Write(version);
            writer.Write(Description);
            writer.Write(FieldId);
            writer.Write((ISerializable)ServerSettings);
            writer.Write(Deskew);
            writer.Write(AutoRotate);
            writer.Write(LowLevel);
            writer.Write(VeryLowLevel);
            writer.Write(NextActionOffsets);
        }

        /// <summary>
        /// Passes this instance to the dialog and reports true only when the dialog closes with OK.
        /// </summary>
        public bool Setup(RaltaVik.AppSettings appSettings, Control parent, string actionNumber, EvlaNia.MetaServer.ServerInfo serverInfo,
            string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            using (SeparateAndClassifySetupDialog setupDialog = 
                new SeparateAndClassifySetupDialog(appSettings, this, actionNumber, serverInfo, groupNames, workflowId, workflowName, passwords, fitTypes, pageSize, jpegQuality, fields.AllFields))
            {
                return DialogResult.OK == setupDialog.ShowDialog(parent);
            }
        }

        /// <summary>
        /// The license check is skipped when running from setup. Each Azure result yields one
        /// document that keeps the source file and PDF format, takes the result's page indexes and
        /// sets every page rotation to 0.
        /// </summary>
        public SeparateDocument[] Apply(string documentActionTempDirectory, LicenseInfo licenseInfo, bool setup, WfDocument document, string pdfFileName)
        {
            if (false == setup)
            {
                licenseInfo.RequiresLicense(LicenseInfo.MsModule.AzureClassification);
            }
            // Server settings are built from the configured resource and read model before the
            // external separation is run.
            SeparateAzureResults azureResults = Separate(new AzureFormServerSettings(AzureResourceSettings.ResourceSettings(ServerSettings.AzureResource), ServerSettings.ReadModel), documentActionTempDirectory, pdfFileName);
            List<SeparateDocument> documents = new List<SeparateDocument>();
            foreach (SeparateAzureResult azureResult in azureResults.Results)
            {
                SeparateDocument separateDocument = new SeparateDocument()
                {
                    FileFormat = document.FileFormat,
                    PdfFormat = document.PdfFormat,
                    PageIndexes = azureResult.PageIndexes.ToArray(),
                    Rotations = azureResult.PageIndexes.Select(pageIndex => { return 0; }).ToArray(),
                    FieldValues = FieldValues(document, azureResult.DocType, azureResult.Confidence)
                };

                documents.Add(separateDocument);
            }
            return documents.ToArray();
        }
        /// <summary>
        /// Returns the document's field values with the entry at FieldId set to a printed-text
        /// block that holds the document type and its confidence, whether or not that key was
        /// already present.
        /// </summary>
        private IDictionary<System.Guid, FieldValue> FieldValues(WfDocument document, string value, int confidenceLevel)
        {
            Block valueBlock = new Block(
                value,
                new TextSourceInfo()
                {
                    ReadTextType = TextSourceInfo.TextType.Printed,
                    Confidence = confidenceLevel
                });
            // The document's field values are copied, so the source dictionary is left unchanged.
            // The FieldValue objects themselves are shared, so the configured field gets a new one.
            IDictionary<System.Guid, FieldValue> fieldValues = new Dictionary<System.Guid, FieldValue>(document.FieldValues);
            if (true == fieldValues.TryGetValue(FieldId, out FieldValue fieldValue))
            {
                fieldValues[FieldId] = new FieldValue(valueBlock);
            }
            else
            {
                fieldValues.Add(FieldId, new FieldValue(valueBlock));
            }
            return fieldValues;
        }
        /// <summary>
        /// Shared path: the static Separate overloads write results to this file, and the
        /// process-launching overload reads them back from it.
        /// </summary>
        private static string GetResultsFileName(string documentActionTempDirectory)
        {
            return Path.Combine(documentActionTempDirectory, "Results.CBMSOrganize");
        }

        /// <summary>
        /// Runs the separation in an external process and blocks until it exits. The settings file
        /// starts with the tag "AzureAISeparate" and version 1, followed by the file settings; the
        /// overload that takes a TextDeserializer reads the version and settings that follow the
        /// tag.
        /// </summary>
        public static SeparateAzureResults Separate(AzureFormServerSettings serverSettings, string documentActionTempDirectory, string pdfFileName)
        {
            string orangeSeparationSettingsFileName = Path.Combine(documentActionTempDirectory, "Document.CBMSOrganize");

            AzureFormContext azureFormContext = new AzureFormContext() { Caller = AzureFormContext.CallerId.ExtractRuleExtractAzureForm };
            azureFormContext.CalledFromSetup = true;
            AzureFormFileSettings azureFormFileSettings = new AzureFormFileSettings()
            {
                CallerContext = azureFormContext,
                ModuleId = "Admin",
                PdfFileName = pdfFileName,
                PageList = string.Empty,
                PageSettings = new AzureFormPageSettings()
                {
                    ExtractAzureFormSettings = new ExtractAzureFormSettings()
                    {
                        ServerSettings = serverSettings
                    }
                },
                PageProcessing = new VrsPageProcessing[0],
                BrowseFileName = string.Empty
            };
            using (TextSerializer writer = new TextSerializer(orangeSeparationSettingsFileName))
            {
                const int actionDataVersion = 1;

                writer.Write("AzureAISeparate");
                writer.Write(actionDataVersion);
                azureFormFileSettings.Serialize(writer);
            }

            // The old results file is deleted first, so a stale file from an earlier run cannot be
            // read as this run's output.
            string sResultsFileName = GetResultsFileName(documentActionTempDirectory);
            RaltaVik.Utilities.DeleteFile(sResultsFileName);

            // The argument is a flag plus the temp directory's path relative to a base. With temp
            // path "C:\Temp\" trimmed to "C:\Temp" and directory "C:\Temp\job1", it is "1\job1". A
            // directory outside that base is taken as relative to the module data directory and
            // gets "0".
            string mrsTempDirectory = Path.GetTempPath().Trim(new char[] { '\\' });
            string moduleDataDirectory = EvlaNia.Environment.MsEnvironment.GetSpecialName(EvlaNia.Environment.MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", "");
            string argument = documentActionTempDirectory.StartsWith(mrsTempDirectory) ?
                "1" + documentActionTempDirectory.Substring(mrsTempDirectory.Length) :
                "0" + documentActionTempDirectory.Substring(moduleDataDirectory.Length);
            Process orange = new Process();
            orange.StartInfo.FileName = "MS_Organize.exe";
            orange.StartInfo.Arguments = argument;
            orange.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            orange.StartInfo.UseShellExecute = false;
            using (orange)
            {
                orange.Start();
                orange.WaitForExit();
                // Any nonzero exit code raises an exception built from the results file, before
                // that file is read as normal results.
                if (orange.ExitCode != 0)
                {
                    throw ExternalExeException.Deserialize("", orange.StartInfo.FileName, "document.StringId", orange.ExitCode, sResultsFileName);
                }
            }

            return SeparateAzureResults.Deserialize(sResultsFileName);
        }
        
        /// <summary>
        /// Expects the reader to be past the tag, at the version. Only version 1 is accepted; any
        /// other throws DeserializeException with the given label. The reader is closed before the
        /// separation runs, which may take a long time.
        /// </summary>
        public static void Separate(string documentActionTempDirectory, string label, TextDeserializer reader)
        {
            int iVersion = reader.ReadInt32();
            if (iVersion == 1)
            {
                AzureFormFileSettings azureFormFileSettings = reader.Read<AzureFormFileSettings>();

                // close the reader now that we are done reading from it
                reader.Close();

                Separate(documentActionTempDirectory, azureFormFileSettings);
            }
            else
            {
                throw new RaltaVik.Exceptions.DeserializeException("Separate", label, iVersion);
            }
        }
        /// <summary>
        /// Runs the separator, with tracing, on the settings read from the file and saves its
        /// output as the results file that the launching overload deserializes.
        /// </summary>
        public static void Separate(string documentActionTempDirectory, AzureFormFileSettings azureFormFileSettings)
        {
            ALogger aLogger = ALogger.GetALogger();

            Separator separator = new Separator(documentActionTempDirectory, azureFormFileSettings);

            aLogger.Open(documentActionTempDirectory, "MetaServer", ActivityLog.Tag.AzureFormTrace, true);
            SeparateAzureResults separateAzureResults;
            try
            {
                aLogger.Append("Calling GetSeparationData");
                separateAzureResults = separator.GetSeparationData();
            }
            catch (Exception e)
            {
                aLogger.Append("Exception caught: base message: " + e.GetBaseException().Message);
                aLogger.Close();
                ActivityLog.Close(documentActionTempDirectory, ActivityLog.Tag.AzureForm, true);
                string sMessage = ExtractRuleExtractAzureForm.CreateExceptionMessage(azureFormFileSettings, documentActionTempDirectory, e.Message);
                if (e is AzureOrangeException)
                {
                    throw new DontStopQueueException(sMessage, e);
                }
                else
                {
                    throw new Exception(sMessage, e);
                }
            }

            separateAzureResults.Serialize(GetResultsFileName(documentActionTempDirectory));
        }
    }
}
