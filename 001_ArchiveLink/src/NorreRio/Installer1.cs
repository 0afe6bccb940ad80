/*
 * Adds COM registration to setup. After the base install or uninstall step, it runs the 32-bit
 * .NET 4 regasm on the installed assembly, with /codebase to register it or /unregister to remove
 * it. A non-zero regasm exit code throws InstallException, which fails that setup step.
 */
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.Windows.Forms;
using ArchiveLink;

namespace NorreRio
{
    [RunInstaller(true)]
    public class Installer1 : Installer
    {
        private System.ComponentModel.IContainer components;

        public Installer1()
        {
            this.InitializeComponent();
        }

        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
            this.RegisterAssembly("install");
        }

        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);
            this.RegisterAssembly("uninstall");
        }

        private void RegisterAssembly(string action)
        {
            string regasmPath = @"C:\Windows\Microsoft.NET\Framework\v4.0.30319\regasm.exe";
            // The setup engine supplies the installed file path under the assemblypath key.
            string assemblyPath = Context.Parameters["assemblypath"];

            // Any action other than "install" unregisters.
            string arguments = action == "install"   
                ? $"/codebase \"{assemblyPath}\""
                : $"/unregister \"{assemblyPath}\"";

            ProcessStartInfo psi = new ProcessStartInfo(regasmPath, arguments)
            {
                CreateNoWindow = true,
                UseShellExecute = false
            };

            Process proc = Process.Start(psi);
            // Blocks until regasm ends so its exit code can be checked.
            proc.WaitForExit();

            if (proc.ExitCode != 0)
            {
                throw new InstallException($"regasm failed with exit code {proc.ExitCode}");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
