namespace EvlaNia.Properties {
    using System.Drawing;
    
    internal partial class Resources {

        /// <summary>
        ///   針對 Tooltip_AttachmentName 尋找類似 Attachment: {0} 的當地語系化字串。
        /// </summary>
        internal static string Tooltip_AttachmentName {
            get {
                return ResourceManager.GetString("Tooltip_AttachmentName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   針對 Tooltip_Cm 尋找類似 Centimeters 的當地語系化字串。
        /// </summary>
        internal static string Tooltip_Cm {
            get {
                return ResourceManager.GetString("Tooltip_Cm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   針對 Tooltip_FileSize 尋找類似 File Size 的當地語系化字串。
        /// </summary>
        internal static string Tooltip_FileSize {
            get {
                return ResourceManager.GetString("Tooltip_FileSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   針對 Tooltip_ImportedEmail 尋找類似 Imported Email -{0}- {1} 的當地語系化字串。
        /// </summary>
        internal static string Tooltip_ImportedEmail {
            get {
                return ResourceManager.GetString("Tooltip_ImportedEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   針對 Tooltip_ImportedFile 尋找類似 Imported File -{0}- {1} 的當地語系化字串。
        /// </summary>
        internal static string Tooltip_ImportedFile {
            get {
                return ResourceManager.GetString("Tooltip_ImportedFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   針對 Tooltip_ImportFolder 尋找類似 Imported Folder 的當地語系化字串。
        /// </summary>
        internal static string Tooltip_ImportFolder {
            get {
                return ResourceManager.GetString("Tooltip_ImportFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   針對 Tooltip_In 尋找類似 Inches 的當地語系化字串。
        /// </summary>
        internal static string Tooltip_In {
            get {
                return ResourceManager.GetString("Tooltip_In", resourceCulture);
            }
        }
        
        /// <summary>
        ///   針對 Tooltip_Page 尋找類似 Page \n The page you are currently viewing. 的當地語系化字串。
        /// </summary>
        internal static string Tooltip_Page {
            get {
                return ResourceManager.GetString("Tooltip_Page", resourceCulture);
            }
        }
        
        /// <summary>
        ///   針對 Tooltip_PageSize 尋找類似 Page Size 的當地語系化字串。
        /// </summary>
        internal static string Tooltip_PageSize {
            get {
                return ResourceManager.GetString("Tooltip_PageSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   針對 Tooltip_Pt 尋找類似 Points 的當地語系化字串。
        /// </summary>
        internal static string Tooltip_Pt {
            get {
                return ResourceManager.GetString("Tooltip_Pt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   針對 Tooltip_Px 尋找類似 Pixels 的當地語系化字串。
        /// </summary>
        internal static string Tooltip_Px {
            get {
                return ResourceManager.GetString("Tooltip_Px", resourceCulture);
            }
        }
        
        /// <summary>
        ///   針對 Tooltip_Subfolder 尋找類似 Subfolders 的當地語系化字串。
        /// </summary>
        internal static string Tooltip_Subfolder {
            get {
                return ResourceManager.GetString("Tooltip_Subfolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap ToolZoom_16 {
            get {
                object obj = ResourceManager.GetObject("ToolZoom_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap ToolZoom_32 {
            get {
                object obj = ResourceManager.GetObject("ToolZoom_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap TrayFont {
            get {
                object obj = ResourceManager.GetObject("TrayFont", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap TrayOrganize_16 {
            get {
                object obj = ResourceManager.GetObject("TrayOrganize_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap TraySkipped_16 {
            get {
                object obj = ResourceManager.GetObject("TraySkipped_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap TrayValidate_16 {
            get {
                object obj = ResourceManager.GetObject("TrayValidate_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap View_16 {
            get {
                object obj = ResourceManager.GetObject("View_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap View_32 {
            get {
                object obj = ResourceManager.GetObject("View_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap VrsAutoCrop_32 {
            get {
                object obj = ResourceManager.GetObject("VrsAutoCrop_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap VrsAutoRotate_32 {
            get {
                object obj = ResourceManager.GetObject("VrsAutoRotate_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap VrsDeleteBlank_32 {
            get {
                object obj = ResourceManager.GetObject("VrsDeleteBlank_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap VrsDeskew_32 {
            get {
                object obj = ResourceManager.GetObject("VrsDeskew_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap VrsDeskewContent_16 {
            get {
                object obj = ResourceManager.GetObject("VrsDeskewContent_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap VrsDeskewEdges_16 {
            get {
                object obj = ResourceManager.GetObject("VrsDeskewEdges_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap VrsDetectPictures_32 {
            get {
                object obj = ResourceManager.GetObject("VrsDetectPictures_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap VrsEdgeCleanup_32 {
            get {
                object obj = ResourceManager.GetObject("VrsEdgeCleanup_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap VrsEdgeFill_32 {
            get {
                object obj = ResourceManager.GetObject("VrsEdgeFill_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap VrsGamma_16 {
            get {
                object obj = ResourceManager.GetObject("VrsGamma_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap VrsHoleFill_32 {
            get {
                object obj = ResourceManager.GetObject("VrsHoleFill_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap VrsSnapToWhite_32 {
            get {
                object obj = ResourceManager.GetObject("VrsSnapToWhite_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap WorkflowFields_16 {
            get {
                object obj = ResourceManager.GetObject("WorkflowFields_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap WorkflowFields_32 {
            get {
                object obj = ResourceManager.GetObject("WorkflowFields_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap WorkflowManagement_16 {
            get {
                object obj = ResourceManager.GetObject("WorkflowManagement_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap WorkflowManagement_32 {
            get {
                object obj = ResourceManager.GetObject("WorkflowManagement_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap WorkflowOff_16 {
            get {
                object obj = ResourceManager.GetObject("WorkflowOff_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap WorkflowOff_32 {
            get {
                object obj = ResourceManager.GetObject("WorkflowOff_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap WorkflowOn_16 {
            get {
                object obj = ResourceManager.GetObject("WorkflowOn_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap WorkflowOn_32 {
            get {
                object obj = ResourceManager.GetObject("WorkflowOn_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap WorkflowPublish_16 {
            get {
                object obj = ResourceManager.GetObject("WorkflowPublish_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap WorkflowPublish_32 {
            get {
                object obj = ResourceManager.GetObject("WorkflowPublish_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap WorkflowSelect_16 {
            get {
                object obj = ResourceManager.GetObject("WorkflowSelect_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap WorkflowSelect_32 {
            get {
                object obj = ResourceManager.GetObject("WorkflowSelect_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap WorkflowSelected_16 {
            get {
                object obj = ResourceManager.GetObject("WorkflowSelected_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap WorkflowSelected_32 {
            get {
                object obj = ResourceManager.GetObject("WorkflowSelected_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) DevExpress.Utils.Svg.SvgImage 的 DevExpress.Utils.Svg.SvgImage。
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage WorkflowShowGraph {
            get {
                object obj = ResourceManager.GetObject("WorkflowShowGraph", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap WorkflowShowGraph_16 {
            get {
                object obj = ResourceManager.GetObject("WorkflowShowGraph_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap WorkflowShowGraph_32 {
            get {
                object obj = ResourceManager.GetObject("WorkflowShowGraph_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap ZoneAutomatic_16 {
            get {
                object obj = ResourceManager.GetObject("ZoneAutomatic_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap ZoneAutomatic_32 {
            get {
                object obj = ResourceManager.GetObject("ZoneAutomatic_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap ZoneBottom_16 {
            get {
                object obj = ResourceManager.GetObject("ZoneBottom_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap ZoneBottom_32 {
            get {
                object obj = ResourceManager.GetObject("ZoneBottom_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap ZoneLasso_16 {
            get {
                object obj = ResourceManager.GetObject("ZoneLasso_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap ZoneLasso_32 {
            get {
                object obj = ResourceManager.GetObject("ZoneLasso_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap ZoneLassoBottomLeft_16 {
            get {
                object obj = ResourceManager.GetObject("ZoneLassoBottomLeft_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap ZoneLassoBottomLeft_32 {
            get {
                object obj = ResourceManager.GetObject("ZoneLassoBottomLeft_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap ZoneLassoBottomRight_16 {
            get {
                object obj = ResourceManager.GetObject("ZoneLassoBottomRight_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap ZoneLassoBottomRight_32 {
            get {
                object obj = ResourceManager.GetObject("ZoneLassoBottomRight_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap ZoneLassoTopLeft_16 {
            get {
                object obj = ResourceManager.GetObject("ZoneLassoTopLeft_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap ZoneLassoTopLeft_32 {
            get {
                object obj = ResourceManager.GetObject("ZoneLassoTopLeft_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap ZoneLassoTopRight_16 {
            get {
                object obj = ResourceManager.GetObject("ZoneLassoTopRight_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap ZoneLassoTopRight_32 {
            get {
                object obj = ResourceManager.GetObject("ZoneLassoTopRight_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap ZonePage_16 {
            get {
                object obj = ResourceManager.GetObject("ZonePage_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap ZonePage_32 {
            get {
                object obj = ResourceManager.GetObject("ZonePage_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap ZoneTop_16 {
            get {
                object obj = ResourceManager.GetObject("ZoneTop_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   找出類似 (已訂正) System.Drawing.Bitmap 的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap ZoneTop_32 {
            get {
                object obj = ResourceManager.GetObject("ZoneTop_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
