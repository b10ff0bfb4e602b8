// Namespaces that the code imports but takes no type from. Those imported only inside 001 need just a
// declaration; one that 002/004 import must hold a type to reach them, so it gets an internal placeholder.
namespace Brivalin.Common.Logger { }
namespace Brivalin.Common.PR.Pins { }
namespace Brivalin.Common.Security { }
namespace Brivalin.Quariro.Utils.Helper { }
namespace Brivalin.Common.Frame { internal static class NamespaceMarker { } }
namespace Brivalin.Common.UI.Kline { internal static class NamespaceMarker { } }
namespace Brivalin.Common.UI.Price.Model { internal static class NamespaceMarker { } }
namespace Brivalin.Quariro.Utils.Extend { internal static class NamespaceMarker { } }
namespace Brivalin.Quariro.Utils.UI.Frame { internal static class NamespaceMarker { } }
