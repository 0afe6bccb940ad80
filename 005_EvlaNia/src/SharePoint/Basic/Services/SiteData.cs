using System;
using System.Linq;
using System.Xml;

namespace EvlaNia.SP.SiteData
{
    /// <summary>An entry of a folder listing: its site-relative URL, when it changed, and whether it is a folder.</summary>
    public class _sFPUrl
    {
        public string Url;
        public DateTime LastModified;
        public bool IsFolder;
    }

    /// <summary>The client of SharePoint's SiteData service (/_vti_bin/SiteData.asmx): URL segments and folder listings.</summary>
    public class SiteData : SoapClient
    {
        public SiteData() : base("http://schemas.microsoft.com/sharepoint/soap/")
        {
        }

        /// <summary>The ids of the site, list and item an URL names.</summary>
        public bool GetURLSegments(string strURL, out string strWebID, out string strBucketID, out string strListID, out string strItemID)
        {
            XmlElement response = Invoke("GetURLSegments", Element("strURL", strURL));
            strWebID = Part(response, "strWebID")?.InnerText;
            strBucketID = Part(response, "strBucketID")?.InnerText;
            strListID = Part(response, "strListID")?.InnerText;
            strItemID = Part(response, "strItemID")?.InnerText;
            return XmlConvert.ToBoolean(Part(response, "GetURLSegmentsResult").InnerText);
        }

        /// <summary>Lists a folder; 0 when it could be read.</summary>
        public uint EnumerateFolder(string strFolderUrl, out _sFPUrl[] vUrls)
        {
            XmlElement response = Invoke("EnumerateFolder", Element("strFolderUrl", strFolderUrl));
            vUrls = Part(response, "vUrls")?.ChildNodes.OfType<XmlElement>().Select(url => new _sFPUrl
            {
                Url = url["Url", url.NamespaceURI]?.InnerText,
                LastModified = url["LastModified", url.NamespaceURI] == null ? DateTime.MinValue : XmlConvert.ToDateTime(url["LastModified", url.NamespaceURI].InnerText, XmlDateTimeSerializationMode.RoundtripKind),
                IsFolder = url["IsFolder", url.NamespaceURI] != null && XmlConvert.ToBoolean(url["IsFolder", url.NamespaceURI].InnerText)
            }).ToArray();
            return uint.Parse(Part(response, "EnumerateFolderResult").InnerText);
        }
    }
}
