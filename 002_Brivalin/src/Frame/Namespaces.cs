// Namespaces imported without using a type from them: 002's own files import Skin, GUI.ToolBar, Config
// (and Common.Frame of 001's tree), which resolve through these declarations inside this assembly; 005
// imports Frame.Settings and 004 Frame.Core.View, which reach other assemblies only through a type.
namespace Brivalin.Frame.Skin
{
}

namespace Brivalin.Frame.GUI.ToolBar
{
}

namespace Brivalin.Frame.Config
{
}

namespace Brivalin.Common.Frame
{
}

namespace Brivalin.Frame.Settings
{
    internal static class NamespaceMarker
    {
    }
}

namespace Brivalin.Frame.Core.View
{
    internal static class NamespaceMarker
    {
    }
}
