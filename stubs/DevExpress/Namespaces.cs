// Stand-in for DevExpress: namespaces the project imports without using a type from them.
namespace DevExpress { public static class NamespaceMarker { } }
namespace DevExpress.Data { public static class NamespaceMarker { } }
namespace DevExpress.Data.Filtering { public static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Container { public static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.DXErrorProvider { public static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Docking { public static class NamespaceMarker { } }
