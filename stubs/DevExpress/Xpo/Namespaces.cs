// Stand-in for the vendor's XPO object store and data library: namespaces the program imports
// but takes nothing from; one empty declaration each so the imports resolve.
namespace DevExpress.Xpo.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Xpo.DB.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Xpo.DB.Exceptions { internal static class NamespaceMarker { } }
namespace DevExpress.Xpo.Logger { internal static class NamespaceMarker { } }
namespace DevExpress.Xpo.Logger.Transport { internal static class NamespaceMarker { } }
namespace DevExpress.Xpo.Metadata.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Linq { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Linq.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Browsing { internal static class NamespaceMarker { } }
namespace DevExpress.Data.WinUICommandParser.ParseTrees { internal static class NamespaceMarker { } }
