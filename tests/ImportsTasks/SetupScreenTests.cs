using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvlaNia.Actions.EmailAlert;
using EvlaNia.Actions.ImportFromFolder;
using EvlaNia.Actions.ImportFromWebService;
using EvlaNia.Actions.RunPrograms;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Tasks.DbBackup;
using EvlaNia.Tasks.DbImport;
using EvlaNia.Tasks.Files.DeleteOld;
using EvlaNia.Tasks.Trigger;
using Xunit;

namespace Tests.ImportsTasks
{
    /// <summary>
    /// The import, mail, program and task setup screens opened on a settings object as the designer opens them,
    /// confirmed with OK: what was set comes back unchanged. The database sync screen lists the server's Azure
    /// resources through the workflow service client as it opens, so it needs a server.
    /// </summary>
    [Collection("MetaServer")]
    public class SetupScreenTests
    {
        static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(All(control)));

        static void Confirm(Form dialog)
        {
            using (dialog)
            {
                dialog.Show();
                ((IButtonControl)All(dialog).Single(control => "OK" == control.Text && control is IButtonControl)).PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
        }

        [Fact]
        public void SetupScreensKeepWhatIsSet()
        {
            var drive = Path.Combine(Path.GetTempPath(), "it-setup-" + Guid.NewGuid().ToString("N"));
            System.Environment.SetEnvironmentVariable("DORRENIA_DRIVE", drive);
            try
            {
                var trigger = new TaskTriggerSettings { Description = "nightly", Schedule = TaskTriggerSettings.ScheduleType.EveryMinutes, EveryMinutes = 45, Time = new DateTime(2000, 1, 1, 22, 30, 0) };
                Confirm(new TaskTriggerSetupDialog(null, trigger, "1", new ServerInfo()));
                Assert.Equal((TaskTriggerSettings.ScheduleType.EveryMinutes, 45, 22, 30), (trigger.Schedule, trigger.EveryMinutes, trigger.Time.Hour, trigger.Time.Minute));

                var deleteOld = new TaskFileDeleteOldSettings { Folder = "/srv/scans", Days = 14, RemoveEmptyFolders = true };
                Confirm(new TaskFileDeleteOldSetupDialog(null, deleteOld, "2", new ServerInfo()));
                Assert.Equal(("/srv/scans", 14, true), (deleteOld.Folder, deleteOld.Days, deleteOld.RemoveEmptyFolders));

                var import = new TaskDbImportSettings { SourceFileName = "/srv/vendors.csv", TargetDatabaseName = "Vendors", DeleteSource = true };
                Confirm(new TaskDbImportSetupDialog(null, import, "3", new ServerInfo()));
                Assert.Equal(("/srv/vendors.csv", "Vendors", true), (import.SourceFileName, import.TargetDatabaseName, import.DeleteSource));

                var backup = new TaskDbBackupSettings { SourceDatabaseName = "Vendors", TargetFileName = "/srv/vendors.sqlite" };
                Confirm(new TaskDbBackupSetupDialog(null, backup, "4", new ServerInfo()));
                Assert.Equal(("Vendors", "/srv/vendors.sqlite"), (backup.SourceDatabaseName, backup.TargetFileName));

                var alert = new EmailAlertSettings { Enabled = true, From = "server@example.test", To = "a@example.test;b@example.test", Subject = new[] { "Error ", "CoNa" },
                    SmtpServer = new SmtpServer(SmtpServer.ServerTypeIndex.Smtp, "smtp.example.test", 1, 587, "alerts", "secret", 10, SmtpServer.AuthenticationMethod.PlainText, false) };
                Confirm(new EmailAlertSetupDialog(null, alert, "0", new ServerInfo(), new EvlaNia.Actions.Field[0]));
                Assert.Equal(("smtp.example.test", 587, 1, "alerts", "secret"), (alert.SmtpServer.Url, alert.SmtpServer.Port, alert.SmtpServer.Security, alert.SmtpServer.UserName, alert.SmtpServer.Password));
                Assert.Equal("a@example.test;b@example.test", alert.To);
                Assert.Equal(new[] { "Error ", "CoNa" }, alert.Subject);

                var program = new RunProgramSettings { Program = "/bin/sh", Arguments = new[] { "job.sh", "SoFN" }, StartIn = new[] { "/srv" } };
                Confirm(new RunProgramSetupDialog(null, program, new Dictionary<Guid, string>(), "5", new ServerInfo(), new EvlaNia.Actions.Field[0]));
                Assert.Equal("/bin/sh", program.Program);
                Assert.Equal(new[] { "job.sh", "SoFN", "/srv" }, program.Arguments.Concat(program.StartIn));

                var webService = new ImportFromWebServiceSettings { Prioritize = true, ArchiveFile = true, ArchiveDirectory = "/srv/archive", Passwords = new[] { "pw" } };
                Confirm(new ImportFromWebServiceSetupDialog(null, webService, "1", new ServerInfo(), Guid.NewGuid(), "Uploads", new EvlaNia.Actions.Field[0], false));
                Assert.Equal((true, true, "/srv/archive", "pw"), (webService.Prioritize, webService.ArchiveFile, webService.ArchiveDirectory, webService.Passwords.Single()));

                var folder = new ImportFromFolderSettings { WatchedDirectory = "/srv/in", FileTypes = 2 | 4, ImportDelaySeconds = 30, ArchiveFile = true, ArchiveDirectory = "/srv/done", OnlyImportFromSubfolders = true };
                // The designer's own screen (internal to EvlaNia), opened as ImportFromFolderSettings.Setup opens it.
                Confirm((Form)Activator.CreateInstance(typeof(ImportFromFolderSettings).Assembly.GetType("EvlaNia.Actions.ImportFromFolder.ImportFromFolderSetupDialog"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                    new object[] { new global::RaltaVik.AppSettings("EvlaNia"), folder, "1", new ServerInfo(), new EvlaNia.Actions.Field[0], false }, null));
                Assert.Equal(("/srv/in", 6, 30, true, "/srv/done", true), (folder.WatchedDirectory, folder.FileTypes, folder.ImportDelaySeconds, folder.ArchiveFile, folder.ArchiveDirectory, folder.OnlyImportFromSubfolders));
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("DORRENIA_DRIVE", null);
                try { Directory.Delete(drive, true); } catch (IOException) { }
            }
        }
    }
}
