/*
 * Declares the dual COM interface that COM clients use to reach an implementing .NET class. The
 * fixed GUID keeps the interface identity the same in every registration. Every member passes only
 * strings and integers, and results come back through return values or the two read-only
 * properties.
 */
using System;
using System.Runtime.InteropServices;

namespace ArchiveLink
{
    // regasm al-ole.dll /tlb

    [Guid("3BC71AE6-8EA1-42F4-80CF-862BAD58360A")]
    [ComVisible(true)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface ISAPOle
    {
        /// <summary>
        /// In a dual interface, the vtable slots follow the order of the members as declared.
        /// Inserting or reordering members shifts those slots and breaks early-bound clients built
        /// against an older type library, so only appending new members keeps the existing slots.
        /// </summary>
        void launch();
        /// <summary>
        /// Get-only properties are exported as read-only propget members, so COM callers cannot
        /// assign ReturnCode or DocID.
        /// </summary>
        int ReturnCode { get; }
        string DocID { get; }

        /// <summary>
        /// [In] marks each string as marshaled from caller to callee only. Since none of these
        /// parameters is ref or out, no result ever comes back through them.
        /// </summary>
        void StoreDocumentFromFrontend(
            [In] string profileName, [In] string filter);

        void DisplayDocumentFromFrontend(
            [In] string profileName, [In] string docID);

        int SetGlobalOptions([In] string optionString);

        string DocumentBarcodeSendExt(
            [In] string DocumentFile,
            [In] string ContRepID,
            [In] string Barcode,
            [In] string DocType,
            [In] string ScanDate);

        string DocumentWorkItemCreate(
            [In] string DocumentFile,
            [In] string ContRepID,
            [In] string SAPARObj,
            [In] string DocType);

        string GetLastErrorMsg();

        int ConnectionClose();

        /// <summary>
        /// COM has no overloading, so type library export keeps this name for the first overload.
        /// The single-string overload below is given a decorated name, typically ConnectionOpen_2,
        /// and late-bound callers must use that name.
        /// </summary>
        int ConnectionOpen(
            [In] string Client,
            [In] string UserName,
            [In] string lpszPassword,
            [In] string Destination,
            [In] int nSystemNo,
            [In] string GatewayHost,
            [In] string GatewayService,
            [In] string Language);

        int ConnectionOpen([In] string profileName);

        string DocumentBarcodeSend(
            [In] string DocumentFile,
            [In] string ContRepID,
            [In] string Barcode,
            [In] string DocType);

        string DocumentConnectionCreate(
            [In] string DocumentFile,
            [In] string ContRepID,
            [In] string DocType,
            [In] string archiveObject,
            [In] string sapObject,
            [In] string sapObjectId,
            [In] string description);

        int ConnectionTest(
            [In] string Client,
            [In] string UserName,
            [In] string Password,
            [In] string Destination,
            [In] int SystemNo,
            [In] string GatewayHost,
            [In] string GatewayService,
            [In] string Language);

        int DoesBarcodeExists([In] string Barcode, [In] int Options);

        string SavedConnectionsNames();

        int ConnectionSave(
            [In] string ConnectionName,
            [In] string Client,
            [In] string UserName,
            [In] string Password,
            [In] string Destination,
            [In] int nSystemNo,
            [In] string GatewayHost,
            [In] string GatewayService,
            [In] string Language);

        string SavedConnectionGetByName([In] string ConnectionName);
        string SavedScannerProfileNames();
        string SavedScannerProfileGetByName([In] string ProfileName);

        int ScannerProfileSave(
            [In] string profileName,
            [In] string folderpath,
            [In] string rfcConnection,
            [In] string contRep,
            [In] string sapObjectType,
            [In] string archiveObject,
            [In] string description,
            [In] string barcode);
    }
}
