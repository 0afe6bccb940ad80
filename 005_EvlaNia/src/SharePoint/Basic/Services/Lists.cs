using System.Xml;

namespace EvlaNia.SP.Lists
{
    /// <summary>The client of SharePoint's Lists service (/_vti_bin/Lists.asmx): lists, their content types and items.</summary>
    public class Lists : SoapClient
    {
        public Lists() : base("http://schemas.microsoft.com/sharepoint/soap/")
        {
        }

        public XmlNode GetListCollection() => Node(Invoke("GetListCollection", ""), "GetListCollectionResult");

        public XmlNode GetList(string listName) => Node(Invoke("GetList", Element("listName", listName)), "GetListResult");

        public XmlNode GetListContentTypes(string listName, string contentTypeId) =>
            Node(Invoke("GetListContentTypes", Element("listName", listName) + Element("contentTypeId", contentTypeId)), "GetListContentTypesResult");

        public XmlNode GetListContentType(string listName, string contentTypeId) =>
            Node(Invoke("GetListContentType", Element("listName", listName) + Element("contentTypeId", contentTypeId)), "GetListContentTypeResult");

        public XmlNode UpdateListItems(string listName, XmlNode updates) =>
            Node(Invoke("UpdateListItems", Element("listName", listName) + Element("updates", updates)), "UpdateListItemsResult");

        public XmlNode GetListItems(string listName, string viewName, XmlNode query, XmlNode viewFields, string rowLimit, XmlNode queryOptions, string webID) =>
            Node(Invoke("GetListItems", Element("listName", listName) + Element("viewName", viewName) + Element("query", query) + Element("viewFields", viewFields) +
                                        Element("rowLimit", rowLimit) + Element("queryOptions", queryOptions) + Element("webID", webID)), "GetListItemsResult");
    }
}
