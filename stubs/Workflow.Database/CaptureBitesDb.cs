// Stands in for Workflow.Database.CaptureBitesDb, the maker's product database that names the
// download address of a module's installer. Here the address comes from the setting
// "InstallerBaseUrl" (app.config appSettings, default http://localhost/installers/).
using System;
using System.Configuration;

namespace Workflow.Database
{
    public static class CaptureBitesDb
    {
        public static string InstallerUrl(string product, Guid moduleId)
        {
            string baseUrl = ConfigurationManager.AppSettings["InstallerBaseUrl"] ?? "http://localhost/installers/";
            return baseUrl.TrimEnd('/') + "/" + Uri.EscapeDataString(product) + "/" + moduleId.ToString("D") + ".exe";
        }
    }
}
