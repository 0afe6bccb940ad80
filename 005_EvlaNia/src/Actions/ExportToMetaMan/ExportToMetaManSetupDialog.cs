/*
 * Edits an ExportToMetaManSettings object for one action and runs an external
 * ExportToRestApiMetaMan.exe to edit its REST configuration. The constructor fills the
 * response-field list and calls Display, which copies every setting into the controls. OK runs
 * CheckSettings, then Save writes the controls back into the same settings object, and the form
 * closes only if both succeed. The Configure button writes the current configuration JSON, and in
 * setup mode the field list, to temp files named after m_InstanceId. It then blocks until the tool
 * exits, reads the configuration back into m_Settings at once, and deletes the temp files.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Controls.CbGroupControl;
using EvlaNia.Dialogs;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace EvlaNia.Actions.ExportToMetaMan
{
    public partial class ExportToMetaManSetupDialog : XtraForm
    {
        public ExportToMetaManSetupDialog(AppSettings appSettings, ExportToMetaManSettings settings, string actionNumber, EvlaNia.MetaServer.ServerInfo serverInfo, Field[] fields, bool trace)
        {
            InitializeComponent();
            Opacity = 0;

            Text = $"{actionNumber} {settings.Label} - Setup";
            m_AppSettings = appSettings;
            m_Settings = settings;
            m_ServerInfo = serverInfo;
            m_Fields = fields;

            // An empty Field is placed ahead of the real fields as the first choice; Save turns a
            // selection that is not a Field into Guid.Empty.
            lstResponseField.Properties.Items.Add(new Field());
            lstResponseField.Properties.Items.AddRange(fields);

            // Display must run after the list is filled, so SelectTypeId can find the saved field
            // among the items.
            Display(m_Settings);
        }

        private readonly AppSettings m_AppSettings;
        public readonly ExportToMetaManSettings m_Settings;
        private readonly EvlaNia.MetaServer.ServerInfo m_ServerInfo;
        private readonly Field[] m_Fields;

        /// <summary>
        /// Eighteen entries, each a distinct power of two, one per lstFileSource item in the order
        /// the designer adds them; ListChecked and CheckList both take this array, so reordering
        /// either side changes which items map to which values.
        /// </summary>
        private readonly int[] FileTypes =
        {
            16, 512, 1024, 2048, 1048576, 2097152, 32, 64, 128, 256, 65536, 4096, 16384, 32768, 4194304, 16777216, 8192, 131072
        };

        /// <summary>
        /// Forms the temp file names and the --instance-id argument; copied from and back to the
        /// settings unchanged.
        /// </summary>
        private Guid m_InstanceId;
        /// <summary>
        /// Holds a deep copy made in Display, so the labels dialog edits only this copy until Save
        /// assigns it back.
        /// </summary>
        private FileSourceLabelsSettings m_FileSourceLabels = new FileSourceLabelsSettings();

        private void ExportToMetaManSetupDialog_Load(object sender, EventArgs e)
        {
            // Restores the stored window size under the form's Name and lets the user resize the
            // width only.
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly, 600, -1, true);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The OK button has no DialogResult of its own; resetting to None keeps the form open
            // when a check or save throws.
            DialogResult = DialogResult.None;

            try
            {
                CheckSettings();
                Save(m_Settings);

                // Reached only after both calls succeed, which closes the modal form.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        private void CheckSettings()
        {
            // A result of 0 means no File source item is checked, so at least one must be ticked.
            if (FileSource == 0)
            {
                lstFileSource.Focus();
                // The message of this exception is what btnOK_Click shows to the user.
                throw new Exception("Please select a File source.");
            }
        }

        private void btnFileSourceSetup_Click(object sender, EventArgs e)
        {
            using var dialog = new FileSourceLabelsDialog(m_AppSettings, m_FileSourceLabels);
            dialog.ShowDialog();
        }

        private void btnConfigure_Click(object sender, EventArgs e)
        {
            LaunchMetaManTester(true);
        }

        private void LaunchMetaManTester(bool setupMode)
        {
            var testerPath = GetMetaManTesterPath();
            if (string.IsNullOrEmpty(testerPath) || !File.Exists(testerPath))
            {
                // Debug: Show what paths were searched
                var baseDir = AppDomain.CurrentDomain.BaseDirectory;
                // Lists every location the tool was looked for, so the warning shows where to
                // place the executable.
                var searchedPaths = string.Join("\n", new[]
                {
                    Path.Combine("D:\\", "PRJ", "DorreNia", "MS_New_Rebuild", "Dev", "App", "CB_MetaServer", "Code", "CB_MetaServer", "ExportToRestApiMetaMan", "bin", "x86", "Debug", "ExportToRestApiMetaMan.exe"),
                    Path.Combine("D:\\", "PRJ", "DorreNia", "MS_New_Rebuild", "Dev", "App", "CB_MetaServer", "Code", "CB_MetaServer", "ExportToRestApiMetaMan", "bin", "x86", "Release", "ExportToRestApiMetaMan.exe"),
                    Path.Combine(baseDir, "ExportToRestApiMetaMan.exe"),
                    Path.Combine(baseDir, "ExportToRestApiMetaMan", "ExportToRestApiMetaMan.exe"),
                    Path.Combine("C:\\", "Program Files (x86)", "DorreNia", "Programs", "MetaMan", "ExportToRestApiMetaMan.exe")
                });
                
                XtraMessageBox.Show(this, 
                    $"ExportToRestApiMetaMan.exe not found.\n\nBase directory: {baseDir}\n\nSearched paths:\n{searchedPaths}", 
                    "Configuration", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning);
                return;
            }

            // Write existing config to temp file
            var configFilePath = Path.Combine(Path.GetTempPath(), $"metaman_config_{m_InstanceId:N}.json");
            // The system file is written only in setup mode, but finally deletes both names if
            // they exist.
            var systemFilePath = Path.Combine(Path.GetTempPath(), $"metaman_system_{m_InstanceId:N}.json");
            try
            {
                // Write configuration JSON to temp file (or empty if none exists)
                if (!string.IsNullOrEmpty(m_Settings.ConfigurationJson))
                {
                    File.WriteAllText(configFilePath, m_Settings.ConfigurationJson);
                }
                else
                {
                    File.WriteAllText(configFilePath, "{}");
                }

                // Get current theme name
                var currentTheme = DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName ?? "Office 2013";

                // Build arguments
                string arguments;
                // In setup mode only fields with a non-empty FieldLabel are passed, each as an
                // object with Name and Id.
                if (setupMode)
                {
                    // In setup mode, export field names with their IDs
                    var fieldTuples = m_Fields
                        .Where(f => !string.IsNullOrEmpty(f.FieldLabel))
                        .Select(f => new { Name = f.FieldLabel, Id = f.Id })
                        .ToArray();
                    
                    // Serialize as JSON array of objects: [{"Name":"Name1","Id":"Id1"}, ...]
                    var fieldTuplesJson = JsonConvert.SerializeObject(fieldTuples);
                    
                    // Field labels used as system values
                    var blockListNames = fieldTuples.Select(f => f.Name).ToArray();
                    // Escape JSON string for command line: replace " with \" and double the backslashes before it
                    var fieldTuplesJsonEscaped = Regex.Replace(fieldTuplesJson, "(\\\\*)\"", "$1$1\\\"");
                    
                    // System values (key-value pairs) are written to a temp file for ExportToRestApiMetaMan
                    var systemDict = new Dictionary<string, string>();
                    // Keys are "_FieldLabel." plus the label with the label as value; two fields
                    // with the same label share one key, and the last write wins.
                    foreach (var name in blockListNames)
                    {
                        systemDict["_FieldLabel." + name] = name;
                    }
                    var systemValuesJson = JsonConvert.SerializeObject(systemDict);
                    File.WriteAllText(systemFilePath, systemValuesJson);
                    
                    // The field JSON is escaped by the Regex above: a run of backslashes before a
                    // quote is doubled and the quote becomes \" so it survives command-line
                    // parsing, e.g. a" becomes a\" and \" becomes \\\".
                    arguments = $"--setup --instance-id {m_InstanceId} --field-names \"{fieldTuplesJsonEscaped}\" --config-file \"{configFilePath}\" --system-file \"{systemFilePath}\" --theme \"{currentTheme}\"";
                }
                else
                {
                    // Normal mode: just pass instance ID and config file
                    arguments = $"--instance-id {m_InstanceId} --config-file \"{configFilePath}\"";
                }

                var startInfo = new ProcessStartInfo
                {
                    FileName = testerPath,
                    Arguments = arguments,
                    UseShellExecute = false
                };

                // Process.Start may return null, hence the null-conditional; WaitForExit blocks
                // this dialog's thread until the tool closes.
                using (var process = Process.Start(startInfo))
                {
                    // Wait for process to complete (it will write config file on save in setup mode)
                    process?.WaitForExit();
                }

                // Read back updated configuration if it was saved
                if (File.Exists(configFilePath))
                {
                    var updatedConfig = File.ReadAllText(configFilePath);
                    // An empty or "{}" file is ignored, so a tool that saved nothing leaves
                    // ConfigurationJson as it was. The update goes to m_Settings directly, not
                    // through Save, so it remains even if this dialog is then cancelled.
                    if (!string.IsNullOrWhiteSpace(updatedConfig) && updatedConfig != "{}")
                    {
                        m_Settings.ConfigurationJson = updatedConfig;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures writing temp files, starting the process or reading back are all shown
                // here; the finally block still removes the temp files.
                XtraMessageBox.Show(this, 
                    $"Failed to launch ExportToRestApiMetaMan: {ex.Message}", 
                    "Configuration", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
            finally
            {
                // Clean up temp files (best effort)
                try
                {
                    if (File.Exists(configFilePath))
                    {
                        File.Delete(configFilePath);
                    }
                    if (File.Exists(systemFilePath))
                    {
                        File.Delete(systemFilePath);
                    }
                }
                catch
                {
                    // Ignore cleanup errors
                }
            }
        }

        private string GetMetaManTesterPath()
        {
            // Check common locations for ExportToRestApiMetaMan.exe
            var baseDir = AppDomain.CurrentDomain.BaseDirectory;
            
            var possiblePaths = new[]
            {
                Path.Combine(baseDir, "ExportToRestApiMetaMan.exe"),
                Path.Combine(baseDir, "ExportToRestApiMetaMan", "ExportToRestApiMetaMan.exe"),
                // Common installation path (fallback)
                Path.Combine("C:\\", "Program Files (x86)", "DorreNia", "Programs", "MetaMan", "ExportToRestApiMetaMan.exe"),
                // Development paths (for debugging)
                Path.Combine("D:\\", "PRJ", "DorreNia", "MS_New_Rebuild", "Dev", "App", "CB_MetaServer", "Code", "CB_MetaServer", "ExportToRestApiMetaMan", "bin", "x86", "Debug", "ExportToRestApiMetaMan.exe"),
                Path.Combine("D:\\", "PRJ", "DorreNia", "MS_New_Rebuild", "Dev", "App", "CB_MetaServer", "Code", "CB_MetaServer", "ExportToRestApiMetaMan", "bin", "x86", "Release", "ExportToRestApiMetaMan.exe")
            };

            // Returns the first candidate that exists in list order; if none exists, the first
            // path is returned, which then fails File.Exists in LaunchMetaManTester and brings up
            // the not-found warning.
            return possiblePaths.FirstOrDefault(File.Exists) ?? possiblePaths[0];
        }

        /// <summary>
        /// Recomputed from the checked items each time it is read, so CheckSettings and Save see
        /// the same current state.
        /// </summary>
        private int FileSource => lstFileSource.ListChecked(FileTypes);

        private void Display(ExportToMetaManSettings settings)
        {
            m_InstanceId = settings.InstanceId;
            txtDescription.Text = settings.Description;
            
            lstFileSource.CheckList(settings.FileSource, FileTypes);
            // Deep-copied so changes made in FileSourceLabelsDialog do not reach the settings if
            // the dialog is cancelled.
            m_FileSourceLabels = settings.FileSourceLabels.DeepCopy();

            // Display API settings
            numTimeout.Value = settings.TimeoutSeconds;
            numRetryCount.Value = settings.RetryCount;
            numRetryDelay.Value = settings.RetryDelaySeconds;
            chkStopOnError.Checked = settings.StopOnError;

            // ResponseField is matched against the list items; the empty first entry covers no
            // stored field.
            lstResponseField.SelectTypeId(settings.ResponseField);
        }

        private void Save(ExportToMetaManSettings settings)
        {
            settings.InstanceId = m_InstanceId;
            // The description is stored trimmed, so leading and trailing spaces typed by the user
            // are dropped.
            settings.Description = txtDescription.Text.Trim();
            settings.FileSource = FileSource;
            settings.FileSourceLabels = m_FileSourceLabels;
            // Spin values are decimals cast to int; the designer limits them to 5–3600, 0–10 and
            // 1–300 respectively.
            settings.TimeoutSeconds = (int)numTimeout.Value;
            settings.RetryCount = (int)numRetryCount.Value;
            settings.RetryDelaySeconds = (int)numRetryDelay.Value;
            settings.StopOnError = chkStopOnError.Checked;
            // A selection that is not a Field stores Guid.Empty; otherwise the selected field's Id
            // is stored.
            settings.ResponseField = (lstResponseField.SelectedItem as Field)?.Id ?? Guid.Empty;
        }
    }
}
