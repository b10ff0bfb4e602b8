// Namespaces that the code imports but takes no type from; those used only inside Brivalin.Common need just a declaration.
namespace Brivalin.Common.Logger { }
namespace Brivalin.Common.PR.Pins { }
namespace Brivalin.Common.Security { }
namespace Brivalin.Quariro.Utils.Helper { }
// A namespace reaches another assembly only through a type: an internal placeholder each.
// Brivalin.UI's CRatePanel imports these (relative to Brivalin).
namespace Brivalin.Common.API { internal static class NamespaceMarker { } }
namespace Brivalin.Common.EModel { internal static class NamespaceMarker { } }
