// Stand-in for the Galvefen namespaces that the code imports but takes no type from. A namespace of a referenced
// assembly exists only if it holds a type, so each gets an internal placeholder.
namespace Galvefen.DataManager.StaticData { internal static class NamespaceMarker { } }
namespace Galvefen.DataModel.RN.Base.Constant { internal static class NamespaceMarker { } }
namespace Galvefen.Foundation.Configuration { internal static class NamespaceMarker { } }
namespace Galvefen.Foundation.DataManager.Security { internal static class NamespaceMarker { } }
namespace Galvefen.Foundation.Page { internal static class NamespaceMarker { } }
namespace Galvefen.Foundation.Security { internal static class NamespaceMarker { } }
namespace Galvefen.Foundation.Utils.MessageBase.MO.Message { internal static class NamespaceMarker { } }
namespace Galvefen.Model.CommandSend { internal static class NamespaceMarker { } }
namespace Galvefen.Model.Instrument { internal static class NamespaceMarker { } }
namespace Galvefen.Model.Position { internal static class NamespaceMarker { } }
namespace Galvefen.Model.RN.Entity { internal static class NamespaceMarker { } }
namespace Galvefen.Model.RN.MO.Fetch { internal static class NamespaceMarker { } }
namespace Galvefen.Model.RN.MO.Message.TwoPS { internal static class NamespaceMarker { } }
namespace Galvefen.Model.RN.Wimp { internal static class NamespaceMarker { } }
namespace Galvefen.Model.RN.ZM.Fix.Messages { internal static class NamespaceMarker { } }
// CEDA, the maker's messaging API, is imported (with no type used) by the YG reference-data caches.
namespace CEDA { internal static class NamespaceMarker { } }
