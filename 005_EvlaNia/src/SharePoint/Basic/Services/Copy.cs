using System;
using System.Linq;
using System.Security;
using System.Xml;

namespace EvlaNia.SP.Copy
{
    /// <summary>The column types of SharePoint (the Copy service's FieldType).</summary>
    public enum FieldType
    {
        Invalid, Integer, Text, Note, DateTime, Counter, Choice, Lookup, Boolean, Number, Currency, URL, Computed, Threading,
        Guid, MultiChoice, GridChoice, Calculated, File, Attachments, User, Recurrence, CrossProjectLink, ModStat, AllDayEvent, Error
    }

    public enum CopyErrorCode
    {
        Success, DestinationInvalid, DestinationMWS, SourceInvalid, DestinationCheckedOut, InvalidUrl, Unknown
    }

    /// <summary>A column value sent with a copied file.</summary>
    public class FieldInformation
    {
        public FieldType Type;
        public string DisplayName;
        public string InternalName;
        public Guid Id;
        public string Value;
    }

    /// <summary>The outcome of a copy to one destination.</summary>
    public class CopyResult
    {
        public CopyErrorCode ErrorCode;
        public string ErrorMessage;
        public string DestinationUrl;
    }

    /// <summary>The client of SharePoint's Copy service (/_vti_bin/Copy.asmx): files with their column values into libraries.</summary>
    public class Copy : SoapClient
    {
        public Copy() : base("http://schemas.microsoft.com/sharepoint/soap/")
        {
        }

        /// <summary>Stores the bytes at each destination URL with the given column values; 0 when the call itself worked.</summary>
        public uint CopyIntoItems(string SourceUrl, string[] DestinationUrls, FieldInformation[] Fields, byte[] Stream, out CopyResult[] Results)
        {
            XmlElement response = Invoke("CopyIntoItems",
                Element("SourceUrl", SourceUrl) +
                "<DestinationUrls>" + string.Concat(DestinationUrls.Select(url => Element("string", url))) + "</DestinationUrls>" +
                "<Fields>" + string.Concat(Fields.Select(field => string.Format("<FieldInformation Type=\"{0}\" DisplayName=\"{1}\" InternalName=\"{2}\" Id=\"{3}\" Value=\"{4}\" />",
                    field.Type, SecurityElement.Escape(field.DisplayName), SecurityElement.Escape(field.InternalName), field.Id, SecurityElement.Escape(field.Value)))) + "</Fields>" +
                Element("Stream", Convert.ToBase64String(Stream)));
            Results = Part(response, "Results")?.ChildNodes.OfType<XmlElement>().Select(result => new CopyResult
            {
                ErrorCode = (CopyErrorCode)Enum.Parse(typeof(CopyErrorCode), result.GetAttribute("ErrorCode")),
                ErrorMessage = result.GetAttribute("ErrorMessage"),
                DestinationUrl = result.GetAttribute("DestinationUrl")
            }).ToArray() ?? new CopyResult[0];
            return uint.Parse(Part(response, "CopyIntoItemsResult").InnerText);
        }
    }
}
