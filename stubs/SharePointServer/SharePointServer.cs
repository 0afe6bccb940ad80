// Stand-in for a SharePoint site (on-premises) as the SharePoint export reaches it through the site's
// web services (/_vti_bin/*.asmx, SOAP 1.1): Lists (GetListCollection, GetList, GetListContentTypes,
// GetListContentType, UpdateListItems), SiteData (EnumerateFolder, GetURLSegments), Dws (CreateFolder)
// and Copy (CopyIntoItems). Bound to 127.0.0.1 at any site path; Basic sign-in for one user (no
// credentials: 401 challenge; wrong ones: 403). The site has the document library "Documents" (root
// folder "Shared Documents") with the content types "Document" and "Invoice" (Title, Invoice number
// up to 20 characters, Invoice date, Amount) and a hidden list. Stored files, with their column values
// and content type, are kept in memory for a test to read back (Find).
// Start: SharePointServer.exe <port> <user> <password>
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;
using HttpReceiver;

namespace SharePointServer
{
    public class SharePointFile
    {
        public int Id;
        public string Path;   // site-relative, e.g. "Shared Documents/2024/a.pdf"
        public byte[] Content;
        public string ContentType = "Document";
        public readonly Dictionary<string, string> Fields = new Dictionary<string, string>();   // by internal name
    }

    public class SharePointServer
    {
        const string Soap = "http://schemas.xmlsoap.org/soap/envelope/", Sp = "http://schemas.microsoft.com/sharepoint/soap/";
        const string ListId = "{6A9C5E1D-2F0B-4C1E-9B77-3D5A8C0E4F21}", WebId = "{0F3B7A55-8C21-4E9D-A1B6-52C7D9E0A3F4}", Library = "Documents", RootFolder = "Shared Documents";
        const string InvoiceType = "0x0101009A1B2C3D4E5F60718293A4B5C6D7E8F9";
        static readonly (string Id, string Name, string DisplayName, string Type, string Extra)[] InvoiceFields =
        {
            ("{C042A256-787D-4A6F-8A8A-CF6AB767F12D}", "ContentType", "Content Type", "Computed", ""),
            ("{8553196D-EC8D-4564-9861-3DBE931050C8}", "FileLeafRef", "Name", "File", ""),
            ("{FA564E0F-0C70-4AB9-B863-0177E6DDD247}", "Title", "Title", "Text", " MaxLength=\"255\""),
            ("{2E0A3D1B-7C44-4B1E-8F6A-0D9C3B5A7E11}", "InvoiceNumber", "Invoice number", "Text", " MaxLength=\"20\""),
            ("{5B9E2C7F-1A3D-4F8B-9C6E-2D4A7B1E3F52}", "InvoiceDate", "Invoice date", "DateTime", ""),
            ("{7D1F4A2C-9E3B-4C5D-8A6F-1B2E3C4D5E63}", "Amount", "Amount", "Number", ""),
            ("{28CF69C5-FA48-462A-B5CD-27B6F9D2BD5F}", "Modified", "Modified", "DateTime", " ReadOnly=\"TRUE\""),
        };

        readonly LoopbackHttpServer server;
        readonly string user, password;
        readonly HashSet<string> folders = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { RootFolder };
        readonly List<SharePointFile> files = new List<SharePointFile>();

        public SharePointServer(int port, string user, string password)
        {
            this.user = user;
            this.password = password;
            server = new LoopbackHttpServer(port, Serve);
        }

        /// <summary>A site address for the export's URL setting, e.g. http://127.0.0.1:8095/sites/scan</summary>
        public string Url => server.Url + "sites/scan";

        /// <summary>The stored file at a site-relative path such as "Shared Documents/2024/a.pdf", or null.</summary>
        public SharePointFile Find(string path)
        {
            lock (files) return files.FirstOrDefault(f => string.Equals(f.Path, path, StringComparison.OrdinalIgnoreCase));
        }

        public static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: SharePointServer.exe <port> <user> <password>");
                Environment.Exit(2);
            }
            var site = new SharePointServer(int.Parse(args[0]), args[1], args[2]);
            site.Start();
            Console.WriteLine("SharePoint site at " + site.Url);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start() { server.Start(); }

        public void Stop() { server.Stop(); }

        Reply Serve(ReceivedRequest request)
        {
            string authorization = request.Headers["Authorization"] ?? "";
            if (!authorization.StartsWith("Basic "))
            {
                var challenge = new Reply(401, "text/plain", "Unauthorized");
                challenge.Headers["WWW-Authenticate"] = "Basic realm=\"SharePoint\"";
                return challenge;
            }
            string[] credentials = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6))).Split(new[] { ':' }, 2);
            string name = credentials[0].Substring(credentials[0].IndexOf('\\') + 1);
            if (name != user || credentials.Length < 2 || credentials[1] != password) return new Reply(403, "text/plain", "Forbidden");

            int vtiBin = request.Path.IndexOf("/_vti_bin/", StringComparison.OrdinalIgnoreCase);
            if (vtiBin < 0 || !request.Path.EndsWith(".asmx", StringComparison.OrdinalIgnoreCase)) return new Reply(404, "text/plain", "Not found");
            string site = "http://" + request.Headers["Host"] + request.Path.Substring(0, vtiBin);
            string service = request.Path.Substring(vtiBin + 10);
            var envelope = new XmlDocument();
            envelope.LoadXml(request.BodyText);
            var call = (XmlElement)envelope.GetElementsByTagName("Body", Soap)[0].ChildNodes.OfType<XmlElement>().First();
            string Arg(string argument) => call.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == argument)?.InnerText;
            string result;
            lock (files)
            {
                switch (service.ToLowerInvariant() + " " + call.LocalName)
                {
                    case "lists.asmx GetListCollection":
                        result = Result(call, "<Lists><List ID=\"" + ListId + "\" Name=\"" + ListId + "\" Title=\"" + Library + "\" BaseType=\"1\" Hidden=\"False\" RootFolder=\"" + RootFolder + "\" />" +
                                              "<List ID=\"{11111111-2222-3333-4444-555555555555}\" Name=\"{11111111-2222-3333-4444-555555555555}\" Title=\"appdata\" BaseType=\"0\" Hidden=\"True\" /></Lists>");
                        break;
                    case "lists.asmx GetList":
                        if (!IsLibrary(Arg("listName"))) return Fault("List does not exist.");
                        result = Result(call, "<List ID=\"" + ListId + "\" Name=\"" + ListId + "\" Title=\"" + Library + "\" BaseType=\"1\" RootFolder=\"" + new Uri(site).AbsolutePath.TrimEnd('/') + "/" + RootFolder + "\"><Fields /></List>");
                        break;
                    case "lists.asmx GetListContentTypes":
                        if (!IsLibrary(Arg("listName"))) return Fault("List does not exist.");
                        result = Result(call, "<ContentTypes><ContentType ID=\"0x010100C4D5E6F708192A3B\" Name=\"Document\" /><ContentType ID=\"" + InvoiceType + "\" Name=\"Invoice\" />" +
                                              "<ContentType ID=\"0x012000AB12CD34EF\" Name=\"Folder\" /></ContentTypes>");
                        break;
                    case "lists.asmx GetListContentType":
                    {
                        if (!IsLibrary(Arg("listName"))) return Fault("List does not exist.");
                        string id = Arg("contentTypeId");
                        var fields = id == InvoiceType ? InvoiceFields : InvoiceFields.Where(f => f.Name != "InvoiceNumber" && f.Name != "InvoiceDate" && f.Name != "Amount");
                        if (id != InvoiceType && id != "0x010100C4D5E6F708192A3B") return Fault("Content type not found.");
                        result = Result(call, "<ContentType ID=\"" + id + "\" Name=\"" + (id == InvoiceType ? "Invoice" : "Document") + "\"><Fields>" +
                                              string.Concat(fields.Select(f => "<Field ID=\"" + f.Id + "\" Name=\"" + f.Name + "\" DisplayName=\"" + f.DisplayName + "\" Type=\"" + f.Type + "\"" + f.Extra + " />")) +
                                              "</Fields></ContentType>");
                        break;
                    }
                    case "lists.asmx UpdateListItems":
                    {
                        if (!IsLibrary(Arg("listName"))) return Fault("List does not exist.");
                        var results = new StringBuilder("<Results xmlns=\"" + Sp + "\">");
                        foreach (XmlElement method in call.GetElementsByTagName("Method"))
                        {
                            var values = method.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == "Field").ToDictionary(e => e.GetAttribute("Name"), e => e.InnerText);
                            var file = values.TryGetValue("ID", out string itemId) ? files.FirstOrDefault(f => f.Id.ToString() == itemId) : null;
                            bool ok = method.GetAttribute("Cmd") == "Update" && file != null;
                            if (ok)
                                foreach (var value in values.Where(v => v.Key != "ID"))
                                    if (value.Key == "ContentType") file.ContentType = value.Value; else file.Fields[value.Key] = value.Value;
                            results.Append("<Result ID=\"" + method.GetAttribute("ID") + "," + method.GetAttribute("Cmd") + "\"><ErrorCode>" + (ok ? "0x00000000" : "0x81020014") + "</ErrorCode></Result>");
                        }
                        result = Result(call, results + "</Results>");
                        break;
                    }
                    case "sitedata.asmx EnumerateFolder":
                    {
                        string folder = (Arg("strFolderUrl") ?? "").Trim('/');
                        if (!folders.Contains(folder))
                        {
                            result = "<EnumerateFolderResult>1</EnumerateFolderResult>";
                            break;
                        }
                        var entries = folders.Where(f => Parent(f) == folder.ToLowerInvariant()).Select(f => (Url: f, IsFolder: true))
                            .Concat(files.Where(f => Parent(f.Path) == folder.ToLowerInvariant()).Select(f => (Url: f.Path, IsFolder: false)));
                        result = "<EnumerateFolderResult>0</EnumerateFolderResult><vUrls>" + string.Concat(entries.Select(e =>
                            "<_sFPUrl><Url>" + SecurityElement.Escape(e.Url) + "</Url><LastModified>" + XmlConvert.ToString(DateTime.UtcNow, XmlDateTimeSerializationMode.Utc) +
                            "</LastModified><IsFolder>" + (e.IsFolder ? "true" : "false") + "</IsFolder></_sFPUrl>")) + "</vUrls>";
                        break;
                    }
                    case "sitedata.asmx GetURLSegments":
                    {
                        var file = Find(Relative(site, Arg("strURL")));
                        result = "<GetURLSegmentsResult>" + (file != null ? "true" : "false") + "</GetURLSegmentsResult>" + (file == null ? "" :
                                 "<strWebID>" + WebId + "</strWebID><strListID>" + ListId + "</strListID><strItemID>" + file.Id + "</strItemID>");
                        break;
                    }
                    case "dws.asmx CreateFolder":
                    {
                        string folder = (Arg("url") ?? "").Trim('/');
                        string answer = folders.Contains(folder) ? "<Error ID=\"13\">AlreadyExists</Error>"
                                      : !folders.Contains(Parent(folder)) ? "<Error ID=\"10\">FolderNotFound</Error>" : "<Result/>";
                        if (answer == "<Result/>") folders.Add(folder);
                        result = "<CreateFolderResult>" + SecurityElement.Escape(answer) + "</CreateFolderResult>";
                        break;
                    }
                    case "copy.asmx CopyIntoItems":
                    {
                        byte[] content = Convert.FromBase64String(Arg("Stream") ?? "");
                        var fieldValues = call.GetElementsByTagName("FieldInformation").OfType<XmlElement>().ToList();
                        var copyResults = new StringBuilder();
                        foreach (XmlElement destination in call.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "DestinationUrls").ChildNodes.OfType<XmlElement>())
                        {
                            string path = Relative(site, destination.InnerText);
                            string error = path == null || !folders.Contains(Parent(path)) ? "DestinationInvalid" : null;
                            string message = error == null ? "" : "The destination folder does not exist.";
                            if (error == null)
                            {
                                var invalid = fieldValues.FirstOrDefault(f => f.GetAttribute("InternalName") == "InvoiceNumber" && f.GetAttribute("Value").Length > 20);
                                if (invalid != null) { error = "Unknown"; message = "Invoice number exceeds 20 characters."; }
                            }
                            if (error == null)
                            {
                                var file = Find(path);
                                if (file == null) files.Add(file = new SharePointFile { Id = files.Count + 1, Path = path });
                                file.Content = content;
                                foreach (XmlElement field in fieldValues) file.Fields[field.GetAttribute("InternalName")] = field.GetAttribute("Value");
                            }
                            copyResults.Append("<CopyResult ErrorCode=\"" + (error ?? "Success") + "\" ErrorMessage=\"" + SecurityElement.Escape(message) + "\" DestinationUrl=\"" + SecurityElement.Escape(destination.InnerText) + "\" />");
                        }
                        result = "<CopyIntoItemsResult>0</CopyIntoItemsResult><Results>" + copyResults + "</Results>";
                        break;
                    }
                    default:
                        return Fault("Not supported by the stand-in: " + service + " " + call.LocalName);
                }
            }
            return new Reply(200, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + Soap + "\"><soap:Body><" + call.LocalName +
                                                           "Response xmlns=\"" + call.NamespaceURI + "\">" + result + "</" + call.LocalName + "Response></soap:Body></soap:Envelope>");
        }

        static bool IsLibrary(string listName) => listName == Library || string.Equals(listName, ListId, StringComparison.OrdinalIgnoreCase);

        static string Result(XmlElement call, string xml) => "<" + call.LocalName + "Result>" + xml + "</" + call.LocalName + "Result>";

        static string Parent(string path) => path.Contains("/") ? path.Substring(0, path.LastIndexOf('/')).ToLowerInvariant() : "";

        static string Relative(string site, string url)
        {
            url = Uri.UnescapeDataString(url ?? "");
            return url.StartsWith(site + "/", StringComparison.OrdinalIgnoreCase) ? url.Substring(site.Length + 1) : null;
        }

        static Reply Fault(string message) =>
            new Reply(500, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + Soap + "\"><soap:Body><soap:Fault><faultcode>soap:Server</faultcode>" +
                                                      "<faultstring>" + SecurityElement.Escape(message) + "</faultstring></soap:Fault></soap:Body></soap:Envelope>");
    }
}
