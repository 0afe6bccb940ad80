/*
 * Declares managed views of COM interfaces from a PDF library, covering documents, pages, content
 * items, images, form objects, page text and a core instance that builds PDF values. Every member
 * is marked InternalCall with a Runtime code type, so the CLR's COM interop forwards each call to
 * the native object and does no work of its own. The MarshalAs attributes fix how arguments cross:
 * U4 as a 4-byte unsigned value, LPWStr as a null-terminated UTF-16 pointer, and Interface as a
 * COM interface pointer. Objects are reached through returned interfaces: a document gives its
 * Pages, a page gives its content, text or rendering, and the document's GetXFormByHandle takes a
 * uint handle like the one XForm_Handle holds. Managed code holds no state here, because data and
 * lifetime stay with the native objects.
 */
namespace PDFXCoreAPI
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// Calls go through the IUnknown vtable, so the order of members here sets each slot.
    /// Inserting, removing or reordering a member sends every later call to the wrong native
    /// method, and the DispId values play no part in these calls.
    /// </summary>
    [ComImport, Guid("6474B46D-6449-4690-80B5-A4FEED59AD45"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXC_ContentItem
    {
        [DispId(0x60020000)]
        PXC_CIType Type { [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime) ] get; }
        [DispId(0x60020002)]
        PXC_Rect BBox { [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime) ] get; }
        /// <summary>
        /// Returns the content item's CState as a COM interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_CState GetCState();
        /// <summary>
        /// Read-write handle to the item's image, passed as a 4-byte unsigned value in both
        /// directions.
        /// </summary>
        [DispId(0x6002001a)]
        uint Image_Handle { [DispId(0x6002001a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In, MarshalAs(UnmanagedType.U4)][DispId(0x6002001a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// Object form of the same image, where the setter hands a COM interface pointer to the
        /// native side.
        /// </summary>
        [DispId(0x6002001c)]
        IPXC_Image Image_Object { [DispId(0x6002001c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)][DispId(0x6002001c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(0x60020022)]
        uint XForm_Handle { [DispId(0x60020022), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In, MarshalAs(UnmanagedType.U4)][DispId(0x60020022), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// Both parameters have C# defaults, so a bare call passes false and
        /// RI_RelativeColorimetric. Because the bool has no MarshalAs, COM interop sends it as a
        /// VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IIXC_Page Image_CreateIXCPage([In] bool bToGraycale = false, [In, MarshalAs(UnmanagedType.I4)] PXC_RenderingIntent nRI = PXC_RenderingIntent.RI_RelativeColorimetric);
    }

    /// <summary>
    /// The collection uses uint for both Count and the index, so a loop such as for (uint i = 0; i
    /// &lt; Count; i++) avoids casts. With Count 0 no index is valid.
    /// </summary>
    [ComImport, Guid("12F1273B-4A83-4350-9808-D2AB99FF876A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXC_ContentItems
    {
        [DispId(1)]
        uint Count { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Indexer mapped to DispId 0; in C# it is read as items[i], and its getter is the vtable
        /// slot after Count.
        /// </summary>
        [DispId(0)]
        IPXC_ContentItem this[[In, MarshalAs(UnmanagedType.U4)] uint nIndex] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Takes nCount items starting at nStartIndex and places them before position
        /// nInsertBefore. For example, (2, 3, 0) asks for items 2, 3 and 4 to be placed before item
        /// 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MoveItems([In, MarshalAs(UnmanagedType.U4)] uint nStartIndex, [In, MarshalAs(UnmanagedType.U4)] uint nCount, [In, MarshalAs(UnmanagedType.U4)] uint nInsertBefore);
        /// <summary>
        /// Unlike the read-only indexer, this returns the item at nIndex for editing.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IPXC_ContentItem GetItemForEditing([In, MarshalAs(UnmanagedType.U4)] uint nIndex);
    }

    /// <summary>
    /// No InterfaceType is given, so .NET treats this as a dual interface and its vtable slots
    /// start after the IDispatch methods.
    /// </summary>
    [ComImport, Guid("DC9AAE23-822B-450A-B564-0EF534066C6D")]
    public interface IPXC_DocAuthCallback
    {
        /// <summary>
        /// Receives the document being authorized together with a flags value, and returns nothing.
        /// </summary>
        [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AuthDoc([In, MarshalAs(UnmanagedType.Interface)] IPXC_Document pDoc, [In, MarshalAs(UnmanagedType.U4)] uint nFlags);
    }

    /// <summary>
    /// Also a dual interface by default, so member order still sets the vtable slots that follow
    /// IDispatch.
    /// </summary>
    [ComImport, Guid("43FB9200-D743-4E4F-8CDC-4D51F7502230")]
    public interface IPXC_Document
    {
        [DispId(0x60030002)]
        IPXC_Pages Pages { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030002)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60030007)]
        IPXC_DocumentInfo Info { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030007)][return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// bNew goes out as a VARIANT_BOOL, and the result comes back as a raw uint.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030014)]
        uint GetSecurityHandlerType([In] bool bNew);
        /// <summary>
        /// The password is marshalled as a UTF-16 pointer that is valid only for this call, and the
        /// outcome comes back as a PXC_PermStatus.
        /// </summary>
        [DispId(0x6003001b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        PXC_PermStatus AuthorizeWithPassword([In, MarshalAs(UnmanagedType.LPWStr)] string sPwd);
        [DispId(0x6003001f)]
        IPXC_AcroForm AcroForm { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001f)][return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Turns an IIXC_Page into an image object of this document. Because nFlags is Optional,
        /// callers may leave it out and 0 is sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030028)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_Image AddImageFromIXCPage([In, MarshalAs(UnmanagedType.Interface)] IIXC_Page pPage, [In, MarshalAs(UnmanagedType.U4), Optional] uint nFlags);
        /// <summary>
        /// nFlags is Optional, so Close() sends 0.
        /// </summary>
        [DispId(0x6003002f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Close([In, MarshalAs(UnmanagedType.U4), Optional] uint nFlags);
        /// <summary>
        /// Only the path is required; if pProgress and nFlags are left out, null and 0 are sent.
        /// </summary>
        [DispId(0x60030030), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WriteToFile([In, MarshalAs(UnmanagedType.LPWStr)] string sDestFileName, [In, MarshalAs(UnmanagedType.Interface), Optional] IProgressMon pProgress, [In, MarshalAs(UnmanagedType.U4), Optional] uint nFlags);
        /// <summary>
        /// Resolves a uint handle to a form object of this document.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030039)]
        IPXC_XForm GetXFormByHandle([In, MarshalAs(UnmanagedType.U4)] uint nHandle);
        /// <summary>
        /// Pairs a stream type name with an encode-filter array, which can be built with
        /// IPXS_Inst.Create_EncodeFiltersArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030050)]
        void SetEncodersForStreamType([In, MarshalAs(UnmanagedType.LPWStr)] string sType, [In, MarshalAs(UnmanagedType.Interface)] IPXS_EncodeFiltersArray pArray);
    }

    /// <summary>
    /// Read-only image details: bits per component, the underlying PDF object, and a numeric
    /// handle.
    /// </summary>
    [ComImport, Guid("323A20EB-90C1-42AE-8E5E-8250D2EE816D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXC_Image
    {
        [DispId(0x60020003)]
        uint BPC { [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x60020007)]
        IPXS_PDFVariant PDFObject { [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020008)]
        uint Handle { [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }

    /// <summary>
    /// The page view: geometry, content access, rendering and text extraction.
    /// </summary>
    [ComImport, Guid("9FACB350-6307-4360-9D50-53C1E42F3C5F"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXC_Page
    {
        /// <summary>
        /// The getter carries no DispId, which has no effect on vtable calls.
        /// </summary>
        [DispId(0x60020000)]
        IPXC_Document Document { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// SpecialName marks this as a property getter with a parameter, which C# cannot declare,
        /// so callers use page.get_Box(type) as a method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        PXC_Rect get_Box([In, MarshalAs(UnmanagedType.I4)] PXC_BoxType nType);
        /// <summary>
        /// Read-write int marshalled as I4.
        /// </summary>
        [DispId(0x60020004)]
        int Rotation { [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In, MarshalAs(UnmanagedType.I4)][DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(0x6002000b)]
        PXC_Matrix Matrix { [DispId(0x6002000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Both sizes come back through out parameters as 8-byte doubles rather than as a return
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetDimension([Out, MarshalAs(UnmanagedType.R8)] out double nWidth, [Out, MarshalAs(UnmanagedType.R8)] out double nHeight);
        /// <summary>
        /// Read-only access is the default, so GetContent() with no argument requests
        /// CAccessMode_Readonly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_Content GetContent([In, MarshalAs(UnmanagedType.I4)] PXC_ContentAccessMode nKMode = PXC_ContentAccessMode.CAccessMode_Readonly);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PlaceContent([In, MarshalAs(UnmanagedType.Interface)] IPXC_Content pContent, [In, MarshalAs(UnmanagedType.U4), Optional] uint nFlags);
        /// <summary>
        /// pBuffer is passed as a raw address with no size attached, so the marshaller checks no
        /// bounds. The caller must keep that memory alive and fixed in place until the call
        /// returns. The rectangle and matrix are passed by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DrawToMemory([In] IntPtr pBuffer, [In, MarshalAs(UnmanagedType.I4)] int nStride, [In, MarshalAs(UnmanagedType.I4)] PXC_DrawFormat nBufferFormat, [In] ref tagRECT pDestRect, [In] ref PXC_Matrix pMatrix, [In, MarshalAs(UnmanagedType.Interface), Optional] IPXC_PageRenderParams pRParams, [In, MarshalAs(UnmanagedType.Interface), Optional] IPXC_OCContext pRContext, [In, MarshalAs(UnmanagedType.Interface), Optional] IProgressMon pProgressMon);
        /// <summary>
        /// The device context goes out as a 4-byte unsigned value. Every trailing Optional argument
        /// defaults to 0 or null when left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DrawToDevice([In, MarshalAs(UnmanagedType.U4)] uint hDC, [In] ref tagRECT pDestRect, [In] ref PXC_Matrix pMatrix, [In, MarshalAs(UnmanagedType.U4), Optional] uint nFlags, [In, MarshalAs(UnmanagedType.Interface), Optional] IPXC_PageRenderParams pRParams, [In, MarshalAs(UnmanagedType.Interface), Optional] IPXC_OCContext pRContext, [In, MarshalAs(UnmanagedType.Interface), Optional] IProgressMon pProgressMon);
        /// <summary>
        /// pOptions is required. bNoCache defaults to false and goes out as a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_PageText GetText([In, MarshalAs(UnmanagedType.Interface)] IPXC_GetPageTextOptions pOptions, [In] bool bNoCache = false);
    }

    /// <summary>
    /// Per-character text data, indexed by character position from 0 up to CharCount minus 1.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("BAB37980-B8BF-4897-B934-A5C2FEF95240"), ComImport]
    public interface IPXC_PageText
    {
        [DispId(0x60020000)]
        uint CharCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)] get; }
        /// <summary>
        /// IndexerName makes the getter's metadata name get_Char instead of get_Item; in C# it is
        /// still read as text[i]. Each character comes back as a 16-bit code unit.
        /// </summary>
        [DispId(0x60020001), IndexerName("Char")]
        ushort this[[In, MarshalAs(UnmanagedType.U4)] uint nCharIndex] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)] get; }
        /// <summary>
        /// Like get_Box, these SpecialName getters take an index and are called as methods, for
        /// example get_CharRect(i).
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        float get_CharSize([In, MarshalAs(UnmanagedType.U4)] uint nCharIndex);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        PXC_Rect get_CharRect([In, MarshalAs(UnmanagedType.U4)] uint nCharIndex);
        /// <summary>
        /// Returns the index of the line that holds the given character.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        uint get_CharLineIndex([In, MarshalAs(UnmanagedType.U4)] uint nCharIndex);
    }

    /// <summary>
    /// Page collection with uint Count and a uint indexer, the same shape as IPXC_ContentItems.
    /// </summary>
    [ComImport, Guid("05403A24-06D0-4F8C-8435-30A86036B7F0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXC_Pages
    {
        [DispId(1)]
        uint Count { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Read-only indexer that returns a page as a COM interface.
        /// </summary>
        [DispId(0)]
        IPXC_Page this[[In, MarshalAs(UnmanagedType.U4)] uint nIndex] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Form object with the same GetContent and PlaceContent pair as IPXC_Page.
    /// </summary>
    [ComImport, Guid("F0B14EFC-D755-452A-A912-E18DE9D49536"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXC_XForm
    {
        /// <summary>
        /// The default is read-only access.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IPXC_Content GetContent([In, MarshalAs(UnmanagedType.I4)] PXC_ContentAccessMode kMode = PXC_ContentAccessMode.CAccessMode_Readonly);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PlaceContent([In, MarshalAs(UnmanagedType.Interface)] IPXC_Content pContent, [In, MarshalAs(UnmanagedType.U4), Optional] uint nFlags);
    }

    /// <summary>
    /// Dual interface by default, so its vtable also follows the IDispatch slots.
    /// </summary>
    [Guid("9B44A054-D66C-4AC6-90DB-2E23FBB67EF5"), ComImport]
    public interface IPXS_Inst
    {
        /// <summary>
        /// Takes a UTF-16 string and returns a uint atom.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030004)]
        uint StrToAtom([In, MarshalAs(UnmanagedType.LPWStr)] string sString);
        /// <summary>
        /// pDoc is Optional, so leaving it out sends null, and bIndirect defaults to false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030014)]
        IPXS_PDFVariant NewVar_String([In, MarshalAs(UnmanagedType.LPWStr)] string sVal, [In, MarshalAs(UnmanagedType.Interface), Optional] IPXS_Document pDoc, [In] bool bIndirect = false);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030017)]
        IPXS_PDFVariant NewVar_Dict([In, MarshalAs(UnmanagedType.Interface), Optional] IPXS_Document pDoc, [In] bool bIndirect = false);
        /// <summary>
        /// Creates an empty encode-filter array of the kind passed to SetEncodersForStreamType.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001a)]
        IPXS_EncodeFiltersArray Create_EncodeFiltersArray();
    }
}
