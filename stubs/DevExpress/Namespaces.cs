// Stand-in for DevExpress namespaces the code only names in `using` directives (no type of theirs is used): each holds one
// public marker type so that the namespace exists.
namespace DevExpress.Data.Filtering { public static class NamespaceMarker { } }
namespace DevExpress.Printing { public static class NamespaceMarker { } }
namespace DevExpress.Utils.Extensions { public static class NamespaceMarker { } }
namespace DevExpress.Utils.Internal { public static class NamespaceMarker { } }
namespace DevExpress.Utils.Localization { public static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Controls { public static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Docking { public static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Docking2010.Views.NativeTabbed { public static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Localization { public static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Ribbon.Gallery { public static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Container { public static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.DXErrorProvider { public static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Accessibility { public static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Localization { public static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Grid { public static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout { public static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.BandedGrid { public static class NamespaceMarker { } }
namespace DevExpress.XtraTreeList.ViewInfo.Internal { public static class NamespaceMarker { } }
