namespace EvlaNia.Actions.ExportToMetaMan
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using RaltaVik;
    using MiroNor;
    using EvlaNia.Dialogs;
    using EvlaNia.MetaServer;
    using Newtonsoft.Json;

    /// <summary>
    /// Export to REST API action settings - launches external MetaMan configuration application
    /// </summary>
    public class ExportToMetaManSettings : IInstanceIdActionSettings, IDescActionSettings
    {
        /// <summary>Universal ID of the action type</summary>
        public Guid TypeId => new Guid("{7D3E8F2A-5C1B-4A9E-B8D6-F2E1C3A4B5D6}");
        
        /// <summary>Label in the workflow editor</summary>
        public string Label => "Export to REST API";
        
        /// <summary>Category in the workflow editor</summary>
        public string Category => "Action";
        #region Standard Action Properties
        /// <summary>Action instance ID</summary>
        public Guid InstanceId { get; set; }
        
        /// <summary>Action description</summary>
        public string Description { get; set; }
        
        /// <summary>Color highlighting index in the workflow editor</summary>
        public int HighlightColorIndex { get; set; }
        /// <summary>Serializes the configuration JSON.</summary>
        public string ConfigurationJson { get; set; } = string.Empty;
        #endregion

        /// <summary>Index of the action being edited</summary>
        public int EditingActionIndex { get; set; }
        /// <summary>Next-action edit box labels</summary>
        public string[] NextActionLabels => new string[]
        {
            "Error",
            string.Empty,
        };
        /// <summary>Index of the next-action edit box that has the focus when the editing window is opened</summary>
        public int DefaultNextActionIndex => 1;
        /// <summary>Ordered array of the next-action link lists (ordered list of paths)</summary>
        public int[][] NextActionOffsets { get; set; }

        /// <summary>
        /// Configuration of the action.
        /// </summary>
        /// <param name="fields">Fields</param>
        /// <returns>String that describes the action</returns>
        public string Settings(Field[] fields)
        {
            if (!string.IsNullOrWhiteSpace(this.Description))
            {
                return this.Description;
            }

            return string.Empty;
        }

        /// <summary>
        /// Source of files to export.
        /// </summary>
        public int FileSource;
        
        /// <summary>
        /// Labels shown in the UI for each file source type.
        /// </summary>
        public FileSourceLabelsSettings FileSourceLabels = new FileSourceLabelsSettings();
        
        /// <summary>
        /// Timeout in seconds (default: 60).
        /// </summary>
        public int TimeoutSeconds = 60;
        
        /// <summary>
        /// Number of retry attempts (default: 3).
        /// </summary>
        public int RetryCount = 3;
        
        /// <summary>
        /// Delay between retries in seconds (default: 5).
        /// </summary>
        public int RetryDelaySeconds = 5;
        
        /// <summary>
        /// Stop on error (default: true).
        /// </summary>
        public bool StopOnError = true;
        
        /// <summary>
        /// Field to store API response (default: Empty).
        /// </summary>
        public Guid ResponseField = Guid.Empty;

        /// <summary>
        /// Initializes a new instance of the ExportToMetaManSettings class.
        /// </summary>
        public ExportToMetaManSettings()
        {
            InstanceId = Guid.NewGuid();
            Description = string.Empty;
        }

        /// <summary>
        /// Deserializes the settings object.
        /// </summary>
        /// <param name="reader">Stream where the settings are saved</param>
        /// <returns>Deserialized settings object</returns>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();

            if (version == -2 || version == -1)
            {
                var settings = new ExportToMetaManSettings()
                {
                    InstanceId = reader.ReadGuid(),
                    Description = reader.ReadString(),
                    HighlightColorIndex = reader.ReadInt32(),
                    FileSource = reader.ReadInt32(),
                    FileSourceLabels = reader.Read<FileSourceLabelsSettings>(),
                    TimeoutSeconds = reader.ReadInt32(),
                    RetryCount = reader.ReadInt32(),
                    RetryDelaySeconds = reader.ReadInt32(),
                    StopOnError = reader.ReadBoolean(),
                    ResponseField = reader.ReadGuid(),
                    ConfigurationJson = version == -2 ? reader.ReadString() : string.Empty,
                    NextActionOffsets = reader.ReadArrayArrayInt32s()
                };

                return settings;
            }

            throw new RaltaVik.Exceptions.DeserializeException(this.GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(-2);
            writer.Write(InstanceId);
            writer.Write(Description);
            writer.Write(HighlightColorIndex);
            writer.Write(FileSource);
            writer.Write(FileSourceLabels);
            writer.Write(TimeoutSeconds);
            writer.Write(RetryCount);
            writer.Write(RetryDelaySeconds);
            writer.Write(StopOnError);
            writer.Write(ResponseField);
            writer.Write(ConfigurationJson ?? string.Empty);
            writer.Write(NextActionOffsets);
        }

        /// <summary>
        /// Setup of the action.  Launches ExportToRestApiMetaMan.exe with IPC configuration.
        /// </summary>
        /// <param name="appSettings">EvlaNia.EvlaNia settings</param>
        /// <param name="parent">Owner window</param>
        /// <param name="actionNumber">Action number</param>
        /// <param name="serverInfo">Server info</param>
        /// <param name="groupNames">Groups</param>
        /// <param name="workflowId">Workflow ID</param>
        /// <param name="workflowName">Workflow name</param>
        /// <param name="passwords">Known passwords</param>
        /// <param name="fitTypes">Allowed data extraction methods</param>
        /// <param name="pageSize">Default page size</param>
        /// <param name="jpegQuality">Default JPEG quality</param>
        /// <param name="fields">Defined fields</param>
        /// <param name="trace">Trace mode</param>
        /// <returns>true if changed, false if unchanged</returns>
        public bool Setup(RaltaVik.AppSettings appSettings, Control parent, string actionNumber,
            ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName,
            string[] passwords, int fitTypes, string pageSize, int jpegQuality, Fields fields, bool trace)
        {
            // Create IPC exchange object with current settings
            var config = new MetaManSetupExchangeConfig
            {
                Description = Description ?? string.Empty,
                FileSource = FileSource,
                FileSourceLabels = FileSourceLabels?.Labels ?? new FileSourceLabelsSettings().Labels,
                TimeoutSeconds = TimeoutSeconds,
                StopOnError = StopOnError,
                FileSourceItems = BuildFileSourceItems(),
                Saved = false
            };

            // Restore saved plugin configuration so cloud settings survive across sessions.
            if (!string.IsNullOrEmpty(ConfigurationJson))
            {
                try
                {
                    config.Configuration = Newtonsoft.Json.JsonConvert.DeserializeObject(ConfigurationJson);
                }
                catch
                {
                    config.Configuration = new object();
                }
            }

            // Find MetaMan executable (named ExportToRestApiMetaMan.exe)
            string metaManPath = GetMetaManTesterPath();

            if (string.IsNullOrEmpty(metaManPath) || !File.Exists(metaManPath))
            {
                string baseDir = AppDomain.CurrentDomain.BaseDirectory;
                XtraMessageBox.Show(parent, 
                    "ExportToRestApiMetaMan.exe not found.\n\n" +
                    "Base directory: " + baseDir,
                    actionNumber + " " + Label + " - Setup",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return false;
            }

            // Create temporary JSON file for IPC
            string tempJsonPath = Path.Combine(Path.GetTempPath(), $"metaman_config_{InstanceId:N}.json");
            string systemJsonPath = Path.Combine(Path.GetTempPath(), $"metaman_system_{InstanceId:N}.json");
            string fieldnamesJsonPath = Path.Combine(Path.GetTempPath(), $"metaman_fieldnames_{InstanceId:N}.json");
            
            try
            {
                string json = JsonConvert.SerializeObject(config, Formatting.Indented);
                File.WriteAllText(tempJsonPath, json);

                // Write field label/ID pairs for field-selection dropdowns in MetaMan.
                var fieldNames = fields.AllFields
                    .Where(f => !string.IsNullOrEmpty(f.FieldLabel))
                    .Select(f => new { Name = f.FieldLabel, f.Id })
                    .ToArray();
                string[] fieldLabels = fieldNames.Select(f => f.Name).ToArray();
                File.WriteAllText(fieldnamesJsonPath, JsonConvert.SerializeObject(fieldNames));

                // Write system field definitions for MetaMan window population
                var systemFields = new Dictionary<string, string>();
                foreach (string fieldLabel in fieldLabels)
                {
                    systemFields["_FieldLabel." + fieldLabel] = fieldLabel;
                }
                File.WriteAllText(systemJsonPath, JsonConvert.SerializeObject(systemFields));

                // Run with setup instance-id and current theme from WorkflowEditor
                string currentTheme = DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName ?? "Office 2013";
                string args = $"--setup --instance-id {this.InstanceId} --field-names-file \"{fieldnamesJsonPath}\" --config-file \"{tempJsonPath}\" --system-file \"{systemJsonPath}\" --theme \"{currentTheme}\"";
                
                ProcessStartInfo psi = new ProcessStartInfo
                {
                    FileName = metaManPath,
                    Arguments = args,
                    UseShellExecute = false
                };
                
                using (Process process = Process.Start(psi))
                {
                    process?.WaitForExit();
                }

                // Read back updated configuration
                if (File.Exists(tempJsonPath))
                {
                    string updatedJson = File.ReadAllText(tempJsonPath);
                    if (!string.IsNullOrWhiteSpace(updatedJson))
                    {
                        var updatedConfig = Newtonsoft.Json.JsonConvert.DeserializeObject<MetaManSetupExchangeConfig>(updatedJson);
                        
                        if (updatedConfig != null && updatedConfig.Saved)
                        {
                            // Apply updated configuration
                            Description = updatedConfig.Description ?? string.Empty;
                            FileSource = updatedConfig.FileSource;
                            if (updatedConfig.FileSourceLabels != null)
                            {
                                FileSourceLabels = new FileSourceLabelsSettings { Labels = updatedConfig.FileSourceLabels };
                            }
                            TimeoutSeconds = updatedConfig.TimeoutSeconds;
                            StopOnError = updatedConfig.StopOnError;

                            if (updatedConfig.Configuration != null)
                            {
                                ConfigurationJson = Newtonsoft.Json.JsonConvert.SerializeObject(updatedConfig.Configuration, Newtonsoft.Json.Formatting.Indented);
                            }

                            return true;
                        }
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(parent, 
                    $"Failed to launch ExportToRestApiMetaMan: {ex.Message}",
                    actionNumber + " " + Label + " - Setup",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally
            {
                // Clean up temp files
                try
                {
                    if (File.Exists(tempJsonPath))
                    {
                        File.Delete(tempJsonPath);
                    }
                    if (File.Exists(systemJsonPath))
                    {
                        File.Delete(systemJsonPath);
                    }
                    if (File.Exists(fieldnamesJsonPath))
                    {
                        File.Delete(fieldnamesJsonPath);
                    }
                }
                catch { }
            }
            
            return false;
        }
        
        /// <summary>
        /// File source types and their corresponding labels.
        /// </summary>
        private static readonly int[] s_FileTypes = new int[]
        {
            (int)FileSourceSettings.Enum.EmailAttachmentPdf,
            (int)FileSourceSettings.Enum.EmailAttachmentTif,
            (int)FileSourceSettings.Enum.EmailAttachmentJpg,
            (int)FileSourceSettings.Enum.EmailAttachmentPng,
            (int)FileSourceSettings.Enum.EmailAttachmentExcel,
            (int)FileSourceSettings.Enum.EmailAttachmentWord,
            (int)FileSourceSettings.Enum.EmailMessageBodyPdf,
            (int)FileSourceSettings.Enum.EmailActualMessagePdf,
            (int)FileSourceSettings.Enum.EmailEmlFile,
            (int)FileSourceSettings.Enum.EmailMsgFile,
            (int)FileSourceSettings.Enum.ImportedPdf,
            (int)FileSourceSettings.Enum.ImportedTif,
            (int)FileSourceSettings.Enum.ImportedJpg,
            (int)FileSourceSettings.Enum.ImportedPng,
            (int)FileSourceSettings.Enum.ImportedExcel,
            (int)FileSourceSettings.Enum.ImportedWord,
            (int)FileSourceSettings.Enum.ProcessedPdf,
            (int)FileSourceSettings.Enum.ProcessedTif,
        };
        
        /// <summary>
        /// Display names for file source types.
        /// </summary>
        private static readonly string[] s_FileTypeNames = new string[]
        {
            "PDF attachment",
            "TIF attachment",
            "JPG attachment",
            "PNG attachment",
            "Excel attachment",
            "Word attachment",
            "Original Body PDF",
            "Email PDF",
            "Email EML",
            "Email MSG",
            "Imported PDF",
            "Imported TIF",
            "Imported JPG",
            "Imported PNG",
            "Imported Excel",
            "Imported Word",
            "Processed PDF",
            "Processed TIF"
        };
        
        /// <summary>
        /// Label indices for each file type.
        /// </summary>
        private static readonly int[] s_LabelIndices = new int[]
        {
            4,
            9,
            10,
            11,
            20,
            21,
            5,
            6,
            7,
            8,
            16,
            12,
            14,
            15,
            22,
            23,
            13,
            17,
        };

        /// <summary>
        /// Builds the file source items list.
        /// </summary>
        private List<MetaManSetupExchangeConfig.FileSourceItemDto> BuildFileSourceItems()
        {
            var dtos = new List<MetaManSetupExchangeConfig.FileSourceItemDto>();
            
            for (int i = 0; i < s_FileTypes.Length; i++)
            {
                dtos.Add(new MetaManSetupExchangeConfig.FileSourceItemDto
                {
                    Value = s_FileTypes[i],
                    DisplayName = s_FileTypeNames[i],
                    LabelIndex = s_LabelIndices[i]
                });
            }
            
            return dtos;
        }



        /// <summary>
        /// Find MetaMan tester application.
        /// </summary>
        private string GetMetaManTesterPath()
        {
            // First existing candidate wins; otherwise the one beside the application.
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string[] candidates = new string[]
            {
                Path.Combine(baseDir, "ExportToRestApiMetaMan.exe"),
                Path.Combine(baseDir, "ExportToRestApiMetaMan", "ExportToRestApiMetaMan.exe"),
                Path.Combine("C:\\", "Program Files (x86)", "DorreNia", "Programs", "MetaMan", "ExportToRestApiMetaMan.exe"),
                Path.Combine("D:\\", "PRJ", "DorreNia", "MS_New_Rebuild", "Dev", "App", "CB_MetaServer", "Code", "CB_MetaServer", "ExportToRestApiMetaMan", "bin", "x86", "Debug", "ExportToRestApiMetaMan.exe"),
                Path.Combine("D:\\", "PRJ", "DorreNia", "MS_New_Rebuild", "Dev", "App", "CB_MetaServer", "Code", "CB_MetaServer", "ExportToRestApiMetaMan", "bin", "x86", "Release", "ExportToRestApiMetaMan.exe"),
            };
            return candidates.FirstOrDefault(p => File.Exists(p)) ?? candidates[0];
        }
    }
}
