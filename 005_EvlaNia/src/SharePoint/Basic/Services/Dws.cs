namespace EvlaNia.SP.Dws
{
    /// <summary>The client of SharePoint's Document Workspace service (/_vti_bin/Dws.asmx): folder creation.</summary>
    public class Dws : SoapClient
    {
        public Dws() : base("http://schemas.microsoft.com/sharepoint/soap/dws/")
        {
        }

        /// <summary>Creates a folder (site-relative URL); the reply is the service's result XML ("&lt;Result/&gt;" or an error).</summary>
        public string CreateFolder(string url) => Part(Invoke("CreateFolder", Element("url", url)), "CreateFolderResult")?.InnerText;
    }
}
